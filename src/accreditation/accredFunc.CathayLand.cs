/*
 * Builds one day's sales-report record for a single branch and terminal as an ordered list of
 * strings. It first fixes the receipt (OR) range and the old and new accumulated totals. It then
 * runs four aggregate MySQL queries: discounts, item sales, payments by method, and credit-card
 * payments by card setting. It derives the amounts that are not stored directly from those query
 * results. Every value is appended in a fixed position, with the identity fields from
 * cls_globalvariables at both ends. The class-level cutoffWhere member is overwritten twice during
 * the call, so the order in which the query strings are built matters.
 */
using RetailPOS.cls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace RetailPOS.accreditation
{
    public partial class accredFunc
    {
        /// <summary>
        /// Passes the same datetime as both range bounds to every zreadFunc helper, so the record
        /// always covers one day. The amounts and counts come back as strings, with money fixed at
        /// two decimals.
        /// </summary>
        public static List<string> SalesFormat_CathayLand(DateTime datetime)
        {
            List<string> list = new List<string>();
            string terminal = cls.cls_globalvariables.Terminal;
            string branch = cls.cls_globalvariables.BranchId;
            // The row supplies "maxornumber" for the end of the receipt range, while the start of
            // the range comes from get_min_OR on the next line.
            DataRow dr = zreadFunc.get_max_min_OR(3, datetime, datetime);
            string startOR = zreadFunc.get_min_OR(3, datetime, datetime);
            string endOR = dr["maxornumber"].ToString();
            // A minimum of "0" means no receipt fell in the range. The range then collapses to the
            // terminal's last OR number, so the beginning and ending OR match and ReceiptCount
            // later comes out as 1 rather than 0.
            if (startOR == "0")
            {
                startOR = mySQLFunc.GetLastORNumberBranchTerminal(branch, terminal);
                endOR = startOR;
            }
            // Rounds away from zero at two decimals, so 10.125 becomes 10.13. The new grand total
            // is rounded the same way after adding the day's total.
            decimal oldgrandtotal = Math.Round(fnc.fncHardware.get_old_grandtotal(3, datetime),
                2, MidpointRounding.AwayFromZero);
            decimal currenttotal = zreadFunc.get_currenttotal_data(datetime, false);
            decimal currgrandtotal = Math.Round(oldgrandtotal + currenttotal,
                2, MidpointRounding.AwayFromZero);
            // getCutOffWhere returns a condition that names saleshead. This discount query aliases
            // saleshead as H, so the name is rewritten before the condition is concatenated.
            // Because cutoffWhere is a member rather than a local, it is reassigned again for the
            // payment queries.
            cutoffWhere = zreadFunc.getCutOffWhere(datetime, datetime).Replace("saleshead", "H");
            // Aggregates discounts in four nested levels. The innermost level groups by sale head,
            // head discount type and detail discount type, and multiplies each detail discount by
            // quantity. The next level, per head and head type, splits detail discounts into
            // regular (types other than 2, 3 and 5), senior and PWD (types 2 and 5, separated by
            // seniorpwd mode 1 or 2), and a total that excludes type 3. The third level buckets
            // head discount amounts by head type code. The outer select has no GROUP BY, so it
            // yields exactly one row of zero-coalesced sums. Its 'pwddc' output is the
            // detail-level PWD total, because the head-level line is commented out with #.
            string sqlDiscounts =
                        //for regular disounts
                        @"select 
                    COALESCE(sum(`employeedc`),0) as 'employeedc',
                    #COALESCE(sum(`pwddc`),0) as 'pwddc',
                    COALESCE(sum(`gpcdc`),0) as 'gpcdc',
                    COALESCE(sum(`vipdc`),0) as 'vipdc',
                    COALESCE(sum(`dc1`),0) as 'dc1',	
                    COALESCE(sum(`dc2`),0) as 'dc2',
                    COALESCE(sum(`dc3`),0) as 'dc3',
                    COALESCE(sum(`dc4`),0) as 'dc4',
                    COALESCE(sum(`dc5`),0) as 'dc5',
                    COALESCE(sum(`dc6`),0) as 'dc6',
                    COALESCE(sum(`asciendadc`),0) as 'asciendadc',
                    COALESCE(sum(`vatabledc`) + sum(`h_regulardc`) + sum(`d_regulardc`),0) as 'vatabledc',
                    COALESCE(sum(`h_regulardc`) + sum(`d_regulardc`),0) as 'regulardc',
                    COALESCE(sum(`h_totaldc`) + sum(`d_totaldc`),0) as 'total_dc',
                    COALESCE(sum(`seniordc_total`),0) as 'seniordc',
                    COALESCE(sum(`pwddc_total`),0) as 'pwddc'
                from (
                    select 
	                    COALESCE(SUM(IF( `h_type` = '10', `h_dc`, 0)),0) AS 'employeedc',
	                    COALESCE(SUM(IF( `h_type` = '11', `h_dc`, 0)),0) AS 'pwddc',
	                    COALESCE(SUM(IF( `h_type` = '12', `h_dc`, 0)),0) AS 'gpcdc',
	                    COALESCE(SUM(IF( `h_type` = '13', `h_dc`, 0)),0) AS 'vipdc',
	                    COALESCE(SUM(IF( `h_type` = '14', `h_dc`, 0)),0) AS 'dc1',
	                    COALESCE(SUM(IF( `h_type` = '15', `h_dc`, 0)),0) AS 'dc2',
	                    COALESCE(SUM(IF( `h_type` = '16', `h_dc`, 0)),0) AS 'dc3',
	                    COALESCE(SUM(IF( `h_type` = '17', `h_dc`, 0)),0) AS 'dc4',
	                    COALESCE(SUM(IF( `h_type` = '18', `h_dc`, 0)),0) AS 'dc5',
	                    COALESCE(SUM(IF( `h_type` = '19', `h_dc`, 0)),0) AS 'dc6',
                        COALESCE(SUM(IF( `h_type` = '2', `h_dc`, 0)),0) AS 'asciendadc',
	                    COALESCE(SUM(IF( `h_isvat` = '1', `h_dc`, 0)),0) AS 'vatabledc',
	                    COALESCE(SUM(IF( cast(`h_type` as signed) < 10 , `h_dc`, 0)),0) AS 'h_regulardc',
	                    sum(`d_regulardc`) as 'd_regulardc', sum(`seniordc` + `senior5dc`) as 'seniordc_total',
						sum(`pwddc` + `pwd5dc`) as 'pwddc_total', COALESCE(SUM(`h_dc`),0)  as 'h_totaldc',
                        sum(`d_totaldc`) as 'd_totaldc'
                    from (
	                    select
		                    `wid`, COALESCE(SUM(IF( `d_type` <> '2' and `d_type` <> '3' and `d_type` <> '5', `d_dc`, 0)),0) AS 'd_regulardc',
		                    COALESCE(SUM(IF( `d_type` = '2' AND `spd_mode` = 1, `d_dc`, 0)),0) AS 'seniordc',
		                    COALESCE(SUM(IF( `d_type` = '5' AND `spd_mode` = 1, `d_dc`, 0)),0) AS 'senior5dc',
                            COALESCE(SUM(IF( `d_type` = '2' AND `spd_mode` = 2, `d_dc`, 0)),0) AS 'pwddc',
                            COALESCE(SUM(IF( `d_type` = '5' AND `spd_mode` = 2, `d_dc`, 0)),0) AS 'pwd5dc',
		                    COALESCE(SUM(IF( `d_type` <> '3', `d_dc`, 0)),0) AS 'd_totaldc',
		                    `h_dc`,`h_isvat`, `h_type`
	                    from (
		                    select 
			                    H.wid, D.wid as 'dwid', D.quantity, COALESCE(DT.`isvat`, 0) AS 'h_isvat', 
			                    coalesce(HD.`type`,0) as 'h_type',coalesce(DD.`type`,0) as 'd_type', coalesce(SPD.`mode`, 1) as 'spd_mode',
			                    COALESCE(HD.`amount`,0) AS 'h_dc', sum(COALESCE(DD.`amount`,0)*D.quantity) AS 'd_dc'
		                    FROM
		                    `salesdetail` as D
		                    left join `salesdetaildiscounts` as DD on DD.salesdetailwid = D.wid, 
		                    `saleshead` AS H
                            left join `seniorpwd_details` as SPD on SPD.`salesheadwid` = H.`wid`
                            LEFT JOIN  (SELECT DISTINCT `salesheadwid`, `cutoffid` 
                                                            FROM `transactioncutoffs` 
                                                            GROUP BY `salesheadwid`) AS TC ON TC.`salesheadwid` = H.`wid`
		                    LEFT JOIN `salesheaddiscounts` AS HD ON H.`wid`= HD.`salesheadwid`
		                    LEFT JOIN `discounttype` AS DT ON DT.`type` = HD.`type` AND DT.branchid = H.branchid and DT.headdetail = 0
		                    WHERE H.`show` = 1 AND H.`status` = 1 and H.`type` = 3 and H.wid = D.headid AND H.`terminalno`=" + cls.cls_globalvariables.Terminal + @" AND H.`branchid`=" + cls.cls_globalvariables.BranchId + @"
                                 AND " + cutoffWhere + zreadFunc.GetSQLDateRange("H.`date`", datetime, datetime) + @" 
		                    group by H.wid, HD.`type`, DD.`type`
	                    ) A
	                    group by `wid`,`h_type`
                    ) A
                    group by `h_type`
                ) A";
            // Sums price times quantity over item lines for the day, by product id, department and
            // vat flag. Voided or hidden heads are counted only in Void_Amount, and negative
            // quantities are counted in Refund_Amount as absolute values. This query has no cutoff
            // condition and no sale-type filter, unlike the other three queries.
            string sqlSales =
                        @"SELECT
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
            AND H.`branchid`='" + cls.cls_globalvariables.BranchId + @"' 
            AND H.`terminalno`='" + cls.cls_globalvariables.Terminal + @"'" + zreadFunc.GetSQLDateRange("H.`date`", datetime, datetime);

            // Rewrites the cutoff condition again, this time for the SH alias used by both payment
            // queries. sqlDiscounts was already concatenated with the H version, so this
            // reassignment does not affect it.
            cutoffWhere = zreadFunc.getCutOffWhere(datetime, datetime).Replace("saleshead", "SH");
            // Collection heads are tied to a sales head through the smallest saleswid in
            // collectionsales. Each collection is therefore filtered by the terminal of only one
            // sale. The "count" columns count detail lines with a positive amount per method, not
            // receipts. Dates are taken from collectiondate, not from the sale date.
            string sqlPayments =
                        @"SELECT 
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
            LEFT JOIN  (SELECT DISTINCT `salesheadwid`, `cutoffid` 
                            FROM `transactioncutoffs` 
                            GROUP BY `salesheadwid`) AS TC ON TC.`salesheadwid` = SH.`wid`
            WHERE S.`saleswid` = SH.`wid` AND H.`wid` = D.`headid` AND H.`wid` = S.`headid` 
                AND H.`show` = 1 AND H.`status` = 1
                AND H.`branchid`='" + cls.cls_globalvariables.BranchId + @"'
                AND SH.`terminalno`='" + cls.cls_globalvariables.Terminal + @"'" + " AND " + 
                                cutoffWhere + zreadFunc.GetSQLDateRange("H.`collectiondate`", datetime, datetime);
            // Restricts collection detail lines to method 5 and splits them by
            // poscardpayment.cardsettingwid, using the same first-sale join and cutoff condition
            // as sqlPayments. A card line with no poscardpayment row drops out of this query,
            // although it is still counted in creditcard above.
            string sqlCardTypePayments =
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
            LEFT JOIN  (SELECT DISTINCT `salesheadwid`, `cutoffid` 
                            FROM `transactioncutoffs` 
                            GROUP BY `salesheadwid`) AS TC ON TC.`salesheadwid` = SH.`wid`
            WHERE CP.`collectiondetailid`= D.`wid` AND H.`wid` = D.`headid` AND H.`wid` = S.`headid`
                AND S.`saleswid`=SH.`wid` 
                AND D.`method` = 5 AND H.`show` = 1  and H.`status`= 1
                AND H.`branchid`='" + cls.cls_globalvariables.BranchId + @"'
                AND SH.`terminalno`='" + cls.cls_globalvariables.Terminal + @"' AND " +
                    cutoffWhere + zreadFunc.GetSQLDateRange("H.`collectiondate`", datetime, datetime);


            // Each query is a top-level aggregate without GROUP BY, so each returns a single row
            // even when no rows match. That is why the reads below can index Rows[0] directly.
            DataTable dt_salesdiscount = mySQLFunc.getdb(sqlDiscounts, false);
            DataTable dt_payments = mySQLFunc.getdb(sqlPayments, false);
            DataTable dt_cardtypepayments = mySQLFunc.getdb(sqlCardTypePayments, false);
            DataTable dt_sales = mySQLFunc.getdb(sqlSales, false);

            decimal NonVatSales = Convert.ToDecimal(dt_sales.Rows[0]["NonVatSales"]);
            decimal ServiceCharge = Convert.ToDecimal(dt_sales.Rows[0]["ServiceCharge"]);
            decimal Noveltysales = Convert.ToDecimal(dt_sales.Rows[0]["Noveltysales"]);
            decimal Void_Amount = Convert.ToDecimal(dt_sales.Rows[0]["Void_Amount"]);
            decimal Refund_Amount = Convert.ToDecimal(dt_sales.Rows[0]["Refund_Amount"]);
            decimal localtax = Convert.ToDecimal(dt_sales.Rows[0]["localtax"]);

            // These four values stay at zero in this format. They are still written to their fixed
            // positions as 0.00 and enter the arithmetic below only as zero terms.
            decimal SPItemDC = 0;
            decimal NonFoodSales = 0;
            decimal SPOtherDCAmt = 0;
            decimal SPDCmaxmin_amount = 0;

            // regulardc combines head discounts with type code below 10 and regular-type detail
            // discounts. Head type 2, the asciendadc bucket, is included here as well.
            decimal RegularDCAmt = Convert.ToDecimal(dt_salesdiscount.Rows[0]["regulardc"]);
            decimal EmployeeDCAmt = Convert.ToDecimal(dt_salesdiscount.Rows[0]["employeedc"]);
            decimal SeniorDCAmt = Convert.ToDecimal(dt_salesdiscount.Rows[0]["seniordc"]);
            decimal VIPDCAmt = Convert.ToDecimal(dt_salesdiscount.Rows[0]["vipdc"]);
            decimal GPCDCAmt = Convert.ToDecimal(dt_salesdiscount.Rows[0]["gpcdc"]);
            decimal PWDDCAmt = Convert.ToDecimal(dt_salesdiscount.Rows[0]["pwddc"]);
            decimal DC1DCAmt = Convert.ToDecimal(dt_salesdiscount.Rows[0]["dc1"]);
            decimal DC2DCAmt = Convert.ToDecimal(dt_salesdiscount.Rows[0]["dc2"]);
            decimal DC3DCAmt = Convert.ToDecimal(dt_salesdiscount.Rows[0]["dc3"]);
            decimal DC4DCAmt = Convert.ToDecimal(dt_salesdiscount.Rows[0]["dc4"]);
            decimal DC5DCAmt = Convert.ToDecimal(dt_salesdiscount.Rows[0]["dc5"]);
            decimal DC6DCAmt = Convert.ToDecimal(dt_salesdiscount.Rows[0]["dc6"]);
            decimal AsciendDCAmt = Convert.ToDecimal(dt_salesdiscount.Rows[0]["asciendadc"]);

            // totalsalesamount is the sum of every collection detail amount for the day, across
            // all methods, so it is payment-based rather than item-based.
            decimal GrossSales = Convert.ToDecimal(dt_payments.Rows[0]["totalsalesamount"]);
            decimal CashSales = Convert.ToDecimal(dt_payments.Rows[0]["cash"]);

            decimal CreditCardSales = Convert.ToDecimal(dt_payments.Rows[0]["creditcard"]);
            decimal DebitCardSales = Convert.ToDecimal(dt_payments.Rows[0]["debitcard"]);
            decimal GiftCheckSales = Convert.ToDecimal(dt_payments.Rows[0]["giftcheque"]);
            // Whatever is not cash, credit, debit or gift cheque counts as other, bank cheque
            // included. For example, 1000 gross minus 600 cash, 200 credit, 100 debit and 50 gift
            // leaves 50.
            decimal OtherModeOfPayment = GrossSales - CashSales - CreditCardSales - DebitCardSales - GiftCheckSales;

            int Sales_Trans_Count = Convert.ToInt32(dt_payments.Rows[0]["totalsalescount"]);
            int CashInDrawerCount = Convert.ToInt32(dt_payments.Rows[0]["cashcount"]);
            int GiftCheckCount = Convert.ToInt32(dt_payments.Rows[0]["giftchequecount"]);
            int CardSlipsCount = Convert.ToInt32(dt_payments.Rows[0]["creditcardcount"]);
            int DebitCardCount = Convert.ToInt32(dt_payments.Rows[0]["debitcount"]);
            // Built the same way as OtherModeOfPayment, but from positive-amount line counts.
            // bankccount is not subtracted, so cheque lines are counted here as well.
            int OtherModeCount = Sales_Trans_Count - CashInDrawerCount - CardSlipsCount - DebitCardCount - GiftCheckCount;

            decimal MC = Convert.ToDecimal(dt_cardtypepayments.Rows[0]["mccreditcard"]);
            decimal VISA = Convert.ToDecimal(dt_cardtypepayments.Rows[0]["visacreditcard"]);
            decimal AMEX = Convert.ToDecimal(dt_cardtypepayments.Rows[0]["amexcreditcard"]);
            decimal DINERS = Convert.ToDecimal(dt_cardtypepayments.Rows[0]["dinerscreditcard"]);
            decimal JCB = Convert.ToDecimal(dt_cardtypepayments.Rows[0]["jcbcreditcard"]);
            decimal OTHERCC = Convert.ToDecimal(dt_cardtypepayments.Rows[0]["othercreditcard"]);

            // Also held at zero. They still take part in TotalVatSales and are emitted at their
            // own positions.
            decimal Dcitemvat = 0;
            decimal AmtGrossOfSeniorOrPWD = 0;

            // Because OtherModeOfPayment is the gross amount less the named methods, this sum
            // always equals GrossSales minus CashSales. With the numbers above, that is 1000 minus
            // 600, which gives 400.
            decimal AllModeOfPayment = GiftCheckSales + CreditCardSales + DebitCardSales + OtherModeOfPayment;
            decimal GrossSalesMinusServiceCharge = CashSales + AllModeOfPayment + ServiceCharge + localtax - ServiceCharge - localtax;
            // Adds back regular, employee and dc1–dc6 discounts to reach the pre-discount amount,
            // then removes non-VAT sales. Senior, PWD, GPC and VIP discounts are not added back
            // here.
            decimal TotalVatSales = GrossSalesMinusServiceCharge - ServiceCharge - localtax + RegularDCAmt +
                EmployeeDCAmt + DC1DCAmt + DC2DCAmt + DC3DCAmt + DC4DCAmt + DC5DCAmt + DC6DCAmt + Dcitemvat
                - AmtGrossOfSeniorOrPWD - NonVatSales;
            // Takes the VAT portion out of a VAT-inclusive amount. With vat at 0.12, 1120 gives
            // 1120 × 0.12 / 1.12 = 120.
            decimal TotalTaxableSales = TotalVatSales * cls.cls_globalvariables.vat / (1 + cls.cls_globalvariables.vat);
            // Removes the VAT portion and local tax, then adds back every discount bucket,
            // including senior and PWD.
            decimal TotalAmntDue = GrossSalesMinusServiceCharge - TotalTaxableSales - localtax + RegularDCAmt +
                EmployeeDCAmt + DC1DCAmt + DC2DCAmt + DC3DCAmt + DC4DCAmt + DC5DCAmt + DC6DCAmt + SeniorDCAmt + PWDDCAmt;
            // Subtracts exactly the discount terms that TotalAmntDue added. The discounts
            // therefore cancel, and this figure does not depend on them. It also adds the service
            // charge back and removes local tax again.
            decimal TotalAmntDueWithoutSC_TAX = TotalAmntDue + ServiceCharge - localtax + SPOtherDCAmt - SPDCmaxmin_amount
                - RegularDCAmt - EmployeeDCAmt - DC1DCAmt - DC2DCAmt - DC3DCAmt - DC4DCAmt - DC5DCAmt - DC6DCAmt - SeniorDCAmt - PWDDCAmt;
            decimal NetNonVatSales = NonVatSales - localtax;
            // The count is inclusive of both ends, so receipts 101 through 150 give 50. A start OR
            // of zero or below yields 0. Convert.ToInt64 requires both OR strings to be plain
            // integers.
            long ReceiptCount = Convert.ToInt64(startOR) > 0 ? (Convert.ToInt64(endOR) - Convert.ToInt64(startOR) + 1) : 0;
            // The read counter is filled in only when a Z-read already exists for this date.
            // Otherwise the field is written as "0".
            string currreadcount = zreadFunc.Zread_exist(datetime, 3, false, false) ? zreadFunc.get_readcount(3, datetime).ToString() : "0";
            // Entries are positional, and the trailing comments name each field. Inserting,
            // removing or reordering a line shifts every later field in the output record.
            list.Add(cls.cls_globalvariables.Accred_MallCode);
            list.Add(cls.cls_globalvariables.Accred_TenantNoOrAccountNo);
            list.Add(cls.cls_globalvariables.Accred_ClassCode);
            list.Add(cls.cls_globalvariables.Accred_TradeCode);
            list.Add(cls.cls_globalvariables.Accred_OutletNumber);
            list.Add(currgrandtotal.ToString("0.00"));//latestaccumulatedsales
            list.Add(oldgrandtotal.ToString("0.00"));//prevaccumulatedsales
            list.Add(cls.cls_globalvariables.Accred_SalesType);
            list.Add(TotalAmntDueWithoutSC_TAX.ToString("0.00")); //amntnetofvatandsd
            // Head type 2 is below 10, so asciend discounts are already inside regulardc. They are
            // subtracted here so they are not reported twice. For example, 500 regular including
            // 80 asciend is reported as 420 here, with 80 at the next asciend position.
            list.Add((RegularDCAmt - AsciendDCAmt).ToString("0.00")); //discount_regular
            list.Add(EmployeeDCAmt.ToString("0.00")); //discount_employee
            list.Add(SeniorDCAmt.ToString("0.00")); //discount_senior
            list.Add(AsciendDCAmt.ToString("0.00")); //discount_asciend
            list.Add(PWDDCAmt.ToString("0.00")); //discount_pwd
            list.Add(GPCDCAmt.ToString("0.00")); //discount_gpc
            list.Add(DC1DCAmt.ToString("0.00")); //discount_othertypea
            list.Add(DC2DCAmt.ToString("0.00")); //discount_othertypeb
            list.Add(DC3DCAmt.ToString("0.00")); //discount_othertypec
            list.Add(DC4DCAmt.ToString("0.00")); //discount_othertyped
            list.Add(DC5DCAmt.ToString("0.00")); //discount_othertypee
            list.Add(DC6DCAmt.ToString("0.00")); //discount_othertypef
            // Money fields use "0.00", so 12.5 is written as "12.50" and negatives keep their
            // minus sign.
            list.Add(TotalTaxableSales.ToString("0.00"));
            list.Add(localtax.ToString("0.00"));
            list.Add(SPItemDC.ToString("0.00")); //d_sp_itemization
            list.Add(Dcitemvat.ToString("0.00"));
            list.Add(AmtGrossOfSeniorOrPWD.ToString("0.00"));
            list.Add(SPOtherDCAmt.ToString("0.00"));
            list.Add(SPDCmaxmin_amount.ToString("0.00"));
            list.Add(TotalAmntDue.ToString("0.00"));
            list.Add(Void_Amount.ToString("0.00")); //voidtransaction
            list.Add(Refund_Amount.ToString("0.00")); //grosssalesrefund
            // TotalVatSales is written at the position labelled salesafterdiscount, and
            // NetNonVatSales follows as non-VAT sales less local tax.
            list.Add(TotalVatSales.ToString("0.00")); //salesafterdiscount
            list.Add(NetNonVatSales.ToString("0.00"));
            list.Add(AllModeOfPayment.ToString("0.00"));
            list.Add(CashSales.ToString("0.00")); //cashbeforevatissuance
            // The gift cheque sum, which covers methods 7 and 13, fills this position.
            list.Add(GiftCheckSales.ToString("0.00")); //chinaunionpay
            list.Add(DebitCardSales.ToString("0.00")); //debitcardamt
            list.Add(OtherModeOfPayment.ToString("0.00")); //othermodeofpay
            list.Add(MC.ToString("0.00")); //mc
            list.Add(VISA.ToString("0.00")); //visa
            list.Add(AMEX.ToString("0.00")); //amex
            list.Add(DINERS.ToString("0.00")); //diners
            list.Add(JCB.ToString("0.00")); //jcb
            list.Add(OTHERCC.ToString("0.00")); //othercc
            list.Add(ServiceCharge.ToString("0.00")); //servicecharge
            list.Add(NonFoodSales.ToString("0.00")); //nonfoodsales
            // The beginning and ending OR numbers are each written twice, once as the receipt
            // range and again as the sequence range.
            list.Add(fnc.fncHardware.format_ornumber(startOR)); //beginningornumber
            list.Add(fnc.fncHardware.format_ornumber(endOR)); //endingornumber
            list.Add(ReceiptCount.ToString()); //numberofreceipts
            list.Add(fnc.fncHardware.format_ornumber(startOR)); //isasequencenumber
            list.Add(fnc.fncHardware.format_ornumber(endOR)); //iesequencenumber
            // Counts are written as plain integers, with no decimal format.
            list.Add(CashInDrawerCount.ToString());//numberofccash
            list.Add(GiftCheckCount.ToString());//numberofcgiftcheck
            list.Add(DebitCardCount.ToString());//numberofdebitcard
            list.Add(OtherModeCount.ToString());//numberofothermodeofpay
            //CC Counts
            list.Add(dt_cardtypepayments.Rows[0]["mccount"].ToString());//nccmc
            list.Add(dt_cardtypepayments.Rows[0]["visacount"].ToString());//nccvisa
            list.Add(dt_cardtypepayments.Rows[0]["amexcount"].ToString());//nccamex
            list.Add(dt_cardtypepayments.Rows[0]["dinerscount"].ToString());//nccdiners
            list.Add(dt_cardtypepayments.Rows[0]["jcbcount"].ToString());//nccjcb
            list.Add(dt_cardtypepayments.Rows[0]["othercccount"].ToString());//nccother


            list.Add(cls.cls_globalvariables.Accred_MachineNumber); //newserialnumber
            list.Add(cls.cls_globalvariables.Accred_SerialNumber); //permitnumberorsetnumber
            // currreadcount is either the existing read count or "0", as decided above.
            list.Add(currreadcount); //zcounter
            // Both stamps come from the datetime argument, not the clock. A date-only argument
            // therefore gives "000000" for the time. The formats are 24-hour HHmmss and month,
            // day, four-digit year.
            list.Add(datetime.ToString("HHmmss")); //timestamp
            list.Add(datetime.Date.ToString("MMddyyyy")); //datestamp

            return list;
        }
    }
}
