/*
 * Appends one timestamped line per call to a per-day log file, creating the Log folder when
 * needed.
 */
using System;
using System.IO;

namespace ClientSys
{
    /// <summary>
    /// Appends dated lines to Log\yyyy-MM-dd.log beside the program.
    /// </summary>
    public static class Log
    {
        private static readonly object sync = new object();

        public static void WriteLog(string title, string message)
        {
            // Only IOException is swallowed, so a failed write is silently dropped; any other
            // exception reaches the caller.
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                // Keeps threads from interleaving their appends to the same day's file.
                lock (sync)
                {
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                        string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}{3}", DateTime.Now, title, message, Environment.NewLine));
                }
            }
            catch (IOException)
            {
            }
        }
    }
}
