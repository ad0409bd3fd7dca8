/*
 * Writes log lines into one file per day and per type, with every caller serialized through a
 * single shared lock.
 */
using System;
using System.IO;

namespace Sunny.UI.Demo
{
    public static class LoggerAdvance
    {
        /// <summary>
        /// Shared by every AddLog call so appends from different threads in this process don't
        /// interleave.
        /// </summary>
        private static readonly object locker = new object();

        /// <summary>
        /// Appends one line to Log/&lt;type&gt;/&lt;yyyy-MM-dd&gt;&lt;fileName&gt;.log under the working folder.
        /// Never throws.
        /// </summary>
        public static void AddLog(string message, string type, string fileName = "", bool withTime = true)
        {
            try
            {
                lock (locker)
                {
                    string folder = Path.Combine(Environment.CurrentDirectory, "Log", type);
                    Directory.CreateDirectory(folder);
                    // The date prefix starts a new file each day; fileName is only a suffix, so an
                    // empty one leaves just the date.
                    string path = Path.Combine(folder, DateTime.Now.ToString("yyyy-MM-dd") + fileName + ".log");
                    string line = withTime ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message : message;
                    File.AppendAllText(path, line + Environment.NewLine);
                }
            }
            catch
            {
            }
        }
    }
}
