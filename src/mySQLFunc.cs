using MySql.Data.MySqlClient;
using RetailPOS.cls;
using System;
using System.Data;
using System.IO;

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
