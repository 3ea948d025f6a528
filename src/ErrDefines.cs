namespace LS2.Class
{
    public class ErrDefines : languagefile
    {
        /// <summary>
        /// The text of a device error, kept under "Err" + id; "" for an unknown id.
        /// </summary>
        public string IndexOf(int id)
        {
            return Find("Err" + id) ?? "";
        }
    }
}
