/*
 * Builds terminal sales reports for a chosen date range and report type, then either sends them to
 * the printer or draws them into a PictureBox preview. Run queues the work on a loading dialog's
 * background worker. Z-reading and accountability reports go through GenerateReadingReport; every
 * other type goes through GenerateReport. GenerateReport splits the range at the archived-data
 * date, queries the archived and current sources separately, merges and regroups the rows, then
 * adds a percentage column to product and department lists. Previews are drawn onto an enlarged
 * bitmap, saved as Receipt.jpg, loaded back as a copy, and swapped into the PictureBox.
 */
using RetailPOS.cls;
using RetailPOS.Entities;
using RetailPOS.Enums;
using RetailPOS.fnc;
using RetailPOS.Reports;
using RetailPOS.Repositories;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using static RetailPOS.cls.cls_hardware;

namespace RetailPOS.Reports.Services
{
    public class GenerateTerminalReport
    {
        /// <summary>
        /// The requested range; GenerateReport returns without any alert when the start is later
        /// than the end.
        /// </summary>
        DateTime _fromDateTime, _toDateTime;
        bool _print;
        ReportType _reportType;
        PictureBox _pictureBox;
        /// <summary>
        /// _hourFrom and _hourTo bound the hour slots listed by the hourly report, both inclusive;
        /// _printCount is passed only to the table-report print call.
        /// </summary>
        int _hourFrom, _hourTo, _printCount;
        /// <summary>
        /// Scale and DPI of the preview bitmap; at 200 a 300x500 PictureBox gives a 600x1000 bitmap
        /// at 200 DPI.
        /// </summary>
        int _zoompercent = 200;
        /// <summary>
        /// Alerts are shown with this dialog as their owner, and its BackgroundWorker is where Run
        /// attaches the report step.
        /// </summary>
        frmLoad _loadReport = new frmLoad("Generating Report, Please Wait..", "Loading Screen");

        public GenerateTerminalReport(DateTime fromDateTime, DateTime toDateTime, bool print, ReportType reportType, PictureBox picturebox, int hourFrom, int hourTo, int printCount)
        {
            _fromDateTime = fromDateTime;
            _toDateTime = toDateTime;
            _print = print;
            _reportType = reportType;
            _pictureBox = picturebox;
            _hourFrom = hourFrom;
            _hourTo = hourTo;
            _printCount = printCount;
        }

        /// <summary>
        /// Attaches the report step as a DoWork handler and shows the dialog modally; Run itself
        /// never calls RunWorkerAsync.
        /// </summary>
        public void Run() {
            switch (_reportType)
            {
                // These three types are drawn by fncHardware's reading routines rather than built
                // into a DataTable here.
                case ReportType.ZReading:
                case ReportType.CashierAccountability:
                case ReportType.TerminalAccountability:
                    _loadReport.BackgroundWorker.DoWork += new DoWorkEventHandler((sender1, e1) =>
                    {
                        GenerateReadingReport();
                    });
                    _loadReport.ShowDialog();
                    break;
                default:
                    _loadReport.BackgroundWorker.DoWork += new DoWorkEventHandler((sender1, e1) =>
                    {
                        GenerateReport();
                    });
                    _loadReport.ShowDialog();
                    break;
            }
        }

        /// <summary>
        /// For terminal accountability, the range must have distinct ends and a Z-reading must
        /// exist for the end date, checked with code 3. Either failure alerts and stops before any
        /// print or preview. Other reading types go straight to output.
        /// </summary>
        public void GenerateReadingReport() {
            if (_reportType == ReportType.TerminalAccountability)
            {
                if (_fromDateTime == _toDateTime)
                {
                    fncFilter.alert("Date To/From cannot be the same", _loadReport);
                    return;
                }

                if (!zreadFunc.Zread_exist(_toDateTime, 3))
                {
                    fncFilter.alert("Z-reading for " + _toDateTime.ToString("yyyy-MM-dd") + " is not yet generated!.", _loadReport);
                    return;
                }
            }

            // GetReadType supplies the same reading code to both the print path and the preview
            // path.
            if (_print)
                fncHardware.print_zread(GetReadType(), _fromDateTime, _toDateTime);
            else
                SaveBitmapReading(GetReadType(), _fromDateTime, _toDateTime);

        }

