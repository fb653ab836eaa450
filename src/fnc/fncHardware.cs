using RetailPOS.cls;
using RetailPOS.Customizations;
using RetailPOS.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace RetailPOS.fnc
{
    /// <summary>
    /// The till's printer: receipts go through System.Drawing.Printing to the printer the
    /// setting ReceiptPrinter names.
    /// </summary>
    public static class fncHardware
    {
        public static Font font_Content = new Font(FontFamily.GenericMonospace, 8);
        public static Font font_Title = new Font(FontFamily.GenericMonospace, 10, FontStyle.Bold);
        public static SolidBrush brush_Black = new SolidBrush(Color.Black);

        public static StringFormat format_center() { return new StringFormat { Alignment = StringAlignment.Center }; }
        public static StringFormat format_left() { return new StringFormat { Alignment = StringAlignment.Near }; }

        /// <summary>
        /// Draws str wrapped to rect's width from rect's top; returns the height it takes.
        /// </summary>
        public static int DrawString(Graphics g, string str, Font font, Rectangle rect, SolidBrush sb, StringFormat sf)
        {
            int height = (int)Math.Ceiling(g.MeasureString(str, font, rect.Width, sf).Height);
            g.DrawString(str, font, sb, new RectangleF(rect.X, rect.Y, rect.Width, height), sf);
            return height;
        }

        /// <summary>
        /// Draws dt a row at a time, cell i in font i, rectangle i and format i, from the top of
        /// the first rectangle, each row as tall as its tallest cell; returns the y below it.
        /// </summary>
        public static int DrawStringDataTable(Graphics g, DataTable dt, List<Font> font_list, List<Rectangle> rect_list, SolidBrush sb, List<StringFormat> sf_list)
        {
            int y = rect_list[0].Y;
            foreach (DataRow row in dt.Rows)
            {
                int height = 0;
                for (int i = 0; i < rect_list.Count; i++)
                    height = Math.Max(height, DrawString(g, row[i].ToString(), font_list[i], new Rectangle(rect_list[i].X, y, rect_list[i].Width, rect_list[i].Height), sb, sf_list[i]));
                y += height;
            }
            return y;
        }

        /// <summary>
        /// Rectangles side by side from x at y, of the widths given.
        /// </summary>
        public static List<Rectangle> create_rect_list(int x, int y, params int[] widths)
        {
            var list = new List<Rectangle>();
            foreach (int width in widths)
            {
                list.Add(new Rectangle(x, y, width, font_Content.Height));
                x += width;
            }
            return list;
        }

        /// <summary>
        /// The grand total before that business date: the new grand total of the last Z-reading
        /// before it (of that terminal on the branch server); 0 when there is none.
        /// </summary>
        public static decimal get_old_grandtotal(int readtype, DateTime date)
        {
            DataTable table = mySQLFunc.getdb("SELECT newgrandtotal FROM posxyzread WHERE readtype = 3 AND `date` < @date AND terminalno = @terminal AND branchid = @branchid ORDER BY `date` DESC, id DESC LIMIT 1",
                new MySql.Data.MySqlClient.MySqlParameter("@date", date.Date), new MySql.Data.MySqlClient.MySqlParameter("@terminal", cls_globalvariables.Terminal),
                new MySql.Data.MySqlClient.MySqlParameter("@branchid", cls_globalvariables.BranchId));
            return table.Rows.Count > 0 ? Convert.ToDecimal(table.Rows[0][0]) : 0;
        }

        public static decimal get_old_grandtotal(int readtype, DateTime date, string terminalNo)
        {
            DataTable table = mySQLFunc.getdb_branch("SELECT newgrandtotal FROM posxyzread WHERE readtype = 3 AND `date` < '" + date.ToString("yyyy-MM-dd") + "' AND terminalno = '"
                + MySql.Data.MySqlClient.MySqlHelper.EscapeString(terminalNo) + "' AND branchid = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(cls_globalvariables.BranchId) + "' ORDER BY `date` DESC, id DESC LIMIT 1");
            return table.Rows.Count > 0 ? Convert.ToDecimal(table.Rows[0][0]) : 0;
        }

        /// <summary>
        /// One format a code: 1 left, 2 centred, 3 right.
        /// </summary>
        public static List<StringFormat> create_stringformat_list(params int[] codes)
        {
            var list = new List<StringFormat>();
            foreach (int code in codes)
                list.Add(new StringFormat { Alignment = code == 3 ? StringAlignment.Far : code == 2 ? StringAlignment.Center : StringAlignment.Near });
            return list;
        }

        public static List<Font> create_font_list(params int[] codes)
        {
            return cls_customization.create_font_list(codes);
        }

        public static string format_transactionno(long transactionno)
        {
            return transactionno.ToString().PadLeft(10, '0');
        }

        public static string format_ornumber(string ornumber)
        {
            return ornumber.PadLeft(10, '0');
        }

        /// <summary>
        /// Five years after the accreditation's date (forAccreditation) or the permit's; "" when
        /// the date is not set.
        /// </summary>
        public static string GetValidUntilDate(bool forAccreditation)
        {
            DateTime date;
            return DateTime.TryParse(forAccreditation ? cls_globalvariables.AccDate : cls_globalvariables.ApprovalDate, out date) ? date.AddYears(5).ToString("MM/dd/yyyy") : "";
        }


        /// <summary>
        /// Prints the receipt of a paid invoice; isreprint marks the copy as a reprint.
        /// </summary>
        public static bool print_receipt(cls_POSTransaction tran, bool isreprint)
        {
            var doc = new PrintDocument();
            doc.DocumentName = "OR " + tran.getORnumber();
            doc.PrintPage += (sender, e) => e.Graphics.DrawString(receipt_text(tran, isreprint), font_Content, Brushes.Black, 5, 5);
            return start_print(doc);
        }

        private static string receipt_text(cls_POSTransaction tran, bool isreprint)
        {
            cls_productlist list = tran.get_productlist();
            string text = cls_globalvariables.BusinessName + "\n"
                + (isreprint ? "*** REPRINT ***\n" : "")
                + "S.I. NO. : " + tran.getORnumber() + "\n"
                + "Date     : " + tran.getdatetime().ToString("yyyy-MM-dd HH:mm:ss") + "\n"
                + "Trans #  : " + tran.gettransactionno() + "\n"
                + "Terminal : " + cls_globalvariables.Terminal + "\n\n";
            foreach (cls_product p in list.get_productlist())
                text += p.getQty().ToString("G29").PadRight(5) + (p.getProductName() + " @P" + p.getPrice().ToString("N2") + "ea").PadRight(30) + p.getAmount().ToString("N2").PadLeft(12) + "\n";
            cls_payment pay = tran.getpayments();
            string tenders = list.get_headdiscount() != 0 ? "LESS DISCOUNT    :" + list.get_headdiscount().ToString("N2").PadLeft(29) + "\n" : "";
            foreach (var tender in new[] { Tuple.Create("CREDIT CARD", pay.get_creditamount()), Tuple.Create("DEBIT CARD", pay.get_debitamount()),
                Tuple.Create("GIFT CHEQUE", pay.get_giftchequeamount()), Tuple.Create("BANK CHEQUE", pay.get_bankchequeamount()), Tuple.Create("EPLUS", pay.get_eplus()),
                Tuple.Create("SMAC", pay.get_smac()), Tuple.Create("ONLINE DEAL", pay.get_onlinedeal()), Tuple.Create("COUPON", pay.get_coupons()) }
                .Concat(pay.get_mobilepayments().Select(m => Tuple.Create(m.MethodName, m.Amount))))
                if (tender.Item2 != 0)
                    tenders += tender.Item1.PadRight(17) + ":" + tender.Item2.ToString("N2").PadLeft(46 - Math.Max(17, tender.Item1.Length)) + "\n";
            if (tran.getsenior().get_fullname() != "")
                tenders += "SC/PWD           : " + tran.getsenior().get_fullname() + " " + tran.getsenior().get_idnumber() + "\n";
            return text + "\n"
                + "AMOUNT DUE       :" + list.get_totalamount().ToString("N2").PadLeft(29) + "\n"
                + tenders
                + "CASH             :" + tran.getpayments().get_cash().ToString("N2").PadLeft(29) + "\n"
                + "CHANGE           :" + tran.get_changeamount().ToString("N2").PadLeft(29) + "\n\n"
                + "VATable Sales    :" + list.get_subtotal_pre_vat().ToString("N2").PadLeft(29) + "\n"
                + "VAT-Exempt Sales :" + list.get_subtotal_nonvat().ToString("N2").PadLeft(29) + "\n"
                + "VAT              :" + list.get_vat().ToString("N2").PadLeft(29) + "\n";
        }

        /// <summary>
        /// Prints the reading of the GenerateTerminalReport code readtype (0 Z-reading, 1 terminal
        /// accountability, 2 cashier accountability) for the business days from..to.
        /// </summary>
        public static bool print_zread(int readtype, DateTime from, DateTime to)
        {
            return print_page("Reading", e => printpage_zread(null, e, null, readtype, from, to));
        }

        /// <summary>
        /// Generates the Z-reading of the business day date falls in (the days missed first) and
        /// prints it.
        /// </summary>
        public static bool print_zread(DateTime date)
        {
            DateTime day = cls_cutoffdata.GetCutOffByDateTime(date).Date;
            zreadFunc.generate_ungenerated_readings(3);
            zreadFunc.generate_posxyzread(date, 3, false);
            return print_read(3, day, day);
        }

        /// <summary>
        /// Prints the X- (type 1) or Z-reading (3) of the business days from..to.
        /// </summary>
        public static bool print_read(int type, DateTime from, DateTime to)
        {
            return print_page("Reading", e => printpage_read(null, e, null, type, from, to, false, 0));
        }

        /// <summary>
        /// Draws a reading on the printed page e, or into bmp for a preview: the Z-readings of
        /// from..to for the Z-reading (0) and terminal accountability (1), the sales themselves for
        /// the cashier accountability (2).
        /// </summary>
        public static Graphics printpage_zread(object sender, PrintPageEventArgs e, Bitmap bmp, int printtype, DateTime from, DateTime to)
        {
            string[] titles = { "Z-READING", "TERMINAL ACCOUNTABILITY", "CASHIER ACCOUNTABILITY" };
            DataRow summary = printtype == 2 ? zreadFunc.compute_reading(from, to) : zreadFunc.get_reading_summary(3, from, to, false);
            return render_reading(e, bmp, titles[printtype], 3, from, to, summary);
        }

        /// <summary>
        /// Draws the X- (type 1) or Z-reading (3) of from..to, as printpage_zread does.
        /// </summary>
        public static Graphics printpage_read(object sender, PrintPageEventArgs e, Bitmap bmp, int type, DateTime from, DateTime to, bool isposd, int userwid)
        {
            return render_reading(e, bmp, type == 1 ? "X-READING" : "Z-READING", type, from, to, zreadFunc.get_reading_summary(type, from, to, isposd));
        }

        private static Graphics render_reading(PrintPageEventArgs e, Bitmap bmp, string title, int type, DateTime from, DateTime to, DataRow summary)
        {
            if (cls_globalvariables.PrintReceiptFormat == PrintFormat.Custom_JNF_57mm && summary != null && summary.Table.Columns.Contains("readcount"))
            {
                // No cash float is kept: the drawer's begin, pickup and end are none.
                var cashflow = new DataTable();
                foreach (string column in new[] { "end", "pickup", "begin" })
                    cashflow.Columns.Add(column, typeof(decimal));
                return cls_customization.JNF57mm_render_reading(e, bmp, type, from, summary, cashflow.Rows.Add(0m, 0m, 0m));
            }
            var p = new ReceiptPrinterHelper(cls_globalvariables.PrintReceiptFormat == PrintFormat.Custom_76mm_journal ? 40 : 64);
            int half = p.StringWidth / 2;
            p.LargeFont();
            p.WriteLines(cls_globalvariables.BusinessName, StringAlignment.Center);
            p.WriteLines(title, StringAlignment.Center);
            p.NormalFont();
            p.WriteLines(from.Date == to.Date ? "For the day of " + from.ToString("yyyy-MM-dd") : "From " + from.ToString("yyyy-MM-dd") + " to " + to.ToString("yyyy-MM-dd"), StringAlignment.Center);
            p.WriteLines("Printed " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), StringAlignment.Center);
            p.WriteLines("TERMINAL: " + cls_globalvariables.Terminal, StringAlignment.Center);
            p.WriteRepeatingCharacterLine('-');
            if (summary == null)
            {
                p.WriteLines("No reading generated", StringAlignment.Center);
                return draw(e, bmp, p);
            }
            var table = new DataTable();
            table.Columns.Add();
            table.Columns.Add();
            decimal vatable = Convert.ToDecimal(summary["vatable_sale"]) + Convert.ToDecimal(summary["vatable_return"]);
            decimal vat = Math.Round(vatable * cls_globalvariables.vat / (1 + cls_globalvariables.vat), 2);
            decimal nonvat = Convert.ToDecimal(summary["nonvat_sale"]) + Convert.ToDecimal(summary["nonvat_return"]);
            decimal senior = Convert.ToDecimal(summary["senior_sale"]) + Convert.ToDecimal(summary["senior_return"]);
            decimal returns = Convert.ToDecimal(summary["vatable_return"]) + Convert.ToDecimal(summary["nonvat_return"]) + Convert.ToDecimal(summary["senior_return"]);
            table.Rows.Add("GROSS SALES", (vatable + nonvat + senior - returns + Convert.ToDecimal(summary["total_discount"])).ToString("N2"));
            table.Rows.Add("DISCOUNT", Convert.ToDecimal(summary["total_discount"]).ToString("N2"));
            table.Rows.Add("REFUNDS", (-returns).ToString("N2"));
            table.Rows.Add("NET SALES", (vatable + nonvat + senior).ToString("N2"));
            table.Rows.Add("VATable Sales", (vatable - vat).ToString("N2"));
            table.Rows.Add("VAT", vat.ToString("N2"));
            table.Rows.Add("VAT-Exempt Sales", nonvat.ToString("N2"));
            table.Rows.Add("Senior/PWD Sales", senior.ToString("N2"));
            table.Rows.Add("", "");
            table.Rows.Add("CASH", Convert.ToDecimal(summary["cash"]).ToString("N2"));
            table.Rows.Add("CREDIT CARD", Convert.ToDecimal(summary["creditcard"]).ToString("N2"));
            table.Rows.Add("DEBIT CARD", Convert.ToDecimal(summary["debitcard"]).ToString("N2"));
            table.Rows.Add("BANK CHEQUE", Convert.ToDecimal(summary["bankcheque"]).ToString("N2"));
            table.Rows.Add("GIFT CHEQUE", Convert.ToDecimal(summary["giftcheque"]).ToString("N2"));
            table.Rows.Add("", "");
            table.Rows.Add("TRANS COUNT", summary["success_trans"].ToString());
            table.Rows.Add("ITEMS SOLD", Convert.ToDecimal(summary["total_qty"]).ToString("G29"));
            table.Rows.Add("ITEMS RETURNED", Convert.ToDecimal(summary["total_return_qty"]).ToString("G29"));
            table.Rows.Add("VOID COUNT", summary["total_void_qty"].ToString());
            table.Rows.Add("VOID AMOUNT", Convert.ToDecimal(summary["total_void_amount"]).ToString("N2"));
            table.Rows.Add("START OR", summary["startor"].ToString());
            table.Rows.Add("END OR", summary["endor"].ToString());
            if (summary.Table.Columns.Contains("readcount"))
            {
                table.Rows.Add(type == 1 ? "X COUNTER" : "Z COUNTER", summary["readcount"].ToString());
                table.Rows.Add("OLD GRAND TOTAL", Convert.ToDecimal(summary["oldgrandtotal"]).ToString("N2"));
                table.Rows.Add("NEW GRAND TOTAL", Convert.ToDecimal(summary["newgrandtotal"]).ToString("N2"));
            }
            p.WriteTable(table, new[] { StringAlignment.Near, StringAlignment.Far }, new[] { half, p.StringWidth - half });
            p.WriteRepeatingCharacterLine('-');
            p.WriteLines("***End of report***", StringAlignment.Center);
            return draw(e, bmp, p);
        }

        /// <summary>
        /// Prints a sales report of GenerateTerminalReport printCount times.
        /// </summary>
        public static void printpage_TerminalReadings(int reporttype, string reportname, DataTable dt, DateTime from, DateTime to, int printCount)
        {
            for (int i = 0; i < printCount; i++)
                print_page(reportname, e => printpage_TerminalReadings(null, e, null, reporttype, reportname, dt, from, to));
        }

        /// <summary>
        /// Draws a sales report on the printed page e, or into bmp for a preview: reporttype 0 has
        /// the columns time, Count, AC and Amount, 1 name, Count, Amount and %amt, 2 (the BIR
        /// lists) a block of its columns' names and values for each row.
        /// </summary>
        public static Graphics printpage_TerminalReadings(object sender, PrintPageEventArgs e, Bitmap bmp, int reporttype, string reportname, DataTable dt, DateTime from, DateTime to)
        {
            var p = new ReceiptPrinterHelper(cls_globalvariables.PrintReceiptFormat == PrintFormat.Custom_76mm_journal ? 40 : 64);
            p.LargeFont();
            p.WriteLines(cls_globalvariables.BusinessName, StringAlignment.Center);
            p.WriteLines(reportname, StringAlignment.Center);
            p.NormalFont();
            p.WriteLines("From " + from.ToString("yyyy-MM-dd") + " to " + to.ToString("yyyy-MM-dd"), StringAlignment.Center);
            p.WriteLines("TERMINAL: " + cls_globalvariables.Terminal, StringAlignment.Center);
            p.WriteRepeatingCharacterLine('-');
            if (reporttype == 2)
            {
                foreach (DataRow row in dt.Rows)
                {
                    var block = new DataTable();
                    block.Columns.Add();
                    block.Columns.Add();
                    foreach (DataColumn column in dt.Columns)
                        block.Rows.Add(column.ColumnName, row[column]);
                    p.WriteTable(block, new[] { StringAlignment.Near, StringAlignment.Far }, new[] { p.StringWidth / 2, p.StringWidth - p.StringWidth / 2 });
                    p.WriteRepeatingCharacterLine('-');
                }
                p.WriteLines("***End of report***", StringAlignment.Center);
                return draw(e, bmp, p);
            }
            int w = p.StringWidth / 4;
            string[] columns = reporttype == 0 ? new[] { "time", "Count", "AC", "Amount" } : new[] { "name", "Count", "Amount", "%amt" };
            var table = new DataTable();
            foreach (string column in columns)
                table.Columns.Add();
            table.Rows.Add(columns[0].ToUpper(), "QTY", reporttype == 0 ? "AVERAGE" : "AMOUNT", reporttype == 0 ? "AMOUNT" : "SHARE");
            decimal count = 0, amount = 0;
            foreach (DataRow row in dt.Rows)
            {
                count += Convert.ToDecimal(row["Count"]);
                amount += Convert.ToDecimal(row["Amount"]);
                table.Rows.Add(row[columns[0]].ToString(), Convert.ToDecimal(row["Count"]).ToString("G29"),
                    reporttype == 0 ? Convert.ToDecimal(row["AC"]).ToString("N2") : Convert.ToDecimal(row["Amount"]).ToString("N2"),
                    reporttype == 0 ? Convert.ToDecimal(row["Amount"]).ToString("N2") : row["%amt"].ToString());
            }
            table.Rows.Add("TOTAL", count.ToString("G29"), reporttype == 0 ? "" : amount.ToString("N2"), reporttype == 0 ? amount.ToString("N2") : "");
            p.WriteTable(table, new[] { StringAlignment.Near, StringAlignment.Far, StringAlignment.Far, StringAlignment.Far }, new[] { p.StringWidth - 3 * w, w, w, w });
            p.WriteRepeatingCharacterLine('-');
            p.WriteLines("***End of report***", StringAlignment.Center);
            return draw(e, bmp, p);
        }

        /// <summary>
        /// Prints the mall's daily summary of the business date (the branch's when consolidated):
        /// the nine figures of its sales file.
        /// </summary>
        public static void printpage_AccredSummary(object sender, PrintPageEventArgs e, Bitmap bmp, DateTime date, bool consolidated = false)
        {
            print_page("Accreditation Summary", page =>
            {
                var p = new ReceiptPrinterHelper(cls_globalvariables.PrintReceiptFormat == PrintFormat.Custom_76mm_journal ? 40 : 64);
                int half = p.StringWidth / 2;
                p.WriteLines("SALES SUMMARY", StringAlignment.Center);
                p.WriteLines("For the day of " + date.ToString("yyyy-MM-dd"), StringAlignment.Center);
                p.WriteRepeatingCharacterLine('-');
                var table = new DataTable();
                table.Columns.Add();
                table.Columns.Add();
                string[] names = { "DLYSALE", "TOTDISC", "TOTREF", "TOTCAN", "VAT", "SERVCHARGE", "NOTAXSALE", "RAWGROSS", "OTHERS" };
                List<string> values = accreditation.accredFunc.SalesFormat_AyalaLand(date, false, true, consolidated);
                for (int i = 0; i < names.Length && i < values.Count; i++)
                    table.Rows.Add(names[i], values[i]);
                p.WriteTable(table, new[] { StringAlignment.Near, StringAlignment.Far }, new[] { half, p.StringWidth - half });
                draw(page, bmp, p);
            });
        }

        /// <summary>
        /// Draws the SM sales report of the business date (the values of its sales file) on the
        /// page e. It is drawn into a picture of the page at 200 dpi: the Graphics returned is the
        /// picture's, for the caller to dispose (the page's own belongs to the printer).
        /// </summary>
        public static Graphics render_printpage_SM(PrintPageEventArgs e, DateTime date)
        {
            var p = new ReceiptPrinterHelper(cls_globalvariables.PrintReceiptFormat == PrintFormat.Custom_76mm_journal ? 40 : 64);
            p.WriteLines("SALES REPORT", StringAlignment.Center);
            p.WriteLines("For the day of " + date.ToString("yyyy-MM-dd"), StringAlignment.Center);
            p.WriteRepeatingCharacterLine('-');
            foreach (string line in accreditation.accredFunc.SalesFormat_SM(date))
                p.WriteLines(line);
            var bmp = new Bitmap(e.PageBounds.Width * 2, e.PageBounds.Height * 2);
            bmp.SetResolution(200, 200);
            Graphics g = draw(null, bmp, p);
            e.Graphics.DrawImage(bmp, 0, 0);
            return g;
        }

        /// <summary>
        /// Draws p's text on the page e, or into bmp for a preview.
        /// </summary>
        public static Graphics draw(PrintPageEventArgs e, Bitmap bmp, ReceiptPrinterHelper p)
        {
            Graphics g = e != null ? e.Graphics : Graphics.FromImage(bmp);
            if (e == null)
            {
                // A page is drawn in hundredths of an inch: so is the preview, at bmp's resolution.
                g.Clear(Color.White);
                g.ScaleTransform(bmp.HorizontalResolution / 100f, bmp.VerticalResolution / 100f);
            }
            p.Draw(g);
            return g;
        }

        private static bool print_page(string name, Action<PrintPageEventArgs> page)
        {
            var doc = new PrintDocument();
            doc.DocumentName = name;
            doc.PrintPage += (sender, e) => page(e);
            return start_print(doc);
        }

        /// <summary>
        /// False, with a line in the error log and a message, when the printer can't be reached.
        /// </summary>
        public static bool start_print(PrintDocument doc)
        {
            try
            {
                doc.PrinterSettings.PrinterName = cls_globalvariables.ReceiptPrinter;
                doc.Print();
                return true;
            }
            catch (Exception ex)
            {
                mySQLFunc.WriteToErrorLog(ex.Message);
                fncFilter.alert("Printing failed: " + ex.Message);
                return false;
            }
        }
    }
}
