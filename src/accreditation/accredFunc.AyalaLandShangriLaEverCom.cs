/*
 * Builds sales reports from POS data in several fixed layouts. It produces a per-terminal daily
 * summary and an hourly breakdown, each as CSV lines and optionally as a dBase IV table. It also
 * produces a space-separated hourly record list closed by a totals record, and a fixed list of
 * fields for one day's sales. Daily figures come from zreadFunc z-read rows. Hourly figures come
 * from MySQL queries that right-join sales onto a generated list of hour timestamps, so hours
 * without sales still report zero. Three methods set the shared cutoffWhere value just before
 * embedding it in their SQL, and dBase output goes through OleDbHelper.CreateDbfTable, which pairs
 * column names with row values by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RetailPOS;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;

namespace RetailPOS.accreditation
{
    public partial class accredFunc
    {
        /// <summary>
        /// Report kinds. Because Summary is assigned Daily, both have the value 0, so Hourly
        /// becomes 1 and Discount 2, and a switch cannot tell Summary from Daily.
        /// </summary>
        public enum Type
        {
            Daily,
            Summary = Daily,
            Hourly,
            Discount
        }

        /// <summary>
        /// Builds the daily summary as a CSV header plus one line per terminal, and with dbfFlag
        /// also writes a dBase table of the same rows. With printOut it returns only nine computed
        /// values for the first terminal and writes nothing.
        /// </summary>
        public static List<String> SalesFormat_AyalaLand(DateTime dateTime, bool dbfFlag, bool printOut, bool consolidated)
        {
            // START ACCREDITED FORMAT

            List<String> lines = new List<string>();
            // One SQL VALUES list per terminal, kept in step with the CSV lines, for the later
            // dBase INSERTs.
            List<String> dbfRows = new List<string>();
            List<String> terminalList = new List<String>();

            // In consolidated mode every terminal in the branch table except terminal 0 gets a
            // line. If that table has no such rows, or in single mode, only the current terminal
            // is reported.
            if (consolidated)
            {
                // GET TERMINAL LIST
                DataTable dtTerminals = mySQLFunc.getdb_branch("SELECT `terminalno` FROM `terminal` WHERE `terminalno` <> 0;");

                if (dtTerminals.Rows.Count > 0)
                {
                    foreach (DataRow terminal in dtTerminals.Rows)
                        terminalList.Add(terminal["terminalno"].ToString());
                }
                else
                    terminalList.Add(cls.cls_globalvariables.Terminal);
            }
            else
                terminalList.Add(cls.cls_globalvariables.Terminal);
            

            // This column order must match both the dbfRows value order and the column dictionary
            // built below. The INSERT lists the dictionary keys and pairs them with dbfRows values
            // by position.
            lines.Add("TRANDATE,OLDGT,NEWGT,DLYSALE,TOTDISC,TOTREF,TOTCAN,VAT,TENTNAME,BEGINV,ENDINV,BEGOR,ENDOR,TRANCNT,LOCALTX,SERVCHARGE,NOTAXSALE,RAWGROSS,DLYLOCTAX,OTHERS,TERMNUM");
                foreach (var terminal in terminalList)
                {
                    // Consolidated mode reads the z-read of each listed terminal. Single mode
                    // reads the current terminal's z-read, which matches the one terminal in the
                    // list.
                    DataRow zread_values =  consolidated ? zreadFunc.get_values_from_posxyzread_consolidated(dateTime, 3, false, terminal, printOut) : zreadFunc.get_values_from_posxyzread(dateTime, 3, false);
                    decimal totalprevsenior = zreadFunc.get_total_previous_senior_vat(dateTime.AddDays(-1), 3, false, consolidated);

                    string readCount = zread_values["readcount"].ToString();
                    string startOR = zread_values["startor"].ToString();
                    string endOR = zread_values["endor"].ToString();

                    decimal newgrandtotal = Convert.ToDecimal(zread_values["newgrandtotal"]);
                    decimal oldgrandtotal = Convert.ToDecimal(zread_values["oldgrandtotal"]);
                    decimal vatable_sale = Convert.ToDecimal(zread_values["vatable_sale"]);
                    decimal nonvat_sale = Convert.ToDecimal(zread_values["nonvat_sale"]);
                    decimal vatable_return = Convert.ToDecimal(zread_values["vatable_return"]);
                    decimal nonvat_return = Convert.ToDecimal(zread_values["nonvat_return"]);
                    decimal senior_sale = Convert.ToDecimal(zread_values["senior_sale"]);
                    decimal senior_return = Convert.ToDecimal(zread_values["senior_return"]);

                    decimal total_discount = Convert.ToDecimal(zread_values["total_discount"]);

                    // Rounds to two places with halves going away from zero, so 10.005 becomes
                    // 10.01.
                    decimal total_void_amount = Math.Round(Convert.ToDecimal(zread_values["total_void_amount"]), 2, MidpointRounding.AwayFromZero);
                    // Absolute values make the refund total positive whatever sign the z-read
                    // stores returns with.
                    decimal totalreturn = Math.Abs(vatable_return) + Math.Abs(nonvat_return);

                    // The sale total nets refunds out of vatable plus non-VAT sales.
                    decimal total_sale = vatable_sale + nonvat_sale + total_discount - total_discount - totalreturn;

                    // VAT is backed out of the VAT-inclusive amount. With vat at 0.12 and
                    // vatablesale at 1120.00, the amount without VAT is 1000.00 and vat_to_display
                    // is 120.00.
                    decimal vatablesale = Math.Round((vatable_sale + vatable_return), 2, MidpointRounding.AwayFromZero);
                    decimal totalsalewovat = Math.Round(vatablesale / (1 + cls.cls_globalvariables.vat), 2, MidpointRounding.AwayFromZero);
                    decimal vat_to_display = vatablesale - totalsalewovat;

                    long trancount = 0;
                    // The transaction count is taken from the OR number range, not from a stored
                    // count, and stays 0 when no OR was issued. For example, start 101 and end 114
                    // give 114 - 101 + 1 = 14. Convert.ToInt64 throws if either OR field is not
                    // numeric.
                    if (Convert.ToInt64(startOR) > 0)
                    {
                        trancount = Convert.ToInt64(endOR) - Convert.ToInt64(startOR) + 1;
                    }
                    long tranCnt = Convert.ToInt64(zread_values["success_trans"]);

                    // Exempt sales are non-VAT sales plus non-VAT returns, added as stored, with
                    // no absolute value taken.
                    decimal dlyExmptSale = nonvat_sale + nonvat_return;
                    decimal servCharge = Convert.ToDecimal(zread_values["total_servicecharge_amount"]);
                    decimal localTax = Convert.ToDecimal(zread_values["total_localtax_amount"]);
                    // The reported daily sale is the net sale with the VAT share removed.
                    decimal dailysale = total_sale - vat_to_display;
                    // Raw gross adds refunds, voids and discounts back onto the net sale.
                    decimal rawgrosstotal = total_sale + totalreturn + total_void_amount + total_discount;

                    // The quoted slashes keep "/" as the separator even where the current culture
                    // uses another date separator.
                    string date = dateTime.ToString("MM'/'dd'/'yyyy");
                    // N2 gives two decimals with group separators, and removing commas leaves a
                    // plain number such as 13950.00 under cultures that group with commas.
                    string ogt = oldgrandtotal.ToString("N2").Replace(",", "");
                    string ngt = newgrandtotal.ToString("N2").Replace(",", "");
                    string dlysale = dailysale.ToString("N2").Replace(",", "");
                    string totdisc = total_discount.ToString("N2").Replace(",", "");
                    string totref = totalreturn.ToString("N2").Replace(",","");
                    string totc = total_void_amount.ToString("N2").Replace(",", "");
                    string vat = vat_to_display.ToString("N2").Replace(",", "");
                    // The tenant field falls back to the tenant or account number when the tenant
                    // name is an empty string.
                    string tent = cls.cls_globalvariables.Accred_TenantName != "" ? cls.cls_globalvariables.Accred_TenantName : cls.cls_globalvariables.Accred_TenantNoOrAccountNo;
                    string begInv = startOR;
                    string endInv = endOR;
                    string begor = startOR;
                    string endor = endOR;
                    string totTrans = trancount.ToString();
                    string localtax = localTax.ToString("N2").Replace(",", "");
                    string servcharge = servCharge.ToString("N2").Replace(",", "");
                    string notaxsale = dlyExmptSale.ToString("N2").Replace(",", "");
                    string rawgross = rawgrosstotal.ToString("N2").Replace(",", "");
                    decimal dlylocTaxCalculated = dailysale - localTax;
                    string dlyLocalTax = dlylocTaxCalculated.ToString("N2").Replace(",", "");
                    // Pads a one-character terminal number to two characters, so "1" becomes "1 ".
                    string term = terminal.PadRight(2, ' ');

                    // The return sits inside the loop, so print mode yields values for the first
                    // terminal in the list only.
                    if (printOut)
                    {
                        // In consolidated print mode, the last value is the day's total
                        // transaction count from zreadFunc rather than this terminal's OR-range
                        // count.
                        string others = consolidated ? zreadFunc.get_total_all_trans_count(dateTime, true).ToString() : totTrans;

                        return new List<string>
                        {
                            dlysale,
                            totdisc,
                            totref,
                            totc,
                            vat,
                            servcharge,
                            notaxsale,
                            rawgross,
                            others
                        };
                    }

                    // Field order follows the header line, and OTHERS is always written as 0.
                    lines.Add(date + "," + ogt + "," + ngt + "," + dlysale + "," + totdisc + "," + totref + "," + totc + "," + vat + "," + tent + "," + begInv + "," + endInv + "," + begor + "," + endor + "," + totTrans + "," + localtax + "," +
                       servcharge + "," + notaxsale + "," + rawgross + "," + dlyLocalTax + ",0," + term);
                    // The date goes in double quotes as yyyy-MM-dd and every other value as a
                    // single-quoted literal. Single quotes in the tenant name are doubled so the
                    // literal stays intact inside the INSERT.
                    dbfRows.Add("\"" + dateTime.ToString("yyyy-MM-dd") + "\",'" + ogt + "','" + ngt + "','" + dlysale + "','" + totdisc + "','" + totref + "','" + totc + "','" + vat + "','" + tent.Replace("'", "''") + "','" + begInv + "','" + endInv + "','" + begor + "','" + endor + "','" + totTrans + "','" + localtax + "','" +
                       servcharge + "','" + notaxsale + "','" + rawgross + "','" + dlyLocalTax + "','0','" + term + "'");
                }

                // SKIP DBF GENERATION, JUST RETURN THE VALUES
                if (!dbfFlag)
                    return lines;

                // Keys are backquoted column names and values are dBase IV column types.
                // Dictionary order sets both the CREATE TABLE column order and the INSERT column
                // list, so it must follow the dbfRows value order.
                Dictionary<string, string> columns = new Dictionary<string, string>();
                // The dBase IV type of each column. Values arrive as quoted strings and are
                // converted by the provider on insert.
                columns.Add("`TRANDATE`", "Date");
                columns.Add("`OLDGT`", "Numeric(15, 2)");
                columns.Add("`NEWGT`", "Numeric(15, 2)");
                columns.Add("`DLYSALE`", "Numeric(11, 2)");
                columns.Add("`TOTDISC`", "Numeric(11, 2)");
                columns.Add("`TOTREF`", "Numeric(11, 2)");
                columns.Add("`TOTCAN`", "Numeric(11, 2)");
                columns.Add("`VAT`", "Numeric(11, 2)");
                columns.Add("`TENTNAME`", "Character(15)");
                columns.Add("`BEGINV`", "Numeric(15)");
                columns.Add("`ENDINV`", "Numeric(15)");
                columns.Add("`BEGOR`", "Numeric(15)");
                columns.Add("`ENDOR`", "Numeric(15)");
                columns.Add("`TRANCNT`", "Numeric(9)");
                columns.Add("`LOCALTX`", "Numeric(11, 2)");
                columns.Add("`SERVCHARGE`", "Numeric(11, 2)");
                columns.Add("`NOTAXSALE`", "Numeric(11, 2)");
                columns.Add("`RAWGROSS`", "Numeric(11, 2)");
                columns.Add("`DLYLOCTAX`", "Numeric(11, 2)");
                columns.Add("`OTHERS`", "Numeric(11)");
                columns.Add("`TERMNUM`", "Numeric(3)");


                // The table goes into a year folder under the local drive path and is named with
                // the three-letter code plus month and day, each zero-padded to two digits, so the
                // 7th of March gives code + "0307". Any existing file with that name is deleted
                // and recreated.
                OleDbHelper.CreateDbfTable(cls.cls_globalvariables.Accred_LocalDrivePath + dateTime.ToString("yyyy") + "/", cls.cls_globalvariables.Accred_3Letters + dateTime.Month.ToString().PadLeft(2, '0') + dateTime.Day.ToString().PadLeft(2, '0'), columns, dbfRows);

                return lines;
            // END ACCREDITED FORMAT
        }

        /// <summary>
        /// Builds hourly sales and transaction counts for each terminal between the configured
        /// start and end times of the day, as CSV lines and optionally as a dBase table whose name
        /// ends in "H".
        /// </summary>
        public static List<String> SalesFormat_AyalaLandHourly(DateTime dateTime, bool dbfFlag, bool consolidated)
        {
            List<String> lines = new List<string>();
            List<String> dbfRows = new List<string>();
            List<String> terminalList = new List<String>();

            string startTime = dateTime.ToString("yyyy-MM-dd");
            string endTime = dateTime.AddDays(1).ToString("yyyy-MM-dd");
            // StartTime and EndTime are seconds after midnight. For example, 36000 gives 10:00 and
            // 79200 gives 22:00.
            DateTime startDate = dateTime.Date.AddSeconds(cls.cls_globalvariables.StartTime);
            DateTime endDate = dateTime.Date.AddSeconds(cls.cls_globalvariables.EndTime);

            // ADDING UNION HOUR TIME FOR ALL CASES
            DateTime hourStart = startDate;
            string unionDate = "";

            // Emits one SELECT per whole hour from startDate up to and including endDate, joined
            // by UNION ALL. The 10:00 to 22:00 example yields 13 rows. The do-while always emits
            // at least the start hour.
            do
            {
                unionDate += "SELECT '" + hourStart.ToString("yyyy-MM-dd HH:mm:ss") + "' AS `Date` ";
                hourStart = hourStart.AddHours(1);
                if (hourStart <= endDate)
                    unionDate += "UNION ALL \n";
            } while (hourStart <= endDate);
                  
            // The terminal list follows the same rule as the daily summary: every branch terminal
            // except 0, otherwise the current terminal.
            if (consolidated)
            {
                // GET TERMINAL LIST
                DataTable dtTerminals = mySQLFunc.getdb_branch("SELECT `terminalno` FROM `terminal` WHERE `terminalno` <> 0;");

                if (dtTerminals.Rows.Count > 0)
                {
                    foreach (DataRow terminal in dtTerminals.Rows)
                        terminalList.Add(terminal["terminalno"].ToString());
                }
                else
                    terminalList.Add(cls.cls_globalvariables.Terminal);
            }
            else
                terminalList.Add(cls.cls_globalvariables.Terminal);


            // Stores the cutoff filter with its table name rewritten to the SH alias used in the
            // query below.
            cutoffWhere = zreadFunc.getCutOffWhere(dateTime, dateTime).Replace("saleshead", "SH");

            lines.Add("TRANDATE,HOUR,SALES,TRANCNT,TENTNAME,TERMNUM");

            foreach (string terminal in terminalList)
            {
                // Limits each pass of the loop to one branch and terminal. Both values are
                // inserted directly as string literals.
                string terminalQuery = "SH.`branchid`= '" + RetailPOS.cls.cls_globalvariables.BranchId + "' AND SH.`terminalno`= '" + terminal + "'";

                // The inner query yields one row per valid sale head in the time range, with the
                // rounded sum of quantity times price. The outer RIGHT JOIN against the hour list
                // matches on HOUR only, so hours with no sales keep a row with 0 sales and 0
                // transactions. LPAD turns "9:00" into "09:00".
                string hourlyQuery = @"
                SELECT
					X.`Date` AS 'Date',
	                LPAD(CONCAT(HOUR(X.`Date`), ':00'), 5, '0') AS 'Hour',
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
                    LEFT JOIN  
                        (SELECT DISTINCT `salesheadwid`, `cutoffid` FROM `transactioncutoffs` GROUP BY `salesheadwid`) AS TC 
                            ON TC.`salesheadwid` = SH.`wid` 
	                LEFT JOIN
		                `salesdetail` as SD ON SD.`headid` = SH.`wid`
	                LEFT JOIN
		                `product` as P ON P.`wid` = SD.`productid`
	                LEFT JOIN
		                `department` as D ON D.`wid` = P.`departmentid`
	                WHERE
		                " + terminalQuery + " AND " + cutoffWhere + @"
		                AND SH.`date` BETWEEN '" + startDate.ToString("yyyy-MM-dd HH:mm:ss") + "' AND '" + endDate.ToString("yyyy-MM-dd HH:mm:ss") + @"'
	                    AND SH.`status` = 1 AND SH.`show` = 1
                    GROUP BY
		                SH.wid
                ) AS Y
				RIGHT JOIN
				( " + unionDate + @"					
				) AS X ON HOUR(X.`Date`) = HOUR(Y.`Date`)
                GROUP BY
	                HOUR(X.`Date`)
				ORDER BY
					X.`Date`";

                // GENERATE HOURLY
                DataTable dt = consolidated ? mySQLFunc.getdb_branch(hourlyQuery) : mySQLFunc.getdb(hourlyQuery, false);

                // Each result row becomes one CSV line and one dBase VALUES list, in the same
                // column order.
                for (int x = 0; x < dt.Rows.Count; x++)
                {
                    string line = "";

                    line = DateTime.Parse(dt.Rows[x]["Date"].ToString()).ToString("MM'/'dd'/'yyyy") + "," + dt.Rows[x]["Hour"].ToString() + "," +
                        dt.Rows[x]["Sales"].ToString() + "," + dt.Rows[x]["TotalTransactionCount"].ToString() + "," +
                        (cls.cls_globalvariables.Accred_TenantName != "" ? cls.cls_globalvariables.Accred_TenantName : cls.cls_globalvariables.Accred_TenantNoOrAccountNo) + "," +
                        terminal;

                    lines.Add(line);

                    // The dBase row repeats the CSV values with the date as yyyy-MM-dd in double
                    // quotes. The tenant value gets its single quotes doubled for the SQL literal.
                    line = "\"" + DateTime.Parse(dt.Rows[x]["Date"].ToString()).ToString("yyyy-MM-dd") + "\",'" + dt.Rows[x]["Hour"].ToString() + "','" +
                        dt.Rows[x]["Sales"].ToString() + "','" + dt.Rows[x]["TotalTransactionCount"].ToString() + "','" + (cls.cls_globalvariables.Accred_TenantName != "" ? cls.cls_globalvariables.Accred_TenantName : cls.cls_globalvariables.Accred_TenantNoOrAccountNo).Replace("'", "''") + "','" +
                        terminal + "'";

                    dbfRows.Add(line);
                }
            }

                // SKIP DBF GENERATION, JUST RETURN THE VALUES
                if (!dbfFlag)
                    return lines;

                // Column order must follow the value order of each row built in the loop above.
                Dictionary<string, string> columns = new Dictionary<string, string>();
                columns.Add("`TRANDATE`", "Date");
                columns.Add("`HOUR`", "Character(5)");
                columns.Add("`SALES`", "Numeric(11, 2)");
                columns.Add("`TRANCNT`", "Numeric(9)");
                columns.Add("`TENTNAME`", "Character(15)");
                columns.Add("`TERMNUM`", "Numeric(3)");

                // The table takes the same year folder and three-letter plus MMDD name as the
                // daily table, with "H" added so both can exist side by side.
                OleDbHelper.CreateDbfTable(cls.cls_globalvariables.Accred_LocalDrivePath + dateTime.ToString("yyyy") + "/", cls.cls_globalvariables.Accred_3Letters + dateTime.Month.ToString().PadLeft(2, '0') + dateTime.Day.ToString().PadLeft(2, '0') + "H", columns, dbfRows); // PADING 0 TO MONTH AND DAY
            return lines;
            // END ACCREDITED FORMAT
        }

        /// <summary>
        /// Builds space-separated hourly records for the whole branch on one day, one "01" record
        /// per hour from 10:00 to 21:00, followed by a "99" record holding the day's totals.
        /// </summary>
        public static List<String> SalesFormat_ShangriLaPlaza(DateTime dateTime)
        {
            // START ACCREDITED FORMAT

            List<String> lines = new List<string>();
            string startTime = dateTime.ToString("yyyy-MM-dd");
            // The hour list is fixed at 10 through 21, giving 12 rows, regardless of the
            // configured store hours.
            int hour = 10;
            string unionDate = "";

            do
            {
                // Each hour is written as a literal timestamp on the report day, with the hour
                // formatted to two digits.
                unionDate += "SELECT '" + startTime + " " + hour.ToString("00") + ":00:00' AS `Date` ";
                hour++;
                if (hour <= 21)
                    unionDate += "UNION ALL \n";
            } while (hour < 22);

            // Stores the cutoff filter rewritten to the SH alias for the query below.
            cutoffWhere = zreadFunc.getCutOffWhere(dateTime, dateTime).Replace("saleshead", "SH");

            // Hour labels are shown in 12-hour form without AM or PM, so 13 becomes "01:00".
            // TotalVat takes 12/112 of the VAT-flagged sales, so 1120.00 gives 120.00. Adjustments
            // add the per-line discount, oprice minus price times quantity, to refunds from
            // negative-quantity lines. Service charge is the sum of lines with productid 1. The
            // query filters by branch, calendar date and cutoff, not by terminal.
            DataTable dt = mySQLFunc.getdb_branch(@"
                SELECT
					X.`Date` AS 'Date',
	                LPAD(CONCAT(HOUR(X.`Date`) - IF(HOUR(X.`Date`) > 12, 12, 0), ':00'), 5, '0') AS 'Hour',
	                COALESCE(SUM(IF(`IsValid` = 1, `Sales`, 0)), 0) AS 'Sales',
                    COALESCE(ROUND(SUM(IF(`IsValid` = 1, `VatInclusive`, 0)) * 0.12 / 1.12, 2), 0)  AS 'TotalVat',
                    COALESCE(SUM(IF(`IsValid` = 1, `Discount`+`RefundAmount`, 0)), 0) AS 'Adjustments',
                    COALESCE(SUM(IF(`IsValid` = 1, `ServiceCharge`, 0)), 0) AS 'TotalServiceCharge',
	                COALESCE(SUM(IF(`IsValid` IS NULL, 0, 1)), 0) AS 'TotalTransactionCount'
                FROM
                (
	                SELECT
		                `date` AS 'Date',
                        CONCAT(HOUR(`Date`), ':00') as 'Hour',
		                COALESCE(ROUND(SUM(SD.`quantity` * SD.`price`), 2), 0) AS 'Sales',
                        COALESCE(ROUND(SUM(SD.`quantity` * (SD.`oprice` - SD.`price`)), 2), 0) AS 'Discount',
                        COALESCE(ROUND(SUM(IF(SD.`vat` <> 0, SD.`quantity` * SD.`price`, 0)), 2), 0) AS 'VatInclusive',
                        COALESCE(ROUND(SUM(IF(SD.`quantity` < 0, -1 * SD.`quantity` * SD.`price`, 0)), 2), 0) AS 'RefundAmount',
		                COALESCE(ROUND(SUM(IF(SD.`productid` = 1, SD.`quantity` * SD.`price`, 0)), 2), 0) AS 'ServiceCharge',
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
	                WHERE
		                `branchid` = " + RetailPOS.cls.cls_globalvariables.BranchId + @" AND 
		                DATE(`date`) = '" + startTime + "' AND " + cutoffWhere + @"
	                GROUP BY
		                SH.wid
                ) AS Y
				RIGHT JOIN
				( " + unionDate + @"					
				) AS X ON HOUR(X.`Date`) = HOUR(Y.`Date`)
                GROUP BY
	                HOUR(X.`Date`)
				ORDER BY
					X.`Date`");

            // GENERATE HOURLY

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // id
                string line = "01 ";
                // vendor code
                line += "\"" + RetailPOS.cls.cls_globalvariables.Accred_TenantNoOrAccountNo + "\" " + DateTime.Parse(dt.Rows[i]["Date"].ToString()).ToString("MM/dd/yyyy") + " " 
                    + dt.Rows[i]["Hour"].ToString() + " " + dt.Rows[i]["Sales"].ToString() + " " + dt.Rows[i]["TotalVat"].ToString() +
                    " " + dt.Rows[i]["Adjustments"].ToString() + " " + dt.Rows[i]["TotalServiceCharge"].ToString() + " " + dt.Rows[i]["TotalTransactionCount"].ToString() +
                     " \"" + RetailPOS.cls.cls_globalvariables.Accred_SalesDept + "\" ";
                // Each hour record starts with "01", then the quoted tenant code, date, hour,
                // amounts, count and quoted sales department, separated by single spaces.
                lines.Add(line);

                // After the last hour record comes a "99" record. It reuses that row's date and
                // hour and replaces the amounts with column sums over all hours from
                // DataTable.Compute. An empty result adds no records at all.
                if (i == dt.Rows.Count - 1)
                {
                    // Sums are converted to double and formatted with two decimals, and the
                    // transaction count with none.
                    lines.Add("99 \"" + RetailPOS.cls.cls_globalvariables.Accred_TenantNoOrAccountNo + "\" " + DateTime.Parse(dt.Rows[i]["Date"].ToString()).ToString("MM/dd/yyyy") + " "
                    + dt.Rows[i]["Hour"].ToString() + " " + Convert.ToDouble(dt.Compute("SUM(Sales)", "")).ToString("0.00") + " " + Convert.ToDouble(dt.Compute("SUM(TotalVat)", "")).ToString("0.00") +
                    " " + Convert.ToDouble(dt.Compute("SUM(Adjustments)", "")).ToString("0.00") + " " + Convert.ToDouble(dt.Compute("SUM(TotalServiceCharge)", "")).ToString("0.00") 
                    + " " + Convert.ToDouble(dt.Compute("SUM(TotalTransactionCount)", "")).ToString("0") +
                     " \"" + RetailPOS.cls.cls_globalvariables.Accred_SalesDept + "\" ");
                }
            }

            // END ACCREDITED FORMAT

            return lines;
        }

        /// <summary>
        /// Returns a fixed 20-field list for one day on the current terminal. The sale is the day's
        /// grand-total difference, split into net-of-VAT and VAT at a fixed 12%, alongside the
        /// senior and PWD discount totals.
        /// </summary>
        public static List<String> SalesFormat_EverCommonwealth(DateTime dateTime)
        {
            // START ACCREDITED FORMAT
            DataRow zread_values = zreadFunc.get_values_from_posxyzread(dateTime, 3, false);

            // All z-read amounts are rounded to two places with halves going away from zero.
            decimal total_vat_amount = Math.Round(Convert.ToDecimal(zread_values["vatable_sale"]), 2, MidpointRounding.AwayFromZero);
            decimal oldgrandtotal = Math.Round(Convert.ToDecimal(zread_values["oldgrandtotal"]), 2, MidpointRounding.AwayFromZero);
            decimal newgrandtotal = Math.Round(Convert.ToDecimal(zread_values["newgrandtotal"]), 2, MidpointRounding.AwayFromZero);

            decimal senior_disc_amount = Math.Round(Convert.ToDecimal(zread_values["senior_disc_amount"]), 2, MidpointRounding.AwayFromZero);
            decimal senior_vat_amount = Math.Round(Convert.ToDecimal(zread_values["senior_vat_amount"]), 2, MidpointRounding.AwayFromZero);
            decimal total_discount = Math.Round(Convert.ToDecimal(zread_values["total_discount"]), 2, MidpointRounding.AwayFromZero);

            // Stores the cutoff filter rewritten to the lower-case sh alias used below.
            cutoffWhere = zreadFunc.getCutOffWhere(dateTime, dateTime).Replace("saleshead", "sh");

            // Sums discount amount times quantity for discount types 2 and 5 on valid type-3 heads
            // of this branch and terminal. Grouping by the seniorpwd mode gives up to two rows:
            // heads with no seniorpwd row feed senior_disc, and heads with a mode feed pwd_disc.
            string query = @"
                SELECT
                    if(sf.`mode` is null,COALESCE(SUM(sdd.`amount` * sd.`quantity`), 0),0) AS 'senior_disc',
                    if(sf.`mode` is not null,COALESCE(SUM(sdd.`amount` * sd.`quantity`), 0),0) AS 'pwd_disc'
                FROM 
                    `saleshead` AS sh
                LEFT JOIN 
                    `transactioncutoffs` AS TC 
                    ON TC.`salesheadwid` = sh.`wid`
                LEFT JOIN
                    `salesdetail` AS sd
                    ON sd.`headid` = sh.`wid`
                LEFT JOIN
                    salesdetaildiscounts AS sdd
                    ON sdd.`salesdetailwid` = sd.`wid`
                LEFT JOIN 
                    `seniorpwd_details` As sf
                    ON sf.`salesheadwid` = sh.`wid`
                WHERE
                    sh.`show` = 1 and sh.`status` = 1 and sh.`type` = 3 and (sdd.`type` = 2 OR sdd.`type` = 5) 
                    and sh.`branchid` = '" + RetailPOS.cls.cls_globalvariables.BranchId + @"' and sh.`terminalno` = '" + RetailPOS.cls.cls_globalvariables.Terminal + @"' 
                    and " + cutoffWhere + " " + zreadFunc.GetSQLDateRange("sh.`date`", dateTime, dateTime) + @" 
                group by sf.`mode`";

            decimal senior = 0, pwd = 0;

            // The discount query only runs when the z-read reports a nonzero senior discount
            // amount. Otherwise both senior and PWD stay 0.
            if (senior_disc_amount != 0)
            {
                foreach (DataRow row in mySQLFunc.getdb(query, false).Rows)
                {
                    // Each grouped row fills only one of the two columns and leaves the other at
                    // 0, so adding across rows gives separate totals.
                    senior += (decimal)row["senior_disc"];
                    pwd += (decimal)row["pwd_disc"];
                }
            }

            // The day's sale is the new grand total minus the old one, for example 15120.00 -
            // 14000.00 = 1120.00.
            decimal DAILYSALE = Math.Round(newgrandtotal - oldgrandtotal, 2, MidpointRounding.AwayFromZero);
            decimal Adjustments = Math.Round(total_discount - (senior + pwd));
            // With DAILYSALE at 1120.00, the amount without VAT is 1000.00 and the VAT is 120.00.
            // Both are rounded separately, so they can differ from DAILYSALE by a cent.
            decimal DAILYSALEWITHOUTVAT = Math.Round(DAILYSALE / 1.12m, 2, MidpointRounding.AwayFromZero);
            decimal VAT = Math.Round(DAILYSALEWITHOUTVAT * 0.12m, 2, MidpointRounding.AwayFromZero);

            // Field positions are fixed. The user field is the logged-in user's full name, or
            // "admin" when no user is set, and fields 12 to 15 are left empty.
            return new List<string>
            {
                RetailPOS.cls.cls_globalvariables.Accred_EntityCode,
                RetailPOS.cls.cls_globalvariables.Accred_ProjectCode,
                RetailPOS.cls.cls_globalvariables.Accred_DebtorAccountCode,
                dateTime.ToString("MM/dd/yyyy"),
                "3PGS",
                "PHP",
                DAILYSALE.ToString("0.00"),
                "1.0",
                "A",
                dateTime.ToString("MM/dd/yyyy HH:mm:ss"),
                a_user !=null ? a_user.getfullname() : "admin",
                "",
                "",
                "",
                "",
                "0.00",
                VAT.ToString("0.00"),
                senior.ToString("0.00"),
                pwd.ToString("0.00"),
                DAILYSALEWITHOUTVAT.ToString("0.00")
            };
        }

        /// <summary>
        /// Writes a dBase table with the daily summary's column layout and two hard-coded rows into
        /// a fixed folder. Its column names are not backquoted, unlike the daily report's.
        /// </summary>
        public static void WriteSampleDbfTable()
        {
            Dictionary<string, string> columns = new Dictionary<string, string>();
            columns.Add("TRANDATE", "Date");
            columns.Add("OLDGT", "Numeric(15, 2)");
            columns.Add("NEWGT", "Numeric(15, 2)");
            columns.Add("DLYSALE", "Numeric(11, 2)");
            columns.Add("TOTDISC", "Numeric(11, 2)");
            columns.Add("TOTREF", "Numeric(11, 2)");
            columns.Add("TOTCAN", "Numeric(11, 2)");
            columns.Add("VAT", "Numeric(11, 2)");
            columns.Add("TENTNAME", "Character(15)");
            columns.Add("BEGINV", "Numeric(15)"); //based
            columns.Add("ENDINV", "Numeric(15)"); //on OR
            columns.Add("BEGOR", "Numeric(15)");
            columns.Add("ENDOR", "Numeric(15)");
            columns.Add("TRANCNT", "Numeric(9)");
            columns.Add("LOCALTX", "Numeric(11, 2)");
            columns.Add("SERVCHARGE", "Numeric(11, 2)");
            columns.Add("NOTAXSALE", "Numeric(11, 2)");
            columns.Add("RAWGROSS", "Numeric(11, 2)");
            columns.Add("DLYLOCTAX", "Numeric(11, 2)");
            columns.Add("OTHERS", "Numeric(11)");
            columns.Add("TERMNUM", "Numeric(3)");

            List<string> data = new List<string>();

            // Each string is a complete VALUES list, with the date in double quotes and the rest
            // single-quoted, in dictionary key order.
            data.Add("\"2015-11-26\",'0.00','13950.00','12455.35','550.00','800.00','1000.00','1494.65','AYALA','1','14','1','14','14','0.00','0.00','0.00','16300.00','12455.35','15','1'");
            data.Add("\"2015-11-26\",'0.00','4900.00','4375.01','500.00','500.00','300.00','524.99','AYALA','1','8','1','8','8','0.00','0.00','0.00','6200.00','4375.01','8','2'");

            OleDbHelper.CreateDbfTable("d:\\temp", "AYA1126", columns, data);
        }
    }

    /// <summary>
    /// Creates a dBase IV file through the Jet OLE DB provider and fills it with one INSERT per row
    /// string. Any file already at that path is replaced.
    /// </summary>
    public static class OleDbHelper
    {
        /// <summary>
        /// folderPath is the provider's data source, and tableName becomes the .dbf file name. The
        /// dictionary supplies column names with their types, and each data entry is a ready-made
        /// SQL value list in the same order.
        /// </summary>
        public static void CreateDbfTable(string folderPath, string tableName, Dictionary<string, string> columnDictionary, List<string> data)
        {
            // With the Jet provider and dBase IV extended properties, the folder acts as the
            // database and each .dbf file in it is a table.
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + folderPath + ";Extended Properties=dBase IV";

            using (OleDbConnection connection = new OleDbConnection(connectionString))
            using (OleDbCommand command = connection.CreateCommand())
            {

                // The folder is created before the connection opens, since the data source must
                // exist.
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }

                // A backslash is appended unless the path already ends with one. A path ending in
                // "/", as the report methods pass, gets both separators, which Windows still
                // accepts.
                string tablePath = folderPath + (folderPath.EndsWith("\\") ? "" : "\\") + tableName + ".dbf";
                // Deleting the old file lets CREATE TABLE succeed on reruns, and the new table
                // starts empty.
                if (File.Exists(tablePath))
                {
                    File.Delete(tablePath);
                }

                connection.Open();
                string temp = "";
                
                // Builds ", name type" for each column in dictionary order. Substring(1) then
                // drops the leading comma, and an empty dictionary makes Substring throw.
                columnDictionary.ToList().ForEach(x => {
                                        temp += ", " + x.Key + " " + x.Value;
                    });

                // The table name is inserted as given, without quoting, so it must be a name the
                // dBase driver accepts.
                command.CommandText = "CREATE TABLE " + tableName + " (" + temp.Substring(1) + ")";
                command.ExecuteNonQuery();

                //insert data
                temp = "INSERT INTO " + tableName + " (" + string.Join(",", columnDictionary.Keys.ToArray()) + ") VALUES ";

                // Each row becomes its own INSERT. A row whose value count or order does not match
                // the column list fails with the provider's error, and the table keeps the rows
                // inserted before it.
                foreach (string row in data)
                {
                    command.CommandText = (temp + "(" + row + ")");
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