        /// <summary>
        /// reporttype stays 0 for hourly and daily reports, becomes 2 for BIR lists and 1 for
        /// product and department lists. It is passed on to the print and preview routines, and
        /// only type 1 gets %amt filled.
        /// </summary>
        public void GenerateReport() {
            if (DateTime.Compare(_fromDateTime, _toDateTime) > 0)
                return;

            var reportname = "";
            var reporttype = 0;
            DataTable dt = new DataTable();
            // The title is the enum member's Description attribute, so every ReportType reaching
            // this method needs one, or the [0] index throws.
            reportname = ((DescriptionAttribute[])_reportType.GetType().GetField(_reportType.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false))[0].Description;
            // The cut-off filter is rewritten to the SH alias that every query below gives
            // saleshead.
            var cutOffWhere = zreadFunc.getCutOffWhere(_fromDateTime, _toDateTime).Replace("saleshead", "SH");
            DataTable dtOld = new DataTable();
            DataTable dtNext = new DataTable();

            // Both start date-only; dateFrom is later moved past the archive date so the
            // current-data query begins the next day.
            var oldDateTo = _toDateTime.Date;
            var dateFrom = _fromDateTime.Date;

            if (_reportType == ReportType.HourlySales)
            {
                if (cls_globalvariables.HasOldData)
                {
                    // Worked split with OldDataDate on the 10th: range 5th to 15th queries the
                    // archive for the 5th to 10th, moves dateFrom to the 11th, and queries current
                    // data for the 11th to 15th. For range 5th to 8th, the archive covers the 5th
                    // to 8th and dateFrom becomes the 9th, so the current query below is skipped.
                    if (dateFrom.Date <= cls_globalvariables.OldDataDate.Date)
                    {
                        oldDateTo = _toDateTime.Date <= cls_globalvariables.OldDataDate.Date ? _toDateTime : cls_globalvariables.OldDataDate.Date;
                        dtOld = GenerateHourlyReport(dateFrom, oldDateTo, cutOffWhere, true);
                        dateFrom = _toDateTime.Date> cls_globalvariables.OldDataDate.Date ? cls_globalvariables.OldDataDate.Date.AddDays(1) : _toDateTime.Date.AddDays(1);
                    }
                }

                if (dateFrom.Date <= _toDateTime.Date)
                {
                    dtNext = GenerateHourlyReport(dateFrom, _toDateTime.Date, cutOffWhere);
                }
                // Merge appends current rows to the archived ones; when the archive branch did not
                // run, dtOld is empty and takes its columns from dtNext.
                dtOld.Merge(dtNext);
                // Rows for the same hour slot from both sources are summed into one, for example
                // "10:00" with Count 3 archived and 2 current gives 5. The hourly query returns a
                // row for every slot, so this sequence is not empty.
                dt = dtOld.AsEnumerable().GroupBy(r => r["time"])
                .Select(g => {
                    var row = dtOld.NewRow();
                    row["time"] = g.Key;
                    row["Count"] = g.Sum(r => r.Field<decimal>("Count"));
                    row["AC"] = g.Sum(r => r.Field<decimal>("AC"));
                    row["Amount"] = g.Sum(r => r.Field<decimal>("Amount"));
                    return row;
                }).CopyToDataTable();
            } else if (_reportType == ReportType.DailySales) {
                if (cls_globalvariables.HasOldData)
                {
                    if (dateFrom.Date <= cls_globalvariables.OldDataDate.Date)
                    {
                        oldDateTo = _toDateTime.Date <= cls_globalvariables.OldDataDate.Date ? _toDateTime : cls_globalvariables.OldDataDate.Date;
                        dtOld = GenerateDailyReport(dateFrom, oldDateTo, cutOffWhere, true);
                        dateFrom = _toDateTime.Date > cls_globalvariables.OldDataDate.Date ? cls_globalvariables.OldDataDate.Date.AddDays(1) : _toDateTime.Date.AddDays(1);
                    }
                }

                if (dateFrom.Date <= _toDateTime.Date)
                {
                    dtNext = GenerateDailyReport(dateFrom, _toDateTime.Date, cutOffWhere);
                }

                dtOld.Merge(dtNext);
                dt = dtOld;

                // Days with no sales get a zero row so every day of the range appears, for example
                // sales only on the 2nd of a 1st-to-3rd range adds rows for the 1st and 3rd. This
                // runs only when some day had sales, so an empty result still reaches the No
                // Transactions alert.
                if (dt.Rows.Count > 0)
                {
                    var list = new List<string>();

                    foreach (DataRow dr in dt.Rows)
                        list.Add(dr["Time"].ToString());

                    for (var day = _fromDateTime; day <= _toDateTime; day = day.AddDays(1))
                    {
                        if (!list.Contains(day.ToString("yyyy-MM-dd")))
                            dt.Rows.Add(day.ToString("yyyy-MM-dd"), 0, "0.00", "0.00");
                    }

                    // yyyy-MM-dd text sorts chronologically; ToTable copies the sorted view into a
                    // new table.
                    dt.DefaultView.Sort = "Time asc";
                    dt = dt.DefaultView.ToTable();
                }
            }
            else if (_reportType == ReportType.BIRDetailed || _reportType == ReportType.BIRSummary)
            {
                // 2 marks the BIR lists: a block for each Z-reading day (detailed) or month (summary).
                reporttype = 2;
                // The columns are added without a type, so they default to string and every value
                // below is stored as text, with amounts preformatted to two decimals.
                bool daily = _reportType == ReportType.BIRDetailed;
                foreach (string column in new[] { "DATE", "Z COUNTER", "BEGINNING OR", "ENDING OR", "OLD GRAND TOTAL", "NEW GRAND TOTAL", "NET SALES", "VATABLE SALES", "NON-VAT SALES", "VAT-EXEMPT SALES" })
                    dt.Columns.Add(column);
                foreach (BIRReport r in daily ? BIRReportRepository.GenerateDetailedReports(false, _fromDateTime, _toDateTime) : BIRReportRepository.GenerateSummaryReports(false, _fromDateTime, _toDateTime))
                    dt.Rows.Add(r.Date.ToString(daily ? "yyyy-MM-dd" : "yyyy-MM"), r.ReadCount, r.BeginningOR, r.EndingOR, r.OldGrandTotal.ToString("N2"), r.NewGrandTotal.ToString("N2"),
                        r.NetSales.ToString("N2"), r.VATableSales.ToString("N2"), r.NonVatSales.ToString("N2"), r.VATExemptSales.ToString("N2"));
            }
            else {
                // Product and department lists, whose %amt column is filled after the empty check.
                reporttype = 1;
                if (_reportType == ReportType.DepartmentSales)
                {
                    if (cls_globalvariables.HasOldData)
                    {
                        if (dateFrom.Date <= cls_globalvariables.OldDataDate.Date)
                        {
                            oldDateTo = _toDateTime.Date <= cls_globalvariables.OldDataDate.Date ? _toDateTime : cls_globalvariables.OldDataDate.Date;
                            dtOld = GenerateDepartmentSalesReport(dateFrom, oldDateTo, cutOffWhere, true);
                            dateFrom = _toDateTime.Date > cls_globalvariables.OldDataDate.Date ? cls_globalvariables.OldDataDate.Date.AddDays(1) : _toDateTime.Date.AddDays(1);
                        }
                    }

                    if (dateFrom.Date <= _toDateTime.Date)
                    {
                        dtNext = GenerateDepartmentSalesReport(dateFrom, _toDateTime.Date, cutOffWhere);
                    }

                    dtOld.Merge(dtNext);

                    // Grouping happens only when rows exist, because CopyToDataTable throws on an
                    // empty sequence; otherwise dt stays empty and the alert below fires.
                    if (dtOld.Rows.Count > 0)
                    {
                        // Archived and current rows are combined by department name, so rows
                        // sharing a name are summed together; %amt is left blank for the fill
                        // below.
                        dt = dtOld.AsEnumerable().GroupBy(r => r["name"])
                        .Select(g => {
                            var row = dtOld.NewRow();
                            row["name"] = g.Key;
                            row["Count"] = g.Sum(r => r.Field<decimal>("Count"));
                            row["Amount"] = g.Sum(r => r.Field<decimal>("Amount"));
                            row["%amt"] = "";
                            return row;
                        }).CopyToDataTable();
                    }
                }
                else
                {
                    if (cls_globalvariables.HasOldData)
                    {
                        if (dateFrom.Date <= cls_globalvariables.OldDataDate.Date)
                        {
                            oldDateTo = _toDateTime.Date <= cls_globalvariables.OldDataDate.Date ? _toDateTime : cls_globalvariables.OldDataDate.Date;
                            dtOld = GenerateOtherSalesReport(dateFrom, oldDateTo, cutOffWhere, true);
                            dateFrom = _toDateTime.Date > cls_globalvariables.OldDataDate.Date ? cls_globalvariables.OldDataDate.Date.AddDays(1) : _toDateTime.Date.AddDays(1);
                        }
                    }

                    if (dateFrom.Date <= _toDateTime.Date)
                    {
                        dtNext = GenerateOtherSalesReport(dateFrom, _toDateTime.Date, cutOffWhere);
                    }
                    dtOld.Merge(dtNext);

                    if (dtOld.Rows.Count > 0)
                    {
                        // Combines archived and current rows by product name the same way as the
                        // department branch.
                        dt = dtOld.AsEnumerable().GroupBy(r => r["name"])
                        .Select(g => {
                            var row = dtOld.NewRow();
                            row["name"] = g.Key;
                            row["Count"] = g.Sum(r => r.Field<decimal>("Count"));
                            row["Amount"] = g.Sum(r => r.Field<decimal>("Amount"));
                            row["%amt"] = "";
                            return row;
                        }).CopyToDataTable();
                    }
                }
            }

            // Nothing to show: the preview surface is painted white and the user is told, with no
            // print or bitmap produced.
            if (dt.Rows.Count <= 0)
            {
                ClearGraphics(_pictureBox);
                fncFilter.alert("No Transactions", _loadReport);
                return;
            }

            // Each row's share of the summed Amount, for example 150 and 50 give 75.00% and
            // 25.00%. When the amounts total zero, the double division yields NaN or infinity text
            // instead of throwing.
            if (reporttype == 1)
            {
                double totalAmount = 0;
                int rowIndex = 0;
                foreach (DataRow row in dt.Rows)
                    totalAmount = totalAmount + Convert.ToDouble(row["Amount"]);

                foreach (DataRow row in dt.Rows)
                {
                    double rowAmount = Convert.ToDouble(dt.Rows[rowIndex]["Amount"]);
                    dt.Rows[rowIndex]["%amt"] = ((rowAmount / totalAmount * 100).ToString("N2") + "%");
                    rowIndex++;
                }
            }

            // Printing passes _printCount; the preview draws the same table onto a bitmap.
            if (_print)
                fncHardware.printpage_TerminalReadings(reporttype, reportname + " REPORT", dt, _fromDateTime, _toDateTime, _printCount);
            else
                SaveBitmap(reporttype, reportname + " REPORT", dt, _fromDateTime, _toDateTime);
        }

