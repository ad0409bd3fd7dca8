using System;
using System.Drawing;
using System.IO;

namespace Sunny.UI.Demo.Properties
{
    /// <summary>
    /// The export dialog's button images, read from Resources/ beside the program (blank
    /// placeholders).
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap export_pdf => Load("export_pdf.png");
        internal static Bitmap export_csv => Load("export_csv.png");
        internal static Bitmap export_txt => Load("export_txt.png");

        private static Bitmap Load(string name)
        {
            return new Bitmap(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", name));
        }
    }
}
