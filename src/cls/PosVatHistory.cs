/*
 * Finds the VAT setting in force at a given moment for the current branch and terminal. The latest
 * posvathistory change at or before that moment gives the start and the vatable flag. The earliest
 * change after it gives the end, and when there is none, the end is one month past the present
 * time.
 */
using System;
using System.Data;

namespace RetailPOS.cls
{
    public class PosVatHistory
    {
        public DateTime StartEffectiveDateTime { get; set; }
        public DateTime EndEffectiveDateTime { get; set; }
        public bool IsVatable { get; set; }

        public PosVatHistory(DateTime date)
        {
            DataTable exe_dt = mySQLFunc.getdb(string.Format(lastChangeQuery, date.ToString("yyyy-MM-dd HH:mm:ss")), false);

            // With no earlier change, the constructor returns and all three properties keep their
            // defaults: DateTime.MinValue and false.
            if (exe_dt == null || exe_dt.Rows.Count == 0)
            {
                return;
            }

            StartEffectiveDateTime = Convert.ToDateTime(exe_dt.Rows[0]["date"]);
            IsVatable = Convert.ToBoolean(exe_dt.Rows[0]["posisvat"]);

            // The end is the first change after the given date.
            exe_dt = mySQLFunc.getdb(string.Format(nextChangeQuery, date.ToString("yyyy-MM-dd HH:mm:ss")), false);

            if (exe_dt != null && exe_dt.Rows.Count > 0)
            {
                EndEffectiveDateTime = Convert.ToDateTime(exe_dt.Rows[0]["date"]);
            }
            else
            {
                // No later change is recorded, so the period stays open and ends one month after
                // the current time.
                EndEffectiveDateTime = DateTime.Now.AddMonths(1);
            }
        }


        /// <summary>
        /// As a static initializer, this captures BranchId and Terminal when the type is first
        /// initialized, so later changes to those globals are not seen. {0} takes the date, and
        /// &lt;= includes a change made exactly at that moment.
        /// </summary>
        static string lastChangeQuery = @"
                SELECT 
                    `date`, 
                    `posisvat` 
                FROM 
                    `posvathistory` 
                WHERE 
                    `date` <= '{0}' AND 
                    `branchid` = " +RetailPOS.cls.cls_globalvariables.BranchId+ @" AND 
                    `terminalno` = " + RetailPOS.cls.cls_globalvariables.Terminal + @"  
                ORDER BY 
                    `date` DESC  
                LIMIT 1;
            ";

        /// <summary>
        /// The strict &gt; together with ascending order picks the first change after the date. A
        /// change at exactly the date therefore counts as the start, not the end.
        /// </summary>
        static string nextChangeQuery = @"
                SELECT 
                    `date`, 
                    `posisvat` 
                FROM 
                    `posvathistory` 
                WHERE 
                    `date` > '{0}' AND 
                    `branchid` = " +RetailPOS.cls.cls_globalvariables.BranchId+ @" AND 
                    `terminalno` = "+RetailPOS.cls.cls_globalvariables.Terminal+ @"  
                ORDER BY 
                    `date`   
                LIMIT 1;
            ";
    }
}