        /// <summary>
        /// Z-reading maps to 0, cashier accountability to 2, and terminal accountability or any
        /// other type to 1.
        /// </summary>
        public int GetReadType() {
            if (_reportType == ReportType.TerminalAccountability)
                return 1;
            if (_reportType == ReportType.ZReading)
                return 0;
            else if (_reportType == ReportType.CashierAccountability)
                return 2;
            else
                return 1;
        }

        /// <summary>
        /// With XZdesignUnite set, cashier readings (2) go through printpage_zread and all others
        /// through printpage_read with code 3 and userwid. Otherwise readtype goes to
        /// printpage_zread unchanged. The only caller here leaves userwid at 0.
        /// </summary>
        private void SaveBitmapReading(int readtype, DateTime dateFrom, DateTime dateTo, int userwid = 0)
        {
            var picWidth = Convert.ToInt32(_pictureBox.Width * (_zoompercent / 100m));
            var picHeight = Convert.ToInt32(_pictureBox.Height * (_zoompercent / 100m));
            var bmp = new Bitmap(picWidth, picHeight);
            bmp.SetResolution(_zoompercent, _zoompercent);

            if (cls_globalvariables.XZdesignUnite)
            {
                if (readtype == 2)
                    fncHardware.printpage_zread(null, null, bmp, 2, dateFrom, dateTo);
                else
                    fncHardware.printpage_read(null, null, bmp, 3, dateFrom, dateTo, false, userwid);
            }
            else
            {
                fncHardware.printpage_zread(null, null, bmp, readtype, dateFrom, dateTo);
            }

            // The rendered bitmap is written to disk and read back. Copying through new
            // Bitmap(bmpTemp) lets the using block release the file, so the PictureBox image does
            // not keep Receipt.jpg locked.
            bmp.Save(cls_globalvariables.mydocumentpath + "Receipt.jpg");
            bmp.Dispose();

            Bitmap img;
            using (var bmpTemp = new Bitmap(cls_globalvariables.mydocumentpath + "Receipt.jpg"))
            {
                img = new Bitmap(bmpTemp);
            }
            // The previous image is disposed before the swap so its GDI+ resources are freed.
            _pictureBox.Image?.Dispose();
            _pictureBox.Image = img;
        }

