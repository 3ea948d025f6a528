/*
 * A TabControl subclass that adds nothing to the base control.
 */
using System.Windows.Forms;

namespace LS2.Class
{
    public class MyTabControl : TabControl
    {
    }
}
