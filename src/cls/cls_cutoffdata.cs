/*
 * Resolves the store's business-day cutoff time from the `cutoffs` table and maps dates to cutoff
 * ids and boundaries. A row applies to a moment once its effectivedate has passed, and among such
 * rows the one with the latest `date` wins. A readtype-3 reading found in posxyzread for the same
 * day can override the chosen id or pull the boundary earlier. Rows whose effectivedate is still
 * in the future count as a pending change: SetNewCutoff writes one, CheckNewCutoff sets
 * HasNewCutofftime, and CheckCutoffTransitionType then turns that flag into CutoffTransType, so
 * these two must be called in that order.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace RetailPOS.cls
{
    class cls_cutoffdata
    {
        /// <summary>
        /// CutOff joins the server's current date (CURDATE) with the stored time, so its date part
        /// is always today, whatever moment was used to pick the row.
        /// </summary>
        private static string getQuery = @"
            SELECT
                `id`,
                CONCAT(CURDATE(), ' ', `cutofftime`) AS `CutOff`,
                `cutofftime`,
                `effectivedate`
            FROM
                `cutoffs`";

        public static bool CutoffWarningFlag { get; set; } = true;
        public static bool ReadingWarningFlag { get; set; } = false;
        /// <summary>
        /// Set by CheckNewCutoff and read by CheckCutoffTransitionType; it stays false until
        /// CheckNewCutoff runs.
        /// </summary>
        public static bool HasNewCutofftime { get; set; } = false;
        public static DateTime TempCutoffTime { get; set; } = DateTime.Now;
        public static Enums.CutoffTransitionType TempCutoffTransType { get; set; } = Enums.CutoffTransitionType.NormalTime;
        /// <summary>
        /// Written only by CheckCutoffTransitionType, which leaves it unchanged when the pending
        /// and current cutoff times are equal.
        /// </summary>
        public static Enums.CutoffTransitionType CutoffTransType { get; set; } = Enums.CutoffTransitionType.NormalTime;

        public static long GetIdByDateCutOff(DateTime date)
        {
            return GetIdByDateCutOff(date, false);
        }
        public static long GetIdByDateCutOffBranch(DateTime date)
        {
            return GetIdByDateCutOff(date, true);
        }
        /// <summary>
        /// Picks the id from the main or branch connection, but the reading-based override always
        /// queries the main connection through getdb. When that override finds an id, it replaces
        /// the table result.
        /// </summary>
        public static long GetIdByDateCutOff(DateTime date, bool isBranch)
        {
            long id = 0;
           

            // Only rows with effectivedate at or before the given moment qualify, and ordering by
            // `date` DESC lets the most recently written of them win.
            string query = getQuery + @"
                    WHERE 
                        '" + date.ToString("yyyy-MM-dd HH:mm:ss") + @"' >= effectivedate
                    ORDER BY
                        `date` DESC
                    LIMIT 1";

            DataTable dataTable = null;

            if (isBranch)
            {
                dataTable = mySQLFunc.getdb_branch(query);
            }
            else
            {
                dataTable = mySQLFunc.getdb(query);
            }

            if(dataTable != null)
            {
                // With no matching row, or a null table, id stays 0.
                if(dataTable.Rows.Count > 0)
                    id = (long)dataTable.Rows[0]["id"];
            }              

            // A nonzero id taken from that day's sales replaces the id computed above.
            long cutoffIdReadingDate = GetCutOffIdByReadingDate(date);
            if(cutoffIdReadingDate != 0)
            {                
                return cutoffIdReadingDate;
            }

            return id;
        }

        /// <summary>
        /// Finds the first readtype-3 reading on the date's calendar day for this terminal and
        /// branch. It takes that reading's OR range and returns the cutoff id linked to the sales
        /// inside it. It returns 0 when there is no reading or no linked sale.
        /// </summary>
        public static long GetCutOffIdByReadingDate(DateTime date)
        {
            long id = 0;
            var branchId = cls_globalvariables.BranchId;
            var terminal = cls_globalvariables.Terminal;
            DataTable dt = mySQLFunc.getdb(String.Format(@"SELECT `startor`, `endor` FROM posxyzread
                         WHERE date(`readingdate`)='{0}' 
                         AND `readtype` = 3 AND `terminalno`={1} AND `branchid` = {2} ORDER BY `id` LIMIT 1;", date.ToString("yyyy-MM-dd"), terminal, branchId));
            if (dt.Rows.Count > 0)
            {
                string startor = dt.Rows[0]["startor"].ToString();
                string endor = dt.Rows[0]["endor"].ToString();
                // saleshead rows are matched by ornumber between startor and endor, both ends
                // included, and grouped so that each cutoffid appears once.
                DataTable saleCutoffs = mySQLFunc.getdb(String.Format(@"SELECT TC.`cutoffid` FROM transactioncutoffs as TC 
                        LEFT JOIN saleshead SH on TC.salesheadwid = SH.wid 
                        WHERE SH.`ornumber` >= {0} and  SH.`ornumber` <= {1} GROUP BY `cutoffid`",startor,endor));
                if (saleCutoffs.Rows.Count > 0)
                {
                    // There is no ORDER BY, so when the range spans several cutoff ids, the first
                    // row MySQL returns decides the result.
                    id = (long)saleCutoffs.Rows[0]["cutoffid"];
                }
                return id;
            }
            else
            {
                return id;
            }

        }
        /// <summary>
        /// Returns the timestamp of the first readtype-3 reading on the date's calendar day. With
        /// no reading it returns the argument unchanged.
        /// </summary>
        public static DateTime GetCutOffTimeByReadingDate(DateTime date)
        {
            var branchId = cls_globalvariables.BranchId;
            var terminal = cls_globalvariables.Terminal;
            DateTime readingTime = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
            DataTable dt = mySQLFunc.getdb(String.Format(@"SELECT `readingdate` FROM posxyzread
                         WHERE date(`readingdate`)='{0}' 
                         AND `readtype` = 3 AND `terminalno`={1} AND `branchid` = {2} ORDER BY `id` LIMIT 1;", date.ToString("yyyy-MM-dd"), terminal, branchId));
            if (dt.Rows.Count > 0)
            {
                // If the stored value cannot be parsed, TryParse overwrites readingTime with
                // DateTime.MinValue, and that value is returned.
                DateTime.TryParse(dt.Rows[0][0].ToString(), out readingTime);
                return readingTime;
            }
            else
            {
                return date;
            }
        }
        /// <summary>
        /// True only when the row with id 1 exists and its cutofftime is exactly midnight.
        /// </summary>
        public static bool CheckDefaultCutoffTime()
        {
            DataTable dt = mySQLFunc.getdb(getQuery + @" WHERE  cutofftime = '00:00:00' AND id = 1 ORDER BY `effectivedate` DESC LIMIT 1;");
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Builds the cutoff boundary for a date. It takes the time of the cutoff in effect on that
        /// calendar day and places it on the date's own day. It then returns the earlier of that
        /// boundary and any readtype-3 reading made on the boundary's day.
        /// </summary>
        private static DateTime GetCutOffByDateTimeGeneral(DateTime date, bool dateOnly)
        {
            DateTime cutoff = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);

            // Compares by calendar day, so a row effective at 18:00 on day D already applies to
            // any time on D.
            DataTable dt = mySQLFunc.getdb(getQuery + @"
                    WHERE 
                        '" + cutoff.ToString("yyyy-MM-dd") + @"' >= DATE(effectivedate)
                    ORDER BY
                        `date` DESC
                    LIMIT 1");

            if (dt.Rows.Count > 0)
            {
                // Only the hour, minute and second of CutOff are used. If parsing fails the value
                // becomes MinValue, which leaves the boundary at midnight of the date.
                cutoff = DateTime.TryParse(dt.Rows[0]["CutOff"].ToString(), out cutoff) ? cutoff : DateTime.MinValue;
                cutoff = new DateTime(date.Year, date.Month, date.Day, cutoff.Hour, cutoff.Minute, cutoff.Second);

                if (dateOnly == false)
                {
                    // For example, with a 06:00 cutoff and a date at 03:00 on day D, the boundary
                    // 06:00 on D lies ahead, so the time belongs to the business day that started
                    // at 06:00 on D-1.
                    if (date < cutoff)
                    {
                        cutoff = cutoff.AddDays(-1);
                    }
                }
            }
            
            // The reading lookup uses the boundary's day, which after the step back above may be
            // the day before the date.
            DateTime zreadTime = GetCutOffTimeByReadingDate(cutoff);

            // If no reading exists the boundary itself comes back, so the comparison is equal and
            // the boundary is returned. A reading taken earlier than the boundary on that day wins
            // instead.
            if (DateTime.Compare(zreadTime, cutoff) >= 0)
            {
                return cutoff;
            }

            return zreadTime;
        }

        /// <summary>
        /// Returns a SQL IN list of distinct cutoff ids, one looked up for each day from DateFrom
        /// through DateTo. For example, daily ids 1, 1, 2 become "( '1', '2')".
        /// </summary>
        public static string GetCutOffIDRange(DateTime DateFrom, DateTime DateTo)
        {
            List<string> list = new List<string>();
            string id = "";
            string query = "";
            foreach (DateTime day in EachDay(DateFrom, DateTo))
            {
                id = GetIdByDateCutOff(day).ToString();
                if (!list.Contains(id))
                    list.Add(id);
            }

            // The list is empty only when DateFrom is later than DateTo. "('')" keeps the IN
            // clause valid while matching no numeric id.
            if (list.Count == 0)
            {
                return "('')";
            }

            for (int i = 0; i < list.Count; i++)
            {
                if (i + 1 == list.Count)
                {
                    query = query + " '" + list[i] + "'";
                }
                else
                {
                    query = query + " '" + list[i] + "',";
                }
            }
            return "(" + query + ")";

        }

        public static DateTime GetCurrentDateCutOff()
        {
            return GetCutOffByDate(DateTime.Now);
        }

        public static DateTime GetCurrentDateTimeCutoff()
        {
            return GetCutOffByDateTime(DateTime.Now);
        }

        public static DateTime GetCutOffByDate(DateTime date)
        {
            return GetCutOffByDateTimeGeneral(date, true);
        }

        public static DateTime GetCutOffByDateTime(DateTime date)
        {
            return GetCutOffByDateTimeGeneral(date, false);
        }

        /// <summary>
        /// Steps in whole days from `from`, keeping its time of day. A last day is included only if
        /// that time is not later than thru: from 10:00 on D through 09:00 on D+2 yields D and D+1.
        /// </summary>
        public static IEnumerable<DateTime> EachDay(DateTime from, DateTime thru)
        {
            for (var day = from; day <= thru; day = day.AddDays(1))
                yield return day;
            yield break;
        }

        /// <summary>
        /// Updates the pending row (effectivedate in the future) when one exists; otherwise it
        /// inserts a new row. This way at most one pending row is rewritten by repeated calls.
        /// </summary>
        public static bool SetNewCutoff(string cutoffTime, string effectiveDate)
        {
            var id = GetNewCutoffId();
            // The table must already hold a row, because a NULL MAX becomes an empty string and
            // Convert.ToInt64 throws on it.
            var nextId = Convert.ToInt64(mySQLFunc.getdb("SELECT MAX(id) as maxId FROM cutoffs").Rows[0]["maxId"].ToString()) + 1;
            string safeCutoffTime = cutoffTime == null ? null : MySqlHelper.EscapeString(cutoffTime);
            string safeEffectiveDate = effectiveDate == null ? null : MySqlHelper.EscapeString(effectiveDate);

            string insert = @"INSERT INTO cutoffs 
                                    (id,date, cutofftime, effectivedate) VALUES
                                    ('" + nextId + "',NOW(), '" + safeCutoffTime + "', '" + safeEffectiveDate + @"')";
            string update = @"UPDATE cutoffs SET 
                                    `cutofftime` = '" + safeCutoffTime + @"',
                                    `date` = NOW(),
                                    `effectivedate` = '" + safeEffectiveDate + @"'
                                    WHERE id = '" + id + "';";
            return mySQLFunc.setdb(id <= 0 ? insert : update, 20);
        }

        /// <summary>
        /// Reads a column from the first row whose effectivedate is still in the future, chosen by
        /// info: 1 id, 2 cutofftime, 3 effectivedate, 4 CutOff. There is no ORDER BY, and it
        /// returns an empty string when no such row exists or info is any other value.
        /// </summary>
        private static string GetNewCutoffInfo(int info)
        {
            string _result = "";
            DataTable dt = mySQLFunc.getdb(getQuery + @" WHERE `effectivedate` > NOW();");
            if (dt.Rows.Count > 0 && dt != null)
            {
                switch (info)
                {
                    case 1:
                        return dt.Rows[0]["id"].ToString();
                    case 2:
                        return dt.Rows[0]["cutofftime"].ToString();
                    case 3:
                        return dt.Rows[0]["effectivedate"].ToString();
                    case 4:
                        return dt.Rows[0]["CutOff"].ToString();
                }
            }
            return _result;
        }

        public static long GetNewCutoffId()
        {
            string newId = GetNewCutoffInfo(1);
            if(newId == "")
            {
                return 0;
            }
            else
            {
                return Convert.ToInt64(newId);
            }
        }

        public static string GetNewCutoffTime()
        {
            return GetNewCutoffInfo(2);
        }

        public static string GetNewCutoffEffectiveDate()
        {
            return GetNewCutoffInfo(3);
        }

        /// <summary>
        /// Convert.ToDateTime throws on the empty string returned when nothing is pending, so a
        /// pending row must exist first.
        /// </summary>
        public static DateTime GetNewCutoffDateTime()
        {
            return Convert.ToDateTime(GetNewCutoffInfo(4));
        }

        /// <summary>
        /// Sets HasNewCutofftime when a pending cutoff exists and the current time lies between the
        /// adjusted current boundary and the pending effectivedate.
        /// </summary>
        public static void CheckNewCutoff()
        {
            DateTime cutOffDate, effectivedate;            
            TimeSpan midnightTimeSpan = new TimeSpan(0, 0, 0);
            string pendingEffectiveDate = GetNewCutoffEffectiveDate();

            if(pendingEffectiveDate != "")
            {
                effectivedate = Convert.ToDateTime(pendingEffectiveDate);

                // GetCurrentCutoff carries today's date with the cutoff time in force now.
                cutOffDate = GetCurrentCutoff();

                // With a midnight cutoff of today 00:00 and an effectivedate tomorrow, the
                // boundary first moves to tomorrow 00:00. The next step then brings it back to
                // today 00:00.
                if (cutOffDate.TimeOfDay == midnightTimeSpan && cutOffDate.Date != effectivedate.Date)
                {
                    //if effectivedate is a different day from the cutoff 
                    //then add 1 day to effectivedate to match the actual effectivedate with the cutoff
                    cutOffDate = cutOffDate.Date.AddDays(1);
                }

                if (cutOffDate.Date == effectivedate.Date)
                {
                    //minus 1 day to effectivedate if cutoff and effectivedate are both the same day 
                    //do this to align the cutoff and effectivedate
                    cutOffDate = cutOffDate.AddDays(-1);
                }

                // For example, with a 06:00 cutoff and an effectivedate at 22:00 today, the window
                // runs from 06:00 yesterday to 22:00 today. The flag is therefore true until the
                // new row takes effect.
                if (DateTime.Now >= cutOffDate && DateTime.Now < effectivedate)
                {
                    HasNewCutofftime = true;
                }
                else
                {
                    HasNewCutofftime = false;
                }
            }
            else
            {
                HasNewCutofftime = false;
            }

        }

        /// <summary>
        /// Relies on HasNewCutofftime, so CheckNewCutoff has to run first. A later pending time
        /// gives IdleTime and an earlier one gives BackwardTime.
        /// </summary>
        public static void CheckCutoffTransitionType()
        {
            DateTime newCutoff;
            DateTime currCutoff = GetCurrentCutoff();

            if (HasNewCutofftime)
            {
                // TryParse on a time-only string gives that time on today's date; only TimeOfDay
                // is compared. On a parse failure newCutoff becomes MinValue, which compares as
                // midnight.
                DateTime.TryParse(GetNewCutoffTime(), out newCutoff);
                int comparison = TimeSpan.Compare(newCutoff.TimeOfDay, currCutoff.TimeOfDay);

                if (comparison == 1)
                {
                    CutoffTransType = Enums.CutoffTransitionType.IdleTime;
                    return;
                }
                if (comparison == -1)
                {
                    CutoffTransType = Enums.CutoffTransitionType.BackwardTime;
                }
            }
            else
            {
                CutoffTransType = Enums.CutoffTransitionType.NormalTime;
            }

        }

        /// <summary>
        /// Uses the same row-selection rule as GetIdByDateCutOff, but for any moment, and returns
        /// the column chosen by info: 1 id, 2 CutOff, 3 effectivedate. Any other value, or no
        /// qualifying row, gives an empty string.
        /// </summary>
        private static string GetCurrentCutoffInfo(int info, DateTime dateTime)
        {
            string _result = "";
            DataTable dt = mySQLFunc.getdb(getQuery + @"
                    WHERE 
                        '" + dateTime.ToString("yyyy-MM-dd HH:mm:ss") + @"' >= effectivedate
                    ORDER BY
                        `date` DESC
                    LIMIT 1");
            if (dt.Rows.Count > 0 && dt != null)
            {
                switch (info)
                {
                    case 1:
                        return dt.Rows[0]["id"].ToString();
                    case 2:
                        return dt.Rows[0]["CutOff"].ToString();
                    case 3:
                        return dt.Rows[0]["effectivedate"].ToString();
                }
            }
            return _result;
        }

        /// <summary>
        /// Throws when no cutoff is yet in effect, because Convert.ToDateTime cannot parse the
        /// empty string returned then.
        /// </summary>
        public static DateTime GetCurrentCutoff()
        {
            return Convert.ToDateTime(GetCurrentCutoffInfo(2, DateTime.Now));
        }

        /// <summary>
        /// The time comes from the row in effect at the given date, but the date part is the
        /// server's current date, not the argument's.
        /// </summary>
        public static DateTime GetCutoffDate(DateTime date)
        {
            return Convert.ToDateTime(GetCurrentCutoffInfo(2, date));
        }

        /// <summary>
        /// Convert.ToInt64 throws when no row is in effect at that moment, since it receives an
        /// empty string.
        /// </summary>
        public static long GetCurrentId(DateTime dateTime)
        {
            return Convert.ToInt64(GetCurrentCutoffInfo(1, dateTime));
        }

        /// <summary>
        /// Looks at the earliest-written row that takes effect after the given moment. If that
        /// row's effectivedate falls on the next calendar day, it returns the moment's date joined
        /// with the new cutofftime, otherwise an empty string. For example, at 15:00 on D with a
        /// row effective on D+1 at 04:00, it returns D 04:00:00.
        /// </summary>
        public static string GetEarliestNewCutoff(string dateTime)
        {
            DateTime dt = Convert.ToDateTime(dateTime);
            DateTime effectivedate;

            string query = @"SELECT
                                    CONCAT(DATE('" + dateTime + @"'), ' ', `cutofftime`) AS earliestCutoff
                                FROM
                                    `cutoffs`
                                WHERE
                                    `effectivedate` > '" + dateTime + @"'
                                ORDER BY date ASC
                                LIMIT 1;";

            DataTable pending = mySQLFunc.getdb(@"SELECT 
                                            `effectivedate` AS edate
                                        FROM
                                            `cutoffs`
                                        WHERE
                                            `effectivedate` > '" + dateTime + @"'
                                        ORDER BY date ASC
                                        LIMIT 1;");
            if (pending.Rows.Count > 0 && pending != null)
            {
                DateTime.TryParse(pending.Rows[0]["edate"].ToString(), out effectivedate);
                if (effectivedate.Date.AddDays(-1) == dt.Date)
                {

                    DataTable earliest = mySQLFunc.getdb(query);
                    if (earliest.Rows.Count > 0 && pending != null)
                    {
                        return (earliest.Rows[0]["earliestCutoff"].ToString());
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }

            return "";
        }

        /// <summary>
        /// Stores the current cutoff as seconds after midnight in StartTime, and one day later
        /// minus a second in EndTime. For example, a 06:00 cutoff gives 21600 and 107999, so
        /// EndTime can go past 86400 to cover the next morning.
        /// </summary>
        public static void refreshStartAndEndTime()
        {
            try
            {
                long cutOffTime;

                DateTime curCutOff = GetCurrentCutoff();
                TimeSpan curTime = curCutOff.TimeOfDay;


                cutOffTime = Convert.ToInt64(curTime.TotalSeconds);




                cls_globalvariables.StartTime = cutOffTime;
                cls_globalvariables.EndTime = 86400 + cutOffTime - 1;
            }
            catch { }
        }


        /// <summary>
        /// Returns true when a change taking effect the next day moves the cutoff earlier than the
        /// boundary GetCutOffByDate gives for the date. That boundary may itself be an earlier
        /// reading time.
        /// </summary>
        public static bool checkIfTransitionTypeBackwardByDate(DateTime dateTime)
        {
            DateTime effectivedate, cutoff;

            string earliest = GetEarliestNewCutoff(dateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            if (earliest != "")
            {
                effectivedate = Convert.ToDateTime(earliest);
            }
            else
            {
                return false;
            }

            cutoff = GetCutOffByDate(dateTime);

            if (TimeSpan.Compare(effectivedate.TimeOfDay, cutoff.TimeOfDay) == -1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