        /// <summary>
        /// Same render, save and reload flow as SaveBitmapReading, but drawing a table report
        /// through printpage_TerminalReadings.
        /// </summary>
        private void SaveBitmap(int reporttype, string reportname, DataTable report, DateTime dateFrom, DateTime dateTo)
        {
            var picWidth = Convert.ToInt32(_pictureBox.Width * (_zoompercent / 100m));
            var picHeight = Convert.ToInt32(_pictureBox.Height * (_zoompercent / 100m));
            var bmp = new Bitmap(picWidth, picHeight);
            bmp.SetResolution(_zoompercent, _zoompercent);

            fncHardware.printpage_TerminalReadings(null, null, bmp, reporttype, reportname, report, dateFrom, dateTo);
            bmp.Save(cls_globalvariables.mydocumentpath + "Receipt.jpg");

            bmp.Dispose();

            Bitmap img;
            using (var bmpTemp = new Bitmap(cls_globalvariables.mydocumentpath + "Receipt.jpg"))
            {
                img = new Bitmap(bmpTemp);
            }
            _pictureBox.Image?.Dispose();
            _pictureBox.Image = img;
        }

        /// <summary>
        /// Paints directly on the control's surface without changing its Image, so the white lasts
        /// only until the control next repaints.
        /// </summary>
        private void ClearGraphics(Control control)
        {
            using (Graphics g = control.CreateGraphics())
                g.Clear(Color.White);
        }

