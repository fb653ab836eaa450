using RetailPOS.moduletest;
using System;
using System.Collections.Generic;
using System.IO;

namespace RetailPOS.cls
{
    /// <summary>
    /// The till's activity log: one timestamped line for each thing done, in a file beside the
    /// program. The lines logged since CLEAR are also kept, for the module tester's LOG_CHECK.
    /// </summary>
    public static class LOGS
    {
        public static string logpath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "POSLog.txt");
        private static readonly object logLock = new object();
        private static List<string> logged = new List<string>();

        public static void LOG_PRINT(string line)
        {
            lock (logLock)
            {
                logged.Add(line);
                File.AppendAllText(logpath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + line + Environment.NewLine);
            }
        }

        public static void CLEAR()
        {
            lock (logLock)
                logged.Clear();
        }

        /// <summary>
        /// The lines of the expected file (in mt_basis) not logged since CLEAR: each expected line
        /// takes, in order, the next logged line that contains it.
        /// </summary>
        public static List<string> LOG_CHECK(string expectedfile)
        {
            var missing = new List<string>();
            lock (logLock)
            {
                int next = 0;
                foreach (string line in File.ReadAllLines(mt.mtbasispath + expectedfile))
                {
                    if (line == "")
                        continue;
                    int found = logged.FindIndex(next, l => l.Contains(line));
                    if (found < 0)
                        missing.Add(line);
                    else
                        next = found + 1;
                }
            }
            return missing;
        }
    }
}
