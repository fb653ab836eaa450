using MySql.Data.MySqlClient;
using RetailPOS.cls;
using System;
using System.Data;

namespace RetailPOS
{
    /// <summary>
    /// The terminal's X (readtype 1) and Z (readtype 3) readings in `posxyzread`, and the dates
    /// they cover.
    /// </summary>
    public static class zreadFunc
    {
        /// <summary>
        /// Whether this terminal already has a reading of that type for the business date of date.
        /// </summary>
        public static bool Zread_exist(DateTime date, int readtype)
        {
            return mySQLFunc.getdb("SELECT id FROM posxyzread WHERE readtype = @readtype AND `date` = @date AND terminalno = @terminal AND branchid = @branchid LIMIT 1",
                new MySqlParameter("@readtype", readtype), new MySqlParameter("@date", date.Date),
                new MySqlParameter("@terminal", cls_globalvariables.Terminal), new MySqlParameter("@branchid", cls_globalvariables.BranchId)).Rows.Count > 0;
        }

        /// <summary>
        /// The date of this terminal's first sale; today when there is none.
        /// </summary>
        public static DateTime GetMinSalesDate(bool isStartfromBeginning = false, bool hasOldData = false)
        {
            return FirstValue("SELECT MIN(`date`) FROM saleshead WHERE terminalno = @terminal AND branchid = @branchid", DateTime.Today).Date;
        }

        /// <summary>
        /// The time of this terminal's latest reading; now when there is none.
        /// </summary>
        public static DateTime GetMaxDateTimeFromPosXYZRead()
        {
            return FirstValue("SELECT MAX(readingdate) FROM posxyzread WHERE terminalno = @terminal AND branchid = @branchid", DateTime.Now);
        }

        private static DateTime FirstValue(string sql, DateTime none)
        {
            DataTable table = mySQLFunc.getdb(sql, new MySqlParameter("@terminal", cls_globalvariables.Terminal), new MySqlParameter("@branchid", cls_globalvariables.BranchId));
            return table.Rows.Count > 0 && table.Rows[0][0] != DBNull.Value ? Convert.ToDateTime(table.Rows[0][0]) : none;
        }
    }
}
