/*
 * Starts the Windows Forms application with visual styles enabled and runs the FMain window until
 * it closes.
 */
using System;
using System.Windows.Forms;

namespace Sunny.UI.Demo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FMain());
        }
    }
}
