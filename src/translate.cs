using System.Windows.Forms;

namespace LS2.Class
{
    /// <summary>
    /// Replaces each caption that is a key of the language file by its value.
    /// </summary>
    public class translate : languagefile
    {
        /// <summary>
        /// Drops what was loaded, so that the next Execute reads the file again.
        /// </summary>
        public void Clear()
        {
            values1 = null;
        }

        public void Execute(Control control)
        {
            control.Text = Find(control.Text) ?? control.Text;
            ListView list = control as ListView;
            if (list != null)
            {
                foreach (ColumnHeader column in list.Columns)
                {
                    column.Text = Find(column.Text) ?? column.Text;
                }
            }
            foreach (Control child in control.Controls)
            {
                Execute(child);
            }
        }
    }
}