        /// <summary>
        /// Builds an inline table of hour labels and left joins the per-hour sales onto it, so
        /// every slot appears with zeros when it had no sales.
        /// </summary>
        DataTable GenerateHourlyReport(DateTime dateFrom, DateTime dateTo, string cutOffWhere, bool isOldData = false)
        {
            string table_query = "";
            // Archived data sits under its own branch and terminal IDs, and getdb is told which
            // source to query through isOldData.
            var branchid = isOldData ? cls_globalvariables.OldBranchId : cls_globalvariables.BranchId;
            var terminalno = isOldData ? cls_globalvariables.OldTerminalNo : cls_globalvariables.Terminal;

            // For hours 8 to 10 this yields "UNION ALL SELECT '08:00' as 'time' ..." once per
            // hour, with each label padded to two digits.
            for (int i = _hourFrom; i <= _hourTo; i++)
            {
                table_query += "UNION ALL SELECT '" + i.ToString().PadLeft(2, '0') + ":00' as 'time' ";
            }
            // Drops the leading "UNION ALL " (10 characters) so the derived table starts with
            // SELECT.
            table_query = table_query.Substring(10, table_query.Length - 10);

            // AC is the hour's amount divided by the number of joined detail rows (SUM(1)); the
            // ids and date range are concatenated into the SQL text.
            return mySQLFunc.getdb("SELECT A.`time`, COALESCE(B.`Count`,0) as 'Count',\r\n                COALESCE(B.`AC`,0.00) as 'AC', COALESCE(B.`Amount`,0.00) as 'Amount'\r\n                FROM (  " + table_query + " ) A\r\n                LEFT JOIN ( SELECT CONCAT(LPAD(HOUR(SH.`date`),2,'0'),':00') as 'Time',\r\n                SUM(SD.`quantity`) as 'Count',\r\n                SUM(SD.`quantity`*SD.`price`)/SUM(1) as 'AC',\r\n                SUM(SD.`quantity`*SD.`price`) as 'Amount'\r\n                FROM saleshead as SH\r\n                LEFT JOIN `transactioncutoffs` as TC ON TC.`salesheadwid` = SH.`wid`\r\n                LEFT JOIN `salesdetail` as SD ON SD.`headid` =  TC.`salesheadwid` \r\n                WHERE SH.`show`= 1 AND SH.`status` = 1 \r\n                AND SD.price <> 0\r\n                AND SH.branchid = " + branchid + "\r\n                AND SH.terminalno = " + terminalno + "\r\n                AND SD.`headid` = SH.`wid` "+ zreadFunc.GetSQLDateRange("SH.`date`",dateFrom, dateTo) + "\r\n                AND " + cutOffWhere + " GROUP BY hour(SH.`date`) ) B on B.`Time` = A.`Time`",isOldData);
        }

