using MySql.Data.MySqlClient;
using RetailPOS.cls;
using System;

namespace RetailPOS
{
    /// <summary>
    /// The terminal's X (readtype 1) and Z (readtype 3) readings in `posxyzread`.
    /// </summary>
    public class zreadFunc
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
    }
}
