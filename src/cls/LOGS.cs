using System;
using System.IO;

namespace RetailPOS.cls
{
    /// <summary>
    /// The till's activity log: one timestamped line for each thing done, in a file beside the
    /// program.
    /// </summary>
    public static class LOGS
    {
        public static string logpath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "POSLog.txt");
        private static readonly object logLock = new object();

        public static void LOG_PRINT(string line)
        {
            lock (logLock)
                File.AppendAllText(logpath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + line + Environment.NewLine);
        }
    }
}
