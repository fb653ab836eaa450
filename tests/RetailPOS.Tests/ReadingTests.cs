/*
 * Rings up sales at the till with the test module's preset payments and moves their dates in the
 * database. It then generates X and Z readings and reports, and checks the stored reading rows,
 * log messages, printed text and PDF files. The constructor clears readings and sales, opens a
 * fresh till and notes where the log ends, so NewLog sees only this test's messages. Dispose
 * deletes the readings again and restores receipt printing, and settings a test changes are
 * restored in finally blocks or later lines.
 */
using RetailPOS.accreditation;
using RetailPOS.cls;
using RetailPOS.Enums;
using RetailPOS.moduletest;
using RetailPOS.Reports;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RetailPOS.Tests
{
    /// <summary>
    /// Readings and reports (menu F3) on sales rung up at the till in test mode. Each test leaves
    /// no reading behind, so the till can open invoices again.
    /// </summary>
    public class ReadingTests : IDisposable
    {
        private POSMain main;
        /// <summary>
        /// Length of the log at setup; NewLog reads only what follows it.
        /// </summary>
        private long logStart;
        /// <summary>
        /// Folder under HOME where printouts appear as PDF files; tests count its files before and
        /// after printing.
        /// </summary>
        private static string pdfs = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");

        public ReadingTests()
        {
            cls_globalvariables.Load();
            // Reloads the business-day window from the stored cut-off time.
            cls_cutoffdata.refreshStartAndEndTime();
            cls_globalvariables.TestMode = true;
            // Only the readings and reports print.
            mt.printreceipt = false;
            // Clearing every reading and sale restarts the grand totals, so the first sale's OR is
            // 1010000001 in the Z test.
            mySQLFunc.setdb("DELETE FROM posxyzread; DELETE FROM saleshead");
            main = new POSMain(new cls_user(1));
            // The module tester always gives its payment stand-in the three lists.
            mt.frmpayment_ccnolist = new System.Collections.Generic.List<string>();
            mt.frmpayment_gcnolist = new System.Collections.Generic.List<string>();
            mt.frmpayment_bcnolist = new System.Collections.Generic.List<string>();
            // An absent log counts as empty, so NewLog reads from the start.
            logStart = File.Exists(LOGS.logpath) ? new FileInfo(LOGS.logpath).Length : 0;
            Directory.CreateDirectory(pdfs);
        }

        public void Dispose()
        {
            mySQLFunc.setdb("DELETE FROM posxyzread");
            mt.printreceipt = true;
            main.Dispose();
        }

        private void Sale(params string[] barcodes)
        {
            // One sale per call: F1 opens it, each barcode is scanned, and F8 pays with preset
            // payment type 1.
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F1));
            foreach (string barcode in barcodes)
            {
                main.txtBarcode.Text = barcode;
                main.POSMain_KeyDown(null, new KeyEventArgs(Keys.Return));
            }
            mt.frmpayment_type = 1;
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F8));
        }

        /// <summary>Opens the readings screen from the menu and does what answer does on it.</summary>
        private void Readings(Action<frmGenerateReadings> answer)
        {
            // The handler is queued before the menu command opens the modal screen, and the screen
            // is closed after answer so that RunMenuCommand returns.
            UI.OnNextDialog<frmGenerateReadings>(form => { answer(form); form.Close(); });
            main.RunMenuCommand("F3");
        }

        private string NewLog()
        {
            // Opens the log read-only and skips to the offset recorded at setup.
            using (var file = new FileStream(LOGS.logpath, FileMode.Open, FileAccess.Read))
            {
                file.Seek(logStart, SeekOrigin.Begin);
                return new StreamReader(file).ReadToEnd();
            }
        }

        private static int PdfCount(int before)
        {
            // Printing can finish after the click returns, so this waits up to 10 seconds (40 ×
            // 250 ms) for a file beyond before and returns the count either way.
            for (int i = 0; i < 40 && Directory.GetFiles(pdfs).Length <= before; i++)
                Thread.Sleep(250);
            return Directory.GetFiles(pdfs).Length;
        }

        [Fact]
        public void Z_reading_totals_the_day_catches_up_missed_days_and_is_refused_twice()
        {
            Sale("1001");
            // Moving the first sale two days back leaves yesterday with no sales, so the Z reading
            // must also catch up both earlier days.
            mySQLFunc.setdb("UPDATE saleshead SET `date` = DATE_SUB(`date`, INTERVAL 2 DAY)");
            Sale("1002", "1004");
            int pdfsBefore = Directory.GetFiles(pdfs).Length;
            // The second click on the same day is refused with the already-generated message.
            Readings(form => { form.btnZReading.PerformClick(); form.btnZReading.PerformClick(); });

            // One row per day, oldest first: age in days, read counter, old and new grand totals,
            // vatable and non-VAT sales, cash and the OR range.
            var rows = mySQLFunc.getdb("SELECT DATEDIFF(CURDATE(), `date`) AS age, readcount, oldgrandtotal, newgrandtotal, vatable_sales_amt, nonvat_sales_amt, cash, startor, endor FROM posxyzread WHERE readtype = 3 ORDER BY `date`").Rows
                .Cast<System.Data.DataRow>().Select(r => string.Join(" ", r.ItemArray)).ToList();
            // Yesterday had no sales, so it carries 12.00 forward with OR 0 to 0. Today's two
            // items, 50.00 vatable plus 95.00 non-VAT, take the grand total from 12.00 to 157.00,
            // and the counter reaches 3.
            Assert.Equal(new List<string> { "2 1 0.00 12.00 12.00 0.00 12.00 1010000001 1010000001", "1 2 12.00 12.00 0.00 0.00 0.00 0 0",
                "0 3 12.00 157.00 50.00 95.00 145.00 1010000002 1010000002" }, rows);
            Assert.Contains("Z-reading for " + DateTime.Today.ToString("yyyy-MM-dd") + " is already generated!", NewLog());
            Assert.True(PdfCount(pdfsBefore) > pdfsBefore);
        }

        [Fact]
        public void X_reading_after_a_day_with_no_Z_reading_carries_on_its_grand_total()
        {
            Sale("1001");
            mySQLFunc.setdb("UPDATE saleshead SET `date` = DATE_SUB(`date`, INTERVAL 1 DAY)");
            Sale("1002", "1004");
            // Yesterday's sale has no Z reading, yet today's X reading starts from its 12.00 and
            // ends at 12.00 + 145.00 = 157.00.
            Readings(form => form.btnXReading.PerformClick());

            Assert.Equal("12.00 157.00", string.Join(" ", mySQLFunc.getdb("SELECT oldgrandtotal, newgrandtotal FROM posxyzread WHERE readtype = 1").Rows[0].ItemArray));
        }

        [Fact]
        public void Z_reading_prints_and_previews_in_the_JNF_57mm_layout()
        {
            cls_globalvariables.PrintReceiptFormat = PrintFormat.Custom_JNF_57mm;
            try
            {
                Sale("1002");
                int pdfsBefore = Directory.GetFiles(pdfs).Length;
                // Deleting the image first shows that the preview writes a new one.
                File.Delete(cls_globalvariables.mydocumentpath + "Receipt.jpg");
                Readings(form =>
                {
                    form.btnZReading.PerformClick();
                    form.cbReportType.SelectedItem = ReportType.ZReading;
                    form.btnPreview.PerformClick();
                });

                Assert.True(PdfCount(pdfsBefore) > pdfsBefore);
                Assert.True(File.Exists(cls_globalvariables.mydocumentpath + "Receipt.jpg"));
            }
            finally
            {
                // Puts the default print format back even if an assertion fails.
                cls_globalvariables.PrintReceiptFormat = PrintFormat.None;
            }
        }

        [Fact]
        public void A_sale_before_the_cut_off_time_is_read_with_the_business_day_before()
        {
            try
            {
                // With a 06:00 cut-off, a sale at 03:00 belongs to the business day before its
                // calendar date.
                mySQLFunc.setdb("UPDATE cutoffs SET cutofftime = '06:00:00'");
                cls_cutoffdata.refreshStartAndEndTime();
                Sale("1001");
                // The first sale is set to 03:00 two days ago, so it is read three days back.
                mySQLFunc.setdb("UPDATE saleshead SET `date` = CONCAT(DATE_SUB(CURDATE(), INTERVAL 2 DAY), ' 03:00:00')");
                Sale("1002");
                // Only the sale still dated today matches and is set to 12:00 two days ago, within
                // that day's business window.
                mySQLFunc.setdb("UPDATE saleshead SET `date` = CONCAT(DATE_SUB(CURDATE(), INTERVAL 2 DAY), ' 12:00:00') WHERE `date` > CURDATE()");
                zreadFunc.generate_ungenerated_readings(3);

                // Three days back totals 12.00; two days back adds 50.00, reaching 62.00.
                Assert.Equal("3 12.00|2 62.00", string.Join("|", mySQLFunc.getdb("SELECT DATEDIFF(CURDATE(), `date`), newgrandtotal FROM posxyzread WHERE `date` < DATE_SUB(CURDATE(), INTERVAL 1 DAY) ORDER BY `date`").Rows
                    .Cast<System.Data.DataRow>().Select(r => r[0] + " " + r[1])));
            }
            finally
            {
                // Restores the midnight cut-off that the other tests assume.
                mySQLFunc.setdb("UPDATE cutoffs SET cutofftime = '00:00:00'");
                cls_cutoffdata.refreshStartAndEndTime();
            }
        }

        [Fact]
        public void A_discount_on_the_whole_sale_is_read_off_its_lines()
        {
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F1));
            foreach (string barcode in new[] { "1002", "1004" })
            {
                main.txtBarcode.Text = barcode;
                main.POSMain_KeyDown(null, new KeyEventArgs(Keys.Return));
            }
            // Test-module presets: the Employee Discount type with zero new price and zero
            // discount, applied by menu command F6 through F12.
            mt.frmdiscount_wid = Convert.ToInt64(mySQLFunc.getdb("SELECT wid FROM discounttype WHERE particular = 'Employee Discount'").Rows[0][0]);
            mt.frmdiscount_newprice = mt.frmdiscount_discount = 0;
            mt.frmmenu_command = "F6";
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F12));
            mt.frmpayment_type = 1;
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F8));
            zreadFunc.generate_posxyzread(DateTime.Now, 3, false);

            // The two items of 145.00 less 5 % give 137.75, all in cash: 47.50 vatable (50.00 less
            // 2.50) and 90.25 non-VAT (95.00 less 4.75), a 7.25 discount.
            Assert.Equal("47.50 90.25 7.25 137.75 137.75", string.Join(" ", mySQLFunc.getdb("SELECT vatable_sales_amt, nonvat_sales_amt, total_discount, newgrandtotal, cash FROM posxyzread").Rows[0].ItemArray));
        }

        [Fact]
        public void Terminal_reports_print_and_preview_and_say_when_there_are_no_sales()
        {
            Sale("1001", "1002");
            int pdfsBefore = Directory.GetFiles(pdfs).Length;
            File.Delete(cls_globalvariables.mydocumentpath + "Receipt.jpg");
            System.Drawing.Image preview = null;
            Readings(form =>
            {
                form.cbReportType.SelectedItem = ReportType.DailySales;
                form.btnPrint.PerformClick();
                form.cbReportType.SelectedItem = ReportType.DepartmentSales;
                form.btnPreview.PerformClick();
                preview = form.pbPreview.Image;
                // Both dates are set to a day with no sales, so the preview logs No Transactions.
                form.dtpFrom.Value = form.dtpTo.Value = new DateTime(2001, 1, 1);
                form.btnPreview.PerformClick();
            });

            Assert.True(PdfCount(pdfsBefore) > pdfsBefore);
            Assert.NotNull(preview);
            Assert.True(File.Exists(cls_globalvariables.mydocumentpath + "Receipt.jpg"));
            Assert.Contains("No Transactions", NewLog());
        }

        [Fact]
        public void A_Z_reading_holds_the_days_charges_senior_discount_and_VAT_and_tenders_as_the_mall_files_read_them()
        {
            // The 5 % service charge and 5 % local tax apply to the first sale only; they are
            // zeroed before the second.
            cls_globalvariables.ServiceCharge = cls_globalvariables.LocalTax = 5;
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F1));
            main.txtBarcode.Text = "1002";
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.Return));
            mt.clssenior = new cls_senior();
            mt.clssenior.set_senior("123456789", "Senior Test", 300, 1);
            // Menu command F7 applies the senior discount set just above.
            mt.frmmenu_command = "F7";
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F12));
            mt.frmpayment_type = 0;
            // Preset payment table of nine columns, each holding one tender; this sale pays 19.28
            // in the first column and 20 in the sixth.
            mt.frmpayment_paymentdt = new System.Data.DataTable();
            for (int i = 0; i < 9; i++)
                mt.frmpayment_paymentdt.Columns.Add();
            mt.frmpayment_paymentdt.Rows.Add("19.28", "", "", "", "", "20", "", "", "");
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F8));
            cls_globalvariables.ServiceCharge = cls_globalvariables.LocalTax = 0;
            // The cash as if a wallet (GCASH) had paid it.
            mySQLFunc.setdb("UPDATE collectiondetail SET method = 205 WHERE method = 1 AND headid = (SELECT headid FROM collectionsales WHERE saleswid = (SELECT MAX(wid) FROM saleshead))");
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F1));
            main.txtBarcode.Text = "1001";
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.Return));
            mt.member_cardid = "120000001";
            mt.frmmenu_command = "F8";
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F12));
            mt.frmpayment_gcnolist = new List<string> { "2014-100-002" };
            // The second sale reuses the table, with 200 in the fourth column and the gift cheque
            // number preset.
            mt.frmpayment_paymentdt.Rows[0].ItemArray = new object[] { "", "", "", "200", "", "", "", "", "" };
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F8));
            mySQLFunc.setdb("UPDATE giftcheque SET `status` = 1 WHERE chequeno = '2014-100-002'");
            zreadFunc.generate_posxyzread(DateTime.Now, 3, false);

            // Senior bread 35.71 (8.93 off, VAT 5.36) + 5 % + 5 % of it, paid 19.28 GCASH and 20.00 eplus;
            // member water 11.40 paid with a 200.00 gift cheque (its 0.11 points earned are no tender).
            var values = zreadFunc.get_values_from_posxyzread(DateTime.Today, 3, false);
            // 188.60 is the 200.00 cheque less the 11.40 sale.
            Assert.Equal("1.79 1.78 5.36 8.93 0.00 20.00 19.28 188.60", string.Join(" ", new[] { "total_servicecharge_amount", "total_localtax_amount", "senior_vat_amount",
                "senior_disc_amount", "memberpoints", "othertenders", "mobilepayments", "gcexcessamt" }.Select(c => values[c])));
            // The day's 5.36 senior VAT is also what the previous-senior-VAT total returns.
            Assert.Equal(5.36m, zreadFunc.get_total_previous_senior_vat(DateTime.Today, 3, false, false));
            // The mall files that read them: the senior's discount and VAT are no regular
            // discount (Megaworld 09, GALVOVEL 07), the tenders but cash and cards are (Megaworld 16).
            cls_globalvariables.Accred_TerminalNo = "1";
            cls_globalvariables.Accreditation = MallKeyword.MEGAWORLD;
            // Builds the first file format's summary and the second's daily file for today from
            // the same reading.
            var megaworld = accredFunc.Accreditation_Sales(DateTime.Today, accredFunc.Type.Summary, false, true, false);
            cls_globalvariables.Accreditation = MallKeyword.GALVOVEL;
            var galvovel = accredFunc.Accreditation_Sales(DateTime.Today, accredFunc.Type.Daily, false, true, false);
            cls_globalvariables.Accreditation = MallKeyword.None;
            // Joins field 8 and field 15 of the first file with field 6 of the second.
            Assert.Equal("09060 1623928 070000000000000.60", string.Join(" ", megaworld[8], megaworld[15], galvovel[6]));
        }

        [Fact]
        public void Terminal_accountability_prints_the_Z_counter()
        {
            Sale("1001");
            // Yesterday's sale gets its Z reading through the catch-up and today's is generated
            // directly, so the report counts 2.
            mySQLFunc.setdb("UPDATE saleshead SET `date` = DATE_SUB(`date`, INTERVAL 1 DAY)");
            zreadFunc.generate_ungenerated_readings(3);
            zreadFunc.generate_posxyzread(DateTime.Now, 3, false);
            // UI.Printed returns the text sent to the printer while the readings screen runs.
            string printed = UI.Printed(() => Readings(form =>
            {
                form.cbReportType.SelectedItem = ReportType.TerminalAccountability;
                form.dtpFrom.Value = DateTime.Today.AddDays(-1);
                form.btnPrint.PerformClick();
            }));

            Assert.Contains("TERMINAL ACCOUNTABILITY\nFrom " + DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), printed);
            Assert.Contains("Z COUNTER 2\n", printed);
        }

        [Fact]
        public void BIR_lists_each_day_and_each_month_from_the_Z_readings_printed_and_previewed()
        {
            Sale("1001");
            // Yesterday's 12.00 sale and today's 50.00 sale get one Z reading each: counters 1 and
            // 2, grand totals 12.00 then 62.00.
            mySQLFunc.setdb("UPDATE saleshead SET `date` = DATE_SUB(`date`, INTERVAL 1 DAY)");
            Sale("1002");
            zreadFunc.generate_ungenerated_readings(3);
            zreadFunc.generate_posxyzread(DateTime.Now, 3, false);
            System.Drawing.Image preview = null;
            string printed = UI.Printed(() => Readings(form =>
            {
                form.dtpFrom.Value = DateTime.Today.AddDays(-1);
                form.cbReportType.SelectedItem = ReportType.BIRDetailed;
                form.btnPrint.PerformClick();
                form.cbReportType.SelectedItem = ReportType.BIRSummary;
                form.btnPrint.PerformClick();
                form.btnPreview.PerformClick();
                preview = form.pbPreview.Image;
            }), 2);

            Assert.Contains("DATE " + DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + "\nZ COUNTER 1\n", printed);
            Assert.Contains("DATE " + DateTime.Today.ToString("yyyy-MM-dd") + "\nZ COUNTER 2\nBEGINNING OR 1010000002\nENDING OR 1010000002\nOLD GRAND TOTAL 12.00\nNEW GRAND TOTAL 62.00\nNET SALES 50.00", printed);
            Assert.Contains("DATE " + DateTime.Today.ToString("yyyy-MM") + "\n", printed);
            // The month line covers both sales (62.00) only when yesterday is in the same month;
            // otherwise it holds only today's 50.00.
            Assert.Contains("NET SALES " + (DateTime.Today.AddDays(-1).Month == DateTime.Today.Month ? "62.00" : "50.00"), printed);
            Assert.NotNull(preview);
        }

        [Fact]
        public void A_JNF_57mm_reading_totals_the_bank_cheques_and_reads_no_zero_rated_sales()
        {
            cls_globalvariables.PrintReceiptFormat = PrintFormat.Custom_JNF_57mm;
            try
            {
                main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F1));
                main.txtBarcode.Text = "1004";
                main.POSMain_KeyDown(null, new KeyEventArgs(Keys.Return));
                // Item 1004 (95.00) is paid 45 in the first column and 50 by bank cheque BC-0002.
                mt.frmpayment_type = 0;
                mt.frmpayment_bcnolist = new List<string> { "BC-0002" };
                mt.frmpayment_paymentdt = new System.Data.DataTable();
                for (int i = 0; i < 9; i++)
                    mt.frmpayment_paymentdt.Columns.Add();
                mt.frmpayment_paymentdt.Rows.Add("45", "", "", "", "50", "", "", "", "");
                main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F8));
                string printed = UI.Printed(() => Readings(form => form.btnXReading.PerformClick()));

                // The item is VAT-exempt, so exempt sales are 95.00 and zero-rated stay 0.00, and
                // total B is 45 + 50.
                Assert.Contains("VAT-Exempt 95.00\nVAT Zero-Rated 0.00\n", printed);
                Assert.Contains("BANK CHEQUE 50.00\nTOTAL(B) 95.00\n", printed);
            }
            finally
            {
                cls_globalvariables.PrintReceiptFormat = PrintFormat.None;
            }
        }

        [Fact]
        public void BIR_daily_list_sums_the_net_sales_of_the_Z_readings_made_on_one_day()
        {
            Sale("1001");
            mySQLFunc.setdb("UPDATE saleshead SET `date` = DATE_SUB(`date`, INTERVAL 1 DAY)");
            Sale("1002");
            zreadFunc.generate_ungenerated_readings(3);
            zreadFunc.generate_posxyzread(DateTime.Now, 3, false);
            // Moves every reading date to today while keeping its time, so both Z readings fall on
            // one day; that day's row must sum 12.00 + 50.00 = 62.00.
            mySQLFunc.setdb("UPDATE posxyzread SET readingdate = CONCAT(CURDATE(), ' ', TIME(readingdate))");

            var day = RetailPOS.Repositories.BIRReportRepository.GenerateDetailedReports(false, DateTime.Today, DateTime.Today).Single();
            Assert.Equal("62.00 62.00", day.NetSales + " " + day.VATableSales);
        }
    }
}