        /// <summary>
        /// Returns one row per sale date, with the date as yyyy-MM-dd text that GenerateReport's
        /// day-fill compares against; days without sales produce no row.
        /// </summary>
        DataTable GenerateDailyReport(DateTime dateFrom, DateTime dateTo, string cutOffWhere, bool isOldData = false)
        {
            var branchid = isOldData ? cls_globalvariables.OldBranchId : cls_globalvariables.BranchId;
            var terminalno = isOldData ? cls_globalvariables.OldTerminalNo : cls_globalvariables.Terminal;

            return mySQLFunc.getdb("SELECT CAST(DATE(SH.`date`) as char) as 'Time',\r\n                SUM(SD.`quantity`) as 'Count',\r\n                SUM(SD.`quantity`*SD.`price`)/SUM(1) as 'AC',\r\n                SUM(SD.`quantity`*SD.`price`) as 'Amount'\r\n                FROM `saleshead` as SH\r\n                LEFT JOIN `transactioncutoffs` as TC ON TC.`salesheadwid` = SH.`wid`\r\n                LEFT JOIN `salesdetail` as SD ON SD.`headid` =  TC.`salesheadwid`\r\n                WHERE SH.`show`= 1 AND SH.`status` = 1\r\n                AND SD.price <> 0\r\n                AND SH.branchid = "+ branchid + "\r\n                AND SH.terminalno = "+ terminalno + "\r\n                AND SD.`headid` = SH.`wid` "+ zreadFunc.GetSQLDateRange("SH.`date`",dateFrom, dateTo) + "\r\n                AND " + cutOffWhere + " GROUP BY DATE(SH.`date`) ORDER BY `Time`", isOldData);
        }

