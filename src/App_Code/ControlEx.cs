using System.Windows.Forms;

namespace Sunny.UI.Demo.App_Code
{
    public static class ControlEx
    {
        /// <summary>
        /// The control of that name anywhere under form, or null.
        /// </summary>
        public static Control GetControl(Control form, string name)
        {
            Control[] found = form.Controls.Find(name, true);
            return found.Length > 0 ? found[0] : null;
        }
    }
}
