using MySql.Data.MySqlClient;
using RetailPOS.cls;
using RetailPOS.moduletest;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;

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
            return Zread_exist(date, readtype, false, false);
        }

        /// <summary>
        /// isposd reads posxyzread_posd; every caller passes false for the last argument.
        /// </summary>
        public static bool Zread_exist(DateTime date, int readtype, bool isposd, bool isbranch)
        {
            return mySQLFunc.getdb("SELECT id FROM posxyzread" + (isposd ? "_posd" : "") + " WHERE readtype = @readtype AND `date` = @date AND terminalno = @terminal AND branchid = @branchid LIMIT 1",
                new MySqlParameter("@readtype", readtype), new MySqlParameter("@date", date.Date),
                new MySqlParameter("@terminal", cls_globalvariables.Terminal), new MySqlParameter("@branchid", cls_globalvariables.BranchId)).Rows.Count > 0;
        }

        /// <summary>
        /// Whether that terminal of the branch has a Z-reading for the business date of day, on the
        /// branch server where the terminals' readings are consolidated.
        /// </summary>
        public static bool Zread_exist_accred(DateTime day, string terminalno)
        {
            return mySQLFunc.getdb_branch("SELECT id FROM posxyzread WHERE readtype = 3 AND `date` = @date AND terminalno = @terminal AND branchid = @branchid LIMIT 1",
                new MySqlParameter("@date", day.Date), new MySqlParameter("@terminal", terminalno), new MySqlParameter("@branchid", cls_globalvariables.BranchId)).Rows.Count > 0;
        }

        /// <summary>
        /// The business date a reading made at readingDate belongs to (before the cut-off time it
        /// is the day before).
        /// </summary>
        public static DateTime getZreadDate(DateTime readingDate)
        {
            return cls_cutoffdata.GetCutOffByDateTime(readingDate).Date;
        }

        /// <summary>
        /// Uploads the mall's file of type for the reading's date to the FTP server of the settings
        /// (ftp://Accred_FTPAddress/name), then moves the day's batch on and marks it sent; false,
        /// with a line in the error log, when the upload fails. Either way mt.ftpsendingstatus
        /// tells the module tester it is done.
        /// </summary>
        public static bool SendToFTPServer(DateTime date, accreditation.accredFunc.Type type)
        {
            try
            {
                byte[] contents = Encoding.UTF8.GetBytes(string.Join(Environment.NewLine, accreditation.accredFunc.Accreditation_Sales(date, type, true, false, false)));
                var request = (FtpWebRequest)WebRequest.Create("ftp://" + cls_globalvariables.Accred_FTPAddress + "/" + accreditation.accredFunc.get_textfilename(date, true, type));
                request.Credentials = new NetworkCredential(cls_globalvariables.Accred_FTPUsername, cls_globalvariables.Accred_FTPPassword);
                request.Method = WebRequestMethods.Ftp.UploadFile;
                using (Stream stream = request.GetRequestStream())
                    stream.Write(contents, 0, contents.Length);
                request.GetResponse().Close();
                accreditation.AccreditationSalesReport.incrementBatchNumber(date);
                return true;
            }
            catch (Exception ex)
            {
                mySQLFunc.WriteToErrorLog(ex.Message);
                return false;
            }
            finally
            {
                mt.ftpsendingstatus = true;
            }
        }

        /// <summary>
        /// " AND column BETWEEN ..." over the business days from..to: each starts at the cut-off
        /// (StartTime seconds after midnight) and ends just before the next (EndTime).
        /// </summary>
        public static string GetSQLDateRange(string column, DateTime from, DateTime to)
        {
            return " AND " + column + " BETWEEN '" + from.Date.AddSeconds(cls_globalvariables.StartTime).ToString("yyyy-MM-dd HH:mm:ss")
                + "' AND '" + to.Date.AddSeconds(cls_globalvariables.EndTime).ToString("yyyy-MM-dd HH:mm:ss") + "'";
        }

        /// <summary>
        /// The sales of the cut-off periods of from..to, through the alias TC of
        /// `transactioncutoffs` (a sale without one counts too).
        /// </summary>
        public static string getCutOffWhere(DateTime from, DateTime to)
        {
            return "(TC.`cutoffid` IN " + cls_cutoffdata.GetCutOffIDRange(from, to) + " OR TC.`cutoffid` IS NULL)";
        }

        /// <summary>
        /// The Z counter of that business date's reading; 0 when there is none.
        /// </summary>
        public static int get_readcount(int readtype, DateTime date)
        {
            DataTable table = mySQLFunc.getdb("SELECT readcount FROM posxyzread WHERE readtype = @readtype AND `date` = @date AND terminalno = @terminal AND branchid = @branchid ORDER BY id DESC LIMIT 1",
                new MySqlParameter("@readtype", readtype), new MySqlParameter("@date", date.Date),
                new MySqlParameter("@terminal", cls_globalvariables.Terminal), new MySqlParameter("@branchid", cls_globalvariables.BranchId));
            return table.Rows.Count > 0 ? Convert.ToInt32(table.Rows[0][0]) : 0;
        }

        /// <summary>
        /// The totals of the sales of this terminal in the business days from..to, as a reading
        /// row holds them (returns negative): VAT, VAT-exempt and senior lines less the discounts
        /// on whole sales, the discounts (with the VAT taken off VAT-exempt lines), quantities, voids
        /// (show = 0), the OR range, the service charge and local tax lines, the senior/PWD lines'
        /// discount and VAT taken off, and the tenders of the sales' collections (member points:
        /// method 14; other: not cash, card, cheque or points; mobile: methods 200 and up).
        /// </summary>
        public static DataRow compute_reading(DateTime from, DateTime to)
        {
            string where = " WHERE H.branchid = @branchid AND H.terminalno = @terminal AND H.`type` = 3" + GetSQLDateRange("H.`date`", from, to)
                + " AND " + getCutOffWhere(from, to).Replace("saleshead", "H");
            var parameters = new[] { new MySqlParameter("@terminal", cls_globalvariables.Terminal), new MySqlParameter("@branchid", cls_globalvariables.BranchId) };
            // A line's amount less its share of the discount on the whole sale.
            string amount = "D.quantity * D.price * (1 - IF(HT.total = 0, 0, COALESCE(HD.amount, 0) / HT.total))";
            DataTable sales = mySQLFunc.getdb(@"SELECT
                ROUND(COALESCE(SUM(IF(H.`show` = 1 AND D.senior = 0 AND D.vat > 0 AND D.quantity > 0, " + amount + @", 0)), 0), 2) AS vatable_sale,
                ROUND(COALESCE(SUM(IF(H.`show` = 1 AND D.senior = 0 AND D.vat > 0 AND D.quantity < 0, " + amount + @", 0)), 0), 2) AS vatable_return,
                ROUND(COALESCE(SUM(IF(H.`show` = 1 AND D.senior = 0 AND D.vat <= 0 AND D.quantity > 0, " + amount + @", 0)), 0), 2) AS nonvat_sale,
                ROUND(COALESCE(SUM(IF(H.`show` = 1 AND D.senior = 0 AND D.vat <= 0 AND D.quantity < 0, " + amount + @", 0)), 0), 2) AS nonvat_return,
                ROUND(COALESCE(SUM(IF(H.`show` = 1 AND D.senior = 1 AND D.quantity > 0, " + amount + @", 0)), 0), 2) AS senior_sale,
                ROUND(COALESCE(SUM(IF(H.`show` = 1 AND D.senior = 1 AND D.quantity < 0, " + amount + @", 0)), 0), 2) AS senior_return,
                ROUND(COALESCE(SUM(IF(H.`show` = 1, D.quantity * (COALESCE(DD.amount, 0) + COALESCE(DV.amount, 0)) + D.quantity * D.price - " + amount + @", 0)), 0), 2) AS total_discount,
                COALESCE(SUM(IF(H.`show` = 1 AND D.quantity > 0, D.quantity, 0)), 0) AS total_qty,
                COALESCE(SUM(IF(H.`show` = 1 AND D.quantity < 0, -D.quantity, 0)), 0) AS total_return_qty,
                COUNT(DISTINCT IF(H.`show` = 0, H.wid, NULL)) AS total_void_qty,
                ROUND(COALESCE(SUM(IF(H.`show` = 0, " + amount + @", 0)), 0), 2) AS total_void_amount,
                COUNT(DISTINCT IF(H.`show` = 1, H.wid, NULL)) AS success_trans,
                CAST(COALESCE(MIN(CAST(H.ornumber AS UNSIGNED)), 0) AS CHAR) AS startor,
                CAST(COALESCE(MAX(CAST(H.ornumber AS UNSIGNED)), 0) AS CHAR) AS endor,
                COALESCE(SUM(IF(H.`show` = 1 AND D.productid = 1, D.quantity * D.price, 0)), 0) AS total_servicecharge_amount,
                COALESCE(SUM(IF(H.`show` = 1 AND D.productid = 2, D.quantity * D.price, 0)), 0) AS total_localtax_amount,
                ROUND(COALESCE(SUM(IF(H.`show` = 1 AND D.senior = 1, D.quantity * COALESCE(DV.amount, 0), 0)), 0), 2) AS senior_vat_amount,
                ROUND(COALESCE(SUM(IF(H.`show` = 1 AND D.senior = 1, D.quantity * COALESCE(DD.amount, 0), 0)), 0), 2) AS senior_disc_amount
                FROM saleshead H JOIN salesdetail D ON D.headid = H.wid LEFT JOIN transactioncutoffs TC ON TC.salesheadwid = H.wid
                LEFT JOIN (SELECT salesdetailwid, SUM(amount) AS amount FROM salesdetaildiscounts WHERE `type` = 3 GROUP BY salesdetailwid) DV ON DV.salesdetailwid = D.wid
                LEFT JOIN (SELECT headid, SUM(quantity * price) AS total FROM salesdetail GROUP BY headid) HT ON HT.headid = H.wid
                LEFT JOIN (SELECT salesheadwid, SUM(amount) AS amount FROM salesheaddiscounts GROUP BY salesheadwid) HD ON HD.salesheadwid = H.wid
                LEFT JOIN (SELECT salesdetailwid, SUM(amount) AS amount FROM salesdetaildiscounts WHERE `type` <> 3 GROUP BY salesdetailwid) DD ON DD.salesdetailwid = D.wid" + where, parameters);
            // The sales' collections; a gift cheque's excess is what they paid above the amount due.
            string collections = "SELECT CS.headid FROM collectionsales CS JOIN saleshead H ON H.wid = CS.saleswid LEFT JOIN transactioncutoffs TC ON TC.salesheadwid = H.wid" + where;
            DataTable tenders = mySQLFunc.getdb(@"SELECT
                COALESCE(SUM(IF(CD.method = 1, CD.amount, 0)), 0) AS cash,
                COALESCE(SUM(IF(CD.method = 2, CD.amount, 0)), 0) AS bankcheque,
                COALESCE(SUM(IF(CD.method = 5, CD.amount, 0)), 0) AS creditcard,
                COALESCE(SUM(IF(CD.method = 6, CD.amount, 0)), 0) AS debitcard,
                COALESCE(SUM(IF(CD.method IN (7, 13), CD.amount, 0)), 0) AS giftcheque,
                COALESCE(SUM(IF(CD.method = 14, CD.amount, 0)), 0) AS memberpoints,
                COALESCE(SUM(IF(CD.method NOT IN (1, 2, 5, 6, 7, 13, 14) AND CD.method < 200, CD.amount, 0)), 0) AS othertenders,
                COALESCE(SUM(IF(CD.method >= 200, CD.amount, 0)), 0) AS mobilepayments,
                (SELECT COALESCE(SUM(GREATEST(LEAST(E.gc, E.paid - E.due), 0)), 0) FROM (SELECT SUM(IF(CD.method IN (7, 13), CD.amount, 0)) AS gc, SUM(CD.amount) AS paid,
                (SELECT SUM(amount) FROM collectionsales WHERE headid = CH.wid) AS due FROM collectionhead CH JOIN collectiondetail CD ON CD.headid = CH.wid
                WHERE CH.`show` = 1 AND CH.wid IN (" + collections + @") GROUP BY CH.wid) E) AS gcexcessamt
                FROM collectionhead CH JOIN collectiondetail CD ON CD.headid = CH.wid
                WHERE CH.`show` = 1 AND CH.wid IN (" + collections + ")",
                new MySqlParameter("@terminal", cls_globalvariables.Terminal), new MySqlParameter("@branchid", cls_globalvariables.BranchId));
            foreach (DataColumn column in tenders.Columns)
                sales.Columns.Add(column.ColumnName, typeof(decimal));
            foreach (DataColumn column in tenders.Columns)
                sales.Rows[0][column.ColumnName] = tenders.Rows[0][column];
            return sales.Rows[0];
        }

        /// <summary>
        /// Writes the reading of readtype (1 X, 3 Z) of the business day date falls in into
        /// posxyzread (posxyzread_posd when isposd): the day's totals, the grand total carried on
        /// from the previous Z-reading and its counter. A day already read is read again only by
        /// an X-reading; false when a Z-reading exists.
        /// </summary>
        public static bool generate_posxyzread(DateTime date, int readtype, bool isposd)
        {
            DateTime day = cls_cutoffdata.GetCutOffByDateTime(date).Date;
            if (readtype == 3 && Zread_exist(day, 3, isposd, false))
                return false;
            string table = "posxyzread" + (isposd ? "_posd" : "");
            DataRow sales = compute_reading(day, day);
            DataTable last = mySQLFunc.getdb("SELECT newgrandtotal FROM " + table + " WHERE readtype = 3 AND `date` < @date AND terminalno = @terminal AND branchid = @branchid ORDER BY `date` DESC, id DESC LIMIT 1",
                new MySqlParameter("@date", day), new MySqlParameter("@terminal", cls_globalvariables.Terminal), new MySqlParameter("@branchid", cls_globalvariables.BranchId));
            decimal oldgrandtotal = last.Rows.Count > 0 ? Convert.ToDecimal(last.Rows[0][0]) : 0;
            decimal netsales = 0;
            foreach (string column in new[] { "vatable_sale", "vatable_return", "nonvat_sale", "nonvat_return", "senior_sale", "senior_return" })
                netsales += Convert.ToDecimal(sales[column]);
            DateTime endofday = day.AddSeconds(cls_globalvariables.EndTime);

            var parameters = new List<MySqlParameter> {
                new MySqlParameter("@readtype", readtype), new MySqlParameter("@date", day),
                new MySqlParameter("@readingdate", DateTime.Now < endofday ? DateTime.Now : endofday),
                new MySqlParameter("@terminal", cls_globalvariables.Terminal), new MySqlParameter("@branchid", cls_globalvariables.BranchId),
                new MySqlParameter("@oldgrandtotal", oldgrandtotal), new MySqlParameter("@newgrandtotal", oldgrandtotal + netsales) };
            foreach (DataColumn column in sales.Table.Columns)
                parameters.Add(new MySqlParameter("@" + column.ColumnName, sales[column]));
            bool made = mySQLFunc.getdb("INSERT INTO " + table + @" (readtype, `date`, readingdate, terminalno, branchid, startor, endor, readcount, oldgrandtotal, newgrandtotal,
                vatable_sales_amt, vat_returns_amt, nonvat_sales_amt, nonvat_returns_amt, senior_sales_amt, senior_returns_amt, total_discount, total_qty, total_return_qty,
                total_void_qty, total_void_amount, success_trans, cash, bankcheque, creditcard, debitcard, giftcheque, total_servicecharge_amount, total_localtax_amount,
                senior_vat_amount, senior_disc_amount, memberpoints, othertenders, mobilepayments, gcexcessamt)
                SELECT @readtype, @date, @readingdate, @terminal, @branchid, @startor, @endor, COUNT(*) + 1, @oldgrandtotal, @newgrandtotal,
                @vatable_sale, @vatable_return, @nonvat_sale, @nonvat_return, @senior_sale, @senior_return, @total_discount, @total_qty, @total_return_qty,
                @total_void_qty, @total_void_amount, @success_trans, @cash, @bankcheque, @creditcard, @debitcard, @giftcheque, @total_servicecharge_amount, @total_localtax_amount,
                @senior_vat_amount, @senior_disc_amount, @memberpoints, @othertenders, @mobilepayments, @gcexcessamt
                FROM " + table + " WHERE readtype = @readtype AND terminalno = @terminal AND branchid = @branchid; SELECT ROW_COUNT()", parameters.ToArray()).Rows.Count > 0;
            // The day's Z-reading makes the mall's daily file at once: the sales report's
            // generate-only mode, which closes itself as it loads.
            if (made && readtype == 3 && !isposd && cls_globalvariables.Accreditation != Enums.MallKeyword.None && day == cls_cutoffdata.GetCutOffByDateTime(DateTime.Now).Date)
                using (var report = new accreditation.AccreditationSalesReport { mode = 2, datetime = date })
                    report.Show();
            return made;
        }

        /// <summary>
        /// The first day's reading: today's, with no earlier grand total to carry on.
        /// </summary>
        public static void generate_posxyzread_firstday(int readtype, bool isposd)
        {
            generate_posxyzread(DateTime.Now, readtype, isposd);
        }

        /// <summary>
        /// Catches up the readings of readtype missed since the first sale: one for each business
        /// day before today's that has none.
        /// </summary>
        public static void generate_ungenerated_readings(int readtype, bool isposd = false)
        {
            DateTime today = cls_cutoffdata.GetCutOffByDateTime(DateTime.Now).Date;
            DateTime first = FirstValue("SELECT MIN(`date`) FROM saleshead WHERE terminalno = @terminal AND branchid = @branchid", DateTime.Now);
            for (DateTime day = cls_cutoffdata.GetCutOffByDateTime(first).Date; day < today; day = day.AddDays(1))
                if (!Zread_exist(day, readtype, isposd, false))
                    generate_posxyzread(day.AddSeconds(cls_globalvariables.StartTime), readtype, isposd);
        }

        /// <summary>
        /// After a Z-reading: the day's flag file Z&lt;yyMMdd&gt;.flg in the sales log folder.
        /// </summary>
        public static void After_Reading_Process(DateTime date, int readtype)
        {
            if (readtype != 3)
                return;
            Directory.CreateDirectory(mt.mtsaleslogpath);
            File.WriteAllText(mt.mtsaleslogpath + "Z" + date.ToString("yyMMdd") + ".flg", "");
        }

        /// <summary>
        /// The readings of readtype for the business days from..to, as one row: an X-reading is
        /// the day's latest; Z-readings add up, from the first's start OR and old grand total to
        /// the last's end OR and new grand total. No row when there is no reading.
        /// </summary>
        public static DataRow get_reading_summary(int readtype, DateTime from, DateTime to, bool isposd)
        {
            DataTable table = mySQLFunc.getdb(@"SELECT MAX(readcount) AS readcount, CAST(COALESCE(MIN(NULLIF(CAST(startor AS UNSIGNED), 0)), 0) AS CHAR) AS startor,
                CAST(MAX(CAST(endor AS UNSIGNED)) AS CHAR) AS endor, MIN(oldgrandtotal) AS oldgrandtotal, MAX(newgrandtotal) AS newgrandtotal,
                SUM(vatable_sales_amt) AS vatable_sale, SUM(vat_returns_amt) AS vatable_return, SUM(nonvat_sales_amt) AS nonvat_sale, SUM(nonvat_returns_amt) AS nonvat_return,
                SUM(senior_sales_amt) AS senior_sale, SUM(senior_returns_amt) AS senior_return, SUM(total_discount) AS total_discount, SUM(total_qty) AS total_qty,
                SUM(total_return_qty) AS total_return_qty, SUM(total_void_qty) AS total_void_qty, SUM(total_void_amount) AS total_void_amount, SUM(success_trans) AS success_trans,
                SUM(cash) AS cash, SUM(bankcheque) AS bankcheque, SUM(creditcard) AS creditcard, SUM(debitcard) AS debitcard, SUM(giftcheque) AS giftcheque
                FROM (SELECT * FROM posxyzread" + (isposd ? "_posd" : "") + @" WHERE readtype = @readtype AND `date` BETWEEN @from AND @to AND terminalno = @terminal AND branchid = @branchid
                ORDER BY id DESC" + (readtype == 1 ? " LIMIT 1" : "") + ") R HAVING COUNT(*) > 0",
                new MySqlParameter("@readtype", readtype), new MySqlParameter("@from", from.Date), new MySqlParameter("@to", to.Date),
                new MySqlParameter("@terminal", cls_globalvariables.Terminal), new MySqlParameter("@branchid", cls_globalvariables.BranchId));
            return table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        /// <summary>
        /// The batch of the Z-reading of that business date (1 until a sent day is sent again),
        /// padded with 0 to digits characters; the first batch, 1, when there is no reading yet.
        /// </summary>
        public static string Zread_getBatch(DateTime date, int digits)
        {
            DataTable table = Reading("SELECT batch FROM posxyzread WHERE readtype = 3 AND `date` = @date AND terminalno = @terminal AND branchid = @branchid ORDER BY id DESC LIMIT 1", date, cls_globalvariables.Terminal, false);
            return (table.Rows.Count > 0 ? table.Rows[0][0].ToString() : "1").PadLeft(digits, '0');
        }

        /// <summary>
        /// The reading of that business date of this terminal as one row, zeros when there is none:
        /// its totals under the names the mall files read (returns negative) and the time of the
        /// day's last sale (maxdate).
        /// </summary>
        public static DataRow get_values_from_posxyzread(DateTime date, int readtype, bool isposd)
        {
            return ReadingValues(date, readtype, isposd, cls_globalvariables.Terminal, false);
        }

        /// <summary>
        /// The same for that terminal, from the branch server.
        /// </summary>
        public static DataRow get_values_from_posxyzread(DateTime date, int readtype, string terminalNo)
        {
            return ReadingValues(date, readtype, false, terminalNo, true);
        }

        public static DataRow get_values_from_posxyzread_consolidated(DateTime date, int readtype, bool isposd, string terminal, bool printOut)
        {
            return ReadingValues(date, readtype, isposd, terminal, true);
        }

        private static DataRow ReadingValues(DateTime date, int readtype, bool isposd, string terminal, bool branch)
        {
            string sql = @"SELECT COALESCE(MAX(R.oldgrandtotal), 0) AS oldgrandtotal, COALESCE(MAX(R.newgrandtotal), 0) AS newgrandtotal, COALESCE(MAX(R.readcount), 0) AS readcount,
                COALESCE(MAX(R.startor), '0') AS startor, COALESCE(MAX(R.endor), '0') AS endor, COALESCE(MAX(R.success_trans), 0) AS success_trans,
                COALESCE(MAX(R.vatable_sales_amt), 0) AS vatable_sale, COALESCE(MAX(R.vat_returns_amt), 0) AS vatable_return,
                COALESCE(MAX(R.nonvat_sales_amt), 0) AS nonvat_sale, COALESCE(MAX(R.nonvat_returns_amt), 0) AS nonvat_return,
                COALESCE(MAX(R.senior_sales_amt), 0) AS senior_sale, COALESCE(MAX(R.senior_returns_amt), 0) AS senior_return,
                COALESCE(MAX(R.total_discount), 0) AS total_discount, COALESCE(MAX(R.total_void_amount), 0) AS total_void_amount,
                COALESCE(MAX(R.total_void_qty), 0) AS total_void_qty, COALESCE(MAX(R.total_qty), 0) AS total_qty, COALESCE(MAX(R.total_return_qty), 0) AS total_return_qty,
                COALESCE(MAX(R.cash), 0) AS cash, COALESCE(MAX(R.bankcheque), 0) AS bankcheque, COALESCE(MAX(R.creditcard), 0) AS creditcard,
                COALESCE(MAX(R.debitcard), 0) AS debitcard, COALESCE(MAX(R.giftcheque), 0) AS giftcheque,
                COALESCE(MAX(R.total_servicecharge_amount), 0) AS total_servicecharge_amount, COALESCE(MAX(R.total_localtax_amount), 0) AS total_localtax_amount,
                COALESCE(MAX(R.senior_vat_amount), 0) AS senior_vat_amount, COALESCE(MAX(R.senior_disc_amount), 0) AS senior_disc_amount,
                COALESCE(MAX(R.memberpoints), 0) AS memberpoints, COALESCE(MAX(R.othertenders), 0) AS othertenders,
                COALESCE(MAX(R.mobilepayments), 0) AS mobilepayments, COALESCE(MAX(R.gcexcessamt), 0) AS gcexcessamt,
                CAST(COALESCE((SELECT MAX(H.`date`) FROM saleshead H WHERE H.terminalno = @terminal AND H.branchid = @branchid" + GetSQLDateRange("H.`date`", date, date) + @"), @date) AS CHAR) AS maxdate
                FROM (SELECT * FROM posxyzread" + (isposd ? "_posd" : "") + " WHERE readtype = " + readtype + " AND `date` = @date AND terminalno = @terminal AND branchid = @branchid ORDER BY id DESC LIMIT 1) R";
            return Reading(sql, date, terminal, branch).Rows[0];
        }

        private static DataTable Reading(string sql, DateTime date, string terminal, bool branch)
        {
            if (!branch)
                return mySQLFunc.getdb(sql, new MySqlParameter("@date", date.Date), new MySqlParameter("@terminal", terminal), new MySqlParameter("@branchid", cls_globalvariables.BranchId));
            sql = sql.Replace("@date", "'" + date.ToString("yyyy-MM-dd") + "'").Replace("@terminal", "'" + MySqlHelper.EscapeString(terminal) + "'")
                .Replace("@branchid", "'" + MySqlHelper.EscapeString(cls_globalvariables.BranchId) + "'");
            return mySQLFunc.getdb_branch(sql);
        }

        /// <summary>
        /// The day's net sales of this terminal (or that terminal's, on the branch server): what
        /// its Z-reading adds to the grand total.
        /// </summary>
        public static decimal get_currenttotal_data(DateTime date, bool isposd)
        {
            DataRow row = get_values_from_posxyzread(date, 3, isposd);
            return Convert.ToDecimal(row["newgrandtotal"]) - Convert.ToDecimal(row["oldgrandtotal"]);
        }

        public static decimal get_currenttotal_data(DateTime date, bool isposd, string terminalNo)
        {
            DataRow row = get_values_from_posxyzread(date, 3, terminalNo);
            return Convert.ToDecimal(row["newgrandtotal"]) - Convert.ToDecimal(row["oldgrandtotal"]);
        }

        /// <summary>
        /// The grand total of gross sales (discounts included) of this terminal's Z-readings before
        /// that business date.
        /// </summary>
        public static decimal get_all_in_oldgrand(DateTime date)
        {
            DataTable table = Reading(@"SELECT COALESCE(SUM(vatable_sales_amt + vat_returns_amt + nonvat_sales_amt + nonvat_returns_amt + senior_sales_amt + senior_returns_amt + total_discount), 0)
                FROM posxyzread WHERE readtype = 3 AND `date` < @date AND terminalno = @terminal AND branchid = @branchid", date, cls_globalvariables.Terminal, false);
            return Convert.ToDecimal(table.Rows[0][0]);
        }

        /// <summary>
        /// The senior VAT of this terminal's readings of readtype up to that business date (the
        /// branch server's when consolidated).
        /// </summary>
        public static decimal get_total_previous_senior_vat(DateTime date, int readtype, bool isposd, bool consolidated)
        {
            return Convert.ToDecimal(Reading("SELECT COALESCE(SUM(senior_vat_amount), 0) FROM posxyzread" + (isposd ? "_posd" : "") + " WHERE readtype = " + readtype
                + " AND `date` <= @date AND terminalno = @terminal AND branchid = @branchid", date, cls_globalvariables.Terminal, consolidated).Rows[0][0]);
        }

        /// <summary>
        /// The successful sales of that business date on all the branch's terminals (the branch
        /// server's readings when consolidated).
        /// </summary>
        public static long get_total_all_trans_count(DateTime date, bool consolidated)
        {
            string sql = "SELECT COALESCE(SUM(success_trans), 0) FROM posxyzread WHERE readtype = 3 AND `date` = @date AND branchid = @branchid";
            return Convert.ToInt64(Reading(sql, date, "", consolidated).Rows[0][0]);
        }

        /// <summary>
        /// The highest and lowest OR numbers (maxornumber, minornumber; "0" when none) of this
        /// terminal's (or that terminal's) sales in the business days from..to.
        /// </summary>
        public static DataRow get_max_min_OR(int readtype, DateTime from, DateTime to)
        {
            return get_max_min_OR(readtype, from, to, cls_globalvariables.Terminal);
        }

        public static DataRow get_max_min_OR(int readtype, DateTime from, DateTime to, string terminalNo)
        {
            return mySQLFunc.getdb(@"SELECT CAST(COALESCE(MAX(CAST(H.ornumber AS UNSIGNED)), 0) AS CHAR) AS maxornumber, CAST(COALESCE(MIN(CAST(H.ornumber AS UNSIGNED)), 0) AS CHAR) AS minornumber
                FROM saleshead H WHERE H.`type` = 3 AND H.terminalno = @terminal AND H.branchid = @branchid" + GetSQLDateRange("H.`date`", from, to),
                new MySqlParameter("@terminal", terminalNo), new MySqlParameter("@branchid", cls_globalvariables.BranchId)).Rows[0];
        }

        public static string get_min_OR(int readtype, DateTime from, DateTime to)
        {
            return get_max_min_OR(readtype, from, to)["minornumber"].ToString();
        }

        public static string get_min_OR(int readtype, DateTime from, DateTime to, string terminalNo)
        {
            return get_max_min_OR(readtype, from, to, terminalNo)["minornumber"].ToString();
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
