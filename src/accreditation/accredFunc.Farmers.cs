/*
 * Builds a mall sales report for one business date as one flat list of strings. Each POS terminal
 * of the branch gets a block of 66 fields, and a "\n" element ends each block. For end-of-day runs
 * it first compares each terminal's receipt count for the date with that terminal's closing
 * (readtype 3) reading. Depending on the result it may stop and return an empty list, in one case
 * after asking the user. For each terminal it then runs four aggregate queries (discounts,
 * collections by payment method, card collections by card setting, and sales-detail line totals)
 * and derives grand totals, net figures and counts from them. It assigns the shared cutoffWhere
 * field, which the discount query embeds.
 */
using RetailPOS.cls;
using RetailPOS.fnc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RetailPOS.accreditation
{
    public partial class accredFunc
    {
        /// <summary>
        /// The result is empty when the branch has no terminals or when the end-of-day check stops
        /// the run. Otherwise it holds 67 elements per terminal, in POSNumbers order, with the "\n"
        /// element closing each block.
        /// </summary>
        public static List<String> SalesFormat_FARMERS(DateTime datetime, bool eod)
        {
            List<String> ReturnValue = new List<string>();

            string BranchID = cls_globalvariables.BranchId;
            // filedate is the date text that the two check queries compare DATE(...) against.
            string filedate = datetime.ToString("yyyy-MM-dd");

            // POSNumbers drives the record loop. POSNumbersPTUs must hold a row for every terminal
            // in it, because each terminal's serial number is read from that table by index.
            List<int> POSNumbers = mySQLFunc.BranchPOSTerminals();
            DataTable POSNumbersPTUs = mySQLFunc.BranchPOSTerminalPTUDetails();
            List<int> TerminalsWithOR = new List<int>();
            bool HasSalesButNoORs = false;
            bool HasNoOrCount = false;
            // Swapping the table name for H makes the filter match the alias used in the discount
            // query. The field is assigned before the empty-terminal return, so it is set even
            // when no record is built.
            cutoffWhere = zreadFunc.getCutOffWhere(datetime, datetime).Replace("saleshead", "H");
            if (POSNumbers.Count <= 0)
            {
                return ReturnValue;
            }
            #region ProcessCheck
            // The receipt check runs only for end-of-day calls; other calls go straight to
            // building records.
            if (eod)
            {
                // The LEFT JOIN keeps every branch terminal other than number 0, giving orcount 0
                // when a terminal has no receipts on the date.
                DataTable salesPerTerminal = mySQLFunc.getdb_branch(string.Format(@"SELECT t.`terminalno`, COUNT(sh.`ornumber`) as 'orcount' FROM `terminal` as t 
                                            LEFT JOIN `saleshead` as sh ON sh.`terminalno` = t.`terminalno` AND DATE(sh.`date`) = '{0}' 
                                            WHERE t.`branchid` = {1}  AND t.`terminalno` <> 0 
                                            GROUP BY t.`terminalno` ORDER BY t.`terminalno`", filedate, cls_globalvariables.BranchId));
                // totalor is the receipt span of each closing reading: start 101 and end 105 give
                // 105 - 101 + 1 = 5. When endor is '0' the +1 is dropped.
                DataTable orPerZread = mySQLFunc.getdb_branch(string.Format(@"SELECT `terminalno`, CAST(`endor` AS UNSIGNED) - CAST(`startor` AS UNSIGNED) + IF(`endor` <> '0', 1, 0) as 'totalor' 
	                                        FROM `posxyzread` WHERE `branchid` = {0} AND `terminalno` <> 0 AND DATE(`readingdate`) = '{1}' AND 
                                            `readtype` = 3  ORDER BY `terminalno`", cls_globalvariables.BranchId, filedate));
                // Differing row counts set HasNoOrCount, and the loop below then looks for
                // terminals that have no closing reading of their own.
                if (salesPerTerminal.Rows.Count != orPerZread.Rows.Count)
                {
                    HasNoOrCount = true;
                    foreach (DataRow terminalRow in salesPerTerminal.Rows)
                    {
                        var orCount = Convert.ToInt32(terminalRow["orcount"].ToString());
                        // The filter compares terminal numbers as text. A terminal that has no
                        // closing row and zero receipts sets HasSalesButNoORs.
                        if (orPerZread.Select("terminalno = '" + terminalRow["terminalno"].ToString() + "'").Length == 0)
                        {
                            if (orCount == 0)
                                HasSalesButNoORs = true;
                        }
                    }
                }
                // Each closing reading is paired with its terminal's receipt count by terminal
                // number. The list stores the row index, not the terminal number.
                for (int i = 0; i < orPerZread.Rows.Count; i++)
                {
                    int zreadOrCount = 0;
                    int salesOrCount = 0;
                    // TryParse leaves 0 when totalor, or the matching orcount, is missing or not
                    // numeric. A closing reading whose terminal is absent from salesPerTerminal is
                    // therefore compared against 0 receipts.
                    int.TryParse(orPerZread.Rows[i]["totalor"].ToString(), out zreadOrCount);
                    int.TryParse(salesPerTerminal.Select("terminalno = '" + orPerZread.Rows[i]["terminalno"].ToString() + "'").Select(row => row["orcount"].ToString()).FirstOrDefault(), out salesOrCount);
                    if (zreadOrCount != salesOrCount)
                        TerminalsWithOR.Add(i);
                }
                // When HasSalesButNoORs is set, the user decides: No returns the empty list, and
                // Yes continues to the records whatever the per-terminal mismatches are.
                if (HasSalesButNoORs)
                {
                    if (!fncFilter.ConfirmYesNo("Terminal(s) has no sales \n[Date: " + datetime.ToString("MM/dd/yyyy") + "]\n Do you wish to continue?"))
                    {
                        return ReturnValue;
                    }
                }
                else if (!HasNoOrCount && TerminalsWithOR.Count > 0 || HasNoOrCount && TerminalsWithOR.Count == 0)
                {
                    // Since && binds before ||, this return fires in two cases. The first is when
                    // the row counts match but some terminal's counts differ. The second is when
                    // the row counts differ and no terminal's counts differ. Example: terminals 1
                    // and 2 exist, only terminal 1 has a closing reading (5 receipts, matching its
                    // 5 sales), and terminal 2 has 3 receipts. The counts differ, no prompt is
                    // raised and no mismatch is listed, so the result is empty.
                    return ReturnValue;
                }
            }
            #endregion
            foreach (int posNumber in POSNumbers)
            {
                // maxdate feeds the last time and date fields of the record; non-end-of-day runs
                // use the current clock.
                DateTime maxdate = DateTime.Now;
                try
                {
                    // For end-of-day runs the value comes from the closing reading's maxdate. The
                    // call is made without the terminal number. Any exception there (missing
                    // value, unparseable text) falls back to the requested datetime.
                    if (eod)
                        maxdate = Convert.ToDateTime(zreadFunc.get_values_from_posxyzread(datetime, 3, false)["maxdate"].ToString());
                }
                catch (Exception)
                {
                    maxdate = datetime;
                }
                // Field<int> requires terminalno to be an int column. If no PTU row matches,
                // indexing PosNoInfo[0] throws IndexOutOfRangeException.
                var PosNoInfo = POSNumbersPTUs.AsEnumerable().Where(r => r.Field<int>("terminalno") == posNumber).ToArray();
                string msin = Regex.Match(PosNoInfo[0]["sn"].ToString(), @"\d+").Value;
                // msin is the terminal's serial text with the "SERIAL NO.:" prefix removed, and it
                // is written as field 63.
                msin = PosNoInfo[0]["sn"].ToString().Replace("SERIAL NO.:", "");
                // The lowest receipt number comes from get_min_OR and the highest from the row
                // returned by get_max_min_OR. Both are read as text and later formatted or parsed.
                DataRow OR_value = zreadFunc.get_max_min_OR(3, datetime, datetime, posNumber.ToString());
                string minOR = zreadFunc.get_min_OR(3, datetime, datetime, posNumber.ToString());
                string maxOR = OR_value["maxornumber"].ToString();
                // Both grand totals are rounded to cents away from zero. For example, an old total
                // of 1000.005 becomes 1000.01, and adding 250.50 of current sales gives 1250.51.
                decimal oldgt = Math.Round(fncHardware.get_old_grandtotal(3, datetime, posNumber.ToString()), 2, MidpointRounding.AwayFromZero);
                decimal currenttotalsales = zreadFunc.get_currenttotal_data(datetime, false, posNumber.ToString());
                decimal currgt = Math.Round(oldgt + currenttotalsales, 2, MidpointRounding.AwayFromZero);
                // The discount query works in three layers. The innermost groups sales lines by
                // head, head discount type and detail discount type, with detail discount amounts
                // multiplied by quantity. The middle layer splits detail discounts: regular
                // excludes types 2, 3 and 5, senior and PWD are types 2 and 5 separated by
                // seniorpwd mode (default 1), and the total excludes type 3. The outer layer
                // spreads head discounts over types 10–19, VAT flag and types below 10. The `#`
                // line is a MySQL comment, so pwddc comes only from detail discounts.
                string retrieveDiscounts = @"select 
                    COALESCE(sum(`employeedc`),0) as 'employeedc',
                    COALESCE(sum(`pwddc`),0) as 'pwddc',
                    COALESCE(sum(`gpcdc`),0) as 'gpcdc',
                    COALESCE(sum(`vipdc`),0) as 'vipdc',
                    COALESCE(sum(`dc1`),0) as 'dc1',	
                    COALESCE(sum(`dc2`),0) as 'dc2',
                    COALESCE(sum(`dc3`),0) as 'dc3',
                    COALESCE(sum(`dc4`),0) as 'dc4',
                    COALESCE(sum(`dc5`),0) as 'dc5',
                    COALESCE(sum(`dc6`),0) as 'dc6',
                    COALESCE(sum(`vatabledc`) + sum(`h_regulardc`) + sum(`d_regulardc`),0) as 'vatabledc',
                    COALESCE(sum(`h_regulardc`) + sum(`d_regulardc`),0) as 'regulardc',
                    COALESCE(sum(`h_totaldc`) + sum(`d_totaldc`),0) as 'total_dc',
                    COALESCE(sum(`seniordc_total`),0) as 'seniordc'
                from (
                    select 
	                    COALESCE(SUM(IF( `h_type` = '10', `h_dc`, 0)),0) AS 'employeedc',
	                    #COALESCE(SUM(IF( `h_type` = '11', `h_dc`, 0)),0) AS 'pwddc',
	                    COALESCE(SUM(IF( `h_type` = '12', `h_dc`, 0)),0) AS 'gpcdc',
	                    COALESCE(SUM(IF( `h_type` = '13', `h_dc`, 0)),0) AS 'vipdc',
	                    COALESCE(SUM(IF( `h_type` = '14', `h_dc`, 0)),0) AS 'dc1',
	                    COALESCE(SUM(IF( `h_type` = '15', `h_dc`, 0)),0) AS 'dc2',
	                    COALESCE(SUM(IF( `h_type` = '16', `h_dc`, 0)),0) AS 'dc3',
	                    COALESCE(SUM(IF( `h_type` = '17', `h_dc`, 0)),0) AS 'dc4',
	                    COALESCE(SUM(IF( `h_type` = '18', `h_dc`, 0)),0) AS 'dc5',
	                    COALESCE(SUM(IF( `h_type` = '19', `h_dc`, 0)),0) AS 'dc6',
	                    COALESCE(SUM(IF( `h_isvat` = '1', `h_dc`, 0)),0) AS 'vatabledc',
	                    COALESCE(SUM(IF( cast(`h_type` as signed) < 10 , `h_dc`, 0)),0) AS 'h_regulardc',
	                    sum(`d_regulardc`) as 'd_regulardc', sum(`seniordc` + `seniordc5`) as 'seniordc_total', sum(`pwddc` + `pwddc5`) as 'pwddc',
	                    COALESCE(SUM(`h_dc`),0)  as 'h_totaldc', sum(`d_totaldc`) as 'd_totaldc'
                    from (
	                    select
		                    `wid`, COALESCE(SUM(IF( `d_type` <> '2' and `d_type` <> '3' and `d_type` <> '5', `d_dc`, 0)),0) AS 'd_regulardc',
		                    COALESCE(SUM(IF( `d_type` = '2' AND `spd_type` = '1', `d_dc`, 0)),0) AS 'seniordc',
                            COALESCE(SUM(IF( `d_type` = '5' AND `spd_type` = '1', `d_dc`, 0)),0) AS 'seniordc5',
                            COALESCE(SUM(IF( `d_type` = '2' AND `spd_type` = '2', `d_dc`, 0)),0) AS 'pwddc',
                            COALESCE(SUM(IF( `d_type` = '5' AND `spd_type` = '2', `d_dc`, 0)),0) AS 'pwddc5',
		                    COALESCE(SUM(IF( `d_type` <> '3', `d_dc`, 0)),0) AS 'd_totaldc',
		                    `h_dc`,`h_isvat`, `h_type`
	                    from (
		                    select 
			                    H.wid, D.wid as 'dwid', D.quantity, COALESCE(DT.`isvat`, 0) AS 'h_isvat', 
			                    coalesce(HD.`type`,0) as 'h_type',coalesce(DD.`type`,0) as 'd_type', COALESCE(SPD.`mode`, 1) as 'spd_type',
			                    COALESCE(HD.`amount`,0) AS 'h_dc', sum(COALESCE(DD.`amount`,0)*D.quantity) AS 'd_dc'
		                    FROM
		                    `salesdetail` as D
		                    left join `salesdetaildiscounts` as DD on DD.salesdetailwid = D.wid, 
		                    `saleshead` AS H
                            LEFT JOIN  (SELECT DISTINCT `salesheadwid`, `cutoffid` 
                                                            FROM `transactioncutoffs` 
                                                            GROUP BY `salesheadwid`) AS TC ON TC.`salesheadwid` = H.`wid`
		                    LEFT JOIN `salesheaddiscounts` AS HD ON H.`wid`= HD.`salesheadwid`
                            LEFT JOIN `seniorpwd_details` AS SPD ON H.`wid`= SPD.`salesheadwid`
		                    LEFT JOIN `discounttype` AS DT ON DT.`type` = HD.`type` AND DT.branchid = H.branchid and DT.headdetail = 0
		                    WHERE H.`show` = 1 AND H.`status` = 1 and H.`type` = 3 and H.wid = D.headid AND H.`terminalno`=" + posNumber + @" AND H.`branchid`=" + BranchID + @"
                                AND " + cutoffWhere + zreadFunc.GetSQLDateRange("H.`date`", datetime, datetime) + @" 
		                    group by H.wid, HD.`type`, DD.`type`
	                    ) A
	                    group by `wid`,`h_type`
                    ) A
                    group by `h_type`
                ) A";
                // Collections are tied to a terminal through the smallest sales wid linked to each
                // collection head, and they are filtered by collection date. Each count column
                // counts only detail lines with a positive amount.
                string fillsaleshead = @"SELECT 
            COALESCE(SUM(D.`amount`),0) AS 'totalsalesamount',
            COALESCE(SUM(IF(D.`method` = 1,D.`amount`,0)),0) AS 'cash',
            COALESCE(SUM(IF(D.`method` = 2,D.`amount`,0)),0) AS 'bankcheque',
            COALESCE(SUM(IF(D.`method` = 5,D.`amount`,0)),0) AS 'creditcard',
            COALESCE(SUM(IF(D.`method` = 6,D.`amount`,0)),0) AS 'debitcard',
            COALESCE(SUM(IF(D.`method` = 7 OR D.`method` = 13 ,D.`amount`,0)),0) AS 'giftcheque',
            COALESCE(SUM(IF(D.`amount` > 0 , +1, +0)),0) AS 'totalsalescount',
            COALESCE(SUM(IF(D.`method` = 1 AND D.`amount` > 0 , +1, +0)),0) AS 'cashcount',
            COALESCE(SUM(IF(D.`method` = 2 AND D.`amount` > 0 , +1, +0)),0) AS 'bankccount',
            COALESCE(SUM(IF(D.`method` = 5 AND D.`amount` > 0 , +1, +0)),0) AS 'creditcardcount',
            COALESCE(SUM(IF(D.`method` = 6 AND D.`amount` > 0 , +1, +0)),0) AS 'debitcount',
            COALESCE(SUM(IF((D.`method` = 7 OR D.`method` = 13) AND D.`amount` > 0 , +1, +0)),0) AS 'giftchequecount'
            FROM `collectionhead` AS H, `collectiondetail` AS D, (SELECT `headid`, MIN(`saleswid`) AS `saleswid` FROM `collectionsales` GROUP BY `headid`) AS S, saleshead as SH
            WHERE S.`saleswid` = SH.`wid` AND H.`wid` = D.`headid` AND H.`wid` = S.`headid` 
                AND H.`show` = 1 AND H.`status` = 1
                AND H.`branchid`='" + cls_globalvariables.BranchId + @"'
                AND SH.`terminalno`='" + posNumber + @"'" + zreadFunc.GetSQLDateRange("H.`collectiondate`", datetime, datetime);
                // Only method 5 collection lines are split here, by the card setting each line has
                // in poscardpayment.
                string FillCreditCardType =
                    @"SELECT 
            COALESCE(SUM(IF( CP.`cardsettingwid` = '4', D.`amount`,0)),0) AS 'visacreditcard',                
            COALESCE(SUM(IF( CP.`cardsettingwid` = '5', D.`amount`,0)),0) AS 'mccreditcard',
            COALESCE(SUM(IF( CP.`cardsettingwid` = '3', D.`amount`,0)),0) AS 'amexcreditcard',
            COALESCE(SUM(IF( CP.`cardsettingwid` = '1', D.`amount`,0)),0) AS 'dinerscreditcard',
            COALESCE(SUM(IF( CP.`cardsettingwid` = '2', D.`amount`,0)),0) AS 'jcbcreditcard',
            COALESCE(SUM(IF( CP.`cardsettingwid` = '0', D.`amount`,0)),0) AS 'othercreditcard',
            COALESCE(SUM(IF( CP.`cardsettingwid` = '4' AND D.`amount` > 0 , +1, +0)),0) AS 'visacount',
	        COALESCE(SUM(IF( CP.`cardsettingwid` = '5' AND D.`amount` > 0 , +1, +0)),0) AS 'mccount',
	        COALESCE(SUM(IF( CP.`cardsettingwid` = '3' AND D.`amount` > 0 , +1, +0)),0) AS 'amexcount',
	        COALESCE(SUM(IF( CP.`cardsettingwid` = '1' AND D.`amount` > 0 , +1, +0)),0) AS 'dinerscount',
	        COALESCE(SUM(IF( CP.`cardsettingwid` = '2' AND D.`amount` > 0 , +1, +0)),0) AS 'jcbcount',
	        COALESCE(SUM(IF( CP.`cardsettingwid` = '0' AND D.`amount` > 0 , +1, +0)),0) AS 'othercccount'
            FROM `collectionhead` AS H, `collectiondetail` AS D, (SELECT `headid`, MIN(`saleswid`) AS `saleswid` FROM `collectionsales` GROUP BY `headid`) AS S, 
                 `poscardpayment` as CP, `saleshead` AS SH
            WHERE CP.`collectiondetailid`= D.`wid` AND H.`wid` = D.`headid` AND H.`wid` = S.`headid`
                AND S.`saleswid`=SH.`wid` 
                AND D.`method` = 5 AND H.`show` = 1  and H.`status`= 1
                AND H.`branchid`='" + cls_globalvariables.BranchId + @"'
                AND SH.`terminalno`='" + posNumber + @"'" + zreadFunc.GetSQLDateRange("H.`collectiondate`", datetime, datetime);
                // Line totals are price times quantity. Voids are lines on heads with show or
                // status 0, and every other column needs both set to 1. Refunds are the absolute
                // value of negative-quantity lines.
                string getlocaltax = @"SELECT
            COALESCE(SUM(IF(H.`show`=1 AND H.`status`=1 AND D.`productid`=2, D.`price`*D.`quantity`,0 )),0) AS 'localtax',            
            COALESCE(SUM(IF(H.`show`=1 AND H.`status`=1 AND D.`productid`=1, D.`price`*D.`quantity`,0 )),0) AS 'ServiceCharge',
            COALESCE(SUM(IF(H.`show`=1 AND H.`status`=1 AND P.`departmentid`=2, D.`price`*D.`quantity`,0 )),0) AS 'Noveltysales',
            COALESCE(SUM(IF(H.`show`=1 AND H.`status`=1 AND D.`quantity` < 0, ABS(D.`price`*D.`quantity`),0 )),0) AS 'Refund_Amount',
            COALESCE(SUM(IF(H.`show`=1 AND H.`status`=1 AND D.`vat` > 0, D.`price`*D.`quantity`,0 )),0) AS 'VatSales',
            COALESCE(SUM(IF(H.`show`=1 AND H.`status`=1 AND D.`vat` <= 0, D.`price`*D.`quantity`,0)),0) AS 'NonVatSales',
            COALESCE(SUM(IF(H.`show`=0 OR  H.`status`=0, D.`price`*D.`quantity`,0 )),0) AS 'Void_Amount',
            COALESCE(SUM(IF(H.`show`=1 AND H.`status`=1 AND D.`quantity` < 0, ABS(D.`price`*D.`quantity`),0 )),0) AS 'Refund_Amount'
            FROM saleshead as H, salesdetail as D, product as P
            WHERE D.`productid`=P.`wid` AND H.`wid` = D.`headid`
            AND H.`branchid`='" + cls_globalvariables.BranchId + @"' 
            AND H.`terminalno`='" + posNumber + @"'" + zreadFunc.GetSQLDateRange("H.`date`", datetime, datetime);

                // Every query aggregates without a GROUP BY at its outermost level, so each
                // returns exactly one row. COALESCE turns an empty set into zeros, which lets
                // Rows[0] be read without a row check.
                DataTable retrieveDiscounts_dt = mySQLFunc.getdb_branch(retrieveDiscounts);
                DataTable fillsaleshead_dt = mySQLFunc.getdb_branch(fillsaleshead);
                DataTable FillCreditCardType_dt = mySQLFunc.getdb_branch(FillCreditCardType);
                DataTable getlocaltax_dt = mySQLFunc.getdb_branch(getlocaltax);
            

                decimal vatsales = Convert.ToDecimal(getlocaltax_dt.Rows[0]["VatSales"]);
                decimal nonvatsales = Convert.ToDecimal(getlocaltax_dt.Rows[0]["NonVatSales"]);
                decimal servicechargesales = Convert.ToDecimal(getlocaltax_dt.Rows[0]["ServiceCharge"]);
                decimal voidsales = Convert.ToDecimal(getlocaltax_dt.Rows[0]["Void_Amount"]);
                // Refund_Amount is selected twice with the same expression, so the value read is
                // the same whichever column the name resolves to.
                decimal refundsales = Convert.ToDecimal(getlocaltax_dt.Rows[0]["Refund_Amount"]);
                decimal localtax = Convert.ToDecimal(getlocaltax_dt.Rows[0]["localtax"]);
                // othertax stays zero and fills field 46.
                decimal othertax = 0;
                decimal RegularDisc = Convert.ToDecimal(retrieveDiscounts_dt.Rows[0]["regulardc"]);
                decimal EmpPatDisc = Convert.ToDecimal(retrieveDiscounts_dt.Rows[0]["employeedc"]);
                // seniordc and pwddc come from detail-level discounts split by the seniorpwd mode.
                // Head-level discounts of those kinds are not added here.
                decimal SRCacctDisc = Convert.ToDecimal(retrieveDiscounts_dt.Rows[0]["seniordc"]);
                decimal VipPatDisc = Convert.ToDecimal(retrieveDiscounts_dt.Rows[0]["vipdc"]);
                decimal GPCAcctDisc = Convert.ToDecimal(retrieveDiscounts_dt.Rows[0]["gpcdc"]);
                decimal PWDAcctDisc = Convert.ToDecimal(retrieveDiscounts_dt.Rows[0]["pwddc"]);
                decimal fDisc1 = Convert.ToDecimal(retrieveDiscounts_dt.Rows[0]["dc1"]);
                decimal fDisc2 = Convert.ToDecimal(retrieveDiscounts_dt.Rows[0]["dc2"]);
                decimal fDisc3 = Convert.ToDecimal(retrieveDiscounts_dt.Rows[0]["dc3"]);
                decimal fDisc4 = Convert.ToDecimal(retrieveDiscounts_dt.Rows[0]["dc4"]);
                decimal fDisc5 = Convert.ToDecimal(retrieveDiscounts_dt.Rows[0]["dc5"]);
                decimal fDisc6 = Convert.ToDecimal(retrieveDiscounts_dt.Rows[0]["dc6"]);
                decimal totalsales = Convert.ToDecimal(fillsaleshead_dt.Rows[0]["totalsalesamount"]);
                decimal cash = Convert.ToDecimal(fillsaleshead_dt.Rows[0]["cash"]);
                decimal creditcard = Convert.ToDecimal(fillsaleshead_dt.Rows[0]["creditcard"]);
                decimal debitcard = Convert.ToDecimal(fillsaleshead_dt.Rows[0]["debitcard"]);
                decimal giftcheque = Convert.ToDecimal(fillsaleshead_dt.Rows[0]["giftcheque"]);
                // othersales is what remains of collections after cash, credit, debit and gift
                // cheque, so bank cheques and any other method land here. Example: 1000 total with
                // 600 cash, 200 credit and 100 debit leaves 100.
                decimal othersales = totalsales - cash - creditcard - debitcard - giftcheque;
                int totalsalescount = Convert.ToInt32(fillsaleshead_dt.Rows[0]["totalsalescount"]);
                int cashcount = Convert.ToInt32(fillsaleshead_dt.Rows[0]["cashcount"]);
                int giftchequecount = Convert.ToInt32(fillsaleshead_dt.Rows[0]["giftchequecount"]);
                int creditcardcount = Convert.ToInt32(fillsaleshead_dt.Rows[0]["creditcardcount"]);
                int debitcount = Convert.ToInt32(fillsaleshead_dt.Rows[0]["debitcount"]);
                // othercount is derived the same way from counts of positive-amount lines.
                int othercount = totalsalescount - cashcount - creditcardcount - debitcount - giftchequecount;
                decimal CRCCmastercard = Convert.ToDecimal(FillCreditCardType_dt.Rows[0]["mccreditcard"]);
                decimal CRCCvisacard = Convert.ToDecimal(FillCreditCardType_dt.Rows[0]["visacreditcard"]);
                decimal CRCCamexcard = Convert.ToDecimal(FillCreditCardType_dt.Rows[0]["amexcreditcard"]);
                decimal CRCCdinerscard = Convert.ToDecimal(FillCreditCardType_dt.Rows[0]["dinerscreditcard"]);
                decimal CRCCjcbcard = Convert.ToDecimal(FillCreditCardType_dt.Rows[0]["jcbcreditcard"]);
                decimal CRCCothercard = Convert.ToDecimal(FillCreditCardType_dt.Rows[0]["othercreditcard"]);
                // These five values stay zero and fill fields 24–28.
                decimal fPos = 0;
                decimal fImpairedcard = 0;
                decimal fHouseCharge = 0;
                decimal fHouseChargeRefund = 0;
                decimal fShowancePay = 0;

                // sales_computation equals the collection total minus cash: 1000 - 600 = 400 in
                // the example above.
                decimal sales_computation = (giftcheque + creditcard + debitcard + othersales);
                // This takes the tax share out of VAT-inclusive line totals. If vat is 0.12,
                // vatsales of 1120 gives 120.
                decimal VATableSales = vatsales * cls_globalvariables.vat / (1 + cls_globalvariables.vat);
                // The GPC discount is counted in TotalDiscount, but it has no report field of its
                // own.
                decimal TotalDiscount = RegularDisc + SRCacctDisc + PWDAcctDisc + EmpPatDisc +
                                          VipPatDisc + GPCAcctDisc + fDisc1 + fDisc2 + fDisc3 + fDisc4 + fDisc5 + fDisc6;
                // Discounts are added back to give a gross figure, then taken off again. Example:
                // vatsales 1120, nonvatsales 200, discounts 50, service charge 30, local tax 10,
                // VAT 120. That gives totalsales1 = 1370, netsales = 1370 - 120 - 50 - 30 - 10 =
                // 1160, and netsales1 = 1290.
                decimal totalsales1 = vatsales + nonvatsales + TotalDiscount;
                decimal netsales = totalsales1 - VATableSales - TotalDiscount - servicechargesales - localtax;
                decimal netsales1 = totalsales1 - TotalDiscount - servicechargesales;
                // The receipt count is the inclusive span when the lowest receipt is positive: 101
                // to 150 gives 50. Both strings must be numeric, or Convert.ToInt64 throws.
                long beginningcount = Convert.ToInt64(minOR) > 0 ? (Convert.ToInt64(maxOR) - Convert.ToInt64(minOR) + 1) : 0;
                // When no closing reading exists for the date, "0" is written as the read count.
                string readcount = zreadFunc.Zread_exist(datetime, 3, false, false) ? zreadFunc.get_readcount(3, datetime).ToString() : "0";
                //Set Data
                ReturnValue.Add(cls_globalvariables.Accred_MallCode);//1
                ReturnValue.Add(cls_globalvariables.Accred_ContractNumber);//2
                ReturnValue.Add(cls_globalvariables.Accred_OpenField1);//3
                ReturnValue.Add(cls_globalvariables.Accred_OpenField2);//4
                ReturnValue.Add(cls_globalvariables.Accred_OutletNumber);//5
                ReturnValue.Add(currgt.ToString("0.00"));//6
                ReturnValue.Add(oldgt.ToString("0.00"));
                ReturnValue.Add(cls_globalvariables.Accred_SalesType);
                ReturnValue.Add(netsales.ToString("0.00"));
                ReturnValue.Add(RegularDisc.ToString("0.00"));
                ReturnValue.Add(EmpPatDisc.ToString("0.00"));
                ReturnValue.Add(SRCacctDisc.ToString("0.00"));
                ReturnValue.Add(VipPatDisc.ToString("0.00"));
                ReturnValue.Add(PWDAcctDisc.ToString("0.00"));
                // Field 15 is the sum of the six custom discount buckets, and fields 16–20 are
                // fixed zeros.
                ReturnValue.Add((fDisc1 + fDisc2 + fDisc3 + fDisc4 + fDisc5 + fDisc6).ToString("0.00"));//15
                ReturnValue.Add(0.ToString("0.00"));
                ReturnValue.Add(0.ToString("0.00"));
                ReturnValue.Add(0.ToString("0.00"));
                ReturnValue.Add(0.ToString("0.00"));
                ReturnValue.Add(0.ToString("0.00"));//20
                ReturnValue.Add(netsales1.ToString("0.00"));
                ReturnValue.Add(VATableSales.ToString("0.00"));
                ReturnValue.Add(localtax.ToString("0.00"));
                ReturnValue.Add(fPos.ToString("0.00"));
                ReturnValue.Add(fImpairedcard.ToString("0.00"));
                ReturnValue.Add(fHouseCharge.ToString("0.00"));
                ReturnValue.Add(fHouseChargeRefund.ToString("0.00"));
                ReturnValue.Add(fShowancePay.ToString("0.00"));
                ReturnValue.Add(totalsales1.ToString("0.00"));//29
                ReturnValue.Add(voidsales.ToString("0.00"));
                ReturnValue.Add(refundsales.ToString("0.00"));
                ReturnValue.Add(vatsales.ToString("0.00"));
                ReturnValue.Add(nonvatsales.ToString("0.00"));
                ReturnValue.Add(sales_computation.ToString("0.00"));
                ReturnValue.Add(cash.ToString("0.00"));
                ReturnValue.Add(giftcheque.ToString("0.00"));
                ReturnValue.Add(debitcard.ToString("0.00"));
                ReturnValue.Add(othersales.ToString("0.00"));
                ReturnValue.Add(CRCCmastercard.ToString("0.00"));
                ReturnValue.Add(CRCCvisacard.ToString("0.00"));
                ReturnValue.Add(CRCCamexcard.ToString("0.00"));
                ReturnValue.Add(CRCCdinerscard.ToString("0.00"));
                ReturnValue.Add(CRCCjcbcard.ToString("0.00"));//43
                ReturnValue.Add(CRCCothercard.ToString("0.00"));
                ReturnValue.Add(servicechargesales.ToString("0.00"));
                ReturnValue.Add(othertax.ToString("0.00"));
                // Fields 47–48 and 50–51 both hold the formatted lowest and highest receipt
                // numbers, with the receipt span from beginningcount between them at field 49.
                ReturnValue.Add(fncHardware.format_ornumber(minOR));
                ReturnValue.Add(fncHardware.format_ornumber(maxOR));
                ReturnValue.Add((beginningcount).ToString());
                ReturnValue.Add(fncHardware.format_ornumber(minOR));
                ReturnValue.Add(fncHardware.format_ornumber(maxOR));
                ReturnValue.Add(cashcount.ToString());
                ReturnValue.Add(giftchequecount.ToString());
                ReturnValue.Add(debitcount.ToString());
                ReturnValue.Add(othercount.ToString());
                // Card counts, fields 56–61, are written as the query's text, not as converted
                // integers.
                ReturnValue.Add(FillCreditCardType_dt.Rows[0]["mccount"].ToString());
                ReturnValue.Add(FillCreditCardType_dt.Rows[0]["visacount"].ToString());
                ReturnValue.Add(FillCreditCardType_dt.Rows[0]["amexcount"].ToString());
                ReturnValue.Add(FillCreditCardType_dt.Rows[0]["dinerscount"].ToString());
                ReturnValue.Add(FillCreditCardType_dt.Rows[0]["jcbcount"].ToString());
                ReturnValue.Add(FillCreditCardType_dt.Rows[0]["othercccount"].ToString());
                // The closing fields are terminal number, serial, read count, then maxdate as
                // HHmmss time and MMddyyyy date.
                ReturnValue.Add(posNumber.ToString());
                ReturnValue.Add(msin);
                ReturnValue.Add(readcount);
                ReturnValue.Add(maxdate.ToString("HHmmss"));
                ReturnValue.Add(maxdate.Date.ToString("MMddyyyy"));
                // This element separates one terminal's block from the next, so each block is 66
                // fields plus this marker.
                ReturnValue.Add("\n");
            }
            return ReturnValue;
        }
    }
}
