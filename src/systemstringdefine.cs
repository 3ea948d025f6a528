namespace LS2.Class
{
    public class systemstringdefine : languagefile
    {
        /// <summary>
        /// The text for a program string key, or the key itself when the file has none.
        /// </summary>
        public string IndexOf(string key)
        {
            return Find(key) ?? key;
        }
    }
}
