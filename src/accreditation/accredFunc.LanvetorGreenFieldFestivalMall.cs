/*
 * Builds the text lines of four sales reports for one business date from the point-of-sale MySQL
 * data, each returned as a list of strings. The Lanvetor format writes a summary line, one line
 * per receipt followed by its item lines, then refund lines, and ends with an MD5 hash of
 * everything before it. The GreenField format produces one fixed-width line. The FestivalMall
 * daily format produces twenty coded lines, and its hourly format produces 24 hour slots; all the
 * FestivalMall amounts are written in cents. The Lanvetor and hourly methods both overwrite the
 * shared cutoffWhere field before splicing it, the terminal, the branch and a date range into
 * their SQL, so each query must be built right after the field is set.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using RetailPOS.cls;

namespace RetailPOS.accreditation
{
    public partial class accredFunc
    {
        /// <summary>
        /// Holds the cutoff filter SQL with the table name swapped for the alias of the query about
        /// to be built. Each method that reads it sets it first, so its value from an earlier call
        /// is never reused.
        /// </summary>
        private static string cutoffWhere = "";

        
        /// <summary>
        /// Returns the Lanvetor lines in this order: one "S" summary, then an "H" line for each
        /// receipt followed by that receipt's "T" item lines, then "R" refund lines, and finally a
        /// 32-character lowercase MD5 hex line.
        /// </summary>
        public static List<string> SalesFormat_Lanvetor(DateTime datetime)
        {
            List<string> output = new List<string>();

            // The account is right-aligned in five characters and the terminal in four. PadLeft
            // never truncates, so longer values are kept whole and push later fields to the right.
            string acc = cls_globalvariables.Accred_TenantNoOrAccountNo.PadLeft(5, ' '); //5
            string terminal = cls_globalvariables.Terminal.PadLeft(4, ' '); //9

            // The old grand total from get_old_grandtotal is rounded half away from zero to cents,
            // so 1500.125 becomes 1500.13. The day's total is then added and the sum is rounded
            // again.
            decimal oldgrand = Math.Round(fnc.fncHardware.get_old_grandtotal(3, datetime), 2, MidpointRounding.AwayFromZero);
            decimal currenttotal = zreadFunc.get_currenttotal_data(datetime, false);
            decimal newgrand = Math.Round(oldgrand + currenttotal, 2, MidpointRounding.AwayFromZero);

            // The S amounts and the date are right-aligned in 17 characters. "MM/dd/yyyy" is ten
            // characters, so the date gets seven leading spaces.
            string oldGrand = oldgrand.ToString("0.00").PadLeft(17, ' '); //17
            string newGrand = newgrand.ToString("0.00").PadLeft(17, ' '); //17
            string zdate = datetime.ToString("MM/dd/yyyy").PadLeft(17, ' '); //17 

            // The S line is "S", the account, the terminal, the old and new grand totals and the
            // date: 61 characters when every value fits its width.
            output.Add("S" + acc.PadLeft(5, '0') + terminal + oldGrand + newGrand + zdate);


            // Every "saleshead" in the cutoff SQL becomes "H", the alias that the head and item
            // queries use. The fragment and the date range are appended straight after an "AND".
            cutoffWhere = zreadFunc.getCutOffWhere(datetime, datetime).Replace("saleshead", "H");

            // getting all headers
            string query_head = "\r\n                SELECT `hwid`, `dwid`,`invoiceno`, `ornumber`, `datetime`,\r\n                 SUM(IF(`show`=1 AND `status`=1 AND `productid`=1,`quantity`*`oprice`,0)) as 'servicecharge',\r\n                 SUM(IF(`show`=1 AND `status`=1,`quantity`*`vat`,0)) as 'totalvat',\r\n                 SUM(IF(`show`=1 AND `status`=1,`quantity`*`oprice`,0)) as 'totalsaleamount',\r\n                 IF(`show`=0 OR `status`=0,1,0) as 'isvoid',\r\n                 (`govtdcs`) + sum(`seniordcsum`) as 'govtdc', (`otherdcs`) + sum(`otherdetaildc`) as 'otherdc'\r\n                FROM (\r\n                 SELECT A.*,\r\n                  coalesce(sum(if(`headtype`=11,`headdisc`*coalesce(B.`headdiscperc`,1),0)),0) as 'govtdcs', \r\n                  coalesce(sum(if(`headtype`<>11,`headdisc`*coalesce(B.`headdiscperc`,1),0)),0) as 'otherdcs'\r\n                 FROM (\r\n                  SELECT A.*,\r\n                   sum(A.`seniordc`)+if(sum(A.issenior)>0,sum(A.`nonvatdc`),0) as 'seniordcsum', \r\n                   sum(A.`otherdcsum`)+if(sum(A.issenior)=0,sum(A.`nonvatdc`),0) as 'otherdetaildc'\r\n                  FROM (\r\n                   SELECT H.wid as 'hwid', H.invoiceno, H.ornumber, H.`date`, H.`status`, H.`show`,D.wid as 'dwid',\r\n                    CONCAT(DATE(H.`datecreated`),' ',TIME(H.`datecreated`)) as 'datetime',\r\n                    D.productid, D.quantity, D.bigquantity, D.oprice, D.senior, D.vat,\r\n                    SD.`amount` as 'detaildisc', SD.`type` as 'detailtype',\r\n                    SH.`amount` as 'headdisc', SH.`type` as 'headtype',\r\n                    coalesce(sum(if(SD.`type`=2,SD.`amount`*D.quantity,0)),0) as 'seniordc', \r\n                    coalesce(sum(if(SD.`type`=3,SD.`amount`*D.quantity,0)),0) as 'nonvatdc', \r\n                    coalesce(sum(if(SD.`type`<>2 and SD.`type`<>3,SD.`amount`*D.quantity,0)),0) as 'otherdcsum',\r\n                    sum(if(SD.`type`=2,1,0)) as 'issenior', coalesce(SH.`id`,0) as 'shid'\r\n                   FROM \r\n                   `salesdetail` as D LEFT JOIN `salesdetaildiscounts` as SD on SD.salesdetailwid = D.wid, \r\n                   `saleshead` as H LEFT JOIN `salesheaddiscounts` as SH on SH.salesheadwid = H.wid\r\n                    LEFT JOIN  (SELECT DISTINCT `salesheadwid`, `cutoffid` \r\n                           FROM `transactioncutoffs` GROUP BY `salesheadwid`) AS TC ON TC.`salesheadwid` = H.`wid`\r\n                   WHERE H.`wid`=D.`headid` \r\n                    AND H.`type` = 3\r\n                    AND D.`quantity` > 0\r\n                    AND H.`terminalno` = " + cls_globalvariables.Terminal +
                    @"
                    AND H.`branchid` = " + cls_globalvariables.BranchId +
                           @" AND
                    " + cutoffWhere +
                    zreadFunc.GetSQLDateRange("H.`date`", datetime, datetime) +
                @"
                   GROUP BY H.wid, D.wid, coalesce(SH.`id`,0), coalesce(SD.`type`,0)
                  ) A 
                  group by `hwid`,`dwid`,`shid`
                 ) A 
                    left join (
                  select H.wid, sum(if(D.quantity>0,D.quantity*D.price,0))/sum(D.`quantity`*D.`price`) as 'headdiscperc'
                  FROM 
                    saleshead as H
                        LEFT JOIN `transactioncutoffs` AS TC ON TC.`salesheadwid` = H.`wid`,
                    salesdetail as D
                  WHERE H.wid = D.headid
                   AND H.`show` = 1 
                   AND H.`status` = 1
                   AND H.`terminalno` = " + cls_globalvariables.Terminal +
                            @"
                   AND H.`branchid` = " + cls_globalvariables.BranchId +
                           @" AND
                    " + cutoffWhere +
                    zreadFunc.GetSQLDateRange("H.`date`", datetime, datetime) +
                @"
                  GROUP BY H.wid
                 ) B on A.hwid = B.wid
                 GROUP BY `hwid`,`dwid`
                ) A
                GROUP BY `hwid`";


            // getting all transactions
            string query_transactions = 
                @" SELECT `hwid`,`ornumber` as 'invoiceno', `dwid` as 'transactionno', `datetime`,
                 IF(D.`quantity`<0, -1*D.`oprice`,D.`oprice`) as 'price', ABS(D.`quantity`) as 'quantity',
                 P.`product` as 'itemcode', P.`description` as 'description',
                 D.`quantity`*D.`oprice` as 'saleamount', D.`vat`*D.`quantity` as 'vat',
                 COALESCE(`govtdc` / `totalamt` * D.quantity * D.oprice,0) as 'govtdc',
                 COALESCE(`otherdc` / `totalamt` * D.quantity * D.oprice,0) as 'otherdc'
                from (
                 SELECT `hwid`, `dwid`,`invoiceno`, `ornumber`, `datetime`,
                  SUM(quantity * bigquantity * oprice) as 'totalamt',
                  (`govtdcs`) + sum(`seniordcsum`) as 'govtdc', (`otherdcs`) + sum(`otherdetaildc`) as 'otherdc'
                 FROM (
                  SELECT A.*,
                   coalesce(sum(if(`headtype`=11,`headdisc`*coalesce(B.`headdiscperc`,1),0)),0) as 'govtdcs', 
                   coalesce(sum(if(`headtype`<>11,`headdisc`*coalesce(B.`headdiscperc`,1),0)),0) as 'otherdcs'
                  FROM (
                   SELECT A.*,
                    sum(A.`seniordc`)+if(sum(A.issenior)>0,sum(A.`nonvatdc`),0) as 'seniordcsum', 
                       sum(A.`otherdcsum`)+if(sum(A.issenior)=0,sum(A.`nonvatdc`),0) as 'otherdetaildc'
                   FROM (
                    SELECT H.wid as 'hwid', H.invoiceno, H.ornumber, H.`date`, H.`status`, H.`show`,D.wid as 'dwid',
                     CONCAT(DATE(H.`datecreated`),' ',TIME(H.`datecreated`)) as 'datetime',
                     D.productid, D.quantity, D.bigquantity, D.price, D.oprice, D.senior, D.vat,
                     SD.`amount` as 'detaildisc', SD.`type` as 'detailtype',
                     SH.`amount` as 'headdisc', SH.`type` as 'headtype',
                     coalesce(sum(if(SD.`type`=2,SD.`amount`*D.quantity,0)),0) as 'seniordc', 
                        coalesce(sum(if(SD.`type`=3,SD.`amount`*D.quantity,0)),0) as 'nonvatdc', 
                        coalesce(sum(if(SD.`type`<>2 and SD.`type`<>3,SD.`amount`*D.quantity,0)),0) as 'otherdcsum',
                        sum(if(SD.`type`=2,1,0)) as 'issenior', coalesce(SH.`id`,0) as 'shid'
                    FROM 
                    `salesdetail` as D LEFT JOIN `salesdetaildiscounts` as SD on SD.salesdetailwid = D.wid, 
                    `saleshead` as H LEFT JOIN `salesheaddiscounts` as SH on SH.salesheadwid = H.wid
                    LEFT JOIN  (SELECT DISTINCT `salesheadwid`, `cutoffid` 
                           FROM `transactioncutoffs` GROUP BY `salesheadwid`) AS TC ON TC.`salesheadwid` = H.`wid`
                    WHERE H.`wid`=D.`headid` 
                     AND H.`type` = 3
                     AND D.`quantity` > 0
                     AND H.`terminalno` = " + cls_globalvariables.Terminal +
                            @"
                     AND H.`branchid` = " + cls_globalvariables.BranchId +
                           @" AND " + cutoffWhere +
                            zreadFunc.GetSQLDateRange("H.`date`", datetime, datetime) +
                    @"  GROUP BY H.wid, D.wid, coalesce(SH.`id`,0), coalesce(SD.`type`,0)
                   ) A 
                   group by `hwid`,`dwid`,`shid`
                  ) A
                        left join (
                      select H.wid, sum(if(D.quantity>0,D.quantity*D.price,0))/sum(D.`quantity`*D.`price`) as 'headdiscperc'
                      from saleshead as H
                        LEFT JOIN `transactioncutoffs` AS TC ON TC.`salesheadwid` = H.`wid`,
                        salesdetail as D
                      where H.wid = D.headid
                       and H.`show` = 1 
                       and H.`status` = 1
                       AND H.`terminalno` = " + cls_globalvariables.Terminal +
                            @"
                       AND H.`branchid` = " + cls_globalvariables.BranchId +
                           @" AND " + cutoffWhere +
                            zreadFunc.GetSQLDateRange("H.`date`", datetime, datetime) +
                    @"
                      GROUP BY H.wid
                     ) B ON A.hwid = B.wid
                  GROUP BY `hwid`,`dwid`
                 ) A
                 GROUP BY `hwid`
                ) A 
                LEFT JOIN `salesdetail` as D on D.headid = A.hwid AND D.`quantity` > 0 
                LEFT JOIN `product` as P on P.wid = D.productid";


            // Rebuilt with the alias "SH" for the returns query only. The two earlier query
            // strings were already concatenated, so they keep the "H" version.
            cutoffWhere = zreadFunc.getCutOffWhere(datetime, datetime).Replace("saleshead", "SH");
            // getting all returns
            string query_returns = @"SELECT SH.`ornumber`,SH.`date`, ABS(SUM(SD.`quantity`*SD.`price`)) as `refundamount`
                FROM 
                    `saleshead` as SH  
                        LEFT JOIN  (SELECT DISTINCT `salesheadwid`, `cutoffid` 
                           FROM `transactioncutoffs` 
                            GROUP BY `salesheadwid`) AS TC ON TC.`salesheadwid` = SH.`wid`,
                    `salesdetail` as SD
                WHERE SH.`wid` = SD.`headid` AND SH.`show`=1 AND SH.`status`= 1 
                AND SH.`branchid`= " + cls_globalvariables.BranchId + @" 
                AND SH.`terminalno`=" + cls_globalvariables.Terminal + @"
                AND SD.`quantity`< 0  AND " + cutoffWhere + zreadFunc.GetSQLDateRange("SH.`date`", datetime, datetime) + @"
                GROUP BY SH.`wid`;";


            // Returns one row per type-3 sales head on this terminal and branch inside the cutoff
            // and date range, counting positive-quantity lines only. Sale amount, VAT and service
            // charge (product id 1) are summed over valid lines (show=1, status=1), and isvoid is
            // 1 when show or status is 0. Header discounts are scaled by the ratio of
            // positive-line value to all-line value: sales of 1000 with a return line of -200 give
            // 1000/800 = 1.25, so a header discount of 40 counts as 50. A zero denominator yields
            // NULL in MySQL, and COALESCE then uses 1.
            DataTable headsTable = mySQLFunc.getdb(query_head, false);
            // Returns one row per positive-quantity line, with its head's ornumber as invoiceno
            // and the line wid as transactionno. The head's discounts are spread across its lines
            // by value: govtdc / totalamt * quantity * oprice. For example, a head govtdc of 20,
            // totalamt of 200 and a line of 2 x 50 give 20/200*100 = 10. When totalamt is 0 the
            // division is NULL and COALESCE gives 0.
            DataTable transactionsTable = mySQLFunc.getdb(query_transactions, false);
            // Returns one row per valid head that has negative-quantity lines. The refund is the
            // absolute value of their quantity*price sum, so lines of -2 x 30 and -1 x 15 give 75.
            DataTable returnsTable = mySQLFunc.getdb(query_returns, false);

            decimal totaldc = 0;
            decimal totaldc2 = 0;
            // govtdc holds type-2 line discounts, plus type-3 line discounts when the line also
            // carries a type-2 discount, plus type-11 header discounts. otherdc holds every other
            // discount.
            foreach(DataRow headRow in headsTable.Rows)
            {
                /*
                 "01" TIN
                 "02" Serial Number
                 "03" Invoice No
                 "04" Date (mm/dd/yyyy hh:mm)
                 "05" Sales
                 "06" VAT
                 "07" AC Discount
                 "08" Others Discount/Adjustment
                 "09" Service Charge
                 "10" E Void
                 */

                string tin = headRow["ornumber"].ToString().PadRight(14, ' ');//14
                // The datetime column is a "date time" string built from datecreated by CONCAT,
                // and it is parsed back here using the current culture.
                DateTime date = Convert.ToDateTime(headRow["datetime"]);
                // The hour uses a 24-hour clock, so 1:05 PM is written as "13:05".
                string dateandtime = date.ToString("MM/dd/yyyy HH:mm").PadRight(17, ' ');//17
                // The H fields are left-aligned with trailing spaces, unlike the S line, which
                // right-aligns them. ornumber takes 14 characters and the six amount and date
                // fields take 17 each.
                decimal sale = Convert.ToDecimal(headRow["totalsaleamount"]);
                string sales = sale.ToString("0.00").PadRight(17, ' ');//17
                decimal tax = Convert.ToDecimal(headRow["totalvat"]);
                string vat = tax.ToString("0.00").PadRight(17, ' ');//17
                decimal discount = Convert.ToDecimal(headRow["govtdc"]);
                string ac = discount.ToString("0.00").PadRight(17, ' ');//17
                decimal discount2 = Convert.ToDecimal(headRow["otherdc"]);
                string otherdisc = discount2.ToString("0.00").PadRight(17, ' ');//17
                decimal service = Convert.ToDecimal(headRow["servicecharge"]);
                string sc = service.ToString("0.00").PadRight(17, ' ');//17
                // The void flag is a single "1" or "0" character, so with fields that fit, an H
                // line is 1+14+6x17+1 = 118 characters.
                string evoid = headRow["isvoid"].ToString();

                // The H line is written before its T lines, so each receipt's items follow it
                // directly.
                output.Add(
                    "H" +
                    tin +
                    dateandtime +
                    sales +
                    vat +
                    ac +
                    otherdisc +
                    sc +
                    evoid);

                totaldc += Convert.ToDecimal(headRow["govtdc"]) + Convert.ToDecimal(headRow["otherdc"]);

                //transactions
                /*
                  "01" TIN
                  "02" Serial Number
                  "03" Invoice No
                  "04" Transaction No
                  "05" Item Code
                  "06" Item Description
                  "07" Price
                  "08" Quantity
                  "09" Sale of Items
                  "10" VAT of Items
                  "11" AC Discount of Item
                  "12" Others Discount of Item
                */

                var query = from row in transactionsTable.AsEnumerable() where row.Field<string>("invoiceno") == headRow["ornumber"].ToString() select row;
                // Keeps every item row whose invoiceno equals this head's ornumber.
                // CopyToDataTable throws InvalidOperationException when nothing matches, so each
                // head needs at least one positive line with the same ornumber.
                DataTable filteredRows = new DataTable();
                filteredRows = query.CopyToDataTable<DataRow>();

                // The item numbers start from the last seven characters of the first row's line
                // wid, with leading zeros removed, minus one. For example, "...0001234" gives
                // 1233, and the increment at the top of the loop then makes the rows 1234, 1235
                // and so on. A wid shorter than seven characters, or one ending in seven zeros,
                // makes Substring or ToInt64 throw.
                string firsttransno = filteredRows.Rows[0]["transactionno"].ToString();
                long transno = Convert.ToInt64(firsttransno.Substring(firsttransno.Length - 7).TrimStart(new Char[] { '0' })) - 1;
                foreach (DataRow transactionRow in filteredRows.Rows) 
                {
                    // The T line's first field is the same ornumber as its H line, left-aligned in
                    // 14 characters.
                    string headtin = transactionRow["invoiceno"].ToString().PadRight(14, ' ');//14
                    transno++;
                    string transaction = transno.ToString().PadRight(14, ' '); //14
                    string code = transactionRow["itemcode"].ToString().PadRight(15, ' ');//15
                    // Descriptions are padded to 50 characters and never cut, so a longer one
                    // shifts the price and every field after it.
                    string description = transactionRow["description"].ToString().PadRight(50,' ');//50
                    decimal prices = Convert.ToDecimal(transactionRow["price"]);
                    string price = prices.ToString("0.00").PadRight(17, ' ');//17
                    // If the quantity holds a fraction, Convert.ToInt32 rounds it to the nearest
                    // whole number, with halves going to the even number, so 2.5 becomes 2.
                    int qty = Convert.ToInt32(transactionRow["quantity"]);
                    string quantity = qty.ToString().PadRight(10, ' ');//10
                    decimal amounts = Convert.ToDecimal(transactionRow["saleamount"]);
                    string amount = amounts.ToString("0.00").PadRight(17, ' ');//17
                    decimal taxes = Convert.ToDecimal(transactionRow["vat"]);
                    string itemvat = taxes.ToString("0.00").PadRight(17, ' ');//17
                    decimal tDc = Convert.ToDecimal(transactionRow["govtdc"]);
                    string acdisc = tDc.ToString("0.00").PadRight(17, ' ');//17
                    decimal oDc = Convert.ToDecimal(transactionRow["otherdc"]);
                    string odisc = oDc.ToString("0.00").PadRight(17, ' ');//17

                    // The T line is 1+14+14+15+50+17+10+17+17+17+17 = 189 characters when every
                    // value fits.
                    output.Add(
                        "T" +
                        headtin +
                        transaction +
                        code +
                        description +
                        price +
                        quantity +
                        amount +
                        itemvat +
                        acdisc +
                        odisc);

                    totaldc2 += Convert.ToDecimal(transactionRow["govtdc"]) + Convert.ToDecimal(transactionRow["otherdc"]);
                }
            }

            // refunds
            /*
                  "01" TIN
                  "02" Date (mm/dd/yyyy hh:mm)
                  "03" Refund Amount
            */
            decimal returnAmount = 0;
            // One R line is written per returns row after all the H and T lines, so refunds are
            // not placed under their receipts.
            foreach (DataRow returnRow in returnsTable.Rows)
            {
                string refin = returnRow["ornumber"].ToString().PadRight(14,' ');//14
                DateTime date = Convert.ToDateTime(returnRow["date"]);
                // "hh" is the 12-hour clock with no AM/PM marker, so 13:05 prints as "01:05".
                string refdate = date.ToString("MM/dd/yyyy hh:mm").PadRight(17, ' ');//17
                decimal refa = Convert.ToDecimal(returnRow["refundamount"]);
                string refamount = refa.ToString("0.00").PadRight(17,' ');//17

                // The R line is "R", ornumber (14), date (17) and refund amount (17): 49
                // characters when the values fit.
                output.Add(
                    "R" +
                    refin +
                    refdate +
                    refamount);

                returnAmount += Convert.ToDecimal(returnRow["refundamount"]);
            }

            // compute md5
            StringBuilder sb = new StringBuilder();
            // Joins every line with Environment.NewLine and leaves no newline after the last, so
            // the hash covers exactly the lines above in their order.
            for (int i = 0; i < output.Count; i++) 
            {
                sb.Append(output[i]);
                if (i != output.Count - 1) 
                {
                    sb.Append(Environment.NewLine);
                }
            }
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // Encoding.Default is the platform's default encoding, so non-ASCII descriptions hash
            // to bytes that depend on it.
            byte[] mdbyte = System.Text.Encoding.Default.GetBytes(sb.ToString());
            // The 16-byte hash becomes 32 lowercase hex characters once BitConverter's dashes are
            // removed.
            string md = BitConverter.ToString(md5.ComputeHash(mdbyte)).Replace("-", "").ToLower();
            md5.Dispose();

            // The hash line is added last and is not part of the text it was computed from.
            output.Add(md);
            return output;
        }

        /// <summary>
        /// Builds the single GreenField line from the day's z-reading totals, with the amounts
        /// right-aligned and given two decimals.
        /// </summary>
        public static List<string> SalesFormat_GreenField(DateTime datetime)
        {
            DataRow dr = zreadFunc.get_values_from_posxyzread(datetime, 3, false);

            decimal vatable_sales = Convert.ToDecimal(dr["vatable_sale"]);
            decimal nonvat_sales = Convert.ToDecimal(dr["nonvat_sale"]);
            decimal discount = Convert.ToDecimal(dr["total_discount"]);
            
            decimal vatable_return = Convert.ToDecimal(dr["vatable_return"]);
            decimal nonvat_return = Convert.ToDecimal(dr["nonvat_return"]);
            decimal void_total = Convert.ToDecimal(dr["total_void_amount"]);
            // The successful transaction count is read as an int and held as a decimal, so it
            // prints without decimals.
            decimal gross_transaction = Convert.ToInt32(dr["success_trans"]);

            
            // Returns are summed as absolute values, whatever sign the z-reading stores.
            decimal total_return = Math.Abs(vatable_return) + Math.Abs(nonvat_return);
            // The gross for the day is vatable sales plus non-VAT sales plus the discount, so the
            // discount is added back to the sales figures.
            decimal total_gross = vatable_sales + nonvat_sales + discount;
            decimal zero_rated_sale = 0;
            decimal total_void = void_total;

            // This takes the 12% VAT out of a VAT-inclusive base. Returns are added to sales, so
            // negative returns shrink the base: 1120 of sales with a -112 return gives
            // 1008*0.12/1.12 = 108. The result is not rounded before being formatted.
            decimal vat_amount = (vatable_sales + vatable_return) * 0.12m / 1.12m;
            decimal service_charge = 0;

            decimal old_grand_total = zreadFunc.get_all_in_oldgrand(datetime);
            // The new grand total is the old one plus the day's gross, so the gross field below
            // equals total_gross.
            decimal new_grand_total = old_grand_total + total_gross;

            string tenantnoaccno = cls_globalvariables.Accred_TenantNoOrAccountNo.PadRight(8, ' ');//8
            string terminalno = cls_globalvariables.Accred_TerminalNo.PadRight(3, ' ');//3
            // "MM/dd/yy" is always eight characters, so the date needs no padding.
            string zreaddate = datetime.ToString("MM/dd/yy");//8
            string oldgrandtotal = old_grand_total.ToString("0.00").PadLeft(15, ' ');//15
            string newgrandtotal = new_grand_total.ToString("0.00").PadLeft(15, ' ');//15
            string grossfortheday = (new_grand_total - old_grand_total).ToString("0.00").PadLeft(11, ' ');//11
            // The vatable amount is the day's gross minus the discount, VAT, returns and voids
            // (zero-rated sales and service charge are 0). For example, vatable sales of 1120, a
            // discount of 100 and no returns or voids give 1220-100-120 = 1000.
            string vatableamount = (new_grand_total - old_grand_total - discount - zero_rated_sale - vat_amount - service_charge - total_return - total_void).ToString("0.00").PadLeft(11, ' ');//11
            string discountamount = discount.ToString("0.00").PadLeft(11, ' ');//11
            string totalreturn = total_return.ToString("0.00").PadLeft(11, ' ');//11
            string totalvoid = total_void.ToString("0.00").PadLeft(11, ' ');//11
            string vatamount = vat_amount.ToString("0.00").PadLeft(11, ' ');//11
            string zerorated = zero_rated_sale.ToString("0.00").PadLeft(11, ' ');//11
            string svccharge = service_charge.ToString("0.00").PadLeft(11,' ');//11
            string other1 = nonvat_sales.ToString("0.00").PadLeft(11, ' ');//11
            string transactioncounter = gross_transaction.ToString().PadLeft(9, ' ');//9

            // The line is 8+3+8+15+15+9x11+9 = 157 characters when every value fits.
            string header = tenantnoaccno + terminalno + zreaddate + oldgrandtotal + newgrandtotal + grossfortheday + vatableamount + discountamount + 
                                                totalreturn + totalvoid + vatamount + zerorated + svccharge + other1 + transactioncounter;

            List<string> output = new List<string>();
            output.Add(header);

            return output;
        }

        /// <summary>
        /// Builds the twenty FestivalMall daily lines, each a two-digit code followed by its value
        /// with no padding. Amounts are whole cents.
        /// </summary>
        public static List<string> SalesFormat_FestivalMall(DateTime dateTime)
        {
            DataRow dr = zreadFunc.get_values_from_posxyzread(dateTime, 3, false);

            // Each z-reading amount is rounded half away from zero to cents before it is used, so
            // the cent conversions below are exact for these values.
            decimal vatable_sales = Math.Round(Convert.ToDecimal(dr["vatable_sale"]), 2, MidpointRounding.AwayFromZero);
            decimal nonvat_sales = Math.Round(Convert.ToDecimal(dr["nonvat_sale"]), 2, MidpointRounding.AwayFromZero);
            decimal senior_sales = Math.Round(Convert.ToDecimal(dr["senior_sale"]), 2, MidpointRounding.AwayFromZero);

            decimal vatable_return = Math.Round(Convert.ToDecimal(dr["vatable_return"]), 2, MidpointRounding.AwayFromZero);
            decimal nonvat_return = Math.Round(Convert.ToDecimal(dr["nonvat_return"]), 2, MidpointRounding.AwayFromZero);
            decimal senior_return = Math.Round(Convert.ToDecimal(dr["senior_return"]), 2, MidpointRounding.AwayFromZero);

            decimal discount = Math.Round(Convert.ToDecimal(dr["total_discount"]), 2, MidpointRounding.AwayFromZero);
            // This recovers the senior discount from the net senior sales, treating
            // cls_globalvariables.senior as a fraction. With a rate of 0.2, a net of 80 gives
            // 80/0.8*0.2 = 20. This value is not rounded, and a rate of 1 would divide by zero.
            decimal discount_senior = ((senior_sales + senior_return) / (1 - cls_globalvariables.senior)) * cls_globalvariables.senior;
            
            decimal void_total = Math.Round(Convert.ToDecimal(dr["total_void_amount"]), 2, MidpointRounding.AwayFromZero);
            

            decimal total_return = Math.Abs(vatable_return) + Math.Abs(nonvat_return);
            // Gross here means VAT-inclusive vatable sales net of returns, and net means non-VAT
            // sales net of returns.
            decimal total_gross = vatable_sales + vatable_return;
            decimal total_net = nonvat_sales + nonvat_return;

            decimal vat_amount = Math.Round((vatable_sales + vatable_return) * 0.12m / 1.12m, 2, MidpointRounding.AwayFromZero);

            decimal grandtotal_old = Math.Round(Convert.ToDecimal(dr["oldgrandtotal"]), 2, MidpointRounding.AwayFromZero);
            decimal grandtotal_new = Math.Round(Convert.ToDecimal(dr["newgrandtotal"]), 2, MidpointRounding.AwayFromZero);

            long startor = Convert.ToInt64(dr["startor"]);
            long endor = Convert.ToInt64(dr["endor"]);
            int successtransactions = Convert.ToInt32(dr["success_trans"]);
            // Transactions with a sale are counted from the first and last receipt numbers, both
            // inclusive: 1001 to 1050 gives 50. If either number is 0, the count is 0.
            int withsaletransactions = (int)((startor == 0 || endor == 0) ? 0 : (endor - startor) + 1);


            string taxPayerID = cls_globalvariables.Accred_TenantNoOrAccountNo;//10
            string serialNumber = cls_globalvariables.Accred_TerminalNo.PadRight(2,' ');//2
            // Month and day are zero-padded to two digits and the year to four, giving MMddyyyy,
            // for example 03072024.
            string transactionZDate = dateTime.Month.ToString().PadLeft(2,'0') + dateTime.Day.ToString().PadLeft(2,'0') + dateTime.Year.ToString().PadLeft(4,'0');//8

            // The (long) cast truncates toward zero after multiplying by 100. Rounded values
            // convert exactly, but the unrounded senior discount loses its sub-cent part: 20.006
            // becomes 2000.
            string OGS = ((long)(grandtotal_old * 100)).ToString();
            string NGS = ((long)(grandtotal_new * 100)).ToString();
            string GrossSale = ((long)(total_gross * 100)).ToString();
            string NetSale = ((long)(total_net * 100)).ToString();
            string SeniorCitizenSale = ((long)(discount_senior * 100)).ToString();
            string Discount = ((long)((discount - discount_senior) * 100)).ToString();//only regular discounts
            string PWDSale = "0";
            string Refund = ((long)(total_return * 100)).ToString();
            string Void = ((long)(void_total * 100)).ToString();
            string ReadCount = dr["readcount"].ToString();
            string GrossVat = ((long)(vat_amount * 100)).ToString();
            // Net VAT is the vatable gross with its VAT removed, in cents.
            string NetVat = ((long)((total_gross - vat_amount) * 100)).ToString();
            string VatOnDiscount = "0";
            string TotalNumberOfTransactions = successtransactions.ToString();
            string TotalNumberOfTransactionsWithSale = withsaletransactions.ToString();
            string NumberOfTransactionsInTestMode = "0";

            List<string> output = new List<string>();
            // The lines are written in fixed code order from 01 to 20. PWD sales, VAT on discount
            // and test-mode transactions are always "0".
            output.Add("01" + taxPayerID);
            output.Add("02" + serialNumber);
            output.Add("03" + transactionZDate);
            output.Add("04" + OGS);
            output.Add("05" + NGS);
            output.Add("06" + GrossSale);
            output.Add("07" + NetSale);
            output.Add("08" + SeniorCitizenSale);
            output.Add("09" + PWDSale);
            output.Add("10" + Discount);
            output.Add("11" + Refund);
            output.Add("12" + Void);
            output.Add("13" + ReadCount);
            output.Add("14" + TotalNumberOfTransactions);
            output.Add("15" + TotalNumberOfTransactionsWithSale);
            output.Add("16" + cls_globalvariables.Accred_SalesDept);
            output.Add("17" + NetVat);
            output.Add("18" + GrossVat);
            output.Add("19" + VatOnDiscount);
            output.Add("20" + NumberOfTransactionsInTestMode);

            return output;
        }

        /// <summary>
        /// Builds the FestivalMall hourly lines: the tenant, terminal and date, then an hour, sales
        /// and count triple for each of the 24 hours, then the day's totals.
        /// </summary>
        public static List<string> SalesFormat_FestivalMallHourly(DateTime dateTime) // for 'hourly sales'
        {
            // TaxpayerID(10)SerialNumber(2)Date(8)Hourly Gross Sales(15), Hourly Transaction Count(10)
            // taxpayerID = cls_globalvariables.Accred_TenantNoOrAccountNo
            // serialNumber = cls_globalvariables.Accred_TerminalNo
            // date = "MMddyyyy"
            
            List<string> output = new List<string>();

            DataTable dt;
            List<string> headers = new List<string>();


            // The date is spliced into the SQL as yyyy-MM-dd, both as a filter and as the base of
            // the 24 hour slots.
            string reportDate = dateTime.ToString("yyyy-MM-dd");
            // The alias here is "SH", matching this query's saleshead alias.
            cutoffWhere = zreadFunc.getCutOffWhere(dateTime, dateTime).Replace("saleshead", "SH");

            string query = @"
                SELECT
					X.`Date` AS 'Date',
	                LPAD(HOUR(X.`Date`) + 1, 2, '0') AS 'Hour',
	                COALESCE(SUM(IF(`IsValid` = 1, `Sales`, 0)), 0) AS 'Sales',
	                COALESCE(SUM(IF(`IsValid` IS NULL, 0, 1)), 0) AS 'TotalTransactionCount'
                FROM
                (
	                SELECT
		                `date` AS 'Date',
                        CONCAT(HOUR(`Date`), ':00') as 'Hour',
		                COALESCE(SUM(ROUND(SD.`quantity` * SD.`price`, 2)), 0) AS 'Sales',
		                IF(SH.`show` = 1 AND SH.`status` = 1, 1, 0) AS 'IsValid'
	                FROM
		                `saleshead` as SH
                    LEFT JOIN  (SELECT DISTINCT `salesheadwid`, `cutoffid` 
                           FROM `transactioncutoffs` GROUP BY `salesheadwid`) AS TC ON TC.`salesheadwid` = SH.`wid`
	                LEFT JOIN
		                `salesdetail` as SD ON SD.`headid` = SH.`wid`
	                LEFT JOIN
		                `product` as P ON P.`wid` = SD.`productid`
	                LEFT JOIN
		                `department` as D ON D.`wid` = P.`departmentid`
	                WHERE
		                `terminalno` = " + cls_globalvariables.Terminal + @" AND SH.`branchid` = " + cls_globalvariables.BranchId + @" AND
		                DATE(`date`) = '"+ reportDate + @"' AND " + cutoffWhere + @"
                    GROUP BY
		                SH.wid
                ) AS Y
				RIGHT JOIN
				(
					SELECT '" + reportDate + @" 00:00:00' AS `Date` UNION ALL
					SELECT '" + reportDate + @" 01:00:00' UNION ALL
					SELECT '" + reportDate + @" 02:00:00' UNION ALL
					SELECT '" + reportDate + @" 03:00:00' UNION ALL
					SELECT '" + reportDate + @" 04:00:00' UNION ALL
					SELECT '" + reportDate + @" 05:00:00' UNION ALL
					SELECT '" + reportDate + @" 06:00:00' UNION ALL
					SELECT '" + reportDate + @" 07:00:00' UNION ALL
					SELECT '" + reportDate + @" 08:00:00' UNION ALL
					SELECT '" + reportDate + @" 09:00:00' UNION ALL
					SELECT '" + reportDate + @" 10:00:00' UNION ALL
					SELECT '" + reportDate + @" 11:00:00' UNION ALL
					SELECT '" + reportDate + @" 12:00:00' UNION ALL
					SELECT '" + reportDate + @" 13:00:00' UNION ALL
					SELECT '" + reportDate + @" 14:00:00' UNION ALL
					SELECT '" + reportDate + @" 15:00:00' UNION ALL
					SELECT '" + reportDate + @" 16:00:00' UNION ALL
					SELECT '" + reportDate + @" 17:00:00' UNION ALL
					SELECT '" + reportDate + @" 18:00:00' UNION ALL
					SELECT '" + reportDate + @" 19:00:00' UNION ALL
					SELECT '" + reportDate + @" 20:00:00' UNION ALL
					SELECT '" + reportDate + @" 21:00:00' UNION ALL
					SELECT '" + reportDate + @" 22:00:00' UNION ALL
					SELECT '" + reportDate + @" 23:00:00'
				) AS X ON HOUR(X.`Date`) = HOUR(Y.`Date`)
                GROUP BY
	                HOUR(X.`Date`)
				ORDER BY
					X.`Date`";
            // The 24-row slot list is right-joined to the per-receipt rows and grouped by hour, so
            // every hour appears once in time order, even with no sales. Hour labels are HOUR+1,
            // so the 00:00 slot prints "01" and 23:00 prints "24". Sales come only from valid
            // receipts, but the count includes every receipt joined to that hour, voided ones too.
            // Empty hours give 0 and 0.
            dt = mySQLFunc.getdb(query, false);
            // The tenant and terminal are written as they are, without padding, and the date as
            // MMddyyyy.
            output.Add("01" + cls_globalvariables.Accred_TenantNoOrAccountNo);
            output.Add("02" + cls_globalvariables.Accred_TerminalNo);
            output.Add("03" + dateTime.ToString("MMddyyyy"));

            decimal TotalSale = 0;
            decimal TotalTrans = 0;

            for(int x = 0; x < dt.Rows.Count; x++)
            {
                decimal sales = 0;
                // TryParse leaves sales at 0 if the text cannot be parsed.
                decimal.TryParse(dt.Rows[x]["Sales"].ToString(), out sales);
                decimal vatincluded = Math.Round((sales * cls_globalvariables.vat) / (1 + cls_globalvariables.vat), 2, MidpointRounding.AwayFromZero);
                // The column alias is TotalTransactionCount. DataRow lookup falls back to a
                // case-insensitive match, so this name still finds it.
                int count = Int32.Parse(dt.Rows[x]["TotalTransactioncount"].ToString());

                sales -= vatincluded;
                output.Add("04" + dt.Rows[x]["Hour"].ToString());
                output.Add("05" + ((long)(sales*100)).ToString());
                output.Add("06" + count);

                // The totals add up the VAT-exclusive sales and the counts, including voided
                // receipts in the count.
                TotalSale += sales;
                TotalTrans += count;
            }

            // The total is converted to cents only after summing, so truncation happens once, on
            // the sum, rather than on each hour.
            output.Add("07" + ((long)(TotalSale * 100)).ToString());
            output.Add("08" + TotalTrans);
            
            return output;
        }
    }
}
