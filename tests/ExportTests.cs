/*
 * Drives the export dialog from the logger page after a sample trip is plugged in. It calls the
 * dialog's PDF, CSV or TXT writer by reflection, in English or Chinese, and checks the file that
 * is written. ExportTrip opens the dialog, checks its localized captions, answers the success
 * message and closes the dialog, then resets FMain.CurrLanguage to English. PDF reports are read
 * back as text through the pdftotext tool. Each test plugs in its sample first, so there is a
 * downloaded trip to export.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Sunny.UI.Demo;
using Xunit;

namespace LoggerApp.Tests
{
    /// <summary>
    /// The export dialog, opened from the logger page on the downloaded sample trip.
    /// </summary>
    [Collection("UI")]
    public class ExportTests
    {
        /// <summary>
        /// Opens the dialog with the page's export button, writes the trip through the dialog's
        /// export method in the given language, and closes the dialog.
        /// </summary>
        private static string ExportTrip(string method, string language, string extension)
        {
            string path = Path.Combine(Ui.Folder, "export-" + language + extension);
            // Removing the previous export first means a file left by an earlier run cannot make
            // the checks pass.
            File.Delete(path);
            // The dialog takes its captions and writer names from this static language, so it must
            // be set before the button opens the dialog.
            FMain.CurrLanguage = language;
            try
            {
                // Begin, not Run, because the button opens a modal dialog and a synchronous Invoke
                // would not return until it closed.
                Ui.Begin(() => Ui.Control<Button>("uiButton2").PerformClick());
                Ui.WaitFor(() => Application.OpenForms.OfType<Export>().Any(f => f.Visible), "the export dialog");
                Export dialog = Ui.Run(() => Application.OpenForms.OfType<Export>().First());
                Assert.Equal(language == "zh-CN" ? "导出" : "Export", Ui.Run(() => dialog.Text));
                Assert.Equal(language == "zh-CN" ? "关闭" : "Close", Ui.Run(() => dialog.Controls.Find("btnCancel", true)[0].Text));
                // The PDF writers take two arguments, both given the output path; the CSV and TXT
                // writers take the path alone.
                object[] args = method == "PDF" ? new object[] { path, path } : new object[] { path };
                // For example, CSV in zh-CN gives ExportDataToCSVCN, and PDF in en-US gives
                // ExportPDF.
                string name = method == "PDF" ? (language == "zh-CN" ? "ExportCNPDF" : "ExportPDF")
                    : "ExportDataTo" + method + (language == "zh-CN" ? "CN" : "");
                // The writer shows a modal success message, so it is started without waiting and
                // the message is answered next.
                Ui.Begin(() => Ui.Call(dialog, name, args));
                Assert.Equal(language == "zh-CN" ? "导出成功。" : "Export succeeded.", Ui.Answer());
                // With the message gone, the export dialog is the last visible modal form, and
                // pressing its Cancel-result button closes it.
                Ui.Answer(ok: false);
            }
            finally
            {
                // Restored in finally so that later tests, which expect English messages, run in
                // English even after a failed assertion.
                FMain.CurrLanguage = "en-US";
            }
            return path;
        }

        private static string PdfText(string path, string password = null)
        {
            // With -layout, pdftotext keeps the page layout, and "-" makes it write the text to
            // standard output; -upw supplies the user password for a locked report.
            Process process = Process.Start(new ProcessStartInfo("pdftotext", (password == null ? "" : "-upw " + password + " ") + "-layout " + path + " -")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8
            });
            // The output is read to its end before waiting, so a long report cannot fill the pipe
            // while the process waits to exit.
            string text = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return text;
        }

        [Fact]
        public void PdfReportsInEnglishAndChineseAndLockedByTheDocumentPassword()
        {
            Ui.Plug(Ui.Sample());
            // The English report carries the device, the trip summary, its alarm rows and the page
            // marks 1/2 and 2/2.
            string english = PdfText(ExportTrip("PDF", "en-US", ".pdf"));
            foreach (string value in new[] { "Data Report", "Atlas Log-TH", "120300042A", "Sample trip", "(UTC+08:00)", "5 min", "Button",
                "01/12/26 08:00:00", "01/12/26 11:15:00", "26.4°C", "1.6°C", "72.5%", "01/12/26 08:45:00", "01/12/26 09:35:00",
                "Single Time", "Cumulative", "Alarm", "08:45:00", "25.3", "1/2", "2/2" })
                Assert.Contains(value, english);
            string chinese = PdfText(ExportTrip("PDF", "zh-CN", ".pdf"));
            foreach (string value in new[] { "数据报告", "设备信息", "120300042A", "(UTC+08:00)", "26.4°C" })
                Assert.Contains(value, chinese);

            Ui.Plug(Ui.Sample("DocPassword=pw12"));
            string locked = ExportTrip("PDF", "en-US", ".pdf");
            // Without the password pdftotext writes nothing to standard output, so the text is
            // empty; with the password, the serial number can be read.
            Assert.Equal("", PdfText(locked));
            Assert.Contains("120300042A", PdfText(locked, "pw12"));
        }

        [Fact]
        public void CsvListsTheSummaryAndEveryReadingWithItsStatus()
        {
            Ui.Plug(Ui.Sample());
            string[] english = File.ReadAllLines(ExportTrip("CSV", "en-US", ".csv"), Encoding.UTF8);
            // The lines are joined so the summary pieces can be searched as substrings, while the
            // reading rows below are matched as whole lines.
            string text = string.Join("\n", english);
            foreach (string value in new[] { "Device:,Atlas Log-TH", "(UTC+08:00)", "Highest Temperature:,26.4°C", "Data Point:,40" })
                Assert.Contains(value, text);
            // Each field ends with a tab before its comma. The column after the temperature holds
            // H or L, and the one after the humidity holds H: 1.6 is marked L at 10:25:00, and
            // 71.2 is marked H at 09:35:00.
            Assert.Contains("01/12/26\t,08:45:00\t,25.3\t,H\t,60.2\t,\t,", english);
            Assert.Contains("01/12/26\t,09:35:00\t,21.5\t,\t,71.2\t,H\t,", english);
            Assert.Contains("01/12/26\t,10:25:00\t,1.6\t,L\t,51.9\t,\t,", english);
            // Each of the 40 readings is a row that starts with its date, and no other line starts
            // that way.
            Assert.Equal(40, english.Count(l => l.StartsWith("01/12/26\t,")));
            string chinese = File.ReadAllText(ExportTrip("CSV", "zh-CN", ".csv"), Encoding.UTF8);
            Assert.Contains("最高温度: ,26.4°C", chinese);
        }

        [Fact]
        public void TxtListsEveryReadingWithItsStatusAndMarks()
        {
            Ui.Plug(Ui.Sample());
            string[] english = File.ReadAllLines(ExportTrip("TXT", "en-US", ".txt"), Encoding.UTF8);
            Assert.Contains("Highest Temperature:26.4°C", english);
            // Each reading line opens with a mark column: an asterisk on the 08:15:00 reading, and
            // a space on the high and low readings checked here.
            Assert.Contains(english, l => l.StartsWith("*01/12/26 08:15:00") && l.Contains("22.3") && l.Contains("Normal"));
            Assert.Contains(english, l => l.StartsWith(" 01/12/26 08:45:00") && l.Contains("High"));
            Assert.Contains(english, l => l.StartsWith(" 01/12/26 10:25:00") && l.Contains("Low"));
            string chinese = File.ReadAllText(ExportTrip("TXT", "zh-CN", ".txt"), Encoding.UTF8);
            Assert.Contains("最高温度:26.4°C", chinese);
        }
    }
}
