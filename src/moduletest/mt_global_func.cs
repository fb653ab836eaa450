/*
 * Helper routines for an automated test runner of a point-of-sale program. They build the list of
 * selectable test scenarios and empty result tables, read expected and actual sales files, and
 * compare values field by field. Every comparison returns a three-column table (field, expected,
 * actual) of mismatches, or a single "success" row when nothing differs. MakeLogResult turns that
 * table into a PASS or FAIL log file. Other helpers read and write MySQL rows through mySQLFunc,
 * rewrite and reload the settings file, probe an FTP server, and move the Windows system clock
 * through kernel32.
 */
using MultiTestingTool;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace RetailPOS.moduletest
{
    class mt_global_func
    {
        /// <summary>
        /// Fills the structure with the current system time in UTC. SetLastError lets
        /// Marshal.GetLastWin32Error read the Win32 error code after a call.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetSystemTime", SetLastError = true)]
        public static extern void Win32GetSystemTime(ref SystemTime sysTime);

        /// <summary>
        /// Sets the system clock from a UTC time and returns false when the call fails, for example
        /// when the process lacks the right to change the system time.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetSystemTime", SetLastError = true)]
        public static extern bool Win32SetSystemTime(ref SystemTime sysTime);

        /// <summary>
        /// Passed by reference to kernel32, so it must keep the Win32 SYSTEMTIME layout: eight
        /// 16-bit fields in exactly this order. Reordering or retyping a field corrupts the time
        /// that is read or set.
        /// </summary>
        public struct SystemTime
        {
            public ushort Year;
            public ushort Month;
            /// <summary>
            /// SetSystemTime ignores this field, so ChangeSystemDateTime leaves it at zero.
            /// </summary>
            public ushort DayOfWeek;
            public ushort Day;
            public ushort Hour;
            public ushort Minute;
            public ushort Second;
            public ushort Millisecond;
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted MySQL literal. Null passes through as
        /// null, and concatenation turns it into an empty literal ''. Table and column names in the
        /// queries below are not passed through this and go into the SQL as given.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Catalog of selectable scenarios: "value" is the scenario code, "name" is the label,
        /// "description" is free text. GetTestCaseItems maps checked list positions back to rows by
        /// index, so the list must be filled from this table in row order.
        /// </summary>
        public DataTable CreateTestCasesDT()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("value");
            dt.Columns.Add("name");
            dt.Columns.Add("description");

            dt.Rows.Add("SM1", "SM scenario 1", "Cash");
            dt.Rows.Add("SM2A", "SM scenario 2A", "Simple cash, charge & discount with senior");
            dt.Rows.Add("SM2B", "SM scenario 2B", "Simple cash, charge & discount without senior");
            dt.Rows.Add("SM3A", "SM scenario 3A", "Service charge and local tax");
            dt.Rows.Add("SM3B", "SM scenario 3B", "Local tax");
            dt.Rows.Add("SM3C", "SM scenario 3C", "Service charge");
            dt.Rows.Add("SM3D", "SM scenario 3D", "Additional charges");
            dt.Rows.Add("SM4A", "SM scenario 4A", "Take up of discount with scd and pwd discount");
            dt.Rows.Add("SM4B", "SM scenario 4B", "Take up of discount without scd and pwd discount");
            dt.Rows.Add("SM5A", "SM scenario 5A", "With nonvat and service charge");
            dt.Rows.Add("SM5B", "SM scenario 5B", "With nonvat and without service charge");
            dt.Rows.Add("SM5C", "SM scenario 5C", "Without nonvat and service charge");
            dt.Rows.Add("SM6A", "SM scenario 6A", "With refund");
            dt.Rows.Add("SM6B", "SM scenario 6B", "Without refund");

            dt.Rows.Add("SMNEW1", "SM new scenario 1", "Vat");
            dt.Rows.Add("SMNEW2", "SM new scenario 2", "Vat + vat exempt");
            dt.Rows.Add("SMNEW3", "SM new scenario 3", "Vat exempt");
            dt.Rows.Add("SMNEW4", "SM new scenario 4", "Regular sales with scd");
            dt.Rows.Add("SMNEW5", "SM new scenario 5", "Regular sales with vip discount");
            dt.Rows.Add("SMNEW6", "SM new scenario 6", "Regular sales with pwd discount");
            dt.Rows.Add("SMNEW7", "SM new scenario 7", "Regular sales with 20% regular discount");
            dt.Rows.Add("SMNEW8", "SM new scenario 8", "Regular sales with employee meal discount");
            dt.Rows.Add("SMNEW9", "SM new scenario 9", "Regular sales with discount vouchers or online deals");
            dt.Rows.Add("SMNEW10", "SM new scenario 10", "Regular sales with gpc or smac discount");
            dt.Rows.Add("SMNEW11", "SM new scenario 11", "Regular sales with local tax");
            dt.Rows.Add("SMNEW12", "SM new scenario 12", "Regular sales with service charge");
            dt.Rows.Add("SMNEW13", "SM new scenario 13", "Regular sales with nonvat and service charge");
            dt.Rows.Add("SMNEW14", "SM new scenario 14", "Regular sales with service charge and local tax");
            dt.Rows.Add("SMTENDERLESSTHANTOTAL", "SM tenders must less than total", "Regular sales tenders must less than total amount except cash and gc");
            dt.Rows.Add("SMZREADFLAGEXISTS", "SM zread flag exists", "Checks if flag is generated after z reading");
            
           
            dt.Rows.Add("RLCNOINVOICEONCUTOFF", "GALVOVEL no invoice on cut off", "Cannot create invoice during cut off time");
            dt.Rows.Add("RLCNOINVOICEAFTERZREAD", "GALVOVEL no invoice after zread", "Cannot create invoice after zread is created");
            dt.Rows.Add("RLCFTPSENDING", "GALVOVEL ftp sending", "FTP sending validation");

            
            dt.Rows.Add("FMFTPSENDING", "FM ftp sending", "FTP sending validation");
            dt.Rows.Add("FMCOMPLETETEST", "FM complete test", "Complete scene for testing");

            dt.Rows.Add("NELREGTRAN", "Welrinex regular transaction", "Regular transaction validation");
            dt.Rows.Add("NELVOIDTRAN", "Welrinex void transaction", "Void transaction DB validation");
            dt.Rows.Add("NELREPRINTRECEIPT", "Welrinex reprint receipt", "Reprint receipt validation");
            dt.Rows.Add("NELREFUNDTRAN", "Welrinex refund transaction", "Refund transaction DB validation");
            dt.Rows.Add("NELNONVATTRAN", "Welrinex nonVat transaction", "NonVat transaction validation");
            dt.Rows.Add("NELZEROTRAN", "Welrinex zero transaction", "Zero transaction validation");
            dt.Rows.Add("NELDISTRAN", "Welrinex discount transaction", "Discount transaction validation");
            dt.Rows.Add("NELPOSPROMOTRAN", "Welrinex POS promotion transaction", "POS promotion transaction validation");
            dt.Rows.Add("NELCOMPUTEZREADINGS", "Welrinex zreadings computation", "ZReadings computation");
            dt.Rows.Add("NELAUTOGENZREADINGS", "Welrinex zreadings auto generate", "ZReadings auto generate previous days");
            dt.Rows.Add("NEL2xGC", "Welrinex 2x gc", "2x gift cheque in one transaction");
            dt.Rows.Add("NEL2xCC", "Welrinex 2x cc", "2x credit card in one transaction");
            dt.Rows.Add("NELUNLOCKZREAD", "Welrinex unlock zread", "Allow to unlock zread when POS master");
            dt.Rows.Add("NELPREVANDNEXT", "Welrinex prev and next trans", "Previous and next transaction validation");
            dt.Rows.Add("NELPRODDISC", "Welrinex product discount", "Product discount validation");
            dt.Rows.Add("NELCUSPRICETYPE", "Welrinex customer pricing type", "Customer pricing type validation");
            dt.Rows.Add("NELMEMBERDISC", "Welrinex member discount", "Member discount validation");

            dt.Rows.Add("NELPOSDXZREAD", "Welrinex posd xzread", "POSD xzread permission validation");
            dt.Rows.Add("NELPOSDRECAUTOSWITCH", "Welrinex posd receipt auto switch", "POSD receipt auto switch permission validation");
            dt.Rows.Add("NELPOSDPERCENT", "Welrinex posd percent", "POSD percent validation");
            dt.Rows.Add("NELPOSDMINIMUM", "Welrinex posd minimum", "POSD minimum validation");
            dt.Rows.Add("NELPOSDMAXIMUM", "Welrinex posd maximum", "POSD maximum validation");
            dt.Rows.Add("NELPOSDAUTOXZ", "Welrinex posd auto xz", "POSD auto xz validation");
            return dt;
        }

        /// <summary>
        /// Result shape shared by every comparison method: field name, expected value, actual
        /// value, all as strings. A first row whose field is "success" is how MakeLogResult
        /// recognises a pass.
        /// </summary>
        public DataTable CreateTestingCasesDT()
        {
            DataTable dt = new DataTable()
            {
                Columns =
                {
                    "field",
                    "testvalue",
                    "resultvalue"
                }
            };
            return dt;
        }

        /// <summary>
        /// Empty table with nine string columns, one per tender kind, and no rows.
        /// </summary>
        public DataTable CreatePaymentDT()
        {
            DataTable dt = new DataTable()
            {
                Columns =
                {
                    "cash",
                    "cc",
                    "dc",
                    "gc",
                    "bc",
                    "eplus",
                    "smac",
                    "onlinedeals",
                    "coupon"
                }
            };
            return dt;
        }

        /// <summary>
        /// Reads the file for today's local date, named month, day and four-digit year plus ".txt",
        /// from mt.mtsaleslogpath. The whole file becomes one row split on commas, so line breaks
        /// stay inside field values. A file with more than 66 values makes Rows.Add throw
        /// ArgumentException. Fewer values leave the trailing columns null. When the file is
        /// missing, the table has columns and no rows.
        /// </summary>
        public DataTable CreateReportDT()
        {
            DataTable dt = new DataTable();
            string dataRow;
            string[] dividedData;
            string[] columnNames = { "MallCode", "TenantId", "ClassCode", "TradeCode", "OutletNo", "NewGrand", "OldGrand", "SalesType", "DeptSum", "RegDC", "EmployeeDC", "SeniorDC", "VIPDC", "PWDDC", "GPCDC", "DC1", "DC2", "DC3", "DC4", "DC5",
                                           "DC6", "VAT", "otherTax", "Adjustment", "PosAdj", "NegAdj", "NTPOSAdj", "NTNEGAdj", "DailySales", "Void", "Refund", "VATSales", "NonVatSales", "ChargeSales",
                                          "CashSales", "GCSales", "DebitSales", "OtherTender", "MCSales", "VISASales", "AMEXSales", "DinersSales", "JCBSales", "OCardSales", "ServCharge", "OtherCharge",
                                          "FirstTrans", "LastTrans", "NoOfTrans", "BeginInvoice", "EndInvoice", "Cash_count", "GC_count", "Debit_count", "Other_count", "MC_count", "Visa_count",
                                          "AMEX_count", "Diners_count", "JCB_count", "OCard_count", "MachineNo", "SerialNo", "Zcount", "Time", "Date" };

            foreach (string columnName in columnNames)
            {
                dt.Columns.Add(columnName);
            }


            // Uses the local clock, so after ChangeSystemDateTime moves it, a different day's file
            // is read.
            DateTime today = DateTime.Now;
            string salesFileName = today.ToString("MMddyyyy") + ".txt";
            var fileexist = File.Exists(mt.mtsaleslogpath + salesFileName);
            if (fileexist)
            {
                var srsaleslog = new StreamReader(mt.mtsaleslogpath + salesFileName);
                dataRow = srsaleslog.ReadToEnd();
                srsaleslog.Close();
                dividedData = dataRow.Split(',');
                dt.Rows.Add(dividedData);
            }
            return dt;
        }

        /// <summary>
        /// Same parsing as CreateReportDT, but for an explicit path. When the file is missing, the
        /// table has no rows, and callers that read Rows[0] then throw.
        /// </summary>
        public DataTable CreateSMReportDT(string path)
        {
            DataTable dt = new DataTable();
            string dataRow;
            string[] dividedData;
            string[] columnNames = { "MallCode", "TenantId", "ClassCode", "TradeCode", "OutletNo", "NewGrand", "OldGrand", "SalesType", "DeptSum", "RegDC", "EmployeeDC", "SeniorDC", "VIPDC", "PWDDC", "GPCDC", "DC1", "DC2", "DC3", "DC4", "DC5",
                                           "DC6", "VAT", "otherTax", "Adjustment", "PosAdj", "NegAdj", "NTPOSAdj", "NTNEGAdj", "DailySales", "Void", "Refund", "VATSales", "NonVatSales", "ChargeSales",
                                          "CashSales", "GCSales", "DebitSales", "OtherTender", "MCSales", "VISASales", "AMEXSales", "DinersSales", "JCBSales", "OCardSales", "ServCharge", "OtherCharge",
                                          "FirstTrans", "LastTrans", "NoOfTrans", "BeginInvoice", "EndInvoice", "Cash_count", "GC_count", "Debit_count", "Other_count", "MC_count", "Visa_count",
                                          "AMEX_count", "Diners_count", "JCB_count", "OCard_count", "MachineNo", "SerialNo", "Zcount", "Time", "Date" };

            foreach (string columnName in columnNames)
            {
                dt.Columns.Add(columnName);
            }

            var fileexist = File.Exists(path);
            if (fileexist)
            {
                var srsaleslog = new StreamReader(path);
                dataRow = srsaleslog.ReadToEnd();
                srsaleslog.Close();
                dividedData = dataRow.Split(',');
                dt.Rows.Add(dividedData);
            }
            return dt;
        }

        /// <summary>
        /// The date string is compared with the date part of the column, so it must be
        /// year-month-day text, the form GetZReadBatchNo uses.
        /// </summary>
        public DataTable CreateZReadDT(string date)
        {
            return mySQLFunc.getdb("SELECT * FROM posxyzread WHERE DATE(`date`) = '" + Escape(date) + "'", false);
        }

        /// <summary>
        /// Column 0 is the field name, 1 the expected value, 2 the actual value. The numeric
        /// tolerance is 0.025% of the expected value. For expected 1000 it is 0.25: actual 999.80
        /// passes, but 999.75 fails because the boundary itself counts as a mismatch. Text
        /// comparison ignores case, so "Yes" equals "YES". An empty input table gives "success".
        /// </summary>
        public DataTable CheckValuesDT(DataTable testdt)
        {
            DataTable dt = CreateTestingCasesDT();
            decimal getvalue;
            foreach (DataRow dr in testdt.Rows)
            {
                // Both columns must be numeric for the numeric check; otherwise they are compared
                // as text, so an empty or text actual value is recorded as a mismatch.
                if (decimal.TryParse(dr[1].ToString(), out getvalue) && decimal.TryParse(dr[2].ToString(), out getvalue)) //check if numeric
                {
                    decimal difference = Convert.ToDecimal(dr[1].ToString()) - Convert.ToDecimal(dr[2].ToString());
                    decimal tolerance;
                    if (Convert.ToDecimal(dr[1].ToString()) == 0)
                        tolerance = 0.1M; //tolerance = 1/10 (1 decimal)
                    else
                        tolerance = Math.Abs(Convert.ToDecimal(dr[1].ToString()) * 0.00025M);

                    // Unlike CheckValuesDTWithRange, a difference exactly equal to the tolerance
                    // is a mismatch here.
                    if (difference >= tolerance || difference <= -tolerance)
                        dt.Rows.Add(dr[0].ToString(), dr[1].ToString(), dr[2].ToString());
                }
                else
                {
                    if (dr[1].ToString().ToUpper() != dr[2].ToString().ToUpper())
                        dt.Rows.Add(dr[0].ToString(), dr[1].ToString(), dr[2].ToString());
                }
            }
            // The marker row keeps Rows[0] valid for MakeLogResult.
            if (dt.Rows.Count == 0)
                dt.Rows.Add("success", "", "");
            return dt;
        }

        /// <summary>
        /// Same input shape as CheckValuesDT. The tolerance band is symmetric and scales only with
        /// the expected value, never with the actual one.
        /// </summary>
        public DataTable CheckValuesDTWithRange(DataTable testdt, decimal percent)
        {
            DataTable dt = CreateTestingCasesDT();

            decimal actual;
            foreach (DataRow dr in testdt.Rows)
            {
                // The expected column must parse as a decimal, or this throws. An actual value
                // that is empty or text is recorded as a mismatch. ToUpper has no effect on a
                // numeric string.
                if (!decimal.TryParse(dr[2].ToString().ToUpper(), out actual))
                {
                    dt.Rows.Add(dr[0].ToString(), dr[1].ToString(), dr[2].ToString());
                    continue;
                }
                var difference = Convert.ToDecimal(dr[1].ToString()) - actual;
                // The percent is a fraction, not a whole number. For 0.01 and expected 500 the
                // tolerance is 5, and a difference of 5 passes. For expected 0 the tolerance is 0,
                // so any nonzero difference fails and an exact match passes.
                var tolerance = Math.Abs(Convert.ToDecimal(dr[1].ToString()) * percent);
                // A difference exactly at the tolerance passes here.
                if (difference > tolerance || difference < -tolerance)
                    dt.Rows.Add(dr[0].ToString(), dr[1].ToString(), dr[2].ToString());
            }
            // The marker row keeps Rows[0] valid for MakeLogResult.
            if (dt.Rows.Count == 0)
                dt.Rows.Add("success", "", "");
            return dt;
        }

        /// <summary>
        /// Works in two parts. First, the caller's rows are compared as case-insensitive text, with
        /// no numeric tolerance. Then today's file in mt.mtsaleslogpath is compared column by
        /// column with the named file in mt.mtbasispath. Both files must exist and parse, because
        /// Rows[0] is read from each. Mismatch rows hold the column name, the expected value from
        /// the basis file, and the actual value from the sales file.
        /// </summary>
        public DataTable CompareValuesFilesSM(string filename, DataTable testdt)
        {
            DataTable dt = CreateTestingCasesDT(); //final
            DateTime today = DateTime.Now;
            string salesFileName = today.ToString("MMddyyyy") + ".txt";
            DataTable salesdt = CreateSMReportDT(mt.mtsaleslogpath + salesFileName); //get saleslog/result
            DataTable basisdt = CreateSMReportDT(mt.mtbasispath + filename); //get expected

            foreach (DataRow dr in testdt.Rows)
            {
                if (dr[1].ToString().ToUpper() != dr[2].ToString().ToUpper())
                    dt.Rows.Add(dr[0].ToString(), dr[1].ToString(), dr[2].ToString());
            }

            // Both tables come from CreateSMReportDT, so they share the same 66 columns.
            for (int i = 0; i < salesdt.Columns.Count; i++)
            {
                // Columns 0-6 are the store and terminal identifiers and the two grand totals,
                // 46-47 are the first and last transaction, 49-50 are the begin and end invoice,
                // and 61-65 are machine, serial, z-count, time and date. They differ from run to
                // run, so they are skipped. The indices follow the columnNames order in
                // CreateSMReportDT, so inserting a column there shifts every skipped index.
                if (i != 0 && i != 1 && i != 2 && i != 3 && i != 4 && i != 5 && i != 6 && i != 46 && i != 47 && i != 49 && i != 50
                    && i != 61 && i != 62 && i != 63 && i != 64 && i != 65)
                {
                    // Exact string match, so "100.0" and "100.00" differ. The last field carries
                    // any trailing newline of the file, but index 65 is skipped.
                    if (salesdt.Rows[0][i].ToString() != basisdt.Rows[0][i].ToString())
                        dt.Rows.Add(salesdt.Columns[i].ToString(), basisdt.Rows[0][i].ToString(), salesdt.Rows[0][i].ToString());
                }
            }
            if (dt.Rows.Count == 0)
                dt.Rows.Add("success", "", "");
            return dt;
        }

        /// <summary>
        /// Both files are read line by line. Volatile text is masked only in the result file, so
        /// the expected file must already hold the dashes in the same places. A missing file throws
        /// FileNotFoundException.
        /// </summary>
        public DataTable CompareValuesFilesFM(string filenameexpected, string filenameresult)
        {
            List<string> basislist = new List<string>();
            List<string> resultslist = new List<string>();
            List<string> maskedlist = new List<string>();
            string st = "";
            using (StreamReader sr = new StreamReader(filenameexpected))
            {
                while ((st = sr.ReadLine()) != null)
                {
                    basislist.Add(st);
                }
            }
            using (StreamReader sr = new StreamReader(filenameresult))
            {
                while ((st = sr.ReadLine()) != null)
                {
                    resultslist.Add(st);
                }
            }



            for (int i = 0; i < resultslist.Count; i++)
            {
                if (i == 0)
                {
                    // Regex.Replace masks every non-overlapping "S" plus the nine characters after
                    // it, scanning left to right. "S123456789" becomes "S---------". A date that
                    // lies within those nine characters is already dashed before the date pattern
                    // runs.
                    st = Regex.Replace(resultslist[i], "S.{9}", "S---------"); //subject to change
                    st = Regex.Replace(st, @"[0-9]{2}/[0-9]{2}/[0-9]{4}", "----------");
                }
                else if (i >= resultslist.Count - 1)
                {
                    // Each run of 32 characters becomes 32 dashes, and a shorter tail stays as is.
                    // A 70-character line becomes 64 dashes followed by its last 6 characters. A
                    // one-line file goes through the first-line branch instead.
                    if (resultslist[i] != null)
                        st = Regex.Replace(resultslist[i], ".{32}", "--------------------------------");
                }
                else
                {
                    // Only a date followed by a space and hours:minutes (16 characters) is masked.
                    // A date without a time stays.
                    st = Regex.Replace(resultslist[i], @"[0-9]{2}/[0-9]{2}/[0-9]{4} [0-9]{2}:[0-9]{2}", "----------------");
                }


                maskedlist.Add(st);
            }

            var dt = CreateTestingCasesDT();
            // Missing or extra lines are reported by the line counts.
            if (basislist.Count != maskedlist.Count)
                dt.Rows.Add("FM Sale file lines", basislist.Count.ToString(), maskedlist.Count.ToString());
            for (int i = 0; i < basislist.Count; i++)
            {
                // Comparison stops at the shorter file.
                if (i >= maskedlist.Count)
                    break;
                // The report gives only the 1-based line number, not the differing text.
                if (basislist[i] != maskedlist[i])
                    dt.Rows.Add("FM Sale file", "Line Number " + (i + 1), "Wrong!");
            }

            if (dt.Rows.Count == 0)
                dt.Rows.Add("success", "", "");
            return dt;
        }

        /// <summary>
        /// Indices are row positions in dt, normally from GetCheckedIndicesInCBLList on a list
        /// filled by FillCheckBoxList from the same table. An index past the last row throws.
        /// Passing "value" as name returns the scenario codes.
        /// </summary>
        public List<string> GetTestCaseItems(List<int> indices, DataTable dt, string name)
        {
            List<string> items = new List<string>();

            foreach (int i in indices)
            {
                items.Add(dt.Rows[i][name].ToString());
            }
            return items;
        }

        /// <summary>
        /// Copies the checked positions into a new list, so later check changes on the control do
        /// not alter the result.
        /// </summary>
        public List<int> GetCheckedIndicesInCBLList(CheckedListBox cbl)
        {
            List<int> checkedindices = new List<int>();

            foreach (int index in cbl.CheckedIndices)
            {
                checkedindices.Add(index);
            }
            return checkedindices;
        }

        /// <summary>
        /// Keeps the date and Kind and replaces the time of day. Values outside 0-23, 0-59, 0-59 or
        /// 0-999 make the DateTime constructor throw ArgumentOutOfRangeException.
        /// </summary>
        public DateTime ChangeTime(DateTime dateTime, int hours, int minutes, int seconds, int milliseconds)
        {
            return new DateTime(
                dateTime.Year,
                dateTime.Month,
                dateTime.Day,
                hours,
                minutes,
                seconds,
                milliseconds,
                dateTime.Kind);
        }

        /// <summary>
        /// Steps back Day - 1 whole days and keeps the current time of day. On the 17th it goes
        /// back 16 days to the 1st at the same clock time.
        /// </summary>
        public DateTime GetFirstDayInMonthDate()
        {
            DateTime date = DateTime.Now;
            TimeSpan span = new TimeSpan(date.Day - 1, 0, 0, 0);
            return date.Subtract(span);
        }

        /// <summary>
        /// Adds the days left in the month. DaysInMonth accounts for leap years. On the 12th of a
        /// 30-day month it adds 18 days, giving the 30th at the current clock time.
        /// </summary>
        public DateTime GetLastDayInMonthDate()
        {
            DateTime date = DateTime.Now;
            TimeSpan span = new TimeSpan(DateTime.DaysInMonth(date.Year, date.Month) - date.Day, 0, 0, 0);
            return date.Add(span);
        }

        /// <summary>
        /// Adds exactly one day to the current local time, keeping the time of day.
        /// </summary>
        public DateTime GetNextDayDate()
        {
            DateTime date = DateTime.Now;
            TimeSpan span = new TimeSpan(1, 0, 0, 0);
            return date.Add(span);
        }

        /// <summary>
        /// Produces 100 consecutive codes, from 990000000101 up to 990000000200. The start value
        /// does not fit in an int, hence long.
        /// </summary>
        public List<string> CreateProductBCList()
        {
            List<string> bclist = new List<string>();
            long bc = 990000000101;
            for (int i = 0; i < 100; i++)
            {
                bclist.Add(bc.ToString());
                bc++;
            }
            return bclist;
        }

        /// <summary>
        /// The loop does not stop at a match, so the last matching row wins. No match returns 0. A
        /// matched value that is empty or not an integer makes Convert.ToInt32 throw
        /// FormatException.
        /// </summary>
        public int GetColumnValue(DataTable dt, string columnname, string columnvalue, string getcolumn)
        {
            int value = 0;
            foreach (DataRow dr in dt.Rows)
            {
                if (dr[columnname].ToString() == columnvalue)
                {
                    value = Convert.ToInt32(dr[getcolumn].ToString());
                }
            }
            return value;
        }

        /// <summary>
        /// The date string is used as given, so it must match the form used in the flag file's
        /// name.
        /// </summary>
        public bool ZReadFlagExist(string date)
        {
            string path = mt.mtsaleslogpath + "Z" + date + ".flg";
            return File.Exists(path);
        }

        public bool FileExistInFTP(string filename, string username, string password)
        {
            FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(filename);
            ftpRequest.Credentials = new NetworkCredential(username, password);
            ftpRequest.Method = WebRequestMethods.Ftp.GetFileSize;

            try
            {
                // Any WebException counts as missing, including a failed login or an unreachable
                // server. The response is closed, which frees its connection.
                FtpWebResponse response = (FtpWebResponse)ftpRequest.GetResponse();
                response.Close();

            }
            catch (WebException)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads today's rows by the local clock, highest batch first. It returns the highest batch
        /// minus one as text, so batches 1, 2 and 3 give "2". With no rows it returns "1". A batch
        /// value that is not an integer throws.
        /// </summary>
        public string GetZReadBatchNo()
        {
            var data = mySQLFunc.getdb("SELECT batch FROM posxyzread WHERE Date(`date`) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'" +
                        "ORDER BY batch DESC", false);
            if (data.Rows.Count > 0)
            {
                return (Convert.ToInt32(data.Rows[0]["batch"].ToString()) - 1).ToString();
            }
            return "1";
        }

        /// <summary>
        /// Returns the named column of the first row as text, or "" when the query returns nothing.
        /// A null column value also gives "", so the two cases look alike. A column name not in the
        /// result throws ArgumentException.
        /// </summary>
        public string GetValueFromDB(string sql, string field)
        {
            var data = mySQLFunc.getdb(sql, false);
            if (data.Rows.Count > 0)
            {
                return data.Rows[0][field].ToString();
            }
            return "";
        }

        /// <summary>
        /// Builds SELECT * with a backtick-quoted table, an unquoted column name and an escaped
        /// value. Only the first matching row is read.
        /// </summary>
        public string GetValueFromDB(string tablename, string columnname, string columnvalue, string getcolumn)
        {
            var data = mySQLFunc.getdb("SELECT * FROM `" + tablename + "` WHERE " + columnname + " = '" + Escape(columnvalue) + "'", false);
            if (data.Rows.Count > 0)
            {
                return data.Rows[0][getcolumn].ToString();
            }
            return "";
        }

        /// <summary>
        /// Appends without clearing, so a second call repeats every item. The list positions then
        /// no longer match the table rows that GetTestCaseItems expects.
        /// </summary>
        public void FillCheckBoxList(CheckedListBox cbl, DataTable dt, string name)
        {
            foreach (DataRow dr in dt.Rows)
            {
                cbl.Items.Add(dr[name].ToString());
            }
        }

        /// <summary>
        /// Does nothing when the settings file is missing. Otherwise it rewrites the whole file and
        /// reloads the settings.
        /// </summary>
        public void ChangeSettingFile(string name, string value)
        {
            if (!File.Exists(global::RetailPOS.cls.cls_globalvariables.settingspath))
                return;
            var sd = new StreamReader(global::RetailPOS.cls.cls_globalvariables.settingspath);
            string data = sd.ReadToEnd();
            sd.Close();

            // Rewrites every occurrence of name= followed by letters, digits, slashes and dots.
            // Characters outside that set after the old value stay in place.
            data = Regex.Replace(data, name + "=[0-9a-zA-Z/.]*", name + "=" + value + "\r");
            // A setting the file does not have yet is added.
            if (!Regex.IsMatch(data, "(^|\n)" + name + "="))
                data += (data.EndsWith("\n") || data == "" ? "" : Environment.NewLine) + name + "=" + value + Environment.NewLine;

            var wr = new StreamWriter(global::RetailPOS.cls.cls_globalvariables.settingspath);
            wr.Write(data);
            wr.Close();
            // The program takes the new value at once.
            global::RetailPOS.cls.cls_globalvariables.Load();
        }

        /// <summary>
        /// Reads delete_transactions.sql relative to the current working directory and sends its
        /// whole text in one setdb call. A missing file throws FileNotFoundException.
        /// </summary>
        public void CleanTrans()
        {
            var stream = new StreamReader("delete_transactions.sql");
            string query = stream.ReadToEnd();
            stream.Close();

            mySQLFunc.setdb(query, 20);
        }

        /// <summary>
        /// path and name are joined with no separator, so path must end with one. Missing folders
        /// are created, and an existing file of the same name is overwritten.
        /// </summary>
        public void SaveLogsFile(List<string> LogList, string path, string name)
        {
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            StreamWriter sw = new StreamWriter(path + name);
            foreach (string log in LogList)
            {
                sw.WriteLine(log);
            }
            sw.Close();
        }

        /// <summary>
        /// ResultDT must have at least one row, which every comparison method above guarantees.
        /// LogList is extended in place, so the caller sees the added lines. A pass writes
        /// "&lt;scene&gt; PASS.txt" only when mt.saveerrorsonly is false. A failure always writes
        /// "&lt;scene&gt; FAIL.txt" under the Logs folder of the startup path.
        /// </summary>
        public void MakeLogResult(List<string> LogList, DataTable ResultDT, string scene)
        {
            string filename = "";
            if (ResultDT.Rows[0]["field"].ToString() == "success")
            {
                LogList.Add("Successful! All test information are correct.");
                if (!mt.saveerrorsonly)
                {
                    filename = scene + " PASS.txt";
                    SaveLogsFile(LogList, Application.StartupPath + "/Logs/", filename);
                }
            }
            else
            {
                foreach (DataRow dr in ResultDT.Rows)
                {
                    // For scene "SM1" and row ("CashSales", "100.00", "99.00") this adds "SM1 in
                    // field 'CashSales' - [E] 100.00 || [A] 99.00".
                    LogList.Add(scene + " in field '" + dr[0] + "' - [E] " + dr[1] + " || [A] " + dr[2]);
                }
                filename = scene + " FAIL.txt";
                SaveLogsFile(LogList, Application.StartupPath + "/Logs/", filename);
            }
        }

        /// <summary>
        /// Updates every row whose wherefield equals wherevalue. The new value is always sent as a
        /// quoted string, and MySQL converts it to the column's type.
        /// </summary>
        public void ChangeValueInDB(string tablename, string wherefield, string wherevalue, string field, string value)
        {
            mySQLFunc.setdb("UPDATE " + tablename + " SET " + field + " = '" + Escape(value) + "' WHERE " + wherefield + "='" + Escape(wherevalue) + "'", 20);
        }

        /// <summary>
        /// Shifts dt forward or back by ts, then converts it to UTC. A DateTime of unspecified Kind
        /// is treated as local time. Milliseconds stay zero, so the clock lands on a whole second.
        /// Moving the clock changes the file names and query dates that other methods here build
        /// from DateTime.Now.
        /// </summary>
        public void ChangeSystemDateTime(DateTime dt, TimeSpan ts, bool add)
        {
            if (add)
            {
                dt = dt.Add(ts);
            }
            else
            {
                dt = dt.Subtract(ts);
            }
            // SetSystemTime expects UTC.
            dt = dt.ToUniversalTime();
            SystemTime sysTime = new SystemTime();
            sysTime.Year = (ushort)dt.Year;
            sysTime.Month = (ushort)dt.Month;
            sysTime.Day = (ushort)dt.Day;
            sysTime.Hour = (ushort)dt.Hour;
            sysTime.Minute = (ushort)dt.Minute;
            sysTime.Second = (ushort)dt.Second;
            Win32SetSystemTime(ref sysTime);

        }

        /// <summary>
        /// Fields and values are paired by position. Fields ["a", "b"] and values ["1", "x"] give
        /// INSERT INTO `t` (`a`, `b`) VALUES ('1', 'x'). Every value is sent as a quoted string,
        /// and a null value becomes ''.
        /// </summary>
        public void InsertDataToDB(string tablename, List<string> fields, List<string> values)
        {
            string query = "INSERT INTO `" + tablename + "` (";
            for (int i = 0; i < fields.Count; i++)
            {
                if (i == fields.Count - 1)
                    query += "`" + fields[i] + "`) VALUES (";
                else
                    query += "`" + fields[i] + "`, ";
            }
            for (int i = 0; i < values.Count; i++)
            {
                if (i == values.Count - 1)
                    query += "'" + Escape(values[i]) + "')";
                else
                    query += "'" + Escape(values[i]) + "', ";
            }
            mySQLFunc.setdb(query, 20);
        }

        /// <summary>
        /// Deletes every row whose field equals value, not just the first.
        /// </summary>
        public void DeleteDataFromDB(string tablename, string field, string value)
        {
            mySQLFunc.setdb("DELETE FROM `" + tablename + "` WHERE `" + field + "` = '" + Escape(value) + "'", 20);
        }


    }
}
