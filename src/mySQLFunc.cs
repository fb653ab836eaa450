using MySql.Data.MySqlClient;
using RetailPOS.Attributes;
using RetailPOS.cls;
using str_encode_decode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace RetailPOS
{
    /// <summary>
    /// SQL on the terminal's own database and on the branch server, both named by the settings
    /// file (cls_globalvariables). Failures on the local database go to the error log.
    /// </summary>
    public static class mySQLFunc
    {
        public static string errorlogpath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt");
        private static readonly object errorlogLock = new object();

        public static MySqlConnection Connect(string database)
        {
            var connection = new MySqlConnection(string.Format(
                "Server={0};Port={1};Uid={2};Pwd={3};Database={4};SslMode=None;CharSet=utf8mb4;Convert Zero Datetime=True;Allow User Variables=True",
                cls_globalvariables.DbServer, cls_globalvariables.DbPort, cls_globalvariables.DbUser, cls_globalvariables.DbPassword, database));
            connection.Open();
            return connection;
        }

        private static DataTable Fill(string database, string sql, MySqlParameter[] parameters)
        {
            using (MySqlConnection connection = Connect(database))
            using (var command = new MySqlCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                var table = new DataTable();
                new MySqlDataAdapter(command).Fill(table);
                return table;
            }
        }

        /// <summary>
        /// Never null: a failed query gives an empty table and a line in the error log.
        /// </summary>
        public static DataTable getdb(string sql, params MySqlParameter[] parameters)
        {
            try
            {
                return Fill(cls_globalvariables.DbName, sql, parameters);
            }
            catch (Exception ex)
            {
                WriteToErrorLog(ex.Message + Environment.NewLine + sql);
                return new DataTable();
            }
        }

        /// <summary>
        /// isOldData asks for the archived database of the sales before OldDataDate; this
        /// terminal keeps no archive yet, so every query runs on its own database.
        /// </summary>
        public static DataTable getdb(string sql, bool isOldData)
        {
            return getdb(sql);
        }

        /// <summary>
        /// This terminal's latest Z-reading; a ReadingInfo with Date "" when there is none.
        /// </summary>
        internal static ReadingInfo GetLastReadingInfo()
        {
            DataTable table = getdb("SELECT `date`, startor, endor, oldgrandtotal, newgrandtotal, readcount FROM posxyzread WHERE readtype = 3 AND terminalno = @terminal AND branchid = @branchid ORDER BY `date` DESC, id DESC LIMIT 1",
                new MySqlParameter("@terminal", cls_globalvariables.Terminal), new MySqlParameter("@branchid", cls_globalvariables.BranchId));
            if (table.Rows.Count == 0)
                return new ReadingInfo();
            DataRow row = table.Rows[0];
            return new ReadingInfo(Convert.ToDateTime(row["date"]).ToString("yyyy-MM-dd"), row["startor"].ToString(), row["endor"].ToString(),
                row["oldgrandtotal"].ToString(), row["newgrandtotal"].ToString(), Convert.ToInt32(row["readcount"]));
        }

        /// <summary>
        /// The date of that terminal's latest POSD Z-reading; 1000-01-01 when there is none.
        /// </summary>
        internal static DateTime GetLastGeneratedPosdDate(short terminalNo)
        {
            DataTable table = getdb("SELECT MAX(`date`) FROM posxyzread_posd WHERE readtype = 3 AND terminalno = @terminal AND branchid = @branchid",
                new MySqlParameter("@terminal", terminalNo), new MySqlParameter("@branchid", cls_globalvariables.BranchId));
            return table.Rows.Count > 0 && table.Rows[0][0] != DBNull.Value ? Convert.ToDateTime(table.Rows[0][0]) : new DateTime(1000, 1, 1);
        }

        /// <summary>
        /// Runs one statement or a whole script; false, with a line in the error log, on failure.
        /// The number the callers pass is not used.
        /// </summary>
        public static bool setdb(string sql, int n = 20)
        {
            try
            {
                using (MySqlConnection connection = Connect(cls_globalvariables.DbName))
                using (var command = new MySqlCommand(sql, connection))
                    command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                WriteToErrorLog(ex.Message + Environment.NewLine + sql);
                return false;
            }
        }

        /// <summary>
        /// Throws when the branch server cannot answer: the callers fall back to the local database.
        /// </summary>
        public static DataTable getdb_branch(string sql)
        {
            return Fill(cls_globalvariables.BranchDbName, sql, new MySqlParameter[0]);
        }

        /// <summary>
        /// Runs a statement on the branch server; throws when it cannot, like getdb_branch.
        /// </summary>
        public static void setdb_branch(string sql)
        {
            using (MySqlConnection connection = Connect(cls_globalvariables.BranchDbName))
            using (var command = new MySqlCommand(sql, connection))
                command.ExecuteNonQuery();
        }

        /// <summary>
        /// The POS terminals of this branch (terminal 0 is the server), in order.
        /// </summary>
        public static List<int> BranchPOSTerminals()
        {
            return getdb("SELECT terminalno FROM terminal WHERE branchid = @branchid AND terminalno <> 0 ORDER BY terminalno",
                new MySqlParameter("@branchid", cls_globalvariables.BranchId)).AsEnumerable().Select(r => Convert.ToInt32(r[0])).ToList();
        }

        /// <summary>
        /// Each POS terminal of the branch with its permit serial (`possettings.serial`) as
        /// "SERIAL NO.:...", from the branch server.
        /// </summary>
        public static PosterminalDetailsList BranchPOSTerminalPTUDetails()
        {
            var list = new PosterminalDetailsList();
            DataTable table = getdb_branch("SELECT t.terminalno, COALESCE(p.serial, '') AS sn FROM terminal t LEFT JOIN possettings p ON p.terminal = t.terminalno AND p.branchid = t.branchid WHERE t.branchid = '"
                + MySqlHelper.EscapeString(cls_globalvariables.BranchId) + "' AND t.terminalno <> 0 ORDER BY t.terminalno");
            foreach (DataRow row in table.Rows)
                list.Add(new PosterminalDetails { terminalno = Convert.ToInt32(row["terminalno"]), sn = "SERIAL NO.:" + row["sn"] });
            return list;
        }

        /// <summary>
        /// The Z-reading of that terminal and date (yyyy-MM-dd) on the branch server.
        /// </summary>
        internal static ReadingInfo GetReadingInfoInBranchServer(int terminalNo, string date)
        {
            DataTable table = getdb_branch("SELECT `date`, startor, endor, oldgrandtotal, newgrandtotal, readcount FROM posxyzread WHERE readtype = 3 AND terminalno = " + terminalNo
                + " AND branchid = '" + MySqlHelper.EscapeString(cls_globalvariables.BranchId) + "' AND `date` = '" + MySqlHelper.EscapeString(date) + "' ORDER BY id DESC LIMIT 1");
            if (table.Rows.Count == 0)
                return new ReadingInfo();
            DataRow row = table.Rows[0];
            return new ReadingInfo(Convert.ToDateTime(row["date"]).ToString("yyyy-MM-dd"), row["startor"].ToString(), row["endor"].ToString(),
                row["oldgrandtotal"].ToString(), row["newgrandtotal"].ToString(), Convert.ToInt32(row["readcount"]));
        }

        /// <summary>
        /// The last OR number that terminal issued; "0" when none.
        /// </summary>
        public static string GetLastORNumberBranchTerminal(string branchId, string terminal)
        {
            DataTable table = getdb("SELECT CAST(COALESCE(MAX(CAST(ornumber AS UNSIGNED)), 0) AS CHAR) FROM saleshead WHERE branchid = @branchid AND terminalno = @terminal",
                new MySqlParameter("@branchid", branchId), new MySqlParameter("@terminal", terminal));
            return table.Rows.Count > 0 ? table.Rows[0][0].ToString() : "0";
        }

        /// <summary>
        /// Runs a maintenance script in one transaction; false, with a line in the error log, on
        /// failure. The number the callers pass is not used.
        /// </summary>
        public static bool runSpecialCaseQuery(string script, int n)
        {
            try
            {
                using (MySqlConnection connection = Connect(cls_globalvariables.DbName))
                using (MySqlTransaction transaction = connection.BeginTransaction())
                {
                    new MySqlCommand(script, connection, transaction).ExecuteNonQuery();
                    transaction.Commit();
                }
                return true;
            }
            catch (Exception ex)
            {
                WriteToErrorLog(ex.Message + Environment.NewLine + script);
                return false;
            }
        }

        /// <summary>
        /// Writes this terminal's changed settings to its `possettings` row. Keys are the
        /// cls_globalvariables property names (the column of the same name); values come escaped
        /// for SQL text, enums as their number. `[Encrypted]` settings are stored encrypted.
        /// Throws when the row cannot be written.
        /// </summary>
        public static void UpdateSettings(Dictionary<string, string> changes, bool flag)
        {
            using (MySqlConnection connection = Connect(cls_globalvariables.DbName))
            using (MySqlTransaction transaction = connection.BeginTransaction())
            {
                foreach (KeyValuePair<string, string> change in changes)
                {
                    var property = typeof(cls_globalvariables).GetProperty(change.Key);
                    string text = Regex.Replace(change.Value, @"\\(.)", "$1");
                    object value = property.PropertyType == typeof(bool) ? (object)bool.Parse(text) : text;
                    if (property.IsDefined(typeof(EncryptedAttribute), true))
                        value = cls_encdec.Encrypt(text);
                    var command = new MySqlCommand("UPDATE possettings SET `" + property.Name.ToLower() + "` = @value WHERE terminal = @terminal AND branchid = @branchid", connection, transaction);
                    command.Parameters.AddWithValue("@value", value);
                    command.Parameters.AddWithValue("@terminal", cls_globalvariables.Terminal);
                    command.Parameters.AddWithValue("@branchid", cls_globalvariables.BranchId);
                    command.ExecuteNonQuery();
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Dumps the terminal's database with mysqldump into Backup/ beside the program.
        /// </summary>
        public static bool BackupDatabase()
        {
            try
            {
                string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Backup");
                Directory.CreateDirectory(folder);
                string file = Path.Combine(folder, cls_globalvariables.DbName + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + ".sql");
                var info = new ProcessStartInfo("mysqldump", string.Format("-h {0} -P {1} -u {2} --password={3} --result-file=\"{4}\" {5}",
                    cls_globalvariables.DbServer, cls_globalvariables.DbPort, cls_globalvariables.DbUser, cls_globalvariables.DbPassword, file, cls_globalvariables.DbName))
                { UseShellExecute = false, RedirectStandardError = true };
                using (Process dump = Process.Start(info))
                {
                    string error = dump.StandardError.ReadToEnd();
                    dump.WaitForExit();
                    if (dump.ExitCode == 0)
                        return true;
                    WriteToErrorLog("Backup failed: " + error);
                    return false;
                }
            }
            catch (Exception ex)
            {
                WriteToErrorLog("Backup failed: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The number of sales of that terminal in this branch.
        /// </summary>
        public static long CheckTerminalTransactionCount(int terminalNo)
        {
            return Convert.ToInt64(getdb("SELECT COUNT(*) FROM saleshead WHERE terminalno = @terminal AND branchid = @branchid",
                new MySqlParameter("@terminal", terminalNo), new MySqlParameter("@branchid", cls_globalvariables.BranchId)).Rows[0][0]);
        }

        public static bool CheckSalesIfExist()
        {
            return getdb("SELECT wid FROM saleshead LIMIT 1").Rows.Count > 0;
        }

        public static void WriteToErrorLog(string text)
        {
            try
            {
                lock (errorlogLock)
                    File.AppendAllText(errorlogpath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + Environment.NewLine);
            }
            catch { }
        }
    }
}
