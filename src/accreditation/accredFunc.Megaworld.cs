/*
 * Builds the text lines of two sales reports for one terminal and business day: a numbered daily
 * sales record or a discount breakdown, and an hourly sales record. The daily method reads its
 * totals from the Z-read row returned by zreadFunc and adds figures from two aggregate SQL queries
 * over the sales head, detail and discount tables. The hourly method builds a list of clock hours
 * in SQL and right-joins each sale onto it, so every hour in the configured window yields a row.
 * Both methods rebuild the class-level cutoffWhere filter before their queries. Other class
 * methods can see the value it was last given.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RetailPOS.cls;

namespace RetailPOS.accreditation
{
    public partial class accredFunc
    {
        /// <summary>
        /// Returns the numbered sales lines when Sales is true, and "CODE,LABEL, amount" discount
        /// lines otherwise. Both branches share every figure computed above the final if. The
        /// Z-read row, the discount query and the conditional senior/PWD query are all run in
        /// either case.
        /// </summary>
        public static List<String> SalesFormat_MegaworldDailyOrDiscount(DateTime datetime, Boolean Sales)
        {
            List<String> resultList = new List<String>();

            String TerminalNo = cls.cls_globalvariables.Terminal;
            String BranchId = cls_globalvariables.BranchId;

            DataRow zread_values = zreadFunc.get_values_from_posxyzread(datetime, 3, false);

            Decimal old_grandtotal = Convert.ToDecimal(zread_values["oldgrandtotal"]);
            Decimal new_grandtotal = Convert.ToDecimal(zread_values["newgrandtotal"]);

            String readcount = zread_values["readcount"].ToString();
            Decimal vatable_sale = Convert.ToDecimal(zread_values["vatable_sale"]);
            Decimal vatable_return = Convert.ToDecimal(zread_values["vatable_return"]);

            Decimal nonvat_sale = Convert.ToDecimal(zread_values["nonvat_sale"]);
            Decimal nonvat_return = Convert.ToDecimal(zread_values["nonvat_return"]);

            Decimal senior_sale = Convert.ToDecimal(zread_values["senior_sale"]);
            Decimal senior_return = Convert.ToDecimal(zread_values["senior_return"]);

            Decimal discountsalesamt = Convert.ToDecimal(zread_values["total_discount"]);

            // Math.Abs makes returns count as positive amounts, whatever sign they are stored
            // with.
            Decimal TotalReturns = Math.Abs(vatable_return) + Math.Abs(nonvat_return);

            // Example: vatable 1000, non-VAT 200, discounts 50 and returns 30 give GrossSales 1250
            // and NetSales 1250 - 50 - 30 = 1170. GrossSales is recomputed further down before it
            // is written.
            Decimal GrossSales = vatable_sale + nonvat_sale + discountsalesamt;
            Decimal NetSales = GrossSales - discountsalesamt - TotalReturns;

            //------- FOR THE DISCOUNTS AMOUNT 
            Decimal SeniorDiscountAmount = Convert.ToDecimal(zread_values["senior_vat_amount"]);

            Decimal TotalQty = Convert.ToDecimal(zread_values["total_qty"]);
            Decimal ReturnedTotalQty = Convert.ToDecimal(zread_values["total_return_qty"]);

            Decimal totalcash = Convert.ToDecimal(zread_values["cash"]);
            Decimal chequepayment = Convert.ToDecimal(zread_values["bankcheque"]);
            Decimal creditcardpayment = Convert.ToDecimal(zread_values["creditcard"]);
            Decimal debitcardpayment = Convert.ToDecimal(zread_values["debitcard"]);

            Decimal giftcheque = Convert.ToDecimal(zread_values["giftcheque"]);
            Decimal memberpoints = Convert.ToDecimal(zread_values["memberpoints"]);
            Decimal othertenders = Convert.ToDecimal(zread_values["othertenders"]);

            Decimal mobilepayments = Convert.ToDecimal(zread_values["mobilepayments"]);

            Decimal excess = Convert.ToDecimal(zread_values["gcexcessamt"]);

            // Cheques, gift cheques, member points, other tenders and mobile payments are grouped
            // into the single cash-equivalent figure written as field 16. Cash and cards are
            // written separately.
            Decimal aggregateCashEquivalent = giftcheque + memberpoints + othertenders + mobilepayments + chequepayment;

            // Unlike TotalReturns, the non-VAT return is added with its stored sign, not its
            // absolute value.
            Decimal non_vat_sale_total = nonvat_sale + nonvat_return;

            Decimal collections = totalcash + chequepayment + creditcardpayment + debitcardpayment + giftcheque + memberpoints + othertenders + mobilepayments;

            Decimal NetSalesVariance = NetSales - collections;

            // The highest OR number comes from the max/min row, but the lowest comes from a
            // separate get_min_OR call.
            DataRow maxmin = zreadFunc.get_max_min_OR(3, datetime, datetime);

            string min_or = zreadFunc.get_min_OR(3, datetime, datetime);
            string max_or = maxmin["maxornumber"].ToString();

            // The H alias matches the saleshead alias in discountsQuery. The string is
            // concatenated into the query when the query is built below, so later reassignments of
            // cutoffWhere do not change it.
            cutoffWhere = zreadFunc.getCutOffWhere(datetime, datetime).Replace("saleshead", "H");

            // employeedc == EMPLOYEE DISCOUNT, pwddc == PWD DISCOUNT
            String discountsQuery = @"select 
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
	                    COALESCE(SUM(IF( `h_type` = '11', `h_dc`, 0)),0) AS 'pwddc',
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
	                    sum(`d_regulardc`) as 'd_regulardc', sum(`seniordc`) as 'seniordc_total',
	                    COALESCE(SUM(`h_dc`),0)  as 'h_totaldc', sum(`d_totaldc`) as 'd_totaldc'
                    from (
	                    select
		                    `wid`, COALESCE(SUM(IF( `d_type` <> '2' and `d_type` <> '3', `d_dc`, 0)),0) AS 'd_regulardc',
		                    COALESCE(SUM(IF( `d_type` = '2', `d_dc`, 0)),0) AS 'seniordc',
		                    COALESCE(SUM(IF( `d_type` <> '3', `d_dc`, 0)),0) AS 'd_totaldc',
		                    `h_dc`,`h_isvat`, `h_type`
	                    from (
		                    select 
			                    H.wid, D.wid as 'dwid', D.quantity, COALESCE(DT.`isvat`, 0) AS 'h_isvat', 
			                    coalesce(HD.`type`,0) as 'h_type',coalesce(DD.`type`,0) as 'd_type',
			                    COALESCE(HD.`amount`,0) AS 'h_dc', sum(COALESCE(DD.`amount`,0)*D.quantity) AS 'd_dc'
		                    FROM
		                    `salesdetail` as D
		                    left join `salesdetaildiscounts` as DD on DD.salesdetailwid = D.wid, 
		                    `saleshead` AS H
                            LEFT JOIN  (SELECT DISTINCT `salesheadwid`, `cutoffid` 
                                FROM `transactioncutoffs` 
                                    GROUP BY `salesheadwid`) AS TC ON TC.`salesheadwid` = H.`wid`
		                    LEFT JOIN `salesheaddiscounts` AS HD ON H.`wid`= HD.`salesheadwid`
		                    LEFT JOIN `discounttype` AS DT ON DT.`type` = HD.`type` AND DT.branchid = H.branchid and DT.headdetail = 0
		                    WHERE H.`show` = 1 AND H.`status` = 1 and H.`type` = 3 and H.wid = D.headid AND H.`terminalno`=" + cls_globalvariables.Terminal + " AND H.`branchid`=" + BranchId + " AND " + cutoffWhere + " " + zreadFunc.GetSQLDateRange("H.`date`", datetime, datetime) + @" 
		                    group by H.wid, HD.`type`, DD.`type`
	                    ) A
	                    group by `wid`,`h_type`
                    ) A
                    group by `h_type`
                ) A";

            // Rebuilt with the SH alias; the senior/PWD query below embeds this value.
            cutoffWhere = zreadFunc.getCutOffWhere(datetime, datetime).Replace("saleshead", "SH");

            // The outermost SELECT aggregates without GROUP BY. It therefore returns exactly one
            // row even when no sale matches, and the COALESCE calls turn empty sums into 0, so
            // Rows[0] can be read directly. The inner levels work as follows. The innermost totals
            // amount times quantity per head, head discount type and detail discount type. The
            // next level splits detail discounts into type 2 (seniordc), types other than 2 and 3
            // (d_regulardc) and types other than 3 (d_totaldc). The third level groups by head
            // discount type: types 10 to 19 fill the named columns, types below 10 form
            // h_regulardc, and a VAT flag on discounttype forms vatabledc.
            DataTable discountsTable = mySQLFunc.getdb(discountsQuery, false);

            Decimal regulardc = Convert.ToDecimal(discountsTable.Rows[0]["regulardc"]);
            Decimal employeedc = Convert.ToDecimal(discountsTable.Rows[0]["employeedc"]);
            Decimal seniordc = Convert.ToDecimal(discountsTable.Rows[0]["seniordc"]);
            Decimal vipdc = Convert.ToDecimal(discountsTable.Rows[0]["vipdc"]);
            Decimal gpcdc = Convert.ToDecimal(discountsTable.Rows[0]["gpcdc"]);
            Decimal pwddc = Convert.ToDecimal(discountsTable.Rows[0]["pwddc"]);

            Decimal dc1 = Convert.ToDecimal(discountsTable.Rows[0]["dc1"]);
            Decimal dc2 = Convert.ToDecimal(discountsTable.Rows[0]["dc2"]);
            Decimal dc3 = Convert.ToDecimal(discountsTable.Rows[0]["dc3"]);
            Decimal dc4 = Convert.ToDecimal(discountsTable.Rows[0]["dc4"]);
            Decimal dc5 = Convert.ToDecimal(discountsTable.Rows[0]["dc5"]);
            Decimal dc6 = Convert.ToDecimal(discountsTable.Rows[0]["dc6"]);

            // Example: if vat is 0.12, vatablesales of 1120.00 gives vatableamount 1120 / 1.12 =
            // 1000.00. The VAT written as field 11 is then 120.00. Rounding away from zero happens
            // before and after the division.
            Decimal vatablesales = Math.Round(vatable_sale + vatable_return, 2, MidpointRounding.AwayFromZero);
            Decimal vatableamount = Math.Round(vatablesales / (1m + cls_globalvariables.vat), 2, MidpointRounding.AwayFromZero);
            Decimal vatamount = vatablesales - vatableamount;

            Decimal nonvatablesales = NetSales - vatablesales;

            Decimal seniorpwd = senior_sale + senior_return;

            //SubSelect the seniorpwd_details table to split the discount between Senior citizen and PWD
            String seniorPwdQuery = @"
                SELECT
	               COALESCE(SUM(COALESCE(IF(sf.`mode` = 1 OR sf.`mode` IS NULL,sdd.`amount` * sd.`quantity`, 0),0)),0) AS 'senior_disc',
                   COALESCE(SUM(COALESCE(IF(sf.`mode` = 2 AND sf.`mode` IS NOT NULL,sdd.`amount` * sd.`quantity`, 0),0)),0) AS 'pwd_disc'
                FROM 
	                `saleshead` AS H
                LEFT JOIN 
					`transactioncutoffs` AS TC
                    ON TC.`salesheadwid` = H.`wid`
                LEFT JOIN
	                `salesdetail` AS sd
	                ON sd.`headid` = H.`wid`
                LEFT JOIN
	                salesdetaildiscounts AS sdd
	                ON sdd.`salesdetailwid` = sd.`wid`
                LEFT JOIN 
					`seniorpwd_details` As sf
                    ON sf.`salesheadwid` = H.`wid`
                WHERE
	                H.`show` = 1 and H.`status` = 1 and H.`type` = 3 and (sdd.`type` = 2 OR sdd.`type` = 5)
                    and H.`branchid` = " + BranchId + " and H.`terminalno` = " + TerminalNo + @"
                    and " + cutoffWhere + zreadFunc.GetSQLDateRange("H.`date`", datetime, datetime)
            ;

            Decimal senior_disc = 0;
            Decimal pwd_disc = 0;

            // When the Z-read shows no senior sales, returns or senior VAT amount, the query is
            // skipped and both splits stay 0.
            if (seniorpwd != 0 || SeniorDiscountAmount != 0)
            {
                foreach(DataRow row in mySQLFunc.getdb(seniorPwdQuery, false).Rows)
                {
                    // The unboxing cast needs these columns to arrive as Decimal. Unlike the
                    // Convert.ToDecimal calls elsewhere, it throws for any other numeric type.
                    senior_disc += (Decimal)row["senior_disc"];
                    pwd_disc += (Decimal)row["pwd_disc"];
                }
            }

            // Regular discount is whatever of the Z-read discount total is left after the senior,
            // PWD and senior VAT amounts. Example: 300 - 100 - 50 - 20 = 130.
            Decimal regdisc = discountsalesamt - senior_disc - pwd_disc - SeniorDiscountAmount;

            Decimal servcharge = Convert.ToDecimal(zread_values["total_servicecharge_amount"]); // service charge
            Decimal localtax = Convert.ToDecimal(zread_values["total_localtax_amount"]); // localtax charge

            Decimal void_qty = Convert.ToDecimal(zread_values["total_void_qty"]); // void qty
            Decimal void_amount = Convert.ToDecimal(zread_values["total_void_amount"]); // void amount

            Int64 transcount = 0; // TRANSACTION COUNT
            // Counts the OR numbers from lowest to highest inclusive; e.g. min 101 and max 150
            // give 50. A lowest OR of 0 leaves the count at 0.
            if (Convert.ToInt64(min_or) > 0)
            {
                transcount = Convert.ToInt64(max_or) - Convert.ToInt64(min_or) + 1;
            }
            Int64 success_trans = Convert.ToInt64(zread_values["success_trans"]); // SUCCESSFUL TRANSACTION COUNT

            String TenantNo = cls_globalvariables.Accred_TenantNoOrAccountNo;

            // Substituting regdisc gives NetSales + discountsalesamt - SeniorDiscountAmount +
            // TotalReturns. So this GrossSales differs from the one at the top only by the senior
            // VAT amount. Example: 1170 + 50 - 20 + 30 = 1230.
            GrossSales = NetSales + senior_disc + pwd_disc + regdisc + TotalReturns;

            if (Sales)
            {
                // Tenant number truncated to at most 8 characters: "ABCDEFGHIJ" becomes
                // "ABCDEFGH", and shorter values pass unchanged.
                resultList.Add(String.Format("01{0}", TenantNo.Length < 8 ? TenantNo.Substring(0, TenantNo.Length) : TenantNo.Substring(0, 8)));
                // Only the first character of the terminal number is written, unlike the hourly
                // method, which writes it whole.
                resultList.Add(String.Format("02{0}", TerminalNo.Substring(0, 1)));
                resultList.Add(String.Format("03{0}", datetime.ToString("MMddyyyy")));
                // Amounts are written without separators as whole cents. Under a culture using ","
                // for groups and "." for decimals, 1234.5 formats as "1,234.50" and becomes
                // "123450". Other cultures' separators are not removed.
                resultList.Add(String.Format("04{0}", old_grandtotal.ToString("N2").Replace(".", "").Replace(",", "")));
                resultList.Add(String.Format("05{0}", new_grandtotal.ToString("N2").Replace(".", "").Replace(",", "")));
                resultList.Add(String.Format("06{0}", GrossSales.ToString("N2").Replace(".", "").Replace(",", "")));
                resultList.Add(String.Format("07{0}", non_vat_sale_total.ToString("N2").Replace(".", "").Replace(",", "")));
                resultList.Add(String.Format("08{0}", (senior_disc + pwd_disc).ToString("N2").Replace(".", "").Replace(",", "")));
                resultList.Add(String.Format("09{0}", regdisc.ToString("N2").Replace(".", "").Replace(",", "")));
                resultList.Add(String.Format("10{0}", TotalReturns.ToString("N2").Replace(".", "").Replace(",", "")));
                resultList.Add(String.Format("11{0}", vatamount.ToString("N2").Replace(".", "").Replace(",", "")));
                resultList.Add(String.Format("12{0}", servcharge.ToString("N2").Replace(".", "").Replace(",", "")));
                resultList.Add(String.Format("13{0}", NetSales.ToString("N2").Replace(".", "").Replace(",", "")));
                resultList.Add(String.Format("14{0}", totalcash.ToString("N2").Replace(".", "").Replace(",", "")));
                resultList.Add(String.Format("15{0}", (creditcardpayment + debitcardpayment).ToString("N2").Replace(".", "").Replace(",", "")));
                resultList.Add(String.Format("16{0}", aggregateCashEquivalent.ToString("N2").Replace(".", "").Replace(",", "")));
                resultList.Add(String.Format("17{0}", void_amount.ToString("N2").Replace(".", "").Replace(",", "")));
                // Fields 18 and 20 both carry the successful transaction count from the Z-read,
                // and field 19 is the fixed text "191".
                resultList.Add(String.Format("18{0}", success_trans.ToString()));
                resultList.Add(String.Format("191"));
                resultList.Add(String.Format("20{0}", success_trans.ToString()));
                resultList.Add(String.Format("21{0}", cls_globalvariables.Accred_SalesType));
                resultList.Add(String.Format("22{0}", NetSales.ToString("N2").Replace(".", "").Replace(",", "")));
            }
            else
            {
                // The discount lines keep the N2 formatting with its separators, unlike the Sales
                // branch. The senior and PWD figures come from the split query, and the rest come
                // from the discount query's single row.
                resultList.Add("REGDISC," + "REGULAR DISCOUNT, " + regdisc.ToString("N2"));
                resultList.Add("SENDISC," + "SENIOR DISCOUNT, " + senior_disc.ToString("N2"));
                resultList.Add("EMPDISC," + "EMPLOYEE DISCOUNT, " + employeedc.ToString("N2"));
                resultList.Add("VIP," + "VIP Discount, " + vipdc.ToString("N2"));
                resultList.Add("GPC," + "GPC Discount, " + gpcdc.ToString("N2"));
                resultList.Add("PWDDISC," + "PWD DISCOUNT, " + pwd_disc.ToString("N2"));
                resultList.Add("DISC1," + "DISCOUNT 1, " + dc1.ToString("N2"));
                resultList.Add("DISC2," + "DISCOUNT 2, " + dc2.ToString("N2"));
                resultList.Add("DISC3," + "DISCOUNT 3, " + dc3.ToString("N2"));
                resultList.Add("DISC4," + "DISCOUNT 4, " + dc4.ToString("N2"));
                resultList.Add("DISC5," + "DISCOUNT 5, " + dc5.ToString("N2"));
                resultList.Add("DISC6," + "DISCOUNT 6, " + dc6.ToString("N2"));
            }

            return resultList;
        }

        /// <summary>
        /// Returns a header of tenant, terminal and date, then four lines (04 to 07) per hour, then
        /// the day's totals as fields 08 to 10.
        /// </summary>
        public static List<String> SalesFormat_MegaworldHourly(DateTime datetime)
        {
            List<String> resultList = new List<String>();

            String transactionDate = datetime.ToString("yyyy-MM-dd");
            String nextTransactionDate = datetime.AddDays(1).ToString("yyyy-MM-dd");

            // StartTime and EndTime are offsets in seconds from midnight of the reporting date.
            // Example: 36000 and 79200 give 10:00:00 and 22:00:00.
            DateTime StartTime = datetime.Date.AddSeconds(cls_globalvariables.StartTime);
            DateTime EndTime = datetime.Date.AddSeconds(cls_globalvariables.EndTime);

            DateTime hour = StartTime;

            String wholeday = "";

            // Builds one single-row SELECT per hour, joined by UNION ALL, from StartTime up to and
            // including EndTime. With 10:00 and 22:00 that gives 13 rows. The do-while always
            // emits StartTime, even when EndTime is earlier.
            do
            {
                wholeday = wholeday + "SELECT '" + hour.ToString("yyyy-MM-dd HH:mm:ss") + "' AS `Date` ";

                hour = hour.AddHours(1);

                if (hour <= EndTime)
                {
                    wholeday += "UNION ALL \n";
                }
            } while (hour <= EndTime);

            Decimal tempamt;

            cutoffWhere = zreadFunc.getCutOffWhere(datetime, datetime).Replace("saleshead", "SH");

            // The inner query makes one row per sales head within the time window. Each row holds
            // the rounded sum of quantity times price, the absolute amount of a joined method-14
            // collection line as Excess, and IsValid for shown sales with status 1. The RIGHT JOIN
            // onto the hour list keeps hours with no sales, which then sum to 0. Rows are matched
            // by HOUR alone, so any sale in that clock hour lands there.
            DataTable dt = mySQLFunc.getdb(@"
                SELECT
					HOUR(X.`Date`) AS 'Hour',
	                COALESCE(SUM(IF(`IsValid` = 1, `Sales` + `Excess`, 0)), 0) AS 'Sales',
	                COALESCE(SUM(IF(`IsValid` IS NULL OR `IsValid` = 0, 0, 1)), 0) AS 'TotalTransactionCount',
                    COALESCE(SUM(IF(`IsValid` = 1, 1, 0)), 0) AS 'TotalCustomers'
                FROM
                (
	                SELECT
		                `date` AS 'Date',
                        CONCAT(HOUR(`Date`), ':00') as 'Hour',
		                COALESCE(SUM(ROUND(SD.`quantity` * SD.`price`, 2)), 0) AS 'Sales',
                        COALESCE(ROUND(ABS(CHS.`amount`), 2), 0) AS 'Excess',
		                IF(SH.`show` = 1 AND SH.`status` = 1, 1, 0) AS 'IsValid'
	                FROM
		                `saleshead` as SH
                    LEFT JOIN  (SELECT DISTINCT `salesheadwid`, `cutoffid` 
                           FROM `transactioncutoffs` 
                            GROUP BY `salesheadwid`) AS TC ON TC.`salesheadwid` = SH.`wid`
	                LEFT JOIN
		                `salesdetail` as SD ON SD.`headid` = SH.`wid`
	                LEFT JOIN
		                `product` as P ON P.`wid` = SD.`productid`
	                LEFT JOIN
		                `department` as D ON D.`wid` = P.`departmentid`
                    LEFT JOIN
						`collectionsales` AS CS ON CS.`saleswid` = SH.`wid`
					LEFT JOIN
                    (SELECT 
						CH.`wid`, CD.`method`, CD.`amount`
					FROM
						`collectionhead` AS CH
							LEFT JOIN
						`collectiondetail` AS CD ON CD.headid = CH.wid
					WHERE
						CD.`method` = 14 AND 
                        CH.`collectiondate` BETWEEN '" + StartTime.ToString("yyyy-MM-dd HH:mm:ss") + @"' AND '" + EndTime.ToString("yyyy-MM-dd HH:mm:ss") + @"') 
                        AS CHS ON CHS.`wid` = CS.`headid`						
	                WHERE
		                `terminalno` = " + cls_globalvariables.Terminal + @" AND SH.`branchid` = " + cls_globalvariables.BranchId + @" AND " + cutoffWhere + @" AND
		                SH.`date` BETWEEN '" + StartTime.ToString("yyyy-MM-dd HH:mm:ss") + "' AND '" + EndTime.ToString("yyyy-MM-dd HH:mm:ss") + @"'
	                GROUP BY
		                SH.wid
                ) AS Y
				RIGHT JOIN
				( " + wholeday + @"
				) AS X ON HOUR(X.`Date`) = HOUR(Y.`Date`)
                GROUP BY
	                HOUR(X.`Date`)
				ORDER BY
					X.`Date`",
                false);

            String TenantNo = cls_globalvariables.Accred_TenantNoOrAccountNo;

            Decimal TotalCustomers = 0;
            Decimal GrossSales = 0;
            Decimal TransCount = 0;

            resultList.Add(String.Format("01{0}", TenantNo.Length < 8 ? TenantNo.Substring(0, TenantNo.Length) : TenantNo.Substring(0, 8)));
            resultList.Add(String.Format("02{0}", cls_globalvariables.Terminal));
            resultList.Add(String.Format("03{0}", datetime.ToString("MMddyyyy")));

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // MySQL HOUR returns 0 to 23, and a midnight hour is written as "24".
                String hourNumber = dt.Rows[i]["Hour"].ToString();
                resultList.Add(String.Format("04{0}", (hourNumber == "0") ? "24" : hourNumber));

                // Each hour's sales, transaction count and customer count are written and also
                // added to the day totals emitted after the loop.
                tempamt = Convert.ToDecimal(dt.Rows[i]["Sales"].ToString());
                GrossSales += tempamt;
                resultList.Add(String.Format("05{0}", tempamt.ToString("N2").Replace(".", "").Replace(",", "")));

                tempamt = Convert.ToDecimal(dt.Rows[i]["TotalTransactionCount"].ToString());
                TransCount += tempamt;
                resultList.Add(String.Format("06{0}", tempamt.ToString()));

                tempamt = Convert.ToDecimal(dt.Rows[i]["TotalCustomers"].ToString());
                TotalCustomers += tempamt;
                resultList.Add(String.Format("07{0}", tempamt.ToString()));
            }

            // Same separator stripping as the hourly field 05, applied in the other order; under
            // the "," and "." separators it gives the same digits.
            resultList.Add(String.Format("08{0}", GrossSales.ToString("N2").Replace(",", "").Replace(".", "")));
            resultList.Add(String.Format("09{0}", TransCount.ToString()));
            resultList.Add(String.Format("10{0}", TotalCustomers.ToString()));

            return resultList;
        }
    }
}