        /// <summary>
        /// Groups by department id and, unlike the other queries, keeps zero-priced lines.
        /// </summary>
        DataTable GenerateDepartmentSalesReport(DateTime dateFrom, DateTime dateTo, string cutOffWhere, bool isOldData = false)
        {
            var branchid = isOldData ? cls_globalvariables.OldBranchId : cls_globalvariables.BranchId;
            var terminalno = isOldData ? cls_globalvariables.OldTerminalNo : cls_globalvariables.Terminal;

            return mySQLFunc.getdb("SELECT D.`name` as 'name',\r\n                    SUM(SD.`quantity`) as 'Count',\r\n                    SUM(SD.`quantity`*SD.`price`) as 'Amount',\r\n                    '' as '%amt'\r\n                    FROM saleshead as SH\r\n                    LEFT JOIN `transactioncutoffs` as TC ON TC.`salesheadwid` = SH.`wid`\r\n                    LEFT JOIN `salesdetail` as SD ON SD.`headid` =  TC.`salesheadwid`\r\n                    LEFT JOIN product as P on P.`wid` = SD.`productid`\r\n                    LEFT JOIN department as D on P.`departmentid` = D.`wid`\r\n                    WHERE SH.`show`= 1 AND SH.`status` = 1  \r\n                    AND SH.branchid = " + branchid + "\r\n                    AND SH.terminalno = " + terminalno + "\r\n                    AND SD.`headid` = SH.`wid` " + zreadFunc.GetSQLDateRange("SH.`date`",dateFrom, dateTo) + "\r\n                    AND " + cutOffWhere + " GROUP BY D.`wid`", isOldData);
        }

        DataTable GenerateOtherSalesReport(DateTime dateFrom, DateTime dateTo, string cutOffWhere, bool isOldData = false)
        {
            string sqlWhere = "";
            var branchid = isOldData ? cls_globalvariables.OldBranchId : cls_globalvariables.BranchId;
            var terminalno = isOldData ? cls_globalvariables.OldTerminalNo : cls_globalvariables.Terminal;

            // VAT, non-VAT and senior/PWD reports add a detail filter; any other type lists all
            // products. HAVING drops products whose quantities net to zero.
            if (_reportType == ReportType.VatSales)
            {
                sqlWhere = " AND SD.vat > 0 ";
            }
            else if (_reportType == ReportType.NONVatSales)
            {
                sqlWhere = " AND SD.vat <= 0 ";
            }
            else if (_reportType == ReportType.SeniorPWDSales)
            {
                sqlWhere = " AND LENGTH(SH.seniorname) > 1 AND SD.`senior`=1 ";
            }

            return mySQLFunc.getdb(" SELECT COALESCE(P.`product`,'N/A') as 'name',\r\n\t                        SUM(SD.`quantity`) as 'Count',\r\n\t                        SUM(SD.`quantity`*SD.`price`) as 'Amount',\r\n\t                        '' as '%amt'\r\n\t                        FROM saleshead as SH\r\n                            LEFT JOIN `transactioncutoffs` as TC ON TC.`salesheadwid` = SH.`wid`\r\n                            LEFT JOIN `salesdetail` as SD ON SD.`headid` =  TC.`salesheadwid`\r\n                            LEFT JOIN product as P ON P.`wid` = SD.`productid`\r\n\t                        WHERE SH.`show`= 1 AND SH.`status` = 1  \r\n                            AND SD.price <> 0\r\n                            AND SH.branchid = " + branchid + "\r\n\t                        AND SH.terminalno = " + terminalno + "\r\n                            AND SD.`headid` = SH.`wid`" + zreadFunc.GetSQLDateRange("SH.`date`",dateFrom, dateTo) + "\r\n\t                        AND P.`wid` = SD.`productid`\r\n\t                        " + sqlWhere + "\r\n\t                        AND " + cutOffWhere + " GROUP BY P.`wid` HAVING `Count` <> 0", isOldData);
        }
    }
}
