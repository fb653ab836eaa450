/*
 * Builds BIR sales report rows from readings with `readtype` 3 in the `posxyzread` table, or its
 * `_posd` variant, for one branch and terminal. GenerateDetailedReports and GenerateSummaryReports
 * both go through GenerateReports. GenerateReports splits the date range at the old-data cut-off
 * date. It queries the part up to the cut-off with the old branch id and terminal number, and the
 * rest with the current ones. It then merges both results and folds rows that share a date key
 * into one. The merged table becomes a list of BIRReport objects, and rows whose values can't be
 * cast are dropped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;
using RetailPOS.Entities;
using RetailPOS.cls;

namespace RetailPOS.Repositories
{
    public class BIRReportRepository
    {
        /// <summary>
        /// Report type 1 gives one row per reading day.
        /// </summary>
        public static List<BIRReport> GenerateDetailedReports(bool isPosd, DateTime dateFrom, DateTime dateTo)
        {
            return GenerateReports(isPosd, 1, dateFrom, dateTo);
        }

        /// <summary>
        /// Report type 2 gives one row per month, keyed by a '%Y-%m' string. It only counts
        /// readings whose `startor` is above zero.
        /// </summary>
        public static List<BIRReport> GenerateSummaryReports(bool isPosd, DateTime dateFrom, DateTime dateTo)
        {
            return GenerateReports(isPosd, 2, dateFrom, dateTo);
        }

        private static List<BIRReport> GenerateReports(bool isPosd, int reportType, DateTime _dateFrom, DateTime _dateTo)
        {
            // The tables start empty so that Merge and the row check below still work when one or
            // both queries are skipped.
            System.Data.DataTable ReportDataTableOld = new System.Data.DataTable();
            System.Data.DataTable ReportDataTableNew = new System.Data.DataTable();
            System.Data.DataTable ReportDataTableFinal = new System.Data.DataTable();
            var dateFrom = _dateFrom.Date;
            var dateTo = _dateTo.Date;
            // Example: old data ends on the 15th and the request runs from the 10th to the 20th.
            // The old query covers the 10th to the 15th and dateFrom moves to the 16th. For a
            // request from the 10th to the 12th, dateFrom moves to the 13th, so the new query is
            // skipped.
            if (cls_globalvariables.HasOldData)
            {
                if (dateFrom.Date <= cls_globalvariables.OldDataDate.Date)
                {
                    dateTo = _dateTo.Date <= cls_globalvariables.OldDataDate.Date ? _dateTo : cls_globalvariables.OldDataDate.Date;
                    ReportDataTableOld = GetSummary(isPosd, reportType, dateFrom, dateTo, true);
                    dateFrom = _dateTo.Date > cls_globalvariables.OldDataDate.Date ? cls_globalvariables.OldDataDate.Date.AddDays(1) : _dateTo.Date.AddDays(1);
                }
            }
            // This is false only when the whole range fell inside the old data, because dateFrom
            // was moved past _dateTo.
            if (dateFrom.Date <= _dateTo.Date)
            {
                ReportDataTableNew = GetSummary(isPosd, reportType, dateFrom, _dateTo);
            }
            // Merging into a table with no columns takes the other table's schema, so the grouping
            // works whichever query ran.
            ReportDataTableOld.Merge(ReportDataTableNew);
            if (ReportDataTableOld.Rows.Count > 0)
            {
                // Rows from both sources with the same date key are folded into one, such as a
                // month that spans the cut-off in the summary. The folded row keeps the lowest OR
                // and old grand total, the highest OR, new grand total and read count, and summed
                // sales.
                ReportDataTableFinal = ReportDataTableOld.AsEnumerable()
                            .GroupBy(r => r["date"])
                            .Select(g =>
                            {
                                var row = ReportDataTableOld.NewRow();
                                row["date"] = g.Key;
                                row["startor"] = g.Min(r => r["startor"]);
                                row["endor"] = g.Max(r => r["endor"]);
                                row["oldgrandtotal"] = g.Min(r => (decimal)r["oldgrandtotal"]);
                                row["newgrandtotal"] = g.Max(r => (decimal)r["newgrandtotal"]);
                                row["readcount"] = g.Max(r => (int)r["readcount"]);
                                row["netsales"] = g.Sum(r => (decimal)r["netsales"]);
                                row["vatsales"] = g.Sum(r => (decimal)r["vatsales"]);
                                row["nonvatsales"] = g.Sum(r => (decimal)r["nonvatsales"]);
                                row["vatexempt_sales"] = g.Sum(r => (decimal)r["vatexempt_sales"]);
                                return row;
                            })
                            .CopyToDataTable();
            }            
            // If neither query returned rows, the table is still empty and an empty list comes
            // back.
            return dataTableToBIRReportList(ReportDataTableFinal);
        }

        private static List<BIRReport> dataTableToBIRReportList(DataTable table)
        {
            List<BIRReport> list = new List<BIRReport>();            

            if (table == null || table.Rows.Count == 0)
            {
                return list;
            }

            DateTime date = DateTime.Now;
            foreach (DataRow row in table.Rows)
            {
                // A value that can't be unboxed to the expected type, such as a database null in a
                // numeric column, skips that row instead of failing the whole report.
                try
                {
                    // TryParse resets date on failure, so an unparseable key gives
                    // DateTime.MinValue rather than a value left over from an earlier row.
                    var report = new BIRReport()
                    {
                        Date = DateTime.TryParse(row["date"].ToString(), out date) ? date : date,
                        BeginningOR = row["startor"].ToString(),
                        EndingOR = row["endor"].ToString(),
                        OldGrandTotal = (decimal)row["oldgrandtotal"],
                        NewGrandTotal = (decimal)row["newgrandtotal"],
                        ReadCount = (int)row["readcount"],
                        NetSales = (decimal)row["netsales"],
                        VATableSales = (decimal)row["vatsales"],
                        NonVatSales = (decimal)row["nonvatsales"],
                        VATExemptSales = (decimal)row["vatexempt_sales"]
                    };

                    list.Add(report);
                }
                catch (InvalidCastException)
                {
                    continue;
                }
            }

            return list;
        }

        private static DataTable GetSummary(bool isPosd, int reportType, DateTime dateFrom, DateTime dateTo, bool isOldData = false)
        {
            // POSD readings are read from the table with the '_posd' suffix.
            string postfix = isPosd ? "_posd" : "";
            string query = "";
            // The old-data query uses the old branch id and terminal number. Both values are
            // escaped before they go into the SQL text.
            string branchid = MySqlHelper.EscapeString(isOldData ? cls_globalvariables.OldBranchId : cls_globalvariables.BranchId);
            string terminalno = MySqlHelper.EscapeString(isOldData ? cls_globalvariables.OldTerminalNo : cls_globalvariables.Terminal);
            if (reportType == 1)
            {
                // One row per reading day. Only the net sales and sales columns are summed. The
                // other columns are not aggregated, so with several readings on one day they come
                // from a single reading.
                query = @"SELECT 
                                `readingdate` AS 'date',
                                SUM(`newgrandtotal` - `oldgrandtotal`) AS 'netsales',
                                `startor`,
                                `endor`,
                                `readcount`,
                                `oldgrandtotal`,
                                `newgrandtotal`,
                                SUM(`vatable_sales_amt` + `vat_returns_amt`) AS 'vatsales',
                                SUM(`nonvat_sales_amt` + `nonvat_returns_amt`) AS 'nonvatsales',
                                SUM(`senior_sales_amt` + `senior_returns_amt`) AS 'vatexempt_sales'
                            FROM
                                `posxyzread" + postfix + "`" +
                            $@"
                            WHERE
                                `readtype` = 3  AND `branchid` = '{branchid}'
                                    AND `terminalno` = '{terminalno}' "
                            + zreadFunc.GetSQLDateRange("readingdate", dateFrom, dateTo) +
                                              @"
                            GROUP BY date(`readingdate`)
                            ORDER BY `readingdate`";
            }
            else
            {
                // Monthly summary keyed by year and month. It takes the lowest starting OR and old
                // grand total and the highest ending OR and new grand total in each month.
                // Readings whose `startor` is zero or below are left out.
                query = @"SELECT 
                                DATE_FORMAT(`readingdate`, '%Y-%m') AS 'date',
                                SUM(`newgrandtotal` - `oldgrandtotal`) AS 'netsales',
                                MIN(`startor`) AS 'startor',
                                MAX(`endor`) AS 'endor',
                                `readcount`,
                                MIN(`oldgrandtotal`) AS 'oldgrandtotal',
                                MAX(`newgrandtotal`) AS 'newgrandtotal',
                                SUM(`vatable_sales_amt` + `vat_returns_amt`) AS 'vatsales',
                                SUM(`nonvat_sales_amt` + `nonvat_returns_amt`) AS 'nonvatsales',
                                SUM(`senior_sales_amt` + `senior_returns_amt`) AS 'vatexempt_sales'
                            FROM
                                `posxyzread" + postfix + "` " +
                            $@"
                            WHERE 
                                `readtype` = 3  AND `branchid` = '{branchid}'
                                AND `terminalno` = '{terminalno}' 
                                and `startor` > 0 "
                            + zreadFunc.GetSQLDateRange("readingdate", dateFrom, dateTo) +
                                              @"
                            GROUP BY month(`readingdate`),year(`readingdate`)
                            ORDER BY `readingdate`";
            }
            
            // isOldData is passed to getdb along with the query.
            return mySQLFunc.getdb(query, isOldData);
        }
    }
}
