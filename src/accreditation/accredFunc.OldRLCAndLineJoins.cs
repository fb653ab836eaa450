/*
 * Builds one business day's sales summary for the current branch and terminal as thirty
 * code-prefixed fields, and joins such field lists into comma-separated text. SalesFormat_OLDRLC
 * runs two aggregate MySQL queries over saleshead and salesdetail: the first covers sales,
 * returns, voids, discounts and card payments, and the second covers receipt reprints. It derives
 * gross, return and VAT figures from them, adds read counters and grand totals, and emits the
 * fields in code order "01" to "30". SalesFormat_SM and SalesFormat_Consolidated take such a list
 * and turn it into output lines. SalesFormat_OLDRLC stores the shared cutoffWhere member before
 * either query uses it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using RetailPOS.cls;
using RetailPOS.fnc;

namespace RetailPOS.accreditation
{
    public partial class accredFunc
    {
        /// <summary>
        /// datetime is passed as both the start and the end of every date range, so the result
        /// covers only that one day.
        /// </summary>
        public static List<string> SalesFormat_OLDRLC(DateTime datetime)
        {
            List<string> fields = new List<string>();
            // The branch id and terminal are concatenated directly into the SQL text rather than
            // passed as query parameters.
            string branchid = cls_globalvariables.BranchId;

            // The cutoff filter comes back written for the table name saleshead. Renaming it to
            // the alias H lets both queries below use it, since both alias saleshead as H. The
            // value is kept in the class member cutoffWhere, so other methods of the class reading
            // that member see this day's filter.
            cutoffWhere = zreadFunc.getCutOffWhere(datetime,datetime).Replace("saleshead", "H");
            // The innermost query gives one row per sale line with its flags and amounts. The
            // middle query groups those rows into totals per sale header, and the outer query sums
            // every sale into a single row. Lines of sales with show = 1 and status = 1 count as
            // sales. Lines of sales with show or status 0 go into voidamount. Negative amounts are
            // returns, so a line of quantity -2 at price 50 adds -100 to its return column. Senior
            // lines are counted as senior even when the non-VAT flag is set. Card totals are
            // collection method 5 amounts, joined to each sale. Because the outer query has no
            // GROUP BY and uses COALESCE, it returns one row with zeros when the day has no sales.
            DataRow sale_row = mySQLFunc.getdb("SELECT " +
                                                " COALESCE(SUM(`vatable_sale`),0) AS 'vatable_sale'," +
                                                " COALESCE(SUM(`nonvat_sale`),0) AS 'nonvat_sale'," +
                                                " COALESCE(SUM(`senior_sale`),0) AS 'senior_sale'," +
                                                " COALESCE(SUM(`total_discount`),0) AS 'total_discount'," +
                                                " COALESCE(SUM(`vatable_return`),0) AS 'vatable_return'," +
                                                " COALESCE(SUM(`nonvat_return`),0) AS 'nonvat_return'," +
                                                " COALESCE(SUM(`senior_return`),0) AS 'senior_return'," +
                                                " COALESCE(SUM(`total_void_amount`),0) AS 'total_void_amount'," +
                                                " COALESCE(SUM(IF(S.`show` = 0 OR S.`status` = 0,1,0)),0) AS 'void_trans'," +
                                                " COUNT( CASE WHEN (`total_discount` > 0) THEN +1 END ) AS 'tot_dc_trans'," +
                                                " COALESCE(SUM(IF(S.`show` = 1,`creditcard`,0)),0) AS 'creditcard'," +
                                                " COALESCE(SUM(`total_return_qty`),0) AS 'total_return_qty'" +
                                                " FROM" +
                                                " (" +
                                                    " SELECT" +
                                                        " `shwid`, `userid`, `show`, `status`," +
                                                        " SUM(IF(`isnonvat` = 0 AND `issenior` = 0 AND `amount` > 0,`amount`,0)) AS 'vatable_sale'," +
                                                        " SUM(IF(`isnonvat` = 0 AND `issenior` = 0 AND `amount` < 0,`amount`,0)) AS 'vatable_return'," +
                                                        " SUM(IF(`isnonvat` = 1 AND `issenior` = 0 AND `amount` > 0, `amount`, 0)) AS 'nonvat_sale'," +
                                                        " SUM(IF(`isnonvat` = 1 AND `issenior` = 0 AND `amount` < 0, `amount`, 0)) AS 'nonvat_return'," +
                                                        " SUM(IF(`issenior` = 1 AND `amount` > 0, `amount`, 0)) AS 'senior_sale'," +
                                                        " SUM(IF(`issenior` = 1 AND `amount` < 0, `amount`, 0)) AS 'senior_return'," +
                                                        " SUM(IF(`dcamount` > 0 ,`dcamount`,0)) AS 'total_discount'," +
                                                        " SUM(IF(`qty`< 0,`qty`,0)) AS 'total_return_qty'," +
                                                        " SUM(IF(`voidamount`>0,`voidamount`,0)) AS 'total_void_amount'" +
                                                    " FROM" +
                                                    " (" +
                                                        " SELECT H.`wid` AS 'shwid', H.`userid`, H.`show`, H.`status`," +
                                                            " IF(H.`isnonvat` = 1 AND D.`vat` = 0, true, false) AS 'isnonvat'," +
                                                            " IF(H.`seniorno` = '0' OR H.`seniorno` = '' OR D.`senior` = 0,false,true) AS 'issenior'," +
                                                            " IF(`show` = 1 AND `status` = 1, D.`quantity`, 0) AS 'qty'," +
                                                            " IF(`show` = 0 OR `status` = 0, D.`quantity`, 0) AS 'voidqty'," +
                                                            " IF(`show` = 1 AND `status` = 1, D.`quantity` * (D.`oprice` - D.`price`),0) AS 'dcamount'," +
                                                            " IF(`show` = 1 AND `status` = 1, D.`quantity` * D.`price`,0) AS 'amount'," +
                                                            " IF(`show` = 0 OR  `status` = 0, D.`quantity` * D.`price`,0) AS 'voidamount'" +
                                                        " FROM `saleshead` AS H " +
                                                        " LEFT JOIN  (SELECT DISTINCT `salesheadwid`, `cutoffid` " +
                                                            " FROM `transactioncutoffs` " +
                                                            " GROUP BY `salesheadwid`) AS TC ON TC.`salesheadwid` = H.`wid`" +
                                                        " LEFT JOIN `salesdetail` AS D ON H.`wid` = D.`headid`" +
                                                        " WHERE H.`branchid` = " + branchid + " AND H.`terminalno` = " + cls_globalvariables.Terminal + " AND " + cutoffWhere + zreadFunc.GetSQLDateRange("H.`date`", datetime, datetime) +
                                                    " ) A" +
                                                    " GROUP BY A.`shwid`" +
                                                ") AS S" +
                                                " LEFT JOIN" +
                                                " (" + 
                                                    " SELECT S.`saleswid`, S.`amount` AS 'totalsalesamount', " +
                                                        " SUM(IF(D.`method` = 5,D.`amount`,0)) AS 'creditcard'" +
                                                    " FROM `collectionhead` AS H, `collectiondetail` AS D, `collectionsales` AS S" +
                                                    " WHERE H.`wid` = D.`headid` AND H.`wid` = S.`headid` AND H.`show` = 1 " + zreadFunc.GetSQLDateRange("H.`collectiondate`", datetime, datetime) +
                                                    " GROUP BY S.`saleswid`" +
                                                ") AS C ON C.`saleswid` = S.`shwid`", false).Rows[0];

            // Each reprint record yields the full line total of its sale. Grouping by sale then
            // counts the reprints and keeps that sale's amount once. A sale of 300 reprinted twice
            // therefore contributes a count of 2 but an amount of 300. Reprints are filtered by
            // the terminal that created them and by their creation date.
            DataRow reprint_row = mySQLFunc.getdb("SELECT COALESCE(SUM(count),0) as `totreprintcount`, " +
                                                        "COALESCE(SUM(totalamount),0) as `totreprintamount`" +
                                                        " FROM(" +
	                                                        " SELECT COUNT(*) as 'count', `salesheadwid`, `totalamount`" +
	                                                        " FROM (" +
		                                                        " Select C.`salesheadwid`," +
		                                                        " SUM(D.`quantity`*D.`price`) as 'totalamount'" +
		                                                        " FROM " +
                                                                " reprintcount as C, " +
                                                                " saleshead as H LEFT JOIN  (SELECT DISTINCT `salesheadwid`, `cutoffid` FROM `transactioncutoffs` GROUP BY `salesheadwid`) AS TC ON TC.`salesheadwid` = H.`wid`," +
                                                                " salesdetail as D" +
		                                                        " WHERE C.`salesheadwid` = H.`wid` AND C.`terminalnocreate` = " + cls_globalvariables.Terminal + " AND H.`wid` = D.`headid` AND " + cutoffWhere + zreadFunc.GetSQLDateRange("`datecreate`", datetime, datetime) +
		                                                        " GROUP BY C.`id`, C.`salesheadwid`" +
	                                                        " )A" +
	                                                        " GROUP BY `salesheadwid`" +
                                                        ")B", false).Rows[0];


            decimal reprint_total = Convert.ToDecimal(reprint_row["totreprintamount"]);
            decimal reprint_count = Convert.ToDecimal(reprint_row["totreprintcount"]);

            decimal vatable_sale = Convert.ToDecimal(sale_row["vatable_sale"]);
            decimal nonvat_sale = Convert.ToDecimal(sale_row["nonvat_sale"]);
            decimal senior_sale = Convert.ToDecimal(sale_row["senior_sale"]);
            decimal total_discount = Convert.ToDecimal(sale_row["total_discount"]);
            decimal vatable_return = Convert.ToDecimal(sale_row["vatable_return"]);
            decimal nonvat_return = Convert.ToDecimal(sale_row["nonvat_return"]);
            decimal senior_return = Convert.ToDecimal(sale_row["senior_return"]);
            decimal total_void_amount = Convert.ToDecimal(sale_row["total_void_amount"]);
            // void_trans counts sale headers with show or status 0. tot_dc_trans counts sales
            // whose summed discount is above zero.
            int void_trans = Convert.ToInt32(sale_row["void_trans"]);
            decimal tot_dc_trans = Convert.ToDecimal(sale_row["tot_dc_trans"]);
            // Return quantities are summed as negatives, so Math.Abs turns, for example, -3 into
            // 3.
            decimal total_return_qty = Math.Abs(Convert.ToDecimal(sale_row["total_return_qty"]));
            decimal creditcard = Convert.ToDecimal(sale_row["creditcard"]);

            // Amounts are taken at the sold price, so the discount is added back. For example, 2
            // units with oprice 100 and price 90 give an amount of 180 and a discount of 20, so
            // the gross sale is 200.
            decimal gross_sale = vatable_sale + nonvat_sale + senior_sale + total_discount;
            // The return columns are negative, and multiplying by -1 reports them as a positive
            // total: -100 becomes 100.
            decimal gross_return = (vatable_return + nonvat_return + senior_return) * -1;
            decimal other = 0;                                                      // 0
            decimal other_return = 0;
            decimal other_deduction = 0;
            // The return is negative, so adding it nets it off: 500 + (-50) = 450.
            decimal nonvat_net = nonvat_sale + nonvat_return;
            // Extracts the VAT contained in a VAT-inclusive base. The base is the gross sale minus
            // returns and the net non-VAT amount, so senior sales remain in it. With vat 0.12 and
            // a base of 1120, the result is 1120 × 0.12 / 1.12 = 120. other and other_deduction
            // are zero here.
            decimal addon = (gross_sale - gross_return - other - nonvat_net - other_deduction) * cls_globalvariables.vat / (1 + cls_globalvariables.vat);    // add-on vat amount

            // The same argument 3 is passed to both get_readcount and get_old_grandtotal.
            int read = zreadFunc.get_readcount(3, datetime);
            decimal old_grandtotal = Math.Round(fncHardware.get_old_grandtotal(3, datetime), 2, MidpointRounding.AwayFromZero);
            decimal current_grandtotal = zreadFunc.get_currenttotal_data(datetime, false);
            // Both grand totals are rounded to two decimals away from zero, so 1000.005 becomes
            // 1000.01 instead of banker's rounding to 1000.00.
            decimal new_grandtotal = Math.Round(old_grandtotal + current_grandtotal, 2, MidpointRounding.AwayFromZero);

            // Each field is its two-digit code followed by the RPPAD result. Codes run in fixed
            // order from 01 to 30, and the joins below keep that order in the output.
            fields.Add("01" + RPPAD(cls_globalvariables.Accred_TenantNoOrAccountNo));             //1.TenantNo or Account No 
            fields.Add("02" + RPPAD(cls_globalvariables.Terminal));                        //2.Terminal
            fields.Add("03" + RPPAD((gross_sale - gross_return).ToString("0.00")));          //3.Gross Sales
            fields.Add("04" + RPPAD(addon.ToString("0.00")));                                       //4.Gross add-on VAT for Regular VAT
            fields.Add("05" + RPPAD(total_void_amount.ToString("0.00")));                            //5.Void Amount  
            fields.Add("06" + RPPAD(void_trans.ToString()));                        //6.Total void transactions
            fields.Add("07" + RPPAD(total_discount.ToString("0.00")));                    //7.Total discount amount
            fields.Add("08" + RPPAD(tot_dc_trans.ToString()));                                   //8.Total number of discounted transactions
            fields.Add("09" + RPPAD(gross_return.ToString("0.00")));                          //9.Total Amount of Return
            fields.Add("10" + RPPAD(total_return_qty.ToString()));                       //10.Total quantity of return
            fields.Add("11" + RPPAD(other.ToString("0.00")));                                       //11.Local Tax
            fields.Add("12" + RPPAD(""));                                      //12.reset counter
            fields.Add("13" + RPPAD("0.00"));                                               //13.Old Accumulated Sales
            // The previous Z-read number is derived as read - 1, so a first read of 1 reports 0.
            fields.Add("14" + RPPAD((read-1).ToString()));                                        //14.Previous Z-reading no.
            fields.Add("15" + RPPAD(old_grandtotal.ToString("0.00")));                                       //15.Previous Grand Accumulated
            fields.Add("16" + RPPAD(read.ToString()));                                //16.Present Z-read no
            fields.Add("17" + RPPAD(new_grandtotal.ToString("0.00")));             //17.New Grand Accumulated
            fields.Add("18" + RPPAD(datetime.ToString("MM/dd/yyyy")));                              //18.Journal date of business date
            fields.Add("19" + RPPAD("0.00"));
            fields.Add("20" + RPPAD("0.00"));
            fields.Add("21" + RPPAD("0.00"));
            fields.Add("22" + RPPAD(creditcard.ToString("0.00")));
            // Takes the VAT portion out of VAT-inclusive card sales. With vat 0.12, a card total
            // of 1120 gives 1120 / 1.12 × 0.12 = 120.
            fields.Add("23" + RPPAD((creditcard / (1 + cls_globalvariables.vat) * cls_globalvariables.vat).ToString("0.00")));
            fields.Add("24" + RPPAD(nonvat_net.ToString("0.00")));
            fields.Add("25" + RPPAD("0.00"));
            fields.Add("26" + RPPAD("0.00"));
            fields.Add("27" + RPPAD(other_return.ToString("0.00")));
            fields.Add("28" + RPPAD("0.00"));
            fields.Add("29" + RPPAD(reprint_total.ToString("0.00")));
            // The reprint count is the number of reprint records, and field 29 holds the summed
            // amounts of the reprinted sales.
            fields.Add("30" + RPPAD(reprint_count.ToString()));

            return fields;
        }
        public static List<string> SalesFormat_SM(List<string> fields)
        {
            // Puts every field into one comma-separated line and wraps it in a one-item list. An
            // empty input gives a list holding one empty string.
            string line = String.Join(",", fields.Select(x => x.ToString()).ToArray());
            return new List<string>() {line};
        }
        public static List<string> SalesFormat_Consolidated(List<string> fields)
        {
            List<string> lines = new List<string>();

            // Unlike SalesFormat_SM, an empty input gives an empty list with no line.
            if (fields.Count > 0)
            {
                // A field consisting only of "\n" acts as a line break: "a,\n,b" becomes "a\r\nb".
                // The second Replace handles a field that starts with "\n" and is followed by more
                // text: "a,\nb" becomes "a\r\nb". The order of the two calls matters. Replacing
                // ",\n" first would turn "a,\n,b" into "a\r\n,b", leaving a stray leading comma on
                // the next line.
                string line = String.Join(",", fields.Select(x => x.ToString()).ToArray()).Replace(",\n,", "\r\n").Replace(",\n", "\r\n");
                lines.Add(line);
            }

            return lines;
        }
    }
}
