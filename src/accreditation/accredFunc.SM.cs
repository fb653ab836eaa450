/*
 * Builds one day's sales record for the current terminal and branch as a list of 66 strings, from
 * the accreditation settings in cls_globalvariables and from four MySQL aggregate queries. Grand
 * totals and the first and last OR numbers come from zreadFunc and fncHardware helpers. The
 * queries supply discounts, sale-line amounts (service charge, local tax, non-VAT, void, refund)
 * and payment and card splits from collections linked to sales. The shared cutoffWhere field is
 * rewritten with the right table alias before each group of queries is built. The figures are then
 * combined into VAT-exclusive and VAT amounts and appended in a fixed order.
 */
using MySql.Data.MySqlClient;
using RetailPOS.cls;
using RetailPOS.fnc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using Newtonsoft.Json;

namespace RetailPOS.accreditation
{
    public partial class accredFunc
    {
        /// <summary>
        /// Returns the 66 fields for the given day in report order. The day's date bounds every
        /// query through GetSQLDateRange and getCutOffWhere, and its time of day is used only for
        /// field 65.
        /// </summary>
        public static List<string> SalesFormat_SM(DateTime datetime)
        {
            List<string> _retData = new List<string>();

            string terminal = cls_globalvariables.Terminal,
                   branchID = cls_globalvariables.BranchId,
                   strDatetime = datetime.ToString("yyyy-MM-dd");

            // Readcounter and Grand totals
            DataRow drMaxMin = zreadFunc.get_max_min_OR(3, datetime, datetime);
            // The 3 passed to these helpers matches the H.type = 3 filter in the discounts query.
            // minOR is a string, since it is added to the list directly, and maxOR is the text of
            // the maxornumber column, which is an empty string if that column is DBNull.
            var minOR = zreadFunc.get_min_OR(3, datetime, datetime);
            var maxOR = drMaxMin["maxornumber"].ToString();

            // Both grand totals are rounded to two places with halves away from zero. For example,
            // an old total of 1000.005 becomes 1000.01, and adding a current total of 250.50 gives
            // a new total of 1250.51.
            var old_gt = Math.Round(fncHardware.get_old_grandtotal(3, datetime), 2, MidpointRounding.AwayFromZero);
            var currenttotal = zreadFunc.get_currenttotal_data(datetime, false);
            var newgt = Math.Round(old_gt + currenttotal, 2, MidpointRounding.AwayFromZero);

            // getCutOffWhere refers to the table by its full name. The sales query aliases
            // saleshead as H, so the name is rewritten here. A later line rewrites it again as SH for
            // the collection queries, so these two steps have to run before their matching queries
            // are built.
            cutoffWhere = zreadFunc.getCutOffWhere(datetime, datetime).Replace("saleshead", "H");

            // Uses three levels of grouping. The innermost gives one row per sale, header discount
            // type and detail discount type, with each detail discount multiplied by quantity. The
            // middle level folds these into one row per sale and header type, keeping h_dc once
            // per pair. It splits detail discounts into regular (d_type not 2, 3 or 5), senior and
            // PWD by seniorpwd_details.mode. The outer levels spread header amounts into columns
            // by h_type and add everything up. A sale with no seniorpwd_details row gets mode 1,
            // so its type 2 or 5 detail discount counts as senior.
            string discountsQuery = "select \r\n                    COALESCE(sum(`employeedc`),0) as 'employeedc',\r\n                    COALESCE(sum(`pwddc`),0) as 'pwddc',\r\n                    COALESCE(sum(`gpcdc`),0) as 'gpcdc',\r\n                    COALESCE(sum(`vipdc`),0) as 'vipdc',\r\n                    COALESCE(sum(`dc1`),0) as 'dc1',\t\r\n                    COALESCE(sum(`dc2`),0) as 'dc2',\r\n                    COALESCE(sum(`dc3`),0) as 'dc3',\r\n                    COALESCE(sum(`dc4`),0) as 'dc4',\r\n                    COALESCE(sum(`dc5`),0) as 'dc5',\r\n                    COALESCE(sum(`dc6`),0) as 'dc6',\r\n                    COALESCE(sum(`vatabledc`) + sum(`h_regulardc`) + sum(`d_regulardc`),0) as 'vatabledc',\r\n                    COALESCE(sum(`h_regulardc`) + sum(`d_regulardc`),0) as 'regulardc',\r\n                    COALESCE(sum(`h_totaldc`) + sum(`d_totaldc`),0) as 'total_dc',\r\n                    COALESCE(sum(`seniordc_total`),0) as 'seniordc'\r\n                from (\r\n                    select \r\n\t                    COALESCE(SUM(IF( `h_type` = '10', `h_dc`, 0)),0) AS 'employeedc',\r\n\t                    #COALESCE(SUM(IF( `h_type` = '11', `h_dc`, 0)),0) AS 'pwddc',\r\n\t                    COALESCE(SUM(IF( `h_type` = '12', `h_dc`, 0)),0) AS 'gpcdc',\r\n\t                    COALESCE(SUM(IF( `h_type` = '13', `h_dc`, 0)),0) AS 'vipdc',\r\n\t                    COALESCE(SUM(IF( `h_type` = '14', `h_dc`, 0)),0) AS 'dc1',\r\n\t                    COALESCE(SUM(IF( `h_type` = '15', `h_dc`, 0)),0) AS 'dc2',\r\n\t                    COALESCE(SUM(IF( `h_type` = '16', `h_dc`, 0)),0) AS 'dc3',\r\n\t                    COALESCE(SUM(IF( `h_type` = '17', `h_dc`, 0)),0) AS 'dc4',\r\n\t                    COALESCE(SUM(IF( `h_type` = '18', `h_dc`, 0)),0) AS 'dc5',\r\n\t                    COALESCE(SUM(IF( `h_type` = '19', `h_dc`, 0)),0) AS 'dc6',\r\n\t                    COALESCE(SUM(IF( `h_isvat` = '1', `h_dc`, 0)),0) AS 'vatabledc',\r\n\t                    COALESCE(SUM(IF( cast(`h_type` as signed) < 10 , `h_dc`, 0)),0) AS 'h_regulardc',\r\n\t                    sum(`d_regulardc`) as 'd_regulardc', sum(`seniordc` + `seniordc5`) as 'seniordc_total', sum(`pwddc` + `pwddc5`) as 'pwddc',\r\n\t                    COALESCE(SUM(`h_dc`),0)  as 'h_totaldc', sum(`d_totaldc`) as 'd_totaldc'\r\n                    from (\r\n\t                    select\r\n\t\t                    `wid`, COALESCE(SUM(IF( `d_type` <> '2' and `d_type` <> '3' and `d_type` <> '5', `d_dc`, 0)),0) AS 'd_regulardc',\r\n\t\t                    COALESCE(SUM(IF( `d_type` = '2' AND `spd_type` = '1', `d_dc`, 0)),0) AS 'seniordc',\r\n                            COALESCE(SUM(IF( `d_type` = '5' AND `spd_type` = '1', `d_dc`, 0)),0) AS 'seniordc5',\r\n                            COALESCE(SUM(IF( `d_type` = '2' AND `spd_type` = '2', `d_dc`, 0)),0) AS 'pwddc',\r\n                            COALESCE(SUM(IF( `d_type` = '5' AND `spd_type` = '2', `d_dc`, 0)),0) AS 'pwddc5',\r\n                            COALESCE(SUM(IF( `d_type` <> '3', `d_dc`, 0)),0) AS 'd_totaldc',\r\n\t\t                    `h_dc`,`h_isvat`, `h_type`\r\n\t                    from (\r\n\t\t                    select \r\n\t\t\t                    H.wid, D.wid as 'dwid', D.quantity, COALESCE(DT.`isvat`, 0) AS 'h_isvat', \r\n\t\t\t                    coalesce(HD.`type`,0) as 'h_type',coalesce(DD.`type`,0) as 'd_type', COALESCE(SPD.`mode`, 1) as 'spd_type',\r\n\t\t\t                    COALESCE(HD.`amount`,0) AS 'h_dc', sum(COALESCE(DD.`amount`,0)*D.quantity) AS 'd_dc'\r\n\t\t                    FROM\r\n\t\t                    `salesdetail` as D\r\n\t\t                    left join `salesdetaildiscounts` as DD on DD.salesdetailwid = D.wid, \r\n\t\t                    `saleshead` AS H\r\n                            LEFT JOIN  (SELECT DISTINCT `salesheadwid`, `cutoffid` \r\n                                                            FROM `transactioncutoffs` \r\n                                                            GROUP BY `salesheadwid`) AS TC ON TC.`salesheadwid` = H.`wid`\r\n\t\t                    LEFT JOIN `salesheaddiscounts` AS HD ON H.`wid`= HD.`salesheadwid`\r\n                            LEFT JOIN `seniorpwd_details` AS SPD ON H.`wid`= SPD.`salesheadwid`\r\n\t\t                    LEFT JOIN `discounttype` AS DT ON DT.`type` = HD.`type` AND DT.branchid = H.branchid and DT.headdetail = 0\r\n\t\t                    WHERE H.`show` = 1 AND H.`status` = 1 and H.`type` = 3 and H.wid = D.headid AND H.`terminalno`='" + MySqlHelper.EscapeString(cls_globalvariables.Terminal) + "' AND H.`branchid`='" + MySqlHelper.EscapeString(cls_globalvariables.BranchId) + "'\r\n                                 AND " + cutoffWhere + zreadFunc.GetSQLDateRange("H.`date`", datetime, datetime) + " \r\n\t\t                    group by H.wid, HD.`type`, DD.`type`\r\n\t                    ) A\r\n\t                    group by `wid`,`h_type`\r\n                    ) A\r\n                    group by `h_type`\r\n                ) A";

            // WHERE filters only by branch, terminal and date, so Void_Amount can see sales with
            // show or status 0. Every other column demands show and status 1 inside its own IF.
            // Product 2 gives local tax, product 1 service charge, and department 2 novelty.
            // Negative quantities give refunds as a positive amount, and vat <= 0 gives
            // NonVatSales.
            string SalesDetailsSQL = "SELECT\r\n            COALESCE(SUM(IF(H.`show`=1 AND H.`status`=1 AND D.`productid`=2, D.`price`*D.`quantity`,0 )),0) AS 'localtax',            \r\n            COALESCE(SUM(IF(H.`show`=1 AND H.`status`=1 AND D.`productid`=1, D.`price`*D.`quantity`,0 )),0) AS 'ServiceCharge',\r\n            COALESCE(SUM(IF(H.`show`=1 AND H.`status`=1 AND P.`departmentid`=2, D.`price`*D.`quantity`,0 )),0) AS 'Noveltysales',\r\n            COALESCE(SUM(IF(H.`show`=1 AND H.`status`=1 AND D.`quantity` < 0, ABS(D.`price`*D.`quantity`),0 )),0) AS 'Refund_Amount',\r\n            COALESCE(SUM(IF(H.`show`=1 AND H.`status`=1 AND D.`vat` > 0, D.`price`*D.`quantity`,0 )),0) AS 'VatSales',\r\n            COALESCE(SUM(IF(H.`show`=1 AND H.`status`=1 AND D.`vat` <= 0, D.`price`*D.`quantity`,0)),0) AS 'NonVatSales',\r\n            COALESCE(SUM(IF(H.`show`=0 OR  H.`status`=0, D.`price`*D.`quantity`,0 )),0) AS 'Void_Amount',\r\n            COALESCE(SUM(IF(H.`show`=1 AND H.`status`=1 AND D.`quantity` < 0, ABS(D.`price`*D.`quantity`),0 )),0) AS 'Refund_Amount'\r\n            FROM saleshead as H, salesdetail as D, product as P\r\n            WHERE D.`productid`=P.`wid` AND H.`wid` = D.`headid`\r\n            AND H.`branchid`='" + MySqlHelper.EscapeString(cls_globalvariables.BranchId) + "' \r\n            AND H.`terminalno`='" + MySqlHelper.EscapeString(cls_globalvariables.Terminal) + "'" + zreadFunc.GetSQLDateRange("H.`date`", datetime, datetime);

            // The two sales query strings were already concatenated with the H form, so
            // reassigning the field here leaves them unchanged.
            cutoffWhere = zreadFunc.getCutOffWhere(datetime, datetime).Replace("saleshead", "SH");

            // Joins each collection to its sale so it can be filtered by the sale's terminal and
            // cutoff, while the date filter uses collectiondate. A collection linked to several
            // sales is counted once, through the first of them.
            string PaymentTypeQuery = "SELECT \r\n            COALESCE(SUM(D.`amount`),0) AS 'totalsalesamount',\r\n            COALESCE(SUM(IF(D.`method` = 1,D.`amount`,0)),0) AS 'cash',\r\n            COALESCE(SUM(IF(D.`method` = 2,D.`amount`,0)),0) AS 'bankcheque',\r\n            COALESCE(SUM(IF(D.`method` = 5,D.`amount`,0)),0) AS 'creditcard',\r\n            COALESCE(SUM(IF(D.`method` = 6,D.`amount`,0)),0) AS 'debitcard',\r\n            COALESCE(SUM(IF(D.`method` = 7 OR D.`method` = 13 ,D.`amount`,0)),0) AS 'giftcheque',\r\n            COALESCE(SUM(IF(D.`amount` > 0 , +1, +0)),0) AS 'totalsalescount',\r\n            COALESCE(SUM(IF(D.`method` = 1 AND D.`amount` > 0 , +1, +0)),0) AS 'cashcount',\r\n            COALESCE(SUM(IF(D.`method` = 2 AND D.`amount` > 0 , +1, +0)),0) AS 'bankccount',\r\n            COALESCE(SUM(IF(D.`method` = 5 AND D.`amount` > 0 , +1, +0)),0) AS 'creditcardcount',\r\n            COALESCE(SUM(IF(D.`method` = 6 AND D.`amount` > 0 , +1, +0)),0) AS 'debitcount',\r\n            COALESCE(SUM(IF((D.`method` = 7 OR D.`method` = 13) AND D.`amount` > 0 , +1, +0)),0) AS 'giftchequecount'\r\n            FROM `collectionhead` AS H, `collectiondetail` AS D, (SELECT `headid`, MIN(`saleswid`) AS `saleswid` FROM `collectionsales` GROUP BY `headid`) AS S, saleshead as SH\r\n            LEFT JOIN  (SELECT DISTINCT `salesheadwid`, `cutoffid` \r\n                            FROM `transactioncutoffs` \r\n                            GROUP BY `salesheadwid`) AS TC ON TC.`salesheadwid` = SH.`wid`\r\n            WHERE S.`saleswid` = SH.`wid` AND H.`wid` = D.`headid` AND H.`wid` = S.`headid` \r\n                AND H.`show` = 1 AND H.`status` = 1\r\n                AND H.`branchid`='" + MySqlHelper.EscapeString(cls_globalvariables.BranchId) + "'\r\n                AND SH.`terminalno`='" + MySqlHelper.EscapeString(cls_globalvariables.Terminal) + "' AND " + cutoffWhere + zreadFunc.GetSQLDateRange("H.`collectiondate`", datetime, datetime);

            // Covers credit card collections only (method 5), joined to poscardpayment per detail
            // and split by cardsettingwid. Each count adds one per detail row with a positive
            // amount, so a zero or negative row changes the amount but not the count. It uses the
            // same sale join and SH form of cutoffWhere as the payment query.
            string cardtypesqry = "SELECT \r\n            COALESCE(SUM(IF( CP.`cardsettingwid` = '4', D.`amount`,0)),0) AS 'visacreditcard',                \r\n            COALESCE(SUM(IF( CP.`cardsettingwid` = '5', D.`amount`,0)),0) AS 'mccreditcard',\r\n            COALESCE(SUM(IF( CP.`cardsettingwid` = '3', D.`amount`,0)),0) AS 'amexcreditcard',\r\n            COALESCE(SUM(IF( CP.`cardsettingwid` = '1', D.`amount`,0)),0) AS 'dinerscreditcard',\r\n            COALESCE(SUM(IF( CP.`cardsettingwid` = '2', D.`amount`,0)),0) AS 'jcbcreditcard',\r\n            COALESCE(SUM(IF( CP.`cardsettingwid` = '0', D.`amount`,0)),0) AS 'othercreditcard',\r\n            COALESCE(SUM(IF( CP.`cardsettingwid` = '4' AND D.`amount` > 0 , +1, +0)),0) AS 'visacount',\r\n\t        COALESCE(SUM(IF( CP.`cardsettingwid` = '5' AND D.`amount` > 0 , +1, +0)),0) AS 'mccount',\r\n\t        COALESCE(SUM(IF( CP.`cardsettingwid` = '3' AND D.`amount` > 0 , +1, +0)),0) AS 'amexcount',\r\n\t        COALESCE(SUM(IF( CP.`cardsettingwid` = '1' AND D.`amount` > 0 , +1, +0)),0) AS 'dinerscount',\r\n\t        COALESCE(SUM(IF( CP.`cardsettingwid` = '2' AND D.`amount` > 0 , +1, +0)),0) AS 'jcbcount',\r\n\t        COALESCE(SUM(IF( CP.`cardsettingwid` = '0' AND D.`amount` > 0 , +1, +0)),0) AS 'othercccount'\r\n            FROM `collectionhead` AS H, `collectiondetail` AS D, (SELECT `headid`, MIN(`saleswid`) AS `saleswid` FROM `collectionsales` GROUP BY `headid`) AS S, \r\n                 `poscardpayment` as CP, `saleshead` AS SH\r\n            LEFT JOIN  (SELECT DISTINCT `salesheadwid`, `cutoffid` \r\n                            FROM `transactioncutoffs` \r\n                            GROUP BY `salesheadwid`) AS TC ON TC.`salesheadwid` = SH.`wid`\r\n            WHERE CP.`collectiondetailid`= D.`wid` AND H.`wid` = D.`headid` AND H.`wid` = S.`headid`\r\n                AND S.`saleswid`=SH.`wid` \r\n                AND D.`method` = 5 AND H.`show` = 1  and H.`status`= 1\r\n                AND H.`branchid`='" + MySqlHelper.EscapeString(cls_globalvariables.BranchId) + "'\r\n                AND SH.`terminalno`='" + MySqlHelper.EscapeString(cls_globalvariables.Terminal) + "' AND " + cutoffWhere + zreadFunc.GetSQLDateRange("H.`collectiondate`", datetime, datetime);

            // execute all queries at once
            DataTable discountsTable = mySQLFunc.getdb(discountsQuery, false);
            // Each query aggregates without an outer GROUP BY, so it yields one row even for a day
            // with no sales; the Rows[0] reads below rely on that.
            DataTable PaymentTypeQueryTable = mySQLFunc.getdb(PaymentTypeQuery, false);
            DataTable cardtypesQueryTable = mySQLFunc.getdb(cardtypesqry, false);
            DataTable SalesDetailstable = mySQLFunc.getdb(SalesDetailsSQL, false);


            // totalnovelty_amt takes the NonVatSales column (sale lines with vat <= 0), not
            // Noveltysales. It is the amount removed from the VAT base in the formulas below and
            // is reported as field 33. The COALESCE around each column keeps DBNull out of
            // Convert.ToDecimal.
            decimal totalnovelty_amt = Convert.ToDecimal(SalesDetailstable.Rows[0]["NonVatSales"]);
            decimal ServiceCharge = Convert.ToDecimal(SalesDetailstable.Rows[0]["ServiceCharge"]);
            decimal Noveltysales = Convert.ToDecimal(SalesDetailstable.Rows[0]["Noveltysales"]);
            decimal void_amt = Convert.ToDecimal(SalesDetailstable.Rows[0]["Void_Amount"]);
            decimal refund_amt = Convert.ToDecimal(SalesDetailstable.Rows[0]["Refund_Amount"]);
            decimal localtax = Convert.ToDecimal(SalesDetailstable.Rows[0]["localtax"]);

            // AddOnTax stays 0, so field 46 is always "0.00".
            decimal AddOnTax = 0;

            // regulardc is the sum of header discounts with a type below 10 and detail discounts
            // whose type is not 2, 3 or 5. Unlike vatabledc, it does not depend on
            // discounttype.isvat.
            decimal regulardcbal = Convert.ToDecimal(discountsTable.Rows[0]["regulardc"]);

            // seniordc and pwddc each add the type 2 and type 5 detail discounts for their
            // seniorpwd_details mode: 1 for senior, 2 for PWD. The '11' header line in the SQL
            // starts with #, which MySQL reads as a comment to the end of the line, so
            // pwd_discount comes only from the detail level.
            decimal employeediscount = Convert.ToDecimal(discountsTable.Rows[0]["employeedc"]);
            decimal senior_discount = Convert.ToDecimal(discountsTable.Rows[0]["seniordc"]);
            decimal vip_discount = Convert.ToDecimal(discountsTable.Rows[0]["vipdc"]);
            decimal gpc_discount = Convert.ToDecimal(discountsTable.Rows[0]["gpcdc"]);
            decimal pwd_discount = Convert.ToDecimal(discountsTable.Rows[0]["pwddc"]);

            // Custom discounts
            var dc1 = Convert.ToDecimal(discountsTable.Rows[0]["dc1"]);
            // dc1 to dc6 are header discounts of types 14 to 19 in turn. Like regulardcbal and
            // employeediscount, they are added back into the VAT base below.
            var dc2 = Convert.ToDecimal(discountsTable.Rows[0]["dc2"]);
            var dc3 = Convert.ToDecimal(discountsTable.Rows[0]["dc3"]);
            var dc4 = Convert.ToDecimal(discountsTable.Rows[0]["dc4"]);
            var dc5 = Convert.ToDecimal(discountsTable.Rows[0]["dc5"]);
            var dc6 = Convert.ToDecimal(discountsTable.Rows[0]["dc6"]);

            // These sums come from collection details, so a day's figures follow collectiondate,
            // while terminal and cutoff follow the linked sale.
            decimal totalSalesAmount = Convert.ToDecimal(PaymentTypeQueryTable.Rows[0]["totalsalesamount"]);
            decimal cash = Convert.ToDecimal(PaymentTypeQueryTable.Rows[0]["cash"]);
            decimal creditCard = Convert.ToDecimal(PaymentTypeQueryTable.Rows[0]["creditcard"]);
            decimal debitCard = Convert.ToDecimal(PaymentTypeQueryTable.Rows[0]["debitcard"]);
            decimal giftCheque = Convert.ToDecimal(PaymentTypeQueryTable.Rows[0]["giftcheque"]);
            // otherAmount is whatever the named methods do not cover, including bankcheque (method
            // 2). With a total of 1000, cash of 600, credit of 200, debit of 0 and gift cheques of
            // 50, it is 150.
            decimal otherAmount = totalSalesAmount - cash - creditCard - debitCard - giftCheque;

            int totalSalesCount = Convert.ToInt32(PaymentTypeQueryTable.Rows[0]["totalsalescount"]);
            int CashCount = Convert.ToInt32(PaymentTypeQueryTable.Rows[0]["cashcount"]);
            int GiftChequeCount = Convert.ToInt32(PaymentTypeQueryTable.Rows[0]["giftchequecount"]);
            int creditCardCount = Convert.ToInt32(PaymentTypeQueryTable.Rows[0]["creditcardcount"]);
            int debitCount = Convert.ToInt32(PaymentTypeQueryTable.Rows[0]["debitcount"]);
            // Counted the same way, one per collection detail row with a positive amount, so
            // OtherTypeCount includes bank cheque rows and need not equal a number of sales.
            int OtherTypeCount = totalSalesCount - CashCount - creditCardCount - debitCount - GiftChequeCount;

            // Card-brand amounts cover only method 5 rows that have a poscardpayment row with a
            // cardsettingwid from 0 to 5. A credit card detail without one is in creditCard but in
            // none of these.
            decimal mcCreditCard = Convert.ToDecimal(cardtypesQueryTable.Rows[0]["mccreditcard"]);
            decimal visaCreditCard = Convert.ToDecimal(cardtypesQueryTable.Rows[0]["visacreditcard"]);
            decimal amexCreditCard = Convert.ToDecimal(cardtypesQueryTable.Rows[0]["amexcreditcard"]);
            decimal dinersCreditCard = Convert.ToDecimal(cardtypesQueryTable.Rows[0]["dinerscreditcard"]);
            decimal jcbCreditCard = Convert.ToDecimal(cardtypesQueryTable.Rows[0]["jcbcreditcard"]);
            decimal otherCreditCard = Convert.ToDecimal(cardtypesQueryTable.Rows[0]["othercreditcard"]);

            // These are fixed at zero, so the adjustment terms in the formulas below add nothing
            // and fields 24 to 28 are always "0.00".
            decimal otherTax = 0;
            decimal positiveAdjustment = 0;
            decimal negativeAdjustment = 0;
            decimal positiveNonVatAdjustment = 0;
            decimal negativeNonVatAdjustment = 0;

            decimal totalDiscount = vip_discount + pwd_discount + senior_discount;
            // This equals totalSalesAmount minus cash, since otherAmount was derived as the
            // remainder.
            decimal nonCashAmount = giftCheque + creditCard + debitCard + otherAmount;
            // The service charge and local tax terms cancel, so totalsales_amt is cash plus
            // nonCashAmount, which is the collections' totalsalesamount.
            decimal totalsales_amt = cash + nonCashAmount + ServiceCharge + localtax - ServiceCharge - localtax;
            // Adds the discounts back to get the gross amount and removes service charge, local
            // tax and non-VAT lines. It then strips 12% VAT with the fixed 1.12 divisor and adds
            // the non-VAT, service charge and local tax amounts back. With sales of 1220, of which
            // 100 is non-VAT, and no discounts: (1220 - 100) / 1.12 = 1000, plus 100 gives 1100.
            decimal vatablebal_amt = ((totalsales_amt - ServiceCharge - localtax + regulardcbal + employeediscount + dc1 + dc2 + dc3 + dc4 + dc5 + dc6 + positiveAdjustment - negativeAdjustment - totalnovelty_amt) / 1.12m) + totalnovelty_amt + ServiceCharge + localtax + positiveNonVatAdjustment - negativeNonVatAdjustment;
            // totalSales is the numerator of the formula above before the division: the
            // VAT-inclusive gross of the VATable part.
            decimal totalSales = totalsales_amt - ServiceCharge - localtax + regulardcbal + employeediscount + dc1 + dc2 + dc3 + dc4 + dc5 + dc6 + positiveAdjustment - negativeAdjustment - totalnovelty_amt;
            // Takes the VAT share of a VAT-inclusive amount. With vat at 0.12 and totalSales of
            // 1120, 1120 * 0.12 / 1.12 = 120.
            decimal vatsales = totalSales * cls_globalvariables.vat / (1 + cls_globalvariables.vat);

            // Counts OR numbers in the inclusive range: a min of 101 and a max of 150 give 50.
            // When minOR converts to 0 or less, the count is 0 and maxOR is never parsed. minOR
            // must be numeric text or null, which converts to 0, or Convert.ToInt64 throws.
            long TransCount = Convert.ToInt64(minOR) > 0 ? Convert.ToInt64(maxOR) - Convert.ToInt64(minOR) + 1 : 0;
            // The read count is looked up only if zreadFunc reports a Z-reading for this day and
            // type 3; otherwise "0" is written.
            string readCount = zreadFunc.Zread_exist(datetime, 3, false, false) ? zreadFunc.get_readcount(3, datetime).ToString() : "0";

            // Each Add appends one field, and the trailing number is its 1-based position. The
            // list carries no field names, so adding, removing or reordering a line shifts every
            // field after it.
            _retData.Add(cls_globalvariables.Accred_MallCode);                                 // 1
            _retData.Add(cls_globalvariables.Accred_TenantNoOrAccountNo);                      // 2
            _retData.Add(cls_globalvariables.Accred_ClassCode);                                // 3
            _retData.Add(cls_globalvariables.Accred_TradeCode);                                // 4
            _retData.Add(cls_globalvariables.Accred_OutletNumber);                             // 5
            // Amounts use the custom format "0.00": two decimals, no thousands separator, a minus
            // sign for negatives and the current culture's decimal separator.
            _retData.Add(newgt.ToString("0.00"));                                              // 6
            _retData.Add(old_gt.ToString("0.00"));                                             // 7
            _retData.Add(cls_globalvariables.Accred_SalesType);                                // 8
            _retData.Add(vatablebal_amt.ToString("0.00"));                                     // 9
            _retData.Add(regulardcbal.ToString("0.00"));                                       // 10
            _retData.Add(employeediscount.ToString("0.00"));                                   // 11
            _retData.Add(senior_discount.ToString("0.00"));                                    // 12
            _retData.Add(vip_discount.ToString("0.00"));                                       // 13
            _retData.Add(pwd_discount.ToString("0.00"));                                       // 14
            _retData.Add(gpc_discount.ToString("0.00"));                                       // 15
            _retData.Add(dc1.ToString("0.00"));                                                // 16
            _retData.Add(dc2.ToString("0.00"));                                                // 17
            _retData.Add(dc3.ToString("0.00"));                                                // 18
            _retData.Add(dc4.ToString("0.00"));                                                // 19
            _retData.Add(dc5.ToString("0.00"));                                                // 20
            _retData.Add(dc6.ToString("0.00"));                                                // 21
            _retData.Add(vatsales.ToString("0.00"));                                           // 22
            _retData.Add(localtax.ToString("0.00"));                                           // 23
            _retData.Add(otherTax.ToString("0.00"));                                           // 24
            _retData.Add(positiveAdjustment.ToString("0.00"));                                 // 25
            _retData.Add(negativeAdjustment.ToString("0.00"));                                 // 26
            _retData.Add(positiveNonVatAdjustment.ToString("0.00"));                           // 27
            _retData.Add(negativeNonVatAdjustment.ToString("0.00"));                           // 28
            _retData.Add(totalsales_amt.ToString("0.00"));                                     // 29
            _retData.Add(void_amt.ToString("0.00"));                                           // 30
            _retData.Add(refund_amt.ToString("0.00"));                                         // 31
            _retData.Add(totalSales.ToString("0.00"));                                         // 32
            _retData.Add(totalnovelty_amt.ToString("0.00"));                                   // 33
            _retData.Add(nonCashAmount.ToString("0.00"));                                      // 34
            _retData.Add(cash.ToString("0.00"));                                               // 35
            _retData.Add(giftCheque.ToString("0.00"));                                         // 36
            _retData.Add(debitCard.ToString("0.00"));                                          // 37
            _retData.Add(otherAmount.ToString("0.00"));                                        // 38
            _retData.Add(mcCreditCard.ToString("0.00"));                                       // 39
            _retData.Add(visaCreditCard.ToString("0.00"));                                     // 40
            _retData.Add(amexCreditCard.ToString("0.00"));                                     // 41
            _retData.Add(dinersCreditCard.ToString("0.00"));                                   // 42
            _retData.Add(jcbCreditCard.ToString("0.00"));                                      // 43
            _retData.Add(otherCreditCard.ToString("0.00"));                                    // 44
            _retData.Add(ServiceCharge.ToString("0.00"));                                      // 45
            _retData.Add(AddOnTax.ToString("0.00"));                                           // 46
            // The first and last OR numbers are written as received, and fields 50 and 51 repeat
            // them.
            _retData.Add(minOR);                                                               // 47
            _retData.Add(maxOR);                                                               // 48
            _retData.Add(TransCount.ToString());                                               // 49
            _retData.Add(minOR);                                                               // 50
            _retData.Add(maxOR);                                                               // 51
            _retData.Add(CashCount.ToString());                                                // 52
            _retData.Add(GiftChequeCount.ToString());                                          // 53
            _retData.Add(debitCount.ToString());                                               // 54
            _retData.Add(OtherTypeCount.ToString());                                           // 55
            // These card counts are written as the database returned them, without the
            // Convert.ToInt32 step the payment counts go through.
            _retData.Add(cardtypesQueryTable.Rows[0]["mccount"].ToString());                   // 56
            _retData.Add(cardtypesQueryTable.Rows[0]["visacount"].ToString());                 // 57
            _retData.Add(cardtypesQueryTable.Rows[0]["amexcount"].ToString());                 // 58
            _retData.Add(cardtypesQueryTable.Rows[0]["dinerscount"].ToString());               // 59
            _retData.Add(cardtypesQueryTable.Rows[0]["jcbcount"].ToString());                  // 60
            _retData.Add(cardtypesQueryTable.Rows[0]["othercccount"].ToString());              // 61
            _retData.Add(cls_globalvariables.Accred_MachineNumber);                            // 62
            _retData.Add(cls_globalvariables.Accred_SerialNumber);                             // 63
            _retData.Add(readCount);                                                           // 64
            // Field 65 is the time of the datetime argument, so a date-only value gives "000000";
            // field 66 is its date as month, day and four-digit year.
            _retData.Add(datetime.ToString("HHmmss"));                                         // 65
            _retData.Add(datetime.Date.ToString("MMddyyyy"));                                  // 66
            return _retData;
        }
    };
}
