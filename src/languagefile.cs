using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LS2.Class
{
    /// <summary>
    /// Reads language.txt beside the program on first use: UTF-8, one key=value a line.
    /// </summary>
    public abstract class languagefile
    {
        protected Dictionary<string, string> values1 = null;

        /// <summary>
        /// The file's value for the key, or null when the file has none.
        /// </summary>
        protected string Find(string key)
        {
            if (values1 == null)
            {
                values1 = new Dictionary<string, string>();
                foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "language.txt"), Encoding.UTF8))
                {
                    int i = line.IndexOf('=');
                    if (i > 0) values1[line.Substring(0, i)] = line.Substring(i + 1);
                }
            }
            string value;
            return values1.TryGetValue(key, out value) ? value : null;
        }
    }
}
