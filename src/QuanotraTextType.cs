namespace LS2.Class
{
    /// <summary>
    /// What QuanotraTextBox lets through: any text, keypad digits, an integer or a decimal number.
    /// </summary>
    public enum QuanotraTextType
    {
        attText,
        attAsc,
        attInt,
        attDouble
    }
}
