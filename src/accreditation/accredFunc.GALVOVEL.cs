/*
 * Builds fixed-width daily report lines for each POS terminal from the day's sales data. When
 * consolidating, every branch terminal returned by the branch lookup is processed; otherwise only
 * the configured terminal is. For each terminal it reads the Z-read totals row, runs aggregate
 * queries over sales, line discounts, collections and reprint records limited to the day's cutoff
 * and date range, and derives the report figures. Thirty values are appended in a fixed order,
 * each prefixed with its two-digit position and zero-padded. The class-level cutoffWhere is
 * rebuilt with a different table alias before the queries that need it, so each query must follow
 * the matching reassignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
namespace RetailPOS.accreditation
{
    public partial class accredFunc
    {
        /// <summary>
        /// Returns the lines of all processed terminals in terminal order, 30 per terminal; the
        /// list is empty when consolidation finds no terminals.
        /// </summary>
        public static List<String> SalesFormat_GALVOVEL(DateTime dateTime)
        {
            List<String> lines = new List<String>();
            List<int> Terminals = new List<int>();
            // The cutoff condition is generated against the saleshead table name, so it is
            // rewritten to the alias H used in the sales queries below.
            cutoffWhere = zreadFunc.getCutOffWhere(dateTime, dateTime).Replace("saleshead", "H");
            if (cls.cls_globalvariables.ACCRED_Consolidate)
            {
                Terminals = mySQLFunc.BranchPOSTerminals();
                // No branch terminals means there is nothing to report, so the empty list is
                // returned without querying.
                if (Terminals.Count <= 0) { return lines; }
            }
            else
            {
                // Convert.ToInt32 throws if the configured terminal value is not numeric.
                Terminals.Add(Convert.ToInt32(cls.cls_globalvariables.Terminal));
            }
            foreach (var TerminalNo in Terminals)
            {
                // The returned row supplies the stored totals, grand totals, OR range, transaction
                // count and read count used below.
                DataRow row = zreadFunc.get_values_from_posxyzread(dateTime, 3, TerminalNo.ToString());
                
                // Each amount is rounded to two places with midpoints away from zero, e.g. 10.005
                // becomes 10.01 and -10.005 becomes -10.01.
                decimal vatsales = decimal.Round(Convert.ToDecimal(row["vatable_sale"]), 2, MidpointRounding.AwayFromZero);
                decimal nonvat = decimal.Round(Convert.ToDecimal(row["nonvat_sale"]), 2, MidpointRounding.AwayFromZero);
                decimal senior = decimal.Round(Convert.ToDecimal(row["senior_sale"]), 2, MidpointRounding.AwayFromZero);
                decimal vatreturn = decimal.Round(Convert.ToDecimal(row["vatable_return"]), 2, MidpointRounding.AwayFromZero);
                decimal nonvatreturn = decimal.Round(Convert.ToDecimal(row["nonvat_return"]), 2, MidpointRounding.AwayFromZero);
                decimal seniorreturn = decimal.Round(Convert.ToDecimal(row["senior_return"]), 2, MidpointRounding.AwayFromZero);
                decimal discount = decimal.Round(Convert.ToDecimal(row["total_discount"]), 2, MidpointRounding.AwayFromZero);

                // Grosses the senior sales up by the configured rate to get the discount part:
                // with a rate of 0.2 and senior plus senior returns of 80, 80 / 0.8 * 0.2 = 20. A
                // rate of 1 would divide by zero.
                decimal seniorpayable = (senior + seniorreturn) / (1 - cls.cls_globalvariables.senior) * cls.cls_globalvariables.senior;
                // Absolute values make both return kinds add as positive amounts whatever sign the
                // Z-read row stores.
                decimal returns = Math.Abs(vatreturn) + Math.Abs(nonvatreturn);
                // This net non-VAT figure is reduced further by service charge and local tax
                // before it is reported.
                decimal netnonvatsales = nonvat + nonvatreturn;

                decimal oldGrandTotal = decimal.Round(Convert.ToDecimal(row["oldgrandtotal"]), 2, MidpointRounding.AwayFromZero);
                decimal newGrandTotal = decimal.Round(Convert.ToDecimal(row["newgrandtotal"]), 2, MidpointRounding.AwayFromZero);
                
                var startOR = Convert.ToInt64(row["startor"]);
                var endOR = Convert.ToInt64(row["endor"]);
                int successTrans = Convert.ToInt32(row["success_trans"]);
                // Counts OR numbers inclusively, so 101 to 150 gives 50; a zero at either end
                // yields zero issued receipts.
                int issuedReceipts = (int)(startOR == 0 || endOR == 0 ? 0 : endOR - startOR + 1);
                cutoffWhere = zreadFunc.getCutOffWhere(dateTime, dateTime).Replace("saleshead", "H");
                // Conditional sums split the day's detail lines by product id, department and sign
                // for shown, status 1 sales, while voided or hidden sales are valued at original
                // price. The transactioncutoffs subquery is grouped to one row per sale so the
                // join can feed the cutoff condition without duplicating detail lines.
                string sql = @"SELECT        
                COALESCE(SUM(IF(H.`show`=1 AND H.`status`=1 AND D.`productid`=2, D.`price`*D.`quantity`,0 )),0) AS 'localtax',            
                COALESCE(SUM(IF(H.`show`=1 AND H.`status`=1 AND D.`productid`=1, D.`price`*D.`quantity`,0 )),0) AS 'ServiceCharge',
                COALESCE(SUM(IF(H.`show`=1 AND H.`status`=1 AND P.`departmentid`=2, D.`price`*D.`quantity`,0 )),0) AS 'Noveltysales',
                COALESCE(SUM(IF(H.`show`=1 AND H.`status`=1 AND D.`quantity` < 0, ABS(D.`price`*D.`quantity`),0 )),0) AS 'Refund_Amount',
                COALESCE(SUM(IF(H.`show`=1 AND H.`status`=1 AND D.`vat` > 0, D.`price`*D.`quantity`,0 )),0) AS 'VatSales',
                COALESCE(SUM(IF(H.`show`=1 AND H.`status`=1 AND D.`vat` <= 0, D.`price`*D.`quantity`,0)),0) AS 'NonVatSales',
                COALESCE(SUM(IF(H.`show`=0 OR  H.`status`=0, D.`oprice`*D.`quantity`,0 )),0) AS 'Void_Amount',
                COALESCE(SUM(IF(H.`show`=1 AND H.`status`=1 AND D.`quantity` < 0, ABS(D.`price`*D.`quantity`),0 )),0) AS 'Refund_Amount'
                FROM 
                    `saleshead` as H 
                        LEFT JOIN  (SELECT DISTINCT `salesheadwid`, `cutoffid` 
                                        FROM `transactioncutoffs` GROUP BY `salesheadwid`) AS TC ON TC.`salesheadwid` = H.`wid`,
                    `salesdetail` as D, 
                    `product` as P
                WHERE D.`productid`=P.`wid` AND H.`wid` = D.`headid`
                AND H.`branchid`='" + cls.cls_globalvariables.BranchId + @"' 
                AND H.`terminalno`='" + TerminalNo.ToString() + @"' AND " + cutoffWhere + zreadFunc.GetSQLDateRange("H.`date`", dateTime, dateTime);

                // Consolidated reports read through the branch database, otherwise through the
                // local one; the same choice recurs for every query below.
                DataTable salesTable = cls.cls_globalvariables.ACCRED_Consolidate ? mySQLFunc.getdb_branch(sql) : mySQLFunc.getdb(sql, false);

                // The aggregate query always returns one row, and COALESCE turns an empty day into
                // zeros.
                decimal serviceCharge = decimal.Round(Convert.ToDecimal(salesTable.Rows[0]["ServiceCharge"]), 2, MidpointRounding.AwayFromZero);
                decimal noveltySales = decimal.Round(Convert.ToDecimal(salesTable.Rows[0]["Noveltysales"]), 2, MidpointRounding.AwayFromZero);
                decimal voidAmount = decimal.Round(Convert.ToDecimal(salesTable.Rows[0]["Void_Amount"]), 2, MidpointRounding.AwayFromZero);
                var localtax = decimal.Round(Convert.ToDecimal(salesTable.Rows[0]["localtax"]), 2, MidpointRounding.AwayFromZero);

                // The inner query groups by sale, reducing each sale to a flag for any
                // price-changed line, a flag for any negative-quantity line, and a count of detail
                // rows if a senior name is present. The outer query adds these up, so every count
                // is of transactions, not lines.
                sql = @"
                SELECT
                    COALESCE(SUM(`TransactionDiscountCount`), 0) AS 'TransactionDiscountCount',
                    COALESCE(SUM(`TransactionRefundCount`), 0) AS 'TransactionRefundCount',
	                COALESCE(SUM(IF(`SeniorCount` = 0, 0, 1)), 0) AS 'SeniorCount'
                FROM
                (
                    SELECT
                    IF(COALESCE(SUM(IF(D.`price`<> D.`oprice`, 1, 0)), 0) > 0, 1, 0) AS 'TransactionDiscountCount',
                    IF(COALESCE(SUM(IF(D.`quantity` < 0, 1, 0)), 0) > 0, 1, 0) AS 'TransactionRefundCount',
                    COALESCE(SUM(IF(H.`seniorname` <> '', 1, 0)), 0) AS 'SeniorCount'
                    FROM `saleshead` AS H
                    LEFT JOIN  (SELECT DISTINCT `salesheadwid`, `cutoffid` 
                                    FROM `transactioncutoffs` 
                                    GROUP BY `salesheadwid`) AS TC ON TC.`salesheadwid` = H.`wid`
                    LEFT JOIN `salesdetail` AS D ON H.`wid` = D.`headid`
                    WHERE (1=1) AND H.`branchid`='" + cls.cls_globalvariables.BranchId + @"' AND H.`terminalno`='" + TerminalNo.ToString() + @"'
                    AND H.`show`=1 AND H.`status`=1 AND " + cutoffWhere + zreadFunc.GetSQLDateRange("H.`date`", dateTime, dateTime) + @"
                    GROUP BY H.wid
                ) A";

                DataTable countsTable = (cls.cls_globalvariables.ACCRED_Consolidate) ? mySQLFunc.getdb_branch(sql) : mySQLFunc.getdb(sql, false);

                var seniorCount = int.Parse(countsTable.Rows[0]["SeniorCount"].ToString());
                // Senior transactions are taken out of the discount count; if they outnumber the
                // price-changed transactions the result is negative, and the padding at the end
                // keeps the minus sign.
                var discountCount = int.Parse(countsTable.Rows[0]["TransactionDiscountCount"].ToString()) - seniorCount;
                var refundCount = int.Parse(countsTable.Rows[0]["TransactionRefundCount"].ToString());

                // The collection query aliases saleshead as SH, so the cutoff condition is rebuilt
                // for that alias.
                cutoffWhere = zreadFunc.getCutOffWhere(dateTime, dateTime).Replace("saleshead", "SH");
                // Each collection is tied to one sale, the lowest sales wid linked to it, so its
                // terminal and cutoff are checked once; amounts with method 5 are summed by
                // collection date.
                sql = @"SELECT 
                COALESCE(SUM(IF(D.`method` = 5,D.`amount`,0)),0) AS 'creditcard'
                FROM `collectionhead` AS H, `collectiondetail` AS D, (SELECT `headid`, MIN(`saleswid`) AS `saleswid` FROM `collectionsales` GROUP BY `headid`) AS S, saleshead as SH
                LEFT JOIN  (SELECT DISTINCT `salesheadwid`, `cutoffid` 
                               FROM `transactioncutoffs` 
                                GROUP BY `salesheadwid`) AS TC ON TC.`salesheadwid` = SH.`wid`
                WHERE S.`saleswid` = SH.`wid` AND H.`wid` = D.`headid` AND H.`wid` = S.`headid` 
                    AND H.`show` = 1 AND H.`status` = 1
                    AND H.`branchid`='" + cls.cls_globalvariables.BranchId + @"'
                AND SH.`terminalno`='" + TerminalNo.ToString() + @"' AND " + cutoffWhere + zreadFunc.GetSQLDateRange("H.`collectiondate`", dateTime, dateTime);

                var creditcard = decimal.Parse((cls.cls_globalvariables.ACCRED_Consolidate) ? mySQLFunc.getdb_branch(sql).Rows[0]["creditcard"].ToString() : mySQLFunc.getdb(sql, false).Rows[0]["creditcard"].ToString());
                // Extracts the 12% VAT contained in a VAT-inclusive amount: 112.00 gives 12.00.
                string creditcardVat = (creditcard / (decimal)1.12 * (decimal)0.12).ToString("0.00");

                // The log folder and a one-line reprintLog.txt are created when missing so the
                // text-file query below has a file to open; a failure while writing it is ignored.
                if (!Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\Logs\\"))
                {
                    Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\Logs\\");
                }
                if (!File.Exists(System.Windows.Forms.Application.StartupPath + "\\Logs\\reprintLog.txt")) //Create Log File if dont exists
                {
                    try
                    {
                        FileStream fs = new FileStream(System.Windows.Forms.Application.StartupPath + "\\Logs\\reprintLog.txt", FileMode.Append, FileAccess.Write);
                        StreamWriter fsw = new StreamWriter(fs);
                        fsw.WriteLine(",");
                        fsw.Close();
                        fs.Close();
                    }
                    catch { }
                }

                // Sums quantity times discount amount for discount rows of type 3 on the day's
                // shown, status 1 sales; the WHERE on SDD drops sales with no such row.
                sql = @"
                SELECT
                    COALESCE(SUM(SD.`quantity` * SDD.`amount`), 0) AS 'less_vat'
                FROM
                    `saleshead` AS SH
                LEFT JOIN  (SELECT DISTINCT `salesheadwid`, `cutoffid` 
                           FROM `transactioncutoffs` 
                            GROUP BY `salesheadwid`) AS TC ON TC.`salesheadwid` = SH.`wid`
                LEFT JOIN
                    `salesdetail` AS SD ON SH.`wid` = SD.`headid`
                LEFT JOIN
                    `salesdetaildiscounts` AS SDD ON SD.`wid` = SDD.`salesdetailwid`
                WHERE SH.`branchid`='" + cls.cls_globalvariables.BranchId + @"' 
                    AND SH.`terminalno`='" + TerminalNo.ToString() + @"' AND SDD.`type` = 3
                    AND SH.`show`= 1 AND SH.`status`= 1 AND " + cutoffWhere + zreadFunc.GetSQLDateRange("SH.`date`", dateTime, dateTime);

                var less_vat = decimal.Parse((cls.cls_globalvariables.ACCRED_Consolidate) ? mySQLFunc.getdb_branch(sql).Rows[0]["less_vat"].ToString() : mySQLFunc.getdb(sql, false).Rows[0]["less_vat"].ToString());
                // The discount total is reduced by this amount before it feeds the sales amount
                // and the senior discount figure.
                discount -= less_vat;
                // These defaults stand if the block below fails early, giving a reprint amount of
                // 0 and a count of 0.
                string[] wids = new string[] { };
                decimal reprintAmount = 0;
                // Any exception in the log read or the reprint queries is swallowed, leaving
                // whatever values were assigned before it.
                try
                {
                    
                    string fileName = "reprintLog.txt";
                    // The Jet text driver treats the Logs folder as the database and the file as a
                    // table, with its first line read as the header row.
                    var logConnection = new System.Data.OleDb.OleDbConnection("Provider=Microsoft.Jet.OleDb.4.0; Data Source = " + System.Windows.Forms.Application.StartupPath + "\\Logs; Extended Properties = \"Text;HDR=YES;FMT=Delimited\"");
                    logConnection.Open();
                    var logAdapter = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM " + Path.GetFileName(fileName), logConnection);
                    DataSet logData = new DataSet("Temp");
                    logAdapter.Fill(logData);
                    logConnection.Close();
                    // Selects one wid per reprint record made on this terminal on the calendar
                    // date, so a sale reprinted twice appears twice.
                    string reprintSql = "SELECT `wid` FROM reprintcount WHERE `terminalnocreate` = " + TerminalNo.ToString() +
                                    " AND DATE(`datecreate`) = '" + dateTime.Date.ToString("yyyy-MM-dd") + "'";
                    var reprintTable = (cls.cls_globalvariables.ACCRED_Consolidate) ? mySQLFunc.getdb_branch(reprintSql) : mySQLFunc.getdb(reprintSql, false);
                    wids = reprintTable.AsEnumerable().Select(sales => sales[0].ToString()).ToArray();
                    // The sales alias is H again, so the cutoff condition is rebuilt after the SH
                    // variant used above.
                    cutoffWhere = zreadFunc.getCutOffWhere(dateTime, dateTime).Replace("saleshead", "H");
                    if (wids.Count() != 0)
                    {
                        sql = @"SELECT
                        COALESCE(SUM(D.`price`*D.`quantity`),0) AS 'amount',
                        H.`wid` AS 'wid'
                        FROM 
                            `saleshead` as H 
                                LEFT JOIN  (SELECT DISTINCT `salesheadwid`, `cutoffid` 
                                    FROM `transactioncutoffs` 
                                    GROUP BY `salesheadwid`) AS TC ON TC.`salesheadwid` = H.`wid`,
                            `salesdetail` as D
                        WHERE H.`wid` = D.`headid`
                        AND H.`branchid`='" + cls.cls_globalvariables.BranchId + @"' 
                        AND H.`terminalno`='" + TerminalNo.ToString() + @"'
                        AND H.`show`=1 AND H.`status`=1 AND H.`wid` IN (" + string.Join(",", wids) + @")
                        AND " + cutoffWhere + zreadFunc.GetSQLDateRange("H.`date`", dateTime, dateTime) + @"
                        GROUP BY H.`wid`";
                        // Each sale's amount is multiplied by the number of times its wid appears
                        // in the reprint list: a 100.00 sale reprinted twice adds 200.00.
                        reprintAmount = (cls.cls_globalvariables.ACCRED_Consolidate) ? mySQLFunc.getdb_branch(sql).AsEnumerable().Sum(x => decimal.Parse(x["amount"].ToString()) * wids.Count(y => y.Equals(x["wid"].ToString()))) : mySQLFunc.getdb(sql, false).AsEnumerable().Sum(x => decimal.Parse(x["amount"].ToString()) * wids.Count(y => y.Equals(x["wid"].ToString())));
                    }
                }
                catch { }
                var TenantNo = cls.cls_globalvariables.Accred_TenantNoOrAccountNo;
                // Two-digit terminal number, e.g. 3 becomes "03"; larger numbers are not
                // truncated.
                var Terminal = TerminalNo.ToString().PadLeft(2, '0');
                string Date = dateTime.ToString("MM/dd/yyyy");
                var EndingBalance = oldGrandTotal.ToString("0.00");
                var NewEndingBalance = newGrandTotal.ToString("0.00");
                // Service charge and local tax are taken out of net non-VAT sales here, which also
                // changes the VAT base below.
                netnonvatsales = netnonvatsales - serviceCharge - localtax;
                string NetNonVatSales = netnonvatsales.ToString("0.00");
                var SeniorSales = seniorpayable.ToString("0.00");
                // The reported discount is what is left of the adjusted discount after the senior
                // discount part.
                string seniorless = (discount - seniorpayable).ToString("0.00");
                // The report field named gross sales carries the absolute returns total.
                var GrossSales = returns.ToString("0.00");
                var VoidDistribution = voidAmount.ToString("0.00");
                var ResetCount = int.Parse(row["readcount"].ToString());
                var ResetCounter = ResetCount.ToString();
                // The read counter is one below the stored read count, floored at zero.
                var ReadCounter = (ResetCount == 0 ? 0 : ResetCount - 1).ToString();
                // The day's sales come from the grand total movement plus discounts: old 1000.00,
                // new 1500.00 and discount 50.00 give 550.00.
                var SalesAmount = newGrandTotal - oldGrandTotal + discount;
                // Issued receipts not matched by successful transactions are reported as
                // cancelled; the count can be negative.
                var CountCancel = (issuedReceipts - successTrans).ToString();
                var ServiceCharge = serviceCharge.ToString("0.00");
                var LocalGovt = localtax.ToString("0.00");
                // The VAT base excludes senior and net non-VAT sales: a remaining 1120.00 yields
                // 120.00 VAT.
                var VatAmount = ((SalesAmount - seniorpayable - netnonvatsales) / (decimal)1.12 * (decimal)0.12).ToString("0.00");

                // The position in this list becomes the field number 01 to 30, so inserting or
                // reordering entries renumbers every later field.
                List<String> lst = new List<String>();
                lst.Add(TenantNo);
                lst.Add(Terminal);
                lst.Add(SalesAmount.ToString("0.00"));
                lst.Add(VatAmount);
                lst.Add(VoidDistribution);
                lst.Add(CountCancel);
                lst.Add(seniorless);
                lst.Add(discountCount.ToString());
                lst.Add(GrossSales);
                lst.Add(refundCount.ToString());
                lst.Add(SeniorSales);
                lst.Add(seniorCount.ToString());
                lst.Add(ServiceCharge);
                lst.Add(ReadCounter);
                lst.Add(EndingBalance);
                lst.Add(ResetCounter);
                lst.Add(NewEndingBalance);
                lst.Add(Date);
                lst.Add(noveltySales.ToString("0.00"));
                lst.Add("0.00");
                lst.Add(LocalGovt);
                lst.Add(creditcard.ToString("0.00"));
                lst.Add(creditcardVat);
                lst.Add(NetNonVatSales);
                lst.Add("0.00");
                lst.Add("0.00");
                lst.Add("0.00");
                lst.Add("0.00");
                lst.Add(reprintAmount.ToString("0.00"));
                // Counts reprint records, not distinct reprinted sales.
                lst.Add(wids.Count().ToString());
                // Each value is padded to 16 characters after a two-digit position: field 1
                // "1234.50" becomes "01" + "0000000001234.50", and "-12.00" keeps its sign in
                // front as "-000000000012.00". Longer values are not truncated.
                for (int i = 0; i < lst.Count; i++)
                    lst[i] = ((i + 1).ToString()).PadLeft(2, '0') + (lst[i].StartsWith("-") ? "-" + lst[i].Substring(1).PadLeft(15, '0') : lst[i].PadLeft(16, '0'));
                // Lines from all terminals are concatenated, so fields repeat from 01 for each
                // terminal.
                lines.AddRange(lst);
            }
            return lines;
        }
    }
}
