/*
 * Drives the till by calling POSMain's key handler directly with TestMode on. Each dialog's answer
 * is placed in an mt field before the key that would open that dialog. Each test then checks the
 * rows saved to the database, the log text written since the test began, and the receipts that
 * appear in the PDF folder. The constructor records the log's length so NewLog returns only this
 * test's lines. Sale, Invoice and Menu wrap the usual sequences: F1 starts an invoice, Return adds
 * the barcode in txtBarcode, F8 pays, and F12 runs mt.frmmenu_command.
 */
using RetailPOS;
using RetailPOS.cls;
using RetailPOS.moduletest;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RetailPOS.Tests
{
    /// <summary>
    /// The till's keys on POSMain as the module tester drives them (TestMode, answers in mt),
    /// against the seeded database: 1001 water 12.00, 1002 bread 50.00, 1004 eggs 95.00 VAT-exempt.
    /// </summary>
    public class TillTests : IDisposable
    {
        private POSMain main;
        /// <summary>
        /// Byte offset of the log file when this test instance was built; NewLog reads from here,
        /// so lines from earlier tests never match.
        /// </summary>
        private long logStart;
        /// <summary>
        /// HOME must be set, because Path.Combine throws on a null first part and this static
        /// initializer would then fail the whole class.
        /// </summary>
        private static string pdfs = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");

        public TillTests()
        {
            // Globals are loaded and TestMode is set before POSMain is constructed, so the form is
            // built with the test settings.
            cls_globalvariables.Load();
            cls_globalvariables.TestMode = true;
            main = new POSMain(new cls_user(1));
            // The module tester always gives its payment stand-in the three lists.
            mt.frmpayment_ccnolist = new System.Collections.Generic.List<string>();
            mt.frmpayment_gcnolist = new System.Collections.Generic.List<string>();
            mt.frmpayment_bcnolist = new System.Collections.Generic.List<string>();
            // If the log does not exist yet, the offset is 0 and NewLog reads the whole file once
            // something has created it.
            logStart = File.Exists(LOGS.logpath) ? new FileInfo(LOGS.logpath).Length : 0;
        }

        public void Dispose()
        {
            // xUnit builds a new instance for every test, so each test gets its own POSMain and
            // log offset, and this disposes that form.
            main.Dispose();
        }

        private void Key(Keys key)
        {
            // The handler is called synchronously with a null sender, so each key's effects are
            // complete before the next statement runs.
            main.POSMain_KeyDown(null, new KeyEventArgs(key));
        }

        private string NewLog()
        {
            // FileMode.Open throws FileNotFoundException if nothing has written the log since the
            // test began.
            using (var file = new FileStream(LOGS.logpath, FileMode.Open, FileAccess.Read))
            {
                file.Seek(logStart, SeekOrigin.Begin);
                return new StreamReader(file).ReadToEnd();
            }
        }

        private static object Value(string sql)
        {
            // First column of the first row; a query that returns no rows throws
            // IndexOutOfRangeException here, not null.
            return mySQLFunc.getdb(sql).Rows[0][0];
        }

        /// <summary>The number of receipts CUPS has written, once it has written more than before.</summary>
        private static int PdfCount(int before)
        {
            // Polls every 250 ms for at most 40 rounds (10 s). On a timeout it still returns the
            // unchanged count, so the caller's greater-than assertion fails rather than this
            // helper throwing.
            for (int i = 0; i < 40 && Directory.GetFiles(pdfs).Length <= before; i++)
                Thread.Sleep(250);
            return Directory.GetFiles(pdfs).Length;
        }

        private cls_POSTransaction Sale(params string[] barcodes)
        {
            Key(Keys.F1);
            foreach (string barcode in barcodes)
            {
                main.txtBarcode.Text = barcode;
                Key(Keys.Return);
            }
            // The transaction is taken before F8 so the test keeps the object that was paid, whose
            // OR number and wid it reads afterwards.
            cls_POSTransaction tran = main.get_curtrans();
            mt.frmpayment_type = 1;
            Key(Keys.F8);
            return tran;
        }

        [Fact]
        public void Cash_sale_saves_the_rows_the_reports_read_and_prints_the_receipt()
        {
            Directory.CreateDirectory(pdfs);
            int receipts = Directory.GetFiles(pdfs).Length;
            Key(Keys.F1);
            // Barcode 999999 is not in the seed, so it adds no line and only logs "Product not
            // found".
            foreach (string barcode in new[] { "1001", "1002", "1001", "999999", "1004" })
            {
                main.txtBarcode.Text = barcode;
                Key(Keys.Return);
            }
            // Row 1 is the second line, bread: 3 x 50.00 = 150.00, so the total is 12 + 150 + 12 +
            // 95 = 269.
            mt.frmprodqty_qty = 3;
            main.row_index = 1;
            Key(Keys.F5);
            cls_POSTransaction tran = main.get_curtrans();
            Assert.Equal(269m, tran.get_productlist().get_totalamount());

            var payment = new DataTable();
            payment.Columns.Add("cash");
            payment.Rows.Add("200");
            mt.frmpayment_type = 0;
            mt.frmpayment_paymentdt = payment;
            Key(Keys.F8);
            // A cash tender of 200 is below 269, so the sale is refused and no OR number is
            // assigned; the same payment table is then raised to 300 and F8 is pressed again.
            Assert.Equal("", tran.getORnumber());
            payment.Rows[0][0] = "300";
            Key(Keys.F8);

            // 300 - 269 = 31.
            Assert.Equal(31m, tran.get_changeamount());
            string wid = tran.getWid().ToString();
            // The head row must have a matching transactioncutoffs row, or the JOIN returns no row
            // and Rows[0] throws.
            Assert.Equal(new object[] { tran.getORnumber(), 3, (sbyte)1, (sbyte)1, (sbyte)1, 1L },
                mySQLFunc.getdb("SELECT H.ornumber, H.`type`, H.`show`, H.`status`, H.isnonvat, T.cutoffid FROM saleshead H JOIN transactioncutoffs T ON T.salesheadwid = H.wid WHERE H.wid = " + wid).Rows[0].ItemArray);
            // VAT is stored per unit: 12.00 x 12 / 112 = 1.2857 becomes 1.29, and 50.00 x 12 / 112
            // = 5.357 becomes 5.36. Eggs are exempt, so 0.00. G29 drops trailing zeros so a
            // quantity of 3.000 reads "3".
            Assert.Equal("1:12.00:1.29|3:50.00:5.36|1:12.00:1.29|1:95.00:0.00", string.Join("|", mySQLFunc.getdb("SELECT quantity, price, vat FROM salesdetail WHERE headid = " + wid + " ORDER BY wid").Rows
                .Cast<DataRow>().Select(r => Convert.ToDecimal(r[0]).ToString("G29") + ":" + r[1] + ":" + r[2])));
            // The collection holds the amount due, 269.00, not the 300 tendered.
            Assert.Equal(new object[] { 1, 269.00m, 269.00m, (sbyte)1 }, mySQLFunc.getdb("SELECT D.method, D.amount, S.amount, C.`show` FROM collectionsales S JOIN collectionhead C ON C.wid = S.headid JOIN collectiondetail D ON D.headid = C.wid WHERE S.saleswid = " + wid).Rows[0].ItemArray);

            string log = NewLog();
            Assert.Contains("Product not found: 999999", log);
            Assert.Contains("Payment is less than the Total Amount Due!", log);
            Assert.Contains(mt.logprint_orregprinted, log);
            // receipts was counted before the sale, so any new file in the folder counts as this
            // sale's receipt.
            Assert.True(PdfCount(receipts) > receipts);
        }

        [Fact]
        public void Void_marks_the_previous_or_the_given_sale_not_shown()
        {
            cls_POSTransaction first = Sale("1001");
            cls_POSTransaction second = Sale("1002");
            // An empty OR number voids the previous sale (the second); the next F6 names the first
            // by its OR number.
            mt.frmvoid_orno = "";
            Key(Keys.F6);
            mt.frmvoid_orno = first.getORnumber();
            Key(Keys.F6);

            foreach (cls_POSTransaction tran in new[] { first, second })
            {
                Assert.Equal((sbyte)0, Value("SELECT `show` FROM saleshead WHERE wid = " + tran.getWid()));
                Assert.Equal((sbyte)0, Value("SELECT C.`show` FROM collectionhead C JOIN collectionsales S ON S.headid = C.wid WHERE S.saleswid = " + tran.getWid()));
                Assert.Contains(mt.logprint_orvoided + tran.getORnumber(), NewLog());
            }
        }

        [Fact]
        public void Reprint_prints_the_receipt_again_and_counts_it()
        {
            cls_POSTransaction tran = Sale("1002", "1004");
            // Counted after the sale, so the PDF waited for below is the reprint.
            int receipts = Directory.GetFiles(pdfs).Length;
            mt.frmmenu_command = "F4";
            mt.frmreprint_orno = tran.getORnumber();
            Key(Keys.F12);

            Assert.Equal(1L, Value("SELECT COUNT(*) FROM reprintcount WHERE salesheadwid = " + tran.getWid()));
            Assert.Contains(mt.logprint_orreprinted + tran.getORnumber(), NewLog());
            Assert.True(PdfCount(receipts) > receipts);
        }

        [Fact]
        public void New_invoice_is_refused_before_a_later_cut_off_and_after_the_Z_reading()
        {
            try
            {
                // A cutoff whose effective time is today at 23:59:59 makes F1 refuse a new
                // invoice. It is deleted before the posxyzread row is added, so the second refusal
                // comes only from that row.
                mySQLFunc.setdb("INSERT INTO cutoffs (id, `date`, cutofftime, effectivedate) VALUES (2, NOW(), '23:59:59', CONCAT(CURDATE(), ' 23:59:59'))");
                Key(Keys.F1);
                mySQLFunc.setdb("DELETE FROM cutoffs WHERE id = 2");
                mySQLFunc.setdb("INSERT INTO posxyzread (readtype, `date`, readingdate, terminalno, branchid) VALUES (3, CURDATE(), NOW(), 1, 10)");
                Key(Keys.F1);
                // Neither F1 press may leave a transaction open.
                Assert.Empty(main.Trans);
                Assert.Contains("Can't create invoice after cut off time!", NewLog());
                Assert.Contains("Can't create invoice after Z-reading is created!", NewLog());
            }
            finally
            {
                // Runs even when an assertion fails, so the cutoff and reading rows do not refuse
                // invoices in later tests.
                mySQLFunc.setdb("DELETE FROM cutoffs WHERE id = 2; DELETE FROM posxyzread");
            }
        }
    

        /// <summary>A payment table of the module tester: cash, credit, debit, gift cheque, bank cheque, eplus, smac, online deal, coupon.</summary>
        private static DataTable Tenders(params string[][] rows)
        {
            var table = new DataTable();
            // Nine columns named c0 to c8; only their position matters, in the order of the
            // summary, so each row must list its nine tenders in that order.
            for (int i = 0; i < 9; i++)
                table.Columns.Add("c" + i);
            foreach (string[] row in rows)
                table.Rows.Add(row);
            return table;
        }

        private static string Rows(string sql)
        {
            // Rows become "a:b:c" joined by "|", which lets a whole result be compared as one
            // string.
            return string.Join("|", mySQLFunc.getdb(sql).Rows.Cast<DataRow>().Select(r => string.Join(":", r.ItemArray)));
        }

        [Fact]
        public void Card_gift_cheque_and_bank_cheque_tenders_are_saved_and_a_non_cash_tender_above_the_total_refused()
        {
            Key(Keys.F1);
            main.txtBarcode.Text = "1002";
            Key(Keys.Return);
            cls_POSTransaction tran = main.get_curtrans();
            mt.frmpayment_type = 0;
            mt.frmpayment_ccnolist = new System.Collections.Generic.List<string> { "%B5412345678901234^DOE/JOHN^2812101?\n;5412345678901234=28121010000000?" };
            // Credit 60.00 is above the bread's 50.00 total and is refused; 30 cash plus 20 credit
            // is then accepted as methods 1 and 5.
            mt.frmpayment_paymentdt = Tenders(new[] { "", "60", "", "", "", "", "", "", "" });
            Key(Keys.F8);
            Assert.Equal("", tran.getORnumber());
            Assert.Contains(mt.logprint_tendergreaterthantotal, NewLog());
            mt.frmpayment_paymentdt = Tenders(new[] { "30", "20", "", "", "", "", "", "", "" });
            Key(Keys.F8);
            Assert.Equal("1:30.00|5:20.00", Rows("SELECT D.method, D.amount FROM collectiondetail D JOIN collectionsales S ON S.headid = D.headid WHERE S.saleswid = " + tran.getWid() + " ORDER BY D.wid"));
            // From the swiped tracks, "DOE/JOHN" becomes "JOHN DOE" and the YYMM expiry 2812
            // becomes 2028-12-01.
            Assert.Equal("5:5412345678901234:JOHN DOE:2028-12-01", Rows("SELECT P.cardsettingwid, P.cardno, P.cardholder, DATE_FORMAT(P.expirydate, '%Y-%m-%d') FROM poscardpayment P JOIN collectiondetail D ON D.wid = P.collectiondetailid JOIN collectionsales S ON S.headid = D.headid WHERE S.saleswid = " + tran.getWid()));

            Key(Keys.F1);
            foreach (string barcode in new[] { "1002", "1002", "1001" })
            {
                main.txtBarcode.Text = barcode;
                Key(Keys.Return);
            }
            tran = main.get_curtrans();
            mt.frmpayment_gcnolist = new System.Collections.Generic.List<string> { "2014-999-999", "2014-100-003" };
            // The invoice is 50 + 50 + 12 = 112. Each gift cheque number is rejected, one as not
            // found and one as expired, so no OR number is assigned.
            mt.frmpayment_paymentdt = Tenders(new[] { "", "", "", "1", "", "", "", "", "" }, new[] { "", "", "", "1", "", "", "", "", "" });
            Key(Keys.F8);
            Assert.Equal("", tran.getORnumber());
            Assert.Contains("Gift cheque not found: 2014-999-999", NewLog());
            Assert.Contains("Gift cheque expired: 2014-100-003", NewLog());
            mt.frmpayment_gcnolist = new System.Collections.Generic.List<string> { "2014-100-001" };
            mt.frmpayment_bcnolist = new System.Collections.Generic.List<string> { "BC-0001" };
            // Gift cheque 100 plus bank cheque 12 equals the 112 due exactly, saved as methods 7
            // and 2.
            mt.frmpayment_paymentdt = Tenders(new[] { "", "", "", "100", "12", "", "", "", "" });
            Key(Keys.F8);
            Assert.Equal("7:100.00|2:12.00", Rows("SELECT D.method, D.amount FROM collectiondetail D JOIN collectionsales S ON S.headid = D.headid WHERE S.saleswid = " + tran.getWid() + " ORDER BY D.wid"));
            Assert.Equal(0, Value("SELECT `status` FROM giftcheque WHERE chequeno = '2014-100-001'"));
            Assert.Equal(1L, Value("SELECT COUNT(*) FROM posbankchequepayment WHERE chequeno = 'BC-0001' AND amount = 12"));
        }

        [Fact]
        public void A_card_swiped_with_CR_LF_between_its_tracks_keeps_the_holder_of_track_1()
        {
            using (var card = new frmCardInfo())
            {
                // Unlike the payment test, the tracks are separated by CR LF; track 1 must still
                // give the holder's name.
                card.txtCardNo_d.Text = "%B5412345678901234^DOE/JOHN^2812101?\r\n;5412345678901234=28121010000000?";
                card.txtAmount_d.Text = "20";
                card.btnAdd_Click(null, EventArgs.Empty);
                cls_cardinfo line = Assert.Single(card.cardinfos);
                Assert.Equal(new object[] { "5412345678901234", "JOHN DOE", new DateTime(2028, 12, 1) }, new object[] { line.getcardno(), line.getname(), line.getexpdate() });
            }
        }
    

        private cls_POSTransaction Invoice(params string[] barcodes)
        {
            Key(Keys.F1);
            foreach (string barcode in barcodes)
            {
                main.txtBarcode.Text = barcode;
                Key(Keys.Return);
            }
            // Returns the open transaction unpaid, for tests that apply discounts or a quantity
            // before F8.
            return main.get_curtrans();
        }

        private void Menu(string command)
        {
            mt.frmmenu_command = command;
            Key(Keys.F12);
        }

        private static string Discounts(cls_POSTransaction tran)
        {
            // One entry per sales line. The LEFT JOIN keeps undiscounted lines, COALESCE turns
            // their missing list into an empty string, and each discount reads "type=amount" in
            // type order.
            return Rows("SELECT D.price, D.vat, D.senior, COALESCE(GROUP_CONCAT(CONCAT(DD.`type`, '=', DD.amount) ORDER BY DD.`type`), '') FROM salesdetail D LEFT JOIN salesdetaildiscounts DD ON DD.salesdetailwid = D.wid WHERE D.headid = " + tran.getWid() + " GROUP BY D.wid ORDER BY D.wid");
        }

        [Fact]
        public void Item_senior_and_non_VAT_discounts_are_saved_per_unit_by_type()
        {
            cls_POSTransaction item = Invoice("1002", "1001");
            mt.frmdiscount_wid = 0;
            mt.frmdiscount_newprice = 0;
            // A 10 % item discount on row 0 turns bread 50.00 into 45.00, with VAT 45 x 12 / 112 =
            // 4.82, saved as type 1 = 5.00.
            mt.frmdiscount_discount = 0.1m;
            main.row_index = 0;
            Menu("F6");
            mt.frmdiscount_wid = Convert.ToInt64(Value("SELECT wid FROM discounttype WHERE particular = 'Employee Discount'"));
            mt.frmdiscount_discount = 0;
            // The Employee Discount applies to the whole sale: 5 % of 45 + 12 = 57 is 2.85,
            // leaving 54.15 collected.
            Menu("F6");
            mt.frmpayment_type = 1;
            Key(Keys.F8);
            Assert.Equal("45.00:4.82:0:1=5.00|12.00:1.29:0:", Discounts(item));
            Assert.Equal("10:2.85:54.15", Rows("SELECT HD.`type`, HD.amount, S.amount FROM salesheaddiscounts HD JOIN collectionsales S ON S.saleswid = HD.salesheadwid WHERE HD.salesheadwid = " + item.getWid()));

            cls_POSTransaction senior = Invoice("1002", "1004");
            var holder = new cls_senior();
            holder.set_senior("123456789", "Senior Test", 300, 1);
            mt.clssenior = holder;
            Menu("F7");
            Key(Keys.F8);
            // Bread 50 / 1.12 = 44.64, and 20 % of that, 8.93, leaves 35.71; the removed VAT 5.36
            // is saved as type 3. Exempt eggs lose 20 % of 95 = 19.00. The total collected is
            // 111.71.
            Assert.Equal("35.71:0.00:1:2=8.93,3=5.36|76.00:0.00:1:2=19.00", Discounts(senior));
            Assert.Equal("123456789:Senior Test:1", Rows("SELECT idnumber, fullname, `mode` FROM seniorpwd_details WHERE salesheadwid = " + senior.getWid()));
            Assert.Equal(111.71m, Value("SELECT amount FROM collectionsales WHERE saleswid = " + senior.getWid()));

            cls_POSTransaction nonvat = Invoice("1001");
            mt.clsnonvat = new cls_nonvat();
            mt.clsnonvat.set_nonvat("123456789", "Non-Vat Test", "Address Test", "1234567");
            Menu("F7");
            Key(Keys.F8);
            // Water 12.00 loses its VAT 1.29 as type 3, leaving 10.71.
            Assert.Equal("10.71:0.00:0:3=1.29", Discounts(nonvat));
            Assert.Equal("1:Non-Vat Test:1234567", Rows("SELECT H.isnonvat, N.fullname, N.tin FROM saleshead H JOIN nonvat_details N ON N.salesheadwid = H.wid WHERE H.wid = " + nonvat.getWid()));
        }
    

        [Fact]
        public void The_receipt_and_its_reprint_take_the_VAT_once_from_the_VAT_able_amount_less_the_discount_on_the_whole_sale()
        {
            string receipt = UI.Printed(() =>
            {
                Invoice("1001", "1001", "1002", "1004");
                mt.frmprodqty_qty = 3;
                // Row 2 is bread, so 3 x 50 = 150. VATable sales are 12 + 12 + 150 = 174, and 174
                // / 1.12 = 155.36.
                main.row_index = 2;
                Key(Keys.F5);
                mt.frmpayment_type = 1;
                Key(Keys.F8);
            });
            string receipts = UI.Printed(() =>
            {
                // Bread 2 x 50 plus water 5 x 12 = 160.00; the whole-sale employee discount makes
                // it 152.00, and 152 / 1.12 = 135.71.
                cls_POSTransaction discounted = Invoice("1002", "1002", "1001", "1001", "1001", "1001", "1001");
                mt.frmdiscount_wid = Convert.ToInt64(Value("SELECT wid FROM discounttype WHERE particular = 'Employee Discount'"));
                mt.frmdiscount_newprice = mt.frmdiscount_discount = 0;
                Menu("F6");
                mt.frmpayment_type = 1;
                Key(Keys.F8);
                mt.frmreprint_orno = discounted.getORnumber();
                Menu("F4");
            }, 2);

            // 174.00 x 12 / 112 = 18.64; 152.00 (160.00 less 5 %) x 12 / 112 = 16.29, on the receipt and its reprint.
            Assert.Contains("VATable Sales : 155.36\nVAT-Exempt Sales : 95.00\nVAT : 18.64", receipt);
            // Split yields one more piece than there are matches, so 2 means the totals block
            // appears on both the receipt and the reprint; Printed waited for two files.
            Assert.Equal(2, receipts.Split(new[] { "VATable Sales : 135.71\nVAT-Exempt Sales : 0.00\nVAT : 16.29" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("*** REPRINT ***", receipts);
        }

        [Fact]
        public void Customer_prices_member_discount_and_points_and_POS_promotion()
        {
            cls_POSTransaction member = Invoice("1002", "1001");
            mt.clscustomer_wid = 100000101;
            Key(Keys.F2);
            mt.member_cardid = "120000001";
            Menu("F8");
            mt.frmpayment_type = 1;
            Key(Keys.F8);
            // The customer's prices (45.00 and 10.00) each lose the 5 % member discount, type 4:
            // 2.25 and 0.50.
            Assert.Equal("42.75:4.58:0:4=2.25|9.50:1.02:0:4=0.50", Discounts(member));
            Assert.Equal("100000101:1:0.52", Rows("SELECT H.customerwid, H.memberwid, P.amount FROM saleshead H JOIN memberpointtrans P ON P.salesheadwid = H.wid WHERE H.wid = " + member.getWid()));

            cls_POSTransaction promotion = Invoice("1002");
            mt.frmpromo_promochosen = 100000001;
            Menu("P");
            Key(Keys.F8);
            // The chosen promotion takes 10.00 off bread as type 6.
            Assert.Equal("40.00:4.29:0:6=10.00", Discounts(promotion));
        }
    

        [Fact]
        public void Refund_saves_its_sales_memo_and_a_non_cash_refund_is_logged()
        {
            cls_POSTransaction sale = Sale("1002");
            cls_POSTransaction refund = Invoice("1002");
            // A quantity of -1 turns the line into a refund; its sales memo is the first sale's OR
            // number, and the card list makes it a non-cash refund.
            mt.frmprodqty_qty = -1;
            main.row_index = 0;
            Key(Keys.F5);
            mt.frmsalesmemo_refundorno = sale.getORnumber();
            mt.frmpayment_type = 2;
            mt.frmpayment_ccnolist = new System.Collections.Generic.List<string> { "4111111111111111" };
            Key(Keys.F8);

            Assert.Equal(sale.getORnumber(), Value("SELECT memo FROM salesmemo WHERE salesheadwid = " + refund.getWid()));
            Assert.Equal("5:-50.00", Rows("SELECT D.method, D.amount FROM collectiondetail D JOIN collectionsales S ON S.headid = D.headid WHERE S.saleswid = " + refund.getWid()));
            Assert.Contains(mt.logprint_itemrefunded, NewLog());
            Assert.Contains(mt.logprint_noncashrefund, NewLog());
        }

        [Fact]
        public void A_refund_is_paid_back_in_cash_its_amount_due_when_the_cash_box_is_left_blank()
        {
            cls_POSTransaction refund = Invoice("1001");
            mt.frmprodqty_qty = -1;
            main.row_index = 0;
            Key(Keys.F5);
            mt.frmpayment_type = 0;
            // No tender rows, so the cash box is blank and the refund is paid back as cash of the
            // amount due, -12.00.
            mt.frmpayment_paymentdt = Tenders();
            Key(Keys.F8);

            Assert.Equal("1:-12.00:-12.00", Rows("SELECT D.method, D.amount, S.amount FROM collectiondetail D JOIN collectionsales S ON S.headid = D.headid WHERE S.saleswid = " + refund.getWid()));
        }

        [Fact]
        public void A_member_card_on_a_senior_invoice_is_refused_and_the_senior_discount_kept()
        {
            cls_POSTransaction senior = Invoice("1003");
            mt.clssenior = new cls_senior();
            mt.clssenior.set_senior("123456789", "Senior Test", 300, 1);
            Menu("F7");
            mt.member_cardid = "120000001";
            Menu("F8");
            mt.frmpayment_type = 1;
            Key(Keys.F8);

            Assert.Contains("No other discount on a Senior / PWD invoice!", NewLog());
            // 85.71 + 21.43 + 12.86 = 120.00: 120 / 1.12 = 107.14, and 20 % of that is 21.43. The
            // member discount adds nothing, and memberwid stays 0.
            Assert.Equal("85.71:0.00:1:2=21.43,3=12.86", Discounts(senior));
            Assert.Equal("0:85.71", Rows("SELECT H.memberwid, S.amount FROM saleshead H JOIN collectionsales S ON S.saleswid = H.wid WHERE H.wid = " + senior.getWid()));
        }

        [Fact]
        public void Service_charge_and_local_tax_are_lines_of_the_sale_on_its_amount_net_of_VAT()
        {
            cls_globalvariables.ServiceCharge = 5;
            cls_globalvariables.LocalTax = 5;
            cls_POSTransaction tran = Sale("1001", "1004");
            // Reset right after the sale because these static values outlive this test instance
            // and would change later tests' totals.
            cls_globalvariables.ServiceCharge = cls_globalvariables.LocalTax = 0;

            // (12 / 1.12 + 95) x 5 % = 5.29, x 10 % = 10.57: the local tax is the other 5.28.
            Assert.Equal("3:12.00:1.29|6:95.00:0.00|1:5.29:0.00|2:5.28:0.00", Rows("SELECT productid, price, vat FROM salesdetail WHERE headid = " + tran.getWid() + " ORDER BY wid"));
            // 12 + 95 + 5.29 + 5.28 = 117.57.
            Assert.Equal(117.57m, Value("SELECT amount FROM collectionsales WHERE saleswid = " + tran.getWid()));
        }

        [Fact]
        public void A_discount_needs_a_supervisors_permission_code_and_the_approval_is_logged()
        {
            // User 10 lacks the permission, so the price change to 40 is denied and the total
            // stays 50.
            main.cur_cashier = new cls_user(10);
            cls_POSTransaction tran = Invoice("1002");
            mt.frmdiscount_wid = 0;
            mt.frmdiscount_newprice = 40;
            mt.frmdiscount_discount = 0;
            main.row_index = 0;
            Menu("F6");
            Assert.Equal(50m, tran.get_productlist().get_totalamount());
            Assert.Contains(mt.logprint_Permission_Denied, NewLog());

            var code = new frmPermissionCode { permission = 102 };
            code.txtCode.Text = "1234";
            code.btnOK_Click(null, null);
            // Code 1234 is refused; 4321 grants permission 102, and the form is handed to POSMain
            // so the next F6 uses it.
            Assert.False(code.permcode);
            code.txtCode.Text = "4321";
            code.btnOK_Click(null, null);
            main.frmpermcode = code;
            Menu("F6");
            mt.frmpayment_type = 1;
            Key(Keys.F8);
            Assert.Equal(40m, tran.get_productlist().get_totalamount());
            // The approval row records the permission, the cashier (10) and the approver (2), with
            // terminal 1 and branch 10.
            Assert.Equal("102:10:2:1:10", Rows("SELECT permission_code, current_user_id, approved_by, terminal_number, branch_id FROM approval_log WHERE saleshead_wid = " + tran.getWid()));
        }
    }
}
