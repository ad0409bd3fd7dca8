using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using Models;

namespace Sunny.UI.Demo
{
    /// <summary>
    /// The main window: hosts the logger page and holds what the page and the export share.
    /// </summary>
    public class FMain : Form
    {
        public static bool deviceConnected = false;
        /// <summary>
        /// en-US or zh-CN, from the Language setting of LoggerApp.exe.config.
        /// </summary>
        public static string CurrLanguage = ConfigurationManager.AppSettings["Language"] ?? "en-US";
        public static string standardDateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        public static RecordGroup newGroup = new RecordGroup();
        public static List<PackageRecordModel> newRecordList = new List<PackageRecordModel>();
        public static List<PackageRecordModel> newRecordListBase = new List<PackageRecordModel>();
        public static List<AlarmConfig> alarmConfigList = new List<AlarmConfig>();

        public Index IndexPage { get; }

        public FMain()
        {
            Text = "Atlas Log-TH";
            ClientSize = new System.Drawing.Size(1100, 760);
            StartPosition = FormStartPosition.CenterScreen;
            IndexPage = new Index { TopLevel = false, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
            Controls.Add(IndexPage);
            IndexPage.Show();
        }
    }
}
