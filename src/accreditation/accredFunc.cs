/*
 * Produces tenant sales files for whichever mall accreditation is set in the global settings.
 * Open_accreditation runs a single-day report generation and, when an accreditation is set, opens
 * the reports form. get_textfilename and Accreditation_Sales switch on the same global
 * accreditation value: the first names the output file and the second builds its lines. The two
 * line builders shown here query the sales tables by terminal and date. They emit space-separated
 * records tagged 01 for each hour, 99 for the day total and 95 for grand totals. Global settings
 * such as tenant number, terminal and store hours are read fresh on every call.
 */
using RetailPOS.cls;
using RetailPOS.fnc;
using RetailPOS.Reports;
using RetailPOS.Reports.Services;
using RetailPOS.Enums;
using RetailPOS.moduletest;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace RetailPOS.accreditation
{
    public partial class accredFunc
    {
        /// <summary>
        /// Holds the user passed to Open_accreditation. It is static, so one value is shared by
        /// every caller, and it is overwritten only when an accreditation is set.
        /// </summary>
        private static cls_user a_user;

        /// <summary>
        /// Runs report generation first and then, only when an accreditation is set, logs and opens
        /// the reports form. The generation step runs even when the accreditation value is zero,
        /// because the check comes after it.
        /// </summary>
        public static void Open_accreditation(cls_user user)
        {
            // Both range ends are the current moment, matching the single-day report mode, and the
            // filter comes from the same global accreditation value.
            GenerateAccredReport generateReport = new GenerateAccredReport((int)ReportMode.SINGLE_DAY, DateTime.Now, DateTime.Now, cls_globalvariables.Accreditation, null, GenerationMode.AllAvailable, fncFilter.getAllAvailable(cls_globalvariables.Accreditation), true);
            generateReport.Run();
            
            // The user is stored, the log written and the form shown only past this check, so a
            // zero accreditation leaves a_user holding whatever it held before.
            if (cls_globalvariables.Accreditation != 0)
            {
                a_user = user;
                LOGS.LOG_PRINT(mt.logprint_Opened_Accreditation);

                fncFilter.ShowFormOnTop(new frmAccreditationReports());
            }
        }

        /// <summary>
        /// Builds the output file name from the given date, the global tenant, terminal and
        /// contract settings, and the batch text that zreadFunc.Zread_getBatch returns for that
        /// date. withbatch matters in one branch and accredType in three. An accreditation without
        /// a branch, or an accredType that a branch does not handle, yields an empty string.
        /// </summary>
        public static string get_textfilename(DateTime datetime, bool withbatch, Type accredType)
        {
            string result = "";
            MallKeyword accreditation = cls_globalvariables.Accreditation;
            switch (accreditation)
            {
                // Pads the tenant number to ten characters and keeps the last four, so tenant
                // 12345 becomes 0000012345 and then 2345. Month 3, day 7 then gives 23450307.
                // PadLeft never shortens, so a longer number still has its last four taken.
                case MallKeyword.GALVOVEL:
                    {
                        string paddedTenantNo = cls_globalvariables.Accred_TenantNoOrAccountNo.PadLeft(10, '0');
                        result = paddedTenantNo.Substring(paddedTenantNo.Length - 4) + datetime.ToString("MMdd");
                        // With a batch, the extension is the terminal padded to two digits
                        // followed by the batch text, so terminal 1 gives .01 and then the batch.
                        if (withbatch)
                        {
                            result = result + "." + cls_globalvariables.Terminal.PadLeft(2, '0') + zreadFunc.Zread_getBatch(datetime, 1);
                        }
                        break;
                    }
                // Six date digits plus the batch text must come to exactly eight characters, which
                // happens only when the batch text has two characters. Any other length makes the
                // whole name empty instead of giving a .sal name.
                case MallKeyword.STARMALL:
                case MallKeyword.VISTAMALL:
                    result = datetime.ToString("MMddyy") + zreadFunc.Zread_getBatch(datetime, 2);
                    result = ((result.Length == 8) ? (result + ".sal") : "");
                    break;
                // These four share a plain MMddyyyy.txt name with no tenant, terminal or batch
                // part.
                case MallKeyword.CATHAYLAND:
                case MallKeyword.FARMERS:
                case MallKeyword.SHANGRILA:
                case MallKeyword.SM:
                    result = datetime.ToString("MMddyyyy") + ".txt";
                    break;
                // The first letter picks the file kind: D for discount, S for summary and H for
                // any other type. Then come the first four characters of the tenant number
                // (Substring throws if it has fewer), the terminal with a leading zero only when
                // it is one character, the batch, and the GetDateExtension suffix. Tenant ABCD99,
                // terminal 3, month 10 and day 5 give SABCD03, then the batch, then .A05.
                case MallKeyword.MEGAWORLD:
                    {
                        string terminal = cls_globalvariables.Terminal;
                        if (accredType != Type.Discount)
                        {
                            result = ((accredType == Type.Summary) ? "S" : "H") + cls_globalvariables.Accred_TenantNoOrAccountNo.Substring(0, 4) + ((terminal.Length == 1) ? ("0" + terminal) : terminal) + zreadFunc.Zread_getBatch(datetime, 1) + "." + GetDateExtension(datetime);
                        }
                        else
                        {
                            result = "D" + cls_globalvariables.Accred_TenantNoOrAccountNo.Substring(0, 4) + ((terminal.Length == 1) ? ("0" + terminal) : terminal) + zreadFunc.Zread_getBatch(datetime, 1) + "." + GetDateExtension(datetime);
                        }
                        break;
                    }
                // Pads the tenant to five characters and the terminal to four, so tenant 123 on
                // terminal 2 gives S00123 and then 0002, followed by the MMddyyyy date and .SALE.
                // Longer values pass through whole, because PadLeft never shortens.
                case MallKeyword.LANVETOR:
                    {
                        string accred_TenantNoOrAccountNo = cls_globalvariables.Accred_TenantNoOrAccountNo;
                        string terminal = cls_globalvariables.Terminal;
                        result = "S" + accred_TenantNoOrAccountNo.PadLeft(5, '0') + terminal.PadLeft(4, '0') + datetime.ToString("MMddyyyy") + ".SALE";
                        break;
                    }
                // Uses the tenant number as stored, with no padding, followed by MMdd and an
                // upper-case .TXT extension.
                case MallKeyword.GREENFIELD:
                    result = cls_globalvariables.Accred_TenantNoOrAccountNo + datetime.ToString("MMdd") + ".TXT";
                    break;
                // The four-letter stem comes from the tenant name when it has at least four
                // characters and otherwise from the tenant number. This branch reads
                // Accred_TerminalNo rather than Terminal and asks for the batch with mode 0. The
                // extension is the month as an upper-case hexadecimal digit (1 to 9, then A, B, C)
                // followed by the two-digit day, so month 11, day 4 gives .B04. A Discount or any
                // other type leaves the name empty.
                case MallKeyword.FESTIVALMALL:
                    {
                        string accred_TenantName = cls_globalvariables.Accred_TenantName;
                        string accred_TenantNoOrAccountNo = cls_globalvariables.Accred_TenantNoOrAccountNo;
                        if (accredType == Type.Summary)
                        {
                            result = "S" + ((accred_TenantName != "" && accred_TenantName.Length > 3) ? accred_TenantName.Substring(0, 4) : accred_TenantNoOrAccountNo.Substring(0, 4)) + cls_globalvariables.Accred_TerminalNo.PadLeft(2, '0') + zreadFunc.Zread_getBatch(datetime, 0) + "." + datetime.Month.ToString("X") + datetime.Day.ToString().PadLeft(2, '0');
                        }
                        else if (accredType == Type.Hourly)
                        {
                            result = "H" + ((accred_TenantName != "" && accred_TenantName.Length > 3) ? accred_TenantName.Substring(0, 4) : accred_TenantNoOrAccountNo.Substring(0, 4)) + cls_globalvariables.Accred_TerminalNo.PadLeft(2, '0') + zreadFunc.Zread_getBatch(datetime, 0) + "." + datetime.Month.ToString("X") + datetime.Day.ToString().PadLeft(2, '0');
                        }
                        break;
                    }
                // Gives the contract number, the two-digit month and day, then .txt for summary or
                // H.txt for hourly, so month 4, day 9 gives the contract number followed by
                // 0409.txt. Other types leave the name empty.
                case MallKeyword.AYALALAND:
                    if (accredType == Type.Summary)
                    {
                        result = cls_globalvariables.Accred_ContractNumber + datetime.Month.ToString().PadLeft(2, '0') + datetime.Day.ToString().PadLeft(2, '0') + ".txt";
                    }
                    else if (accredType == Type.Hourly)
                    {
                        result = cls_globalvariables.Accred_ContractNumber + datetime.Month.ToString().PadLeft(2, '0') + datetime.Day.ToString().PadLeft(2, '0') + "H.txt";
                    }
                    break;
                // Only the entity code, debtor code and date are upper-cased; the .csv extension
                // is appended afterwards and stays lower case.
                case MallKeyword.EVERCOM:
                    result = (cls_globalvariables.Accred_EntityCode + cls_globalvariables.Accred_DebtorAccountCode + datetime.ToString("MMddyy")).ToUpper() + ".csv";
                    break;
                default:
                    result = "";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Returns the sales-file lines for the set accreditation, choosing a builder by
        /// accreditation and, for three of them, also by fileType. dbfFlag and consolidated reach
        /// only one pair of builders, and eod reaches only one builder. Some results go through a
        /// second formatting overload before being returned. An unknown accreditation yields an
        /// empty list, but the branch that checks all three file types returns null for any other
        /// type, so callers must handle both.
        /// </summary>
        public static List<string> Accreditation_Sales(DateTime datetime, Type fileType, bool dbfFlag, bool eod, bool consolidated)
        {
            // For the current day the time is replaced with the present moment, so the builders
            // receive the current time. Any other day keeps the time the caller passed.
            if (datetime.Date == DateTime.Today.Date)
            {
                datetime = DateTime.Now;
            }
            switch (cls_globalvariables.Accreditation)
            {
                case MallKeyword.AYALALAND:
                    // Any file type other than Summary is treated as hourly.
                    if (fileType != Type.Summary)
                    {
                        return SalesFormat_AyalaLandHourly(datetime, dbfFlag, consolidated);
                    }
                    return SalesFormat_AyalaLand(datetime, dbfFlag, false, consolidated);
                case MallKeyword.CATHAYLAND:
                    // These two build lines with their own method and then pass them through the
                    // list-taking formatting overload.
                    return SalesFormat_SM(SalesFormat_CathayLand(datetime));
                case MallKeyword.EVERCOM:
                    return SalesFormat_SM(SalesFormat_EverCommonwealth(datetime));
                case MallKeyword.FARMERS:
                    return SalesFormat_Consolidated(SalesFormat_FARMERS(datetime, eod));
                case MallKeyword.LANVETOR:
                    return SalesFormat_Lanvetor(datetime);
                case MallKeyword.FESTIVALMALL:
                    if (fileType != Type.Summary)
                    {
                        return SalesFormat_FestivalMallHourly(datetime);
                    }
                    return SalesFormat_FestivalMall(datetime);
                case MallKeyword.GREENFIELD:
                    return SalesFormat_GreenField(datetime);
                // Summary and discount share one builder, told apart by the boolean: true for the
                // daily summary, false for discounts.
                case MallKeyword.MEGAWORLD:
                    if (fileType == Type.Summary)
                    {
                        return SalesFormat_MegaworldDailyOrDiscount(datetime, true);
                    }
                    if (fileType == Type.Hourly)
                    {
                        return SalesFormat_MegaworldHourly(datetime);
                    }
                    if (fileType == Type.Discount)
                    {
                        return SalesFormat_MegaworldDailyOrDiscount(datetime, false);
                    }
                    // Any other file type returns null here, unlike the empty list of the default
                    // branch.
                    return null;
                case MallKeyword.GALVOVEL:
                    return SalesFormat_GALVOVEL(datetime);
                case MallKeyword.SHANGRILA:
                    return SalesFormat_ShangriLaPlaza(datetime);
                case MallKeyword.SM:
                    // The inner call takes the date and the outer call takes the inner call's
                    // result, so two different overloads run in sequence.
                    return SalesFormat_SM(SalesFormat_SM(datetime));
                // Both accreditations share the per-terminal builder below.
                case MallKeyword.STARMALL:
                case MallKeyword.VISTAMALL:
                    return SalesFormat_VistaMall(datetime);
                default:
                    return new List<string>();
            }
        }

        /// <summary>
        /// Turns a date into a three-character suffix. The month becomes one character: 1 to 9 from
        /// the second digit of the two-digit month, and A, B, C for months 10 to 12. The two-digit
        /// day follows. Month 3, day 17 gives 317, and month 10, day 5 gives A05.
        /// </summary>
        public static string GetDateExtension(DateTime datetime)
        {
            string month = datetime.ToString("MM");
            string day = datetime.ToString("dd");
            switch (month)
            {
                case "10":
                    month = "A";
                    break;
                case "11":
                    month = "B";
                    break;
                case "12":
                    month = "C";
                    break;
                default:
                    month = month.Substring(1, 1);
                    break;
            }
            return month + day;
        }

        /// <summary>
        /// Builds one terminal's file for a single day. It writes one 01 line per hour that has
        /// sales, one 99 day-total line, then one 95 line with the old and new grand totals and the
        /// reading count. Amounts in the 01 and 99 lines use 0.00 with no thousands separator,
        /// while the 95 line uses N2.
        /// </summary>
        public static List<string> SalesFormat_Starmall(DateTime datetime)
        {
            List<string> lines = new List<string>();
            string reportDate = datetime.ToString("yyyy-MM-dd");
            string displayDate = datetime.ToString("MM/dd/yyyy");
            string accred_SalesDept = cls_globalvariables.Accred_SalesDept;
            string accred_TenantNoOrAccountNo = cls_globalvariables.Accred_TenantNoOrAccountNo;
            // The padded terminal number goes into the SQL as a bare numeric literal, so 02 still
            // matches terminal 2.
            string terminalNo = cls_globalvariables.Terminal.PadLeft(2, '0');
            // The inner query makes one row per sales head. Discount is quantity times original
            // minus selling price, and sales are split into VAT-bearing and non-VAT. Refunds come
            // from negative quantities, and product id 1 is summed separately as service charge. A
            // head counts as valid only when show and status are both 1. The outer query sums only
            // valid heads for amounts, counts every head, invalid ones included, in
            // TotalTransactionCount, and totals invalid heads as voids. VAT is 12/112 of the
            // VAT-bearing amount, so 112.00 gives 12.00.
            string sqlcode = "\r\n                SELECT\r\n\t                CONCAT(HOUR(`Date`), ':00') as 'Hour',\r\n\t                COALESCE(SUM(IF(`IsValid` = 1, `Nonvat` + `VatInclusive`, 0)), 0) AS 'TotalGross',\r\n\t                COALESCE(SUM(IF(`IsValid` = 1, `VatInclusive`, 0)), 0) * 0.12 / 1.12 AS 'TotalVat',\r\n\t                COALESCE(SUM(IF(`IsValid` = 1, `Discount`, 0)), 0) AS 'TotalDiscount',\r\n\t                COALESCE(SUM(IF(`IsValid` = 1, `ServiceCharge`, 0)), 0) AS 'TotalServiceCharge',\r\n\t                COALESCE(COUNT(*), 0) AS 'TotalTransactionCount',\r\n\t                COALESCE(SUM(IF(`IsValid` = 1, `RefundQuantity`, 0)), 0) AS 'TotalRefundQuantity',\r\n\t                COALESCE(SUM(IF(`IsValid` = 1, `RefundAmount`, 0)), 0) AS 'TotalRefundAmount',\r\n\t                COALESCE(SUM(IF(`IsValid` = 0, 1, 0)), 0) AS 'TotalVoidTransactionCount',\r\n\t                COALESCE(SUM(IF(`IsValid` = 0, `Nonvat` + `VatInclusive`, 0)), 0) AS 'TotalVoidTransactionAmount',\r\n\t                COALESCE(SUM(IF(`IsValid` = 1, `Nonvat`, 0)), 0) AS 'TotalNonvat'\r\n                FROM\r\n                (\r\n\t                SELECT\r\n\t\t                `date` AS 'Date',\r\n\t\t                COALESCE(SUM(SD.`quantity` * (SD.`oprice` - SD.`price`)), 0) AS 'Discount',\r\n\t\t                COALESCE(SUM(IF(SD.`vat` <> 0, SD.`quantity` * SD.`price`, 0)), 0) AS 'VatInclusive',\r\n\t\t                COALESCE(SUM(IF(SD.`vat` = 0, SD.`quantity` * SD.`price`, 0)), 0) AS 'Nonvat',\r\n\t\t                COALESCE(SUM(IF(SD.`quantity` < 0, -1 * SD.`quantity` * SD.`price`, 0)), 0) AS 'RefundAmount',\r\n\t\t                COALESCE(SUM(IF(SD.`productid` = 1, SD.`quantity` * SD.`price`, 0)), 0) AS 'ServiceCharge',\r\n\t\t                COALESCE(SUM(IF(SD.`quantity` < 0, -1 * SD.`quantity`, 0)), 0) AS 'RefundQuantity',\r\n\t\t                IF(SH.`show` = 1 AND SH.`status` = 1, 1, 0) AS 'IsValid'\r\n\t                FROM\r\n\t\t                `saleshead` as SH\r\n\t                LEFT JOIN\r\n\t\t                `salesdetail` as SD ON SD.`headid` = SH.`wid`\r\n\t                LEFT JOIN\r\n\t\t                `product` as P ON P.`wid` = SD.`productid`\r\n\t                LEFT JOIN\r\n\t\t                `department` as D ON D.`wid` = P.`departmentid`\r\n\t                WHERE\r\n\t\t                `terminalno` = " + terminalNo + " AND\r\n\t\t                DATE(`date`) = '" + reportDate + "'\r\n\t                GROUP BY\r\n\t\t                SH.wid\r\n                ) AS PerSalesHead";
            // Grouping by hour gives one row for each hour that has at least one sales head; hours
            // with none produce no line.
            DataTable dataTable = mySQLFunc.getdb(sqlcode + "\r\n                GROUP BY\r\n\t                HOUR(`Date`)");
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                string hourLine = "01 \"" + accred_TenantNoOrAccountNo + "\" " + displayDate + " " + dataTable.Rows[i]["Hour"].ToString() + " " + Convert.ToDecimal(dataTable.Rows[i]["TotalGross"]).ToString("0.00") + " " + Convert.ToDecimal(dataTable.Rows[i]["TotalVat"]).ToString("0.00") + " " + Convert.ToDecimal(dataTable.Rows[i]["TotalDiscount"]).ToString("0.00") + " " + Convert.ToDecimal(dataTable.Rows[i]["TotalServiceCharge"]).ToString("0.00") + " " + Convert.ToInt32(dataTable.Rows[i]["TotalTransactionCount"]).ToString() + " \"" + accred_SalesDept + "\" " + Convert.ToInt32(dataTable.Rows[i]["TotalRefundQuantity"]).ToString() + " " + Convert.ToDecimal(dataTable.Rows[i]["TotalRefundAmount"]).ToString("0.00") + " " + Convert.ToInt32(dataTable.Rows[i]["TotalVoidTransactionCount"]).ToString() + " " + Convert.ToDecimal(dataTable.Rows[i]["TotalVoidTransactionAmount"]).ToString("0.00") + " " + Convert.ToDecimal(dataTable.Rows[i]["TotalNonvat"]).ToString("0.00");
                lines.Add(hourLine);
            }
            // Without GROUP BY the same query is a plain aggregate, so it returns exactly one row
            // even on a day with no sales, and every COALESCE-wrapped total then reads zero.
            dataTable = mySQLFunc.getdb(sqlcode);
            for (int j = 0; j < dataTable.Rows.Count; j++)
            {
                string dayTotalLine = "99 \"" + accred_TenantNoOrAccountNo + "\" " + displayDate + " " + Convert.ToDecimal(dataTable.Rows[j]["TotalGross"]).ToString("0.00") + " " + Convert.ToDecimal(dataTable.Rows[j]["TotalVat"]).ToString("0.00") + " " + Convert.ToDecimal(dataTable.Rows[j]["TotalDiscount"]).ToString("0.00") + " " + Convert.ToDecimal(dataTable.Rows[j]["TotalServiceCharge"]).ToString("0.00") + " " + Convert.ToInt32(dataTable.Rows[j]["TotalTransactionCount"]).ToString() + " \"" + accred_SalesDept + "\" " + Convert.ToInt32(dataTable.Rows[j]["TotalRefundQuantity"]).ToString() + " " + Convert.ToDecimal(dataTable.Rows[j]["TotalRefundAmount"]).ToString("0.00") + " " + Convert.ToInt32(dataTable.Rows[j]["TotalVoidTransactionCount"]).ToString() + " " + Convert.ToDecimal(dataTable.Rows[j]["TotalVoidTransactionAmount"]).ToString("0.00") + " " + Convert.ToDecimal(dataTable.Rows[j]["TotalNonvat"]).ToString("0.00");
                lines.Add(dayTotalLine);
            }
            // Both totals are rounded to two places away from zero, so an old total of 1000.005
            // becomes 1000.01. Adding a current total of 250.50 gives 1250.51, written as 1,250.51
            // under a culture that groups with commas.
            decimal oldGrandTotal = Math.Round(fncHardware.get_old_grandtotal(3, datetime), 2, MidpointRounding.AwayFromZero);
            decimal currentTotal = zreadFunc.get_currenttotal_data(datetime, false);
            decimal newGrandTotal = Math.Round(oldGrandTotal + currentTotal, 2, MidpointRounding.AwayFromZero);
            int readCount = zreadFunc.get_readcount(3, datetime);
            string grandTotalLine = "95 \"" + accred_TenantNoOrAccountNo + "\" " + displayDate + " " + oldGrandTotal.ToString("N2") + " " + newGrandTotal.ToString("N2") + " " + readCount;
            lines.Add(grandTotalLine);
            return lines;
        }

        /// <summary>
        /// Builds the same 01, 99 and 95 records as the single-terminal builder, but loops over
        /// every POS terminal of the branch. Each query is filtered by branch as well as terminal,
        /// and every line ends with the terminal number. Amounts use N2, counts are written as
        /// returned, and the 95 values come from the branch server's reading info rather than being
        /// computed here.
        /// </summary>
        public static List<string> SalesFormat_VistaMall(DateTime datetime)
        {
            List<string> lines = new List<string>();
            string reportDate = datetime.ToString("yyyy-MM-dd");
            string displayDate = datetime.ToString("MM/dd/yyyy");
            string accred_SalesDept = cls_globalvariables.Accred_SalesDept;
            string accred_TenantNoOrAccountNo = cls_globalvariables.Accred_TenantNoOrAccountNo;
            string branchId = cls_globalvariables.BranchId;
            List<int> terminals = mySQLFunc.BranchPOSTerminals();
            // StartTime and EndTime are seconds after midnight, added to the midnight of the
            // report day.
            DateTime startTime = datetime.Date.AddSeconds(cls_globalvariables.StartTime);
            DateTime endTime = datetime.Date.AddSeconds(cls_globalvariables.EndTime);
            DateTime hourStart = startTime;
            string hourRows = "";
            // Builds a derived table joined with UNION ALL, with one row per hour from the start
            // time up to but not including the end time. A start of 36000 and an end of 79200
            // seconds gives twelve rows, 10:00 through 21:00. The do-while always emits at least
            // the start hour, even when the end is not after the start.
            do
            {
                hourRows = hourRows + "SELECT '" + hourStart.ToString("yyyy-MM-dd HH:mm:ss") + "' AS `DateH` ";

                hourStart = hourStart.AddHours(1.0);
                if (hourStart < endTime)
                {
                    hourRows += "UNION ALL \n";
                }
            }
            while (hourStart < endTime);
            foreach (int terminalNo in terminals)
            {
                string dayTotalSql = "\r\n                SELECT\r\n                    `terminalno`,\r\n                    CONCAT(HOUR(`Date`), ':00') as 'Hour',\t                \r\n\t                COALESCE(SUM(IF(`IsValid` = 1, `Nonvat` + `VatInclusive`, 0)), 0) AS 'TotalGross',\r\n\t                COALESCE(SUM(IF(`IsValid` = 1, `VatInclusive`, 0)), 0) * 0.12 / 1.12 AS 'TotalVat',\r\n\t                COALESCE(SUM(IF(`IsValid` = 1, `Discount`, 0)), 0) AS 'TotalDiscount',\r\n\t                COALESCE(SUM(IF(`IsValid` = 1, `ServiceCharge`, 0)), 0) AS 'TotalServiceCharge',\r\n\t                COALESCE(COUNT(*), 0) AS 'TotalTransactionCount',\r\n\t                COALESCE(SUM(IF(`IsValid` = 1, ROUND(`RefundQuantity`,0), 0)), 0) AS 'TotalRefundQuantity',\r\n\t                COALESCE(SUM(IF(`IsValid` = 1, `RefundAmount`, 0)), 0) AS 'TotalRefundAmount',\r\n\t                COALESCE(SUM(IF(`IsValid` = 0, 1, 0)), 0) AS 'TotalVoidTransactionCount',\r\n\t                COALESCE(SUM(IF(`IsValid` = 0, `Nonvat` + `VatInclusive`, 0)), 0) AS 'TotalVoidTransactionAmount',\r\n\t                COALESCE(SUM(IF(`IsValid` = 1, `Nonvat`, 0)), 0) AS 'TotalNonvat'\r\n                FROM\r\n                (\r\n\t                SELECT\r\n\t\t                `date` AS 'Date',`terminalno`,\r\n\t\t                COALESCE(SUM(SD.`quantity` * (SD.`oprice` - SD.`price`)), 0) AS 'Discount',\r\n\t\t                COALESCE(SUM(IF(SD.`vat` <> 0, SD.`quantity` * SD.`price`, 0)), 0) AS 'VatInclusive',\r\n\t\t                COALESCE(SUM(IF(SD.`vat` = 0, SD.`quantity` * SD.`price`, 0)), 0) AS 'Nonvat',\r\n\t\t                COALESCE(SUM(IF(SD.`quantity` < 0, -1 * SD.`quantity` * SD.`price`, 0)), 0) AS 'RefundAmount',\r\n\t\t                COALESCE(SUM(IF(SD.`productid` = 1, SD.`quantity` * SD.`price`, 0)), 0) AS 'ServiceCharge',\r\n\t\t                COALESCE(SUM(IF(SD.`quantity` < 0, -1 * SD.`quantity`, 0)), 0) AS 'RefundQuantity',\r\n\t\t                IF(SH.`show` = 1 AND SH.`status` = 1, 1, 0) AS 'IsValid'\r\n\t                FROM\r\n\t\t                `saleshead` as SH\r\n\t                LEFT JOIN\r\n\t\t                `salesdetail` as SD ON SD.`headid` = SH.`wid`\r\n\t                LEFT JOIN\r\n\t\t                `product` as P ON P.`wid` = SD.`productid`\r\n\t                LEFT JOIN\r\n\t\t                `department` as D ON D.`wid` = P.`departmentid`\r\n\t                WHERE\r\n                        `terminalno` = " + terminalNo + " AND\r\n                        `branchid` = " + branchId + " AND\r\n                        DATE(`date`) = '" + reportDate + "'\r\n\t                GROUP BY\r\n\t\t                SH.wid\r\n                ) AS PerSalesHead";
                DataTable dataTable = new DataTable();
                string sqlcode = dayTotalSql + "\r\n                GROUP BY\r\n\t                HOUR(`Date`)";
                // With more than one terminal the query goes through getdb_branch, otherwise
                // through getdb; every query in this loop makes the same choice.
                dataTable = ((terminals.Count > 1) ? mySQLFunc.getdb_branch(sqlcode) : mySQLFunc.getdb(sqlcode));
                // No hourly rows means the terminal had no sales heads that day. The fallback
                // right-joins the hour table so every hour in store hours still gets a line. When
                // no sale matches, the hour is taken from the hour table and the COALESCE-wrapped
                // amounts read zero.
                if (dataTable.Rows.Count == 0)
                {
                    string allHoursSql = "\r\n                        SELECT\r\n                        `terminalno`,\r\n                        CONCAT(HOUR(COALESCE(`Date`,X.`DateH`)), ':00') as 'Hour',\t                \r\n\t                    COALESCE(SUM(IF(`IsValid` = 1, `Nonvat` + `VatInclusive`, 0)), 0) AS 'TotalGross',\r\n\t                    COALESCE(SUM(IF(`IsValid` = 1, `VatInclusive`, 0)), 0) * 0.12 / 1.12 AS 'TotalVat',\r\n\t                    COALESCE(SUM(IF(`IsValid` = 1, `Discount`, 0)), 0) AS 'TotalDiscount',\r\n\t                    COALESCE(SUM(IF(`IsValid` = 1, `ServiceCharge`, 0)), 0) AS 'TotalServiceCharge',\r\n\t                    COALESCE(COUNT(*), 0) AS 'TotalTransactionCount',\r\n\t                    COALESCE(SUM(IF(`IsValid` = 1, ROUND(`RefundQuantity`,0), 0)), 0) AS 'TotalRefundQuantity',\r\n\t                    COALESCE(SUM(IF(`IsValid` = 1, `RefundAmount`, 0)), 0) AS 'TotalRefundAmount',\r\n\t                    COALESCE(SUM(IF(`IsValid` = 0, 1, 0)), 0) AS 'TotalVoidTransactionCount',\r\n\t                    COALESCE(SUM(IF(`IsValid` = 0, `Nonvat` + `VatInclusive`, 0)), 0) AS 'TotalVoidTransactionAmount',\r\n\t                    COALESCE(SUM(IF(`IsValid` = 1, `Nonvat`, 0)), 0) AS 'TotalNonvat'\r\n                    FROM\r\n                    (\r\n\t                    SELECT\r\n\t\t                    `date` AS 'Date',`terminalno`,\r\n\t\t                    COALESCE(SUM(SD.`quantity` * (SD.`oprice` - SD.`price`)), 0) AS 'Discount',\r\n\t\t                    COALESCE(SUM(IF(SD.`vat` <> 0, SD.`quantity` * SD.`price`, 0)), 0) AS 'VatInclusive',\r\n\t\t                    COALESCE(SUM(IF(SD.`vat` = 0, SD.`quantity` * SD.`price`, 0)), 0) AS 'Nonvat',\r\n\t\t                    COALESCE(SUM(IF(SD.`quantity` < 0, -1 * SD.`quantity` * SD.`price`, 0)), 0) AS 'RefundAmount',\r\n\t\t                    COALESCE(SUM(IF(SD.`productid` = 1, SD.`quantity` * SD.`price`, 0)), 0) AS 'ServiceCharge',\r\n\t\t                    COALESCE(SUM(IF(SD.`quantity` < 0, -1 * SD.`quantity`, 0)), 0) AS 'RefundQuantity',\r\n\t\t                    IF(SH.`show` = 1 AND SH.`status` = 1, 1, 0) AS 'IsValid'\r\n\t                    FROM\r\n\t\t                    `saleshead` as SH\r\n                        LEFT JOIN  (SELECT DISTINCT `salesheadwid`, `cutoffid` \r\n                                        FROM `transactioncutoffs` \r\n                                        GROUP BY `salesheadwid`) AS TC ON TC.`salesheadwid` = SH.`wid`\r\n\t                    LEFT JOIN\r\n\t\t                    `salesdetail` as SD ON SD.`headid` = SH.`wid`\r\n\t                    LEFT JOIN\r\n\t\t                    `product` as P ON P.`wid` = SD.`productid`\r\n\t                    LEFT JOIN\r\n\t\t                    `department` as D ON D.`wid` = P.`departmentid`\r\n\t                    WHERE\r\n                            `terminalno` = " + terminalNo + " AND\r\n                            `branchid` = " + branchId + " AND\r\n                            DATE(`date`) = '" + reportDate + "'\r\n\t                    GROUP BY\r\n\t\t                    SH.wid\r\n                    ) AS PerSalesHead";
                    allHoursSql = allHoursSql + "\r\n                            RIGHT JOIN\r\n                            (" + hourRows + "\r\n                            ) AS X ON HOUR(X.`DateH`) = HOUR(`Date`)\r\n                            GROUP BY HOUR(X.`DateH`)\r\n                            ORDER BY X.`DateH`";
                    dataTable = ((terminals.Count > 1) ? mySQLFunc.getdb_branch(allHoursSql) : mySQLFunc.getdb(allHoursSql));
                }
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // The terminal number is appended from the loop variable, so fallback rows
                    // whose terminalno column is NULL still carry the right terminal.
                    string hourLine = "01 \"" + accred_TenantNoOrAccountNo + "\" " + displayDate + " " + dataTable.Rows[i]["Hour"].ToString() + " " + Convert.ToDecimal(dataTable.Rows[i]["TotalGross"]).ToString("N2") + " " + Convert.ToDecimal(dataTable.Rows[i]["TotalVat"]).ToString("N2") + " " + Convert.ToDecimal(dataTable.Rows[i]["TotalDiscount"]).ToString("N2") + " " + Convert.ToDecimal(dataTable.Rows[i]["TotalServiceCharge"]).ToString("N2") + " " + dataTable.Rows[i]["TotalTransactionCount"].ToString() + " \"" + accred_SalesDept + "\" " + dataTable.Rows[i]["TotalRefundQuantity"].ToString() + " " + Convert.ToDecimal(dataTable.Rows[i]["TotalRefundAmount"]).ToString("N2") + " " + dataTable.Rows[i]["TotalVoidTransactionCount"].ToString() + " " + Convert.ToDecimal(dataTable.Rows[i]["TotalVoidTransactionAmount"]).ToString("N2") + " " + Convert.ToDecimal(dataTable.Rows[i]["TotalNonvat"]).ToString("N2") + " " + terminalNo;
                    lines.Add(hourLine);
                }
                dataTable = new DataTable();
                // Without GROUP BY this returns a single aggregate row, giving one 99 line per
                // terminal even on a day with no sales.
                dataTable = ((terminals.Count > 1) ? mySQLFunc.getdb_branch(dayTotalSql) : mySQLFunc.getdb(dayTotalSql));
                for (int j = 0; j < dataTable.Rows.Count; j++)
                {
                    string dayTotalLine = "99 \"" + accred_TenantNoOrAccountNo + "\" " + displayDate + " " + Convert.ToDecimal(dataTable.Rows[j]["TotalGross"]).ToString("N2") + " " + Convert.ToDecimal(dataTable.Rows[j]["TotalVat"]).ToString("N2") + " " + Convert.ToDecimal(dataTable.Rows[j]["TotalDiscount"]).ToString("N2") + " " + Convert.ToDecimal(dataTable.Rows[j]["TotalServiceCharge"]).ToString("N2") + " " + dataTable.Rows[j]["TotalTransactionCount"].ToString() + " \"" + accred_SalesDept + "\" " + dataTable.Rows[j]["TotalRefundQuantity"].ToString() + " " + Convert.ToDecimal(dataTable.Rows[j]["TotalRefundAmount"]).ToString("N2") + " " + dataTable.Rows[j]["TotalVoidTransactionCount"].ToString() + " " + Convert.ToDecimal(dataTable.Rows[j]["TotalVoidTransactionAmount"]).ToString("N2") + " " + Convert.ToDecimal(dataTable.Rows[j]["TotalNonvat"]).ToString("N2") + " " + terminalNo;
                    lines.Add(dayTotalLine);
                }
                // Grand totals and reading count come from the branch server for this terminal and
                // day. They are written with their own ToString, not the N2 format used above.
                ReadingInfo readingInfo = mySQLFunc.GetReadingInfoInBranchServer(terminalNo, reportDate);
                string grandTotalLine = "95 \"" + accred_TenantNoOrAccountNo + "\" " + displayDate + " " + readingInfo.OldGrandtotal + " " + readingInfo.NewGrandtotal + " " + readingInfo.ReadCount + " " + terminalNo;
                lines.Add(grandTotalLine);
            }
            return lines;
        }

        /// <summary>
        /// Left-pads with zeros to sixteen characters, so 123 becomes 0000000000000123; longer
        /// strings come back unchanged.
        /// </summary>
        public static string RPPAD(string str)
        {
            return str.PadLeft(16, '0');
        }
    }
}
