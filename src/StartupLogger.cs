/*
 * Appends timestamped lines to startup.log in the user's local application data folder and
 * swallows every failure, so logging cannot throw into callers.
 */
using System;
using System.IO;
using System.Text;

namespace WinIdentityInspector
{
    internal static class StartupLogger
    {
        private static readonly object _lock = new object();

        public static void Log(string message)
        {
            try
            {
                string logDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WinIdentityInspector");
                Directory.CreateDirectory(logDir);
                string logPath = Path.Combine(logDir, "startup.log");

                // The lock keeps appends from threads in this process from interleaving; it does
                // not coordinate with other processes.
                lock (_lock)
                {
                    File.AppendAllText(logPath, $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] {message}{Environment.NewLine}", Encoding.UTF8);
                }
            }
            catch
            {
                // Best-effort logging, do not throw
            }
        }
    }
}
