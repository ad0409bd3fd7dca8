using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Sunny.UI.Demo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LoggerApp.Tests
{
    /// <summary>
    /// Every test drives the one main window; the window's thread ends with the last test, so that
    /// the test domain can unload.
    /// </summary>
    [CollectionDefinition("UI")]
    public class UiCollection : ICollectionFixture<UiCollection>, IDisposable
    {
        public void Dispose() => Ui.Stop();
    }

    /// <summary>
    /// The program's main window on its own UI thread, shared by every test, and the simulated
    /// logger's state file that plugs a logger in while it exists.
    /// </summary>
    static class Ui
    {
        public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string LoggerFile = Path.Combine(Folder, "logger.txt");
        private static FMain main;
        private static Thread thread;

        public static FMain Main
        {
            get
            {
                if (main == null)
                    Start();
                return main;
            }
        }

        public static Index Page => Main.IndexPage;

        private static void Start()
        {
            Environment.CurrentDirectory = Folder;
            Environment.SetEnvironmentVariable("LOGGER_FILE", LoggerFile);
            File.Delete(LoggerFile);
            File.Delete("LoggerData.db");
            ManualResetEvent shown = new ManualResetEvent(false);
            thread = new Thread(() =>
            {
                FMain form = new FMain();
                form.Shown += (s, e) => { main = form; shown.Set(); };
                Application.Run(form);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert.True(shown.WaitOne(60000), "the main window did not open");
        }

        public static void Stop()
        {
            if (main == null)
                return;
            Unplug();
            main.BeginInvoke(new Action(Application.ExitThread));
            thread.Join(30000);
        }

        public static T Run<T>(Func<T> func) => (T)Main.Invoke(func);

        public static void Run(Action action) => Main.Invoke(action);

        /// <summary>
        /// Starts an action that opens a modal dialog, without waiting for it.
        /// </summary>
        public static IAsyncResult Begin(Action action) => Main.BeginInvoke(action);

        public static void WaitFor(Func<bool> condition, string what, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Run(condition))
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Thread.Sleep(100);
            }
        }

        public static object Get(object target, string name) =>
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);

        public static T Control<T>(string name) where T : Control => (T)Get(Page, name);

        public static object Call(object target, string name, params object[] args) =>
            target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(target, args);

        private static Form OpenDialog() =>
            Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);

        /// <summary>
        /// Waits for a modal dialog, types text into its box if given, presses OK or Cancel and
        /// returns the message it showed.
        /// </summary>
        public static string Answer(string text = null, bool ok = true)
        {
            WaitFor(() => OpenDialog() != null, "a dialog");
            return Run(() =>
            {
                Form dialog = OpenDialog();
                List<Control> controls = Sunny.UI.UIControlExtension.GetAllControls(dialog);
                string message = string.Join(" ", controls.OfType<Label>().Select(l => l.Text));
                if (text != null)
                    controls.OfType<TextBox>().First().Text = text;
                controls.OfType<Button>().First(b => b.DialogResult == (ok ? DialogResult.OK : DialogResult.Cancel)).PerformClick();
                return message;
            });
        }

        /// <summary>
        /// The texts of the floating tips now shown.
        /// </summary>
        public static List<string> Tips() => Application.OpenForms.Cast<Form>().Where(f => !f.Modal && f.TopLevel && f != main)
            .SelectMany(f => f.Controls.OfType<Label>()).Select(l => l.Text).ToList();

        public static bool DialogOpen() => Run(() => OpenDialog() != null);

        /// <summary>
        /// The sample logger's state with some keys replaced.
        /// </summary>
        public static Dictionary<string, string> Sample(params string[] replacements)
        {
            Dictionary<string, string> state = File.ReadAllLines(Path.Combine(Folder, "sample-logger.txt"))
                .Where(l => l.Contains("=") && !l.StartsWith("#"))
                .ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
            foreach (string replacement in replacements)
                state[replacement.Substring(0, replacement.IndexOf('='))] = replacement.Substring(replacement.IndexOf('=') + 1);
            return state;
        }

        public static Dictionary<string, string> ReadState() => Sample().Keys.ToDictionary(k => k, k =>
            File.ReadAllLines(LoggerFile).First(l => l.StartsWith(k + "=")).Substring(k.Length + 1));

        public static void Unplug()
        {
            if (Main != null && File.Exists(LoggerFile))
            {
                File.Delete(LoggerFile);
                WaitFor(() => !FMain.deviceConnected, "the logger to leave");
            }
        }

        /// <summary>
        /// Plugs in a logger with this state; waits until the page has downloaded and saved its
        /// trip unless told not to.
        /// </summary>
        public static void Plug(Dictionary<string, string> state, bool waitForTrip = true)
        {
            Unplug();
            File.WriteAllLines(LoggerFile, state.Select(p => p.Key + "=" + p.Value));
            if (waitForTrip)
                WaitFor(() => (bool)Get(Page, "newRecordIsSave"), "the trip to be downloaded");
        }
    }
}
