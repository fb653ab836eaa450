/*
 * Runs scripted point-of-sale scenarios through module_tester_func and mt_global_func, then
 * records expected-against-actual rows and returns an accumulated log. Each public scenario method
 * queues products, quantities, card or gift-cheque numbers and payment rows in shared fields. It
 * hands them to NewTrans or RefundItems to create an invoice and pay it, and relies on ResetData
 * to empty those fields before the next transaction. Result checks read totals, flags or counts
 * back from the database by fixed wid or by today's date, add them to TestingValuesDT, and pass
 * that table to CheckValuesDT and MakeLogResult. LogList and TestingValuesDT are only ever
 * appended to, so calling several scenarios on one instance keeps adding to both.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using MySql.Data.MySqlClient;
using ApplicationUpdater;
using System.Threading;
using Newtonsoft.Json;

using RetailPOS.cls;
using RetailPOS.rpt;
using RetailPOS.reports;
using RetailPOS.forms;
using RetailPOS.reports.previews;
using RetailPOS.controls;

namespace RetailPOS.moduletest
{
    /// <summary>
    /// Scenario state lives in instance fields, and only the constructor calls CleanTrans, so
    /// creating a new instance is the one point where this class prepares the transaction tables.
    /// </summary>
    class pos_test_func
    {
        /// <summary>
        /// Main form whose cur_cashier, cur_checker and dialogResult are set directly by the
        /// permission and unlock scenarios.
        /// </summary>
        POSMain mainform;
        /// <summary>
        /// Barcode list indexed by position; scenarios pick items by index, such as products[2] or
        /// products[18], so reordering the list changes every scenario's items and expected totals.
        /// </summary>
        List<String> products;
        /// <summary>
        /// Accumulates check rows of a name and two values, usually expected then actual; REGTRAN
        /// instead puts the sales total and the collection total in the two value columns. It is
        /// never cleared, so each later CheckValuesDT call sees earlier rows too.
        /// </summary>
        DataTable TestingValuesDT;
        /// <summary>
        /// PaymentDT holds nine-column payment rows for the split-payment overload of NewTrans and
        /// is rebuilt by ResetData; ResultDT only holds the latest CheckValuesDT output.
        /// </summary>
        DataTable PaymentDT, ResultDT;
        /// <summary>
        /// Time captured in the constructor; AUTOGENZREADINGS uses it as the base both for moving
        /// the system clock and for restoring it.
        /// </summary>
        DateTime datetime;
        /// <summary>
        /// Offset handed to ChangeSystemDateTime; only AUTOGENZREADINGS sets it, to three days.
        /// </summary>
        TimeSpan dayspan;
        mt_global_func glob_func = new mt_global_func();
        /// <summary>
        /// Performs the invoice, product, quantity, promotion, payment, void and reprint steps that
        /// NewTrans and the scenarios call in sequence.
        /// </summary>
        module_tester_func modulefunc = new module_tester_func();

        /// <summary>
        /// Items for the next transaction, filled by the scenarios and by AddRefundItems and
        /// replaced with an empty list by ResetData.
        /// </summary>
        List<String> newproducts = new List<string>();
        /// <summary>
        /// Number lists passed to Payment; ccnolist is filled by AddCreditCardNo and gcnolist
        /// directly by the scenarios. Nothing in this class adds to bcnolist, so it is always
        /// passed empty.
        /// </summary>
        List<String> ccnolist = new List<string>();
        List<String> gcnolist = new List<string>();
        List<String> bcnolist = new List<string>();
        /// <summary>
        /// Log returned by every scenario; entries are only appended, so it grows across scenario
        /// calls on the same instance.
        /// </summary>
        List<String> LogList = new List<string>();
        List<String> paymentlist = new List<string>();
        /// <summary>
        /// Column names and values kept in step by AddParameters for InsertDataToDB. They must be
        /// emptied by ResetData between inserts, otherwise the next insert would carry the previous
        /// pair as well.
        /// </summary>
        List<String> fields = new List<string>();
        List<String> values = new List<string>();
        /// <summary>
        /// Parallel lists: indices[i] is a line position in the invoice and quantities[i] is the
        /// quantity ChangeItemsQty sets there. ChangeItemQuantity adds to both, while RefundItems
        /// adds only to quantities, pairing each queued index with -1.
        /// </summary>
        List<int> indices = new List<int>();
        List<int> quantities = new List<int>();

        /// <summary>
        /// Discount arguments for the thirteen-argument NewTrans; -1 is the resting value that
        /// ResetData restores after every transaction.
        /// </summary>
        Decimal priceadj = -1, discountpercent = -1;
        /// <summary>
        /// Passed as the NoDiscount argument of every split-payment NewTrans call; it starts true
        /// and nothing here changes it, so modulefunc.Discount is not reached from this class.
        /// </summary>
        Boolean NoDiscount = true;

        /// <summary>
        /// Captures the product list, the empty check and payment tables and the current time, then
        /// calls CleanTrans once. The later checks read fixed wids from 100000001 upward and match
        /// them to transactions in the order the scenarios create them.
        /// </summary>
        public pos_test_func()
        {
            mainform = mt.mainform;
            products = glob_func.CreateProductBCList();
            TestingValuesDT = glob_func.CreateTestingCasesDT();
            PaymentDT = glob_func.CreatePaymentDT();
            datetime = DateTime.Now;
            glob_func.CleanTrans();
        }

        /// <summary>
        /// Creates three sales of products[2] at quantity 2 plus a second item at quantity 3, paid
        /// by cash, by card and by gift cheque. It then checks, for each of wids 100000001 to
        /// 100000003, that today's salesdetail sum of price times quantity equals today's
        /// collectiondetail sum.
        /// </summary>
        public List<String> REGTRAN()
        {
            LogList.Add("Welrinex Scenario - 2C+3E (REGULAR TRANSACTION VALIDATION) CASH");
            newproducts.Add(products[2]); newproducts.Add(products[4]);
            // Argument order is quantity then line index: (2, 0) sets the first line to 2 and (3,
            // 1) sets the second to 3, giving the two-plus-three mix named in the log line.
            ChangeItemQuantity(2, 0); ChangeItemQuantity(3, 1);
            // Payment type 1 is used for the scenarios labelled cash. NewTrans ends with
            // ResetData, so the lists must be refilled before the next call, as the following
            // block does.
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 1, quantities, indices);

            LogList.Add("Welrinex Scenario - 2C+3E (REGULAR TRANSACTION VALIDATION) CC");
            // The card number must be queued before NewTrans because Payment reads ccnolist;
            // payment type 2 is used for the scenarios labelled card.
            AddCreditCardNo("mastercard");
            newproducts.Add(products[2]); newproducts.Add(products[4]);
            ChangeItemQuantity(2, 0); ChangeItemQuantity(3, 1);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 2, quantities, indices);
            
            LogList.Add("Welrinex Scenario - 2C+3B (REGULAR TRANSACTION VALIDATION) GC");
            // The gift-cheque amount goes in the fourth of the nine payment columns. Together with
            // the cheque number it feeds the split-payment overload, which is called with payment
            // type 0 and this PaymentDT.
            PaymentDT.Rows.Add("", "", "", "850", "", "", "", "", "");
            gcnolist.Add("2014-100-001");
            newproducts.Add(products[2]); newproducts.Add(products[1]);
            ChangeItemQuantity(2, 0); ChangeItemQuantity(3, 1);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT, quantities, indices);

            /******* RESULT VALIDATION *******/
            String salesquery1 = "SELECT SUM(D.price * D.quantity) AS total FROM salesdetail AS D JOIN saleshead AS H ON H.wid = D.headid WHERE H.wid = '100000001' AND CAST(H.`date` AS DATE) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            String collectionquery1 = "SELECT SUM(D.amount) AS total FROM collectiondetail AS D JOIN collectionhead AS H ON H.wid = D.headid WHERE H.wid = '100000001' AND CAST(H.collectiondate AS DATE) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            String salesquery2 = "SELECT SUM(D.price * D.quantity) AS total FROM salesdetail AS D JOIN saleshead AS H ON H.wid = D.headid WHERE H.wid = '100000002' AND CAST(H.`date` AS DATE) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            String collectionquery2 = "SELECT SUM(D.amount) AS total FROM collectiondetail AS D JOIN collectionhead AS H ON H.wid = D.headid WHERE H.wid = '100000002' AND CAST(H.collectiondate AS DATE) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            String salesquery3 = "SELECT SUM(D.price * D.quantity) AS total FROM salesdetail AS D JOIN saleshead AS H ON H.wid = D.headid WHERE H.wid = '100000003' AND CAST(H.`date` AS DATE) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            String collectionquery3 = "SELECT SUM(D.amount) AS total FROM collectiondetail AS D JOIN collectionhead AS H ON H.wid = D.headid WHERE H.wid = '100000003' AND CAST(H.collectiondate AS DATE) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'";

            // Each row compares the day's sales total with the collected total for the same wid,
            // so a row differs when what was rung up and what was collected disagree. Both queries
            // restrict to today by formatting DateTime.Now as yyyy-MM-dd.
            TestingValuesDT.Rows.Add("Total1", glob_func.GetValueFromDB(salesquery1, "total"), glob_func.GetValueFromDB(collectionquery1, "total"));
            TestingValuesDT.Rows.Add("Total2", glob_func.GetValueFromDB(salesquery2, "total"), glob_func.GetValueFromDB(collectionquery2, "total"));
            TestingValuesDT.Rows.Add("Total3", glob_func.GetValueFromDB(salesquery3, "total"), glob_func.GetValueFromDB(collectionquery3, "total"));
            // CheckValuesDT receives the whole accumulated table, including any rows added by
            // earlier scenarios on this instance.
            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "WELRINEX REGULAR TRANSACTION VALIDATION");
            return LogList;
        }

        /// <summary>
        /// Runs the cash, card and gift-cheque sales again, voiding each right after it is paid. It
        /// then expects the show column of saleshead and collectionhead for wids 100000001 to
        /// 100000003 to read 0.
        /// </summary>
        public List<String> VOIDTRAN()
        {
            LogList.Add("Welrinex Scenario - C+E (VOID DB VALIDATION) CASH");
            newproducts.Add(products[2]); newproducts.Add(products[4]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 1, quantities, indices);
            // Called straight after each paid sale and before the next one is created, so every
            // void follows the sale it belongs to.
            modulefunc.VoidPrevTrans();

            LogList.Add("Welrinex Scenario - C+E (VOID DB VALIDATION) CC");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[2]); newproducts.Add(products[4]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 2, quantities, indices);
            modulefunc.VoidPrevTrans();

            LogList.Add("Welrinex Scenario - C+B (VOID DB VALIDATION) GC");
            // 350 covers one unit each of products[2] and products[1]; REGTRAN's gift cheque is
            // 850 because its lines carry quantities 2 and 3.
            PaymentDT.Rows.Add("", "", "", "350", "", "", "", "", "");
            gcnolist.Add("2014-100-001");
            newproducts.Add(products[2]); newproducts.Add(products[1]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT, quantities, indices);
            modulefunc.VoidPrevTrans();

            // The receipt log is checked only when mt.printreceipt is true; otherwise this
            // scenario adds only the database rows below.
            if (mt.printreceipt)
            {
                CreateDTFromList(LOGS.LOG_CHECK("Welrinex void trans.txt"));
            }

            // Only the show column is read, so the check covers the flag on both header tables and
            // not the detail amounts.
            String salesshowquery1 = "SELECT `show` FROM saleshead WHERE wid = '100000001'";
            String collectionshowquery1 = "SELECT `show` FROM collectionhead WHERE wid = '100000001'";
            String salesshowquery2 = "SELECT `show` FROM saleshead WHERE wid = '100000002'";
            String collectionshowquery2 = "SELECT `show` FROM collectionhead WHERE wid = '100000002'";
            String salesshowquery3 = "SELECT `show` FROM saleshead WHERE wid = '100000003'";
            String collectionshowquery3 = "SELECT `show` FROM collectionhead WHERE wid = '100000003'";
            // Expected value 0 for every header; the six rows share two labels, so a failing row
            // is told apart by its position rather than its name.
            TestingValuesDT.Rows.Add("SalesHead Show", "0", glob_func.GetValueFromDB(salesshowquery1, "show"));
            TestingValuesDT.Rows.Add("CollectionHead Show", "0", glob_func.GetValueFromDB(collectionshowquery1, "show"));
            TestingValuesDT.Rows.Add("SalesHead Show", "0", glob_func.GetValueFromDB(salesshowquery2, "show"));
            TestingValuesDT.Rows.Add("CollectionHead Show", "0", glob_func.GetValueFromDB(collectionshowquery2, "show"));
            TestingValuesDT.Rows.Add("SalesHead Show", "0", glob_func.GetValueFromDB(salesshowquery3, "show"));
            TestingValuesDT.Rows.Add("CollectionHead Show", "0", glob_func.GetValueFromDB(collectionshowquery3, "show"));
            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "WELRINEX VOID DB VALIDATION");
            return LogList;
        }

        /// <summary>
        /// Makes a cash, a card and a gift-cheque sale and reprints the receipt after each. It adds
        /// no database rows of its own, so its result rests on the receipt log when mt.printreceipt
        /// is true and on any rows left in TestingValuesDT by earlier scenarios.
        /// </summary>
        public List<String> REPRINTRECEIPT()
        {
            LogList.Add("Welrinex Scenario - C+E (REPRINT RECEIPT VALIDATION) CASH");
            newproducts.Add(products[2]); newproducts.Add(products[4]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 1, quantities, indices);
            // One-second pause between completing the sale and requesting its reprint; each of the
            // three sales gets the same pause.
            Thread.Sleep(1000);

            modulefunc.ReprintReceipt();

            LogList.Add("Welrinex Scenario - C+E (REPRINT RECEIPT VALIDATION) CC");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[2]); newproducts.Add(products[4]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 2, quantities, indices);
            Thread.Sleep(1000);

            modulefunc.ReprintReceipt();

            LogList.Add("Welrinex Scenario - C+B (REPRINT RECEIPT VALIDATION) GC");
            PaymentDT.Rows.Add("", "", "", "350", "", "", "", "", "");
            gcnolist.Add("2014-100-001");
            newproducts.Add(products[2]); newproducts.Add(products[1]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT, quantities, indices);
            Thread.Sleep(1000);
            modulefunc.ReprintReceipt();
            if (mt.printreceipt)
            {
                CreateDTFromList(LOGS.LOG_CHECK("Welrinex reprint receipt.txt"));
            }

            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "WELRINEX REPRINT RECEIPT VALIDATION");
            return LogList;
        }

        /// <summary>
        /// Each sale is followed by a refund invoice that re-adds chosen items and sets each of
        /// them to quantity -1. The refunds are paid with type 1 and empty card and cheque lists,
        /// because ResetData has emptied those after the sale.
        /// </summary>
        public List<String> REFUNDTRAN()
        {
            LogList.Add("Welrinex Scenario - C+E (REFUND DB VALIDATION) CASH");
            newproducts.Add(products[2]); newproducts.Add(products[4]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 1, quantities, indices);
            AddRefundItems(2, 0);
            RefundItems(newproducts, indices, ccnolist, gcnolist, bcnolist, 1, PaymentDT);

            LogList.Add("Welrinex Scenario - C+E (REFUND DB VALIDATION) CC");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[2]); newproducts.Add(products[4]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 2, quantities, indices);
            AddRefundItems(2, 0); AddRefundItems(4, 1);
            RefundItems(newproducts, indices, ccnolist, gcnolist, bcnolist, 1, PaymentDT);
            
            LogList.Add("Welrinex Scenario - C+B (REFUND DB VALIDATION) GC");
            PaymentDT.Rows.Add("", "", "", "350", "", "", "", "", "");
            gcnolist.Add("2014-100-001");
            newproducts.Add(products[2]); newproducts.Add(products[1]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT, quantities, indices);
            AddRefundItems(2, 0); AddRefundItems(1, 1);
            RefundItems(newproducts, indices, ccnolist, gcnolist, bcnolist, 1, PaymentDT);

            if (mt.printreceipt)
            {
                CreateDTFromList(LOGS.LOG_CHECK("Welrinex refund trans.txt"));
            }

            /******* RESULT VALIDATION *******/
            String refundquery = "SELECT D.amount AS total FROM collectiondetail AS D JOIN collectionhead AS H ON H.wid = D.headid WHERE H.wid = 100000002 AND CAST(H.collectiondate AS DATE) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'";

            // Counting invoices from 100000001 in creation order, wid 100000002 is the first
            // refund (one products[2] at -1, right after the cash sale), and its collected amount
            // is expected to be -200.
            TestingValuesDT.Rows.Add("Collectiondetails Total", "-200", glob_func.GetValueFromDB(refundquery, "total"));
            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "WELRINEX REFUND DB VALIDATION");
            return LogList;
        }

        /// <summary>
        /// Sells three units of products[9] for cash and expects the summed vat on salesdetail for
        /// wid 100000001 to be 0.
        /// </summary>
        public List<String> NONVATTRAN()
        {
            LogList.Add("Welrinex Scenario - 3J (NONVAT TRANSACTION) CASH");
            newproducts.Add(products[9]);
            ChangeItemQuantity(3, 0);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 1, quantities, indices);

            String vatquery = "SELECT SUM(vat) AS vat FROM salesdetail WHERE wid = '100000001'";
            TestingValuesDT.Rows.Add("vat", "0", glob_func.GetValueFromDB(vatquery, "vat"));
            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "WELRINEX NONVAT TRANSACTION");
            return LogList;
        }

        /// <summary>
        /// Sets the terminaldigit setting to 1 and sells products[16] for cash. No database row is
        /// added, so the outcome comes from the receipt log when mt.printreceipt is true. The
        /// setting is left at 1 afterwards.
        /// </summary>
        public List<String> ZEROTRAN()
        {
            glob_func.ChangeSettingFile("terminaldigit", "1");
            LogList.Add("Welrinex Scenario - K (ZERO TRANSACTION) CASH");
            newproducts.Add(products[16]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 1, quantities, indices);

            if (mt.printreceipt)
            {
                CreateDTFromList(LOGS.LOG_CHECK("Welrinex zero trans.txt"));
            }

            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "WELRINEX ZERO TRANSACTION");
            return LogList;
        }

        public List<String> DISTRAN()
        {
            LogList.Add("Welrinex Scenario (DISCOUNT TRANSACTION) CASH");
            return LogList;
        }

        /// <summary>
        /// Sells products[0], [1] and [2] with the promotion flag true. It then expects 420 across
        /// collectiondetail and expects the pospromotion row with wid 100000001 to be active today
        /// and named TESTING PROMO.
        /// </summary>
        public List<String> POSPROMOTRAN()
        {
            LogList.Add("Welrinex Scenario - A+B+C (POS PROMOTION TRANSACTION) CASH");
            newproducts.Add(products[0]); newproducts.Add(products[1]); newproducts.Add(products[2]);
            NewTrans(newproducts, true, ccnolist, gcnolist, bcnolist, 1, quantities, indices);
            // Half-second pause after the sale, on top of the 500 ms in ResetData, before the
            // totals are read.
            Thread.Sleep(500);

            // The sum covers the whole table with no wid or date filter, so 420 holds only if this
            // sale's collections are the only ones in it.
            String collectionquery = "SELECT SUM(amount) AS total FROM collectiondetail";
            // Active today means datefrom on or before today and dateto on or after it, both
            // compared as dates.
            String promoquery = "SELECT * FROM pospromotion WHERE wid = '100000001' AND CAST(datefrom AS DATE) <= '" + DateTime.Now.ToString("yyyy-MM-dd") + "' AND CAST(dateto AS DATE) >= '" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            TestingValuesDT.Rows.Add("Collection Total Amount", "420", glob_func.GetValueFromDB(collectionquery, "total"));
            TestingValuesDT.Rows.Add("Promo Date Validation", "TESTING PROMO", glob_func.GetValueFromDB(promoquery, "name"));
            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "WELRINEX POS PROMOTION RESULT VALIDATION");
            return LogList;
        }

        /// <summary>
        /// Builds a day of mixed cash, card and gift-cheque sales, a refund and a void, then runs a
        /// z-reading for the regular tables and one for the POSD tables. It expects today's
        /// newgrandtotal to be 950 and 230 respectively.
        /// </summary>
        public List<String> COMPUTEZREADINGS()
        {
            /*** SEGREGATE A - NEW TRANSACTION POSXYZREAD, CASH ***/
            glob_func.ChangeSettingFile("terminaldigit", "1");

            LogList.Add("Welrinex - A (ZREADINGS)) CASH");
            newproducts.Add(products[0]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 1, quantities, indices);
            /*** SEGREGATE B,C,D - NEW TRANSACTION POSXYZREAD, CC ***/
            LogList.Add("Welrinex - 2A (ZREADINGS)) CASH");
            newproducts.Add(products[0]);
            // ChangeItemQuantity(2, 0) makes this second cash sale two units of products[0].
            ChangeItemQuantity(2, 0);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 1, quantities, indices);

            LogList.Add("Welrinex - B (ZREADINGS)) CC");
            // Each card sale uses a different card name; AddCreditCardNo adds one number per call
            // and ResetData clears it, so each card sale carries only the number queued just
            // before it.
            AddCreditCardNo("visa");
            newproducts.Add(products[1]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 2, quantities, indices);

            LogList.Add("Welrinex - C (ZREADINGS)) CC");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[3]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 2, quantities, indices);

            LogList.Add("Welrinex - D (ZREADINGS)) CC");
            AddCreditCardNo("jcb");
            newproducts.Add(products[4]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 2, quantities, indices);

            LogList.Add("Welrinex - D (ZREADINGS)) GC");
            // Gift cheque of 250 for one products[3], paid through the split-payment overload.
            PaymentDT.Rows.Add("", "", "", "250", "", "", "", "", "");
            gcnolist.Add("2014-100-001");
            newproducts.Add(products[3]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT, quantities, indices);

            /*** SEGREGATE K - NEW TRANSACTION POSXYZREAD, CASH ***/
            LogList.Add("Welrinex - K (ZREADINGS)) CASH");
            newproducts.Add(products[16]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 1, quantities, indices);

            /*** SEGREGATE A - REFUND TRANSACTION ***/
            LogList.Add("Welrinex - A (ZREADINGS)) REFUND TRANS 1");
            // Refund invoice with one products[0] at -1, queued after the previous sale has reset
            // the lists.
            AddRefundItems(0, 0);
            RefundItems(newproducts, indices, ccnolist, gcnolist, bcnolist, 1, PaymentDT);
            LogList.Add("Welrinex (ZREADINGS)) VOID TRANS 2");

            /*** SEGREGATE C - VOID TRANSACTION ***/
            modulefunc.VoidTrans(cls_globalvariables.BranchId + "10000002");

            // The regular reading runs before the POSD one, and both come after all the sales, the
            // refund and the void above.
            mt_func.MakeZRead(false); // POS
            mt_func.MakeZRead(true); // POSD

            /*** RESULT VALIDATION ***/
            String zreadquery = "SELECT newgrandtotal FROM posxyzread WHERE DATE(`date`) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            String posdzreadquery = "SELECT newgrandtotal FROM posxyzread_posd WHERE DATE(`date`) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            // Expected grand totals after the whole sequence: 950 for the regular table and 230
            // for the POSD table.
            TestingValuesDT.Rows.Add("Posxyxread Newgrandtotal", "950", glob_func.GetValueFromDB(zreadquery, "newgrandtotal"));
            TestingValuesDT.Rows.Add("Posxyxreadposd Newgrandtotal", "230", glob_func.GetValueFromDB(posdzreadquery, "newgrandtotal"));
            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "WELRINEX COMPUTE ZREADINGS");
            return LogList;
        }

        /// <summary>
        /// Makes one cash sale, moves the system clock by three days and generates readings for
        /// both the regular and the POSD tables. It then expects three reading rows dated the
        /// shifted today or the two days before it, and finally restores the clock.
        /// </summary>
        public List<String> AUTOGENZREADINGS()
        {
            LogList.Add("Welrinex Scenario - A (AUTO GENERATE ZREADINGS PREVIOUS DAYS) CASH");
            newproducts.Add(products[0]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 1, quantities, indices);
            Thread.Sleep(1000);

            // Three days, matching the three dates the count queries below look for.
            dayspan = new TimeSpan(3, 0, 0, 0);
            // The later queries compute their dates from DateTime.Now after this call, so they
            // follow whatever clock this call leaves in place.
            glob_func.ChangeSystemDateTime(datetime, dayspan, true);
            // Per the inline comments in POSDAUTOXZ, 3 is the zread type; false selects the
            // regular tables and true the POSD tables.
            zreadFunc.generate_ungenerated_readings(3, false); //pos
            zreadFunc.generate_posxyzread(DateTime.Now, 3, false);
            zreadFunc.generate_ungenerated_readings(3, true); //posd
            zreadFunc.generate_posxyzread(DateTime.Now, 3, true);

            // Counts rows dated today, yesterday or the day before; one reading per day over the
            // three days gives the expected 3.
            String zreadcountquery = "SELECT COUNT(*) AS total FROM posxyzread WHERE DATE(`date`) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "' OR DATE(`date`) = '" + DateTime.Now.Subtract(new TimeSpan(1, 0, 0, 0)).ToString("yyyy-MM-dd") + "' OR DATE(`date`) = '" + DateTime.Now.Subtract(new TimeSpan(2, 0, 0, 0)).ToString("yyyy-MM-dd") + "'";
            String posdzreadcountquery = "SELECT COUNT(*) AS total FROM posxyzread_posd WHERE DATE(`date`) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "' OR DATE(`date`) = '" + DateTime.Now.Subtract(new TimeSpan(1, 0, 0, 0)).ToString("yyyy-MM-dd") + "' OR DATE(`date`) = '" + DateTime.Now.Subtract(new TimeSpan(2, 0, 0, 0)).ToString("yyyy-MM-dd") + "'";
            TestingValuesDT.Rows.Add("Zread Count NORMAL", "3", glob_func.GetValueFromDB(zreadcountquery, "total"));
            TestingValuesDT.Rows.Add("Zread Count POSD", "3", glob_func.GetValueFromDB(posdzreadcountquery, "total"));
            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "WELRINEX AUTO GENERATE ZREADINGS PREVIOUS DAYS");
            // Restores the clock to the constructor's date with the time of day taken from
            // mt.currentdate, using a zero span. Without this step the clock stays shifted for any
            // scenario that runs afterwards.
            datetime = glob_func.ChangeTime(datetime, mt.currentdate.Hour, mt.currentdate.Minute, mt.currentdate.Second, mt.currentdate.Millisecond);
            glob_func.ChangeSystemDateTime(datetime, new TimeSpan(), true);
            return LogList;
        }

        /// <summary>
        /// Pays one sale of products[0] and products[2] with two gift cheques of 100 and 200, one
        /// PaymentDT row and one cheque number each. It expects two positive collectiondetail rows
        /// with method 7.
        /// </summary>
        public List<String> TwoGC()
        {
            LogList.Add("Welrinex Scenario - A+C (2x GIFT CHEQUE) GC");
            PaymentDT.Rows.Add("", "", "", "100", "", "", "", "", "");
            PaymentDT.Rows.Add("", "", "", "200", "", "", "", "", "");
            gcnolist.Add("2014-100-001");
            gcnolist.Add("2014-100-002");
            newproducts.Add(products[0]); newproducts.Add(products[2]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT, quantities, indices);

            // Counting only rows with amount above 0 leaves out zero or negative rows, so the
            // expected count equals the number of cheques, 2.
            String gcrowsquery = "SELECT COUNT(*) AS total FROM collectiondetail WHERE method = 7 AND amount > 0";
            TestingValuesDT.Rows.Add("Zread Count", "2", glob_func.GetValueFromDB(gcrowsquery, "total"));
            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "WELRINEX 2x GIFT CHEQUE");
            return LogList;
        }

        /// <summary>
        /// Same split as TwoGC but with card amounts of 100 and 200 in the second payment column
        /// and two card numbers, checked as two positive method 5 rows.
        /// </summary>
        public List<String> TwoCC()
        {
            LogList.Add("Welrinex Scenario - A+C (2x CREDIT CARD) CC");
            PaymentDT.Rows.Add("", "100", "", "", "", "", "", "", "");
            PaymentDT.Rows.Add("", "200", "", "", "", "", "", "", "");
            AddCreditCardNo("mastercard");
            AddCreditCardNo("visa");
            newproducts.Add(products[0]); newproducts.Add(products[2]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT, quantities, indices);

            String cardrowsquery = "SELECT COUNT(*) AS total FROM collectiondetail WHERE method = 5 AND amount > 0";
            TestingValuesDT.Rows.Add("Zread Count", "2", glob_func.GetValueFromDB(cardrowsquery, "total"));
            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "WELRINEX 2x CREDIT CARD");
            return LogList;
        }

        /// <summary>
        /// Makes a cash sale and a z-reading, then tries to create an invoice three times: as the
        /// non-admin user, as the admin with No, and as the admin with Yes. Afterwards it voids
        /// twice and records the unlock log whatever mt.printreceipt holds.
        /// </summary>
        public List<String> UNLOCKZREAD()
        {
            glob_func.ChangeSettingFile("terminaldigit", "1");
            LogList.Add("Welrinex Scenario - A (UNLOCK ZREADING) CASH");
            newproducts.Add(products[0]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 1, quantities, indices);

            // The z-reading runs before any of the invoice attempts below, so all three follow it.
            mt_func.MakeZRead(false);

            // Only mt.clscur_cashier is replaced here; the main form's cur_cashier and cur_checker
            // are not touched in this scenario.
            mt.clscur_cashier = new cls_user(mt.userwid); // non super admin
            modulefunc.CreateInvoice();

            mt.clscur_cashier = new cls_user(mt.adminwid); // super admin
            // The two admin attempts differ only in the dialogResult set on the main form
            // beforehand, No then Yes.
            mainform.dialogResult = DialogResult.No;
            modulefunc.CreateInvoice();

            mainform.dialogResult = DialogResult.Yes;
            modulefunc.CreateInvoice();

            // VoidPrevTrans runs first, then VoidTrans with the number built from the branch id
            // followed by 10000001.
            modulefunc.VoidPrevTrans();
            modulefunc.VoidTrans(cls_globalvariables.BranchId + "10000001");
            CreateDTFromList(LOGS.LOG_CHECK("Welrinex unlock zread.txt"));

            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "UNLOCK ZREADING");
            return LogList;
        }

        public List<String> PREVANDNEXT()
        {

            return LogList;
        }

        /// <summary>
        /// Edits productdiscount row 123456701 between four cash sales of products[18]: discount
        /// 20, then adjust -75 with discount 0, then discount 10 for the current month, then
        /// discount 10 starting from GetNextDayDate. It expects 1775 collected in total and leaves
        /// the row with the last settings.
        /// </summary>
        public List<String> PRODDISC()
        {
            LogList.Add("Welrinex Scenario - product discount item (PRODUCT DISCOUNT) CASH");
            glob_func.ChangeValueInDB("productdiscount", "wid", "123456701", "discount", "20");
            glob_func.ChangeValueInDB("productdiscount", "wid", "123456701", "adjust", "0");
            // Both date bounds are set to the zero datetime string for the first two sales; the
            // third and fourth sales replace them with real dates.
            glob_func.ChangeValueInDB("productdiscount", "wid", "123456701", "datefrom", "0000-00-00 00:00:00");
            glob_func.ChangeValueInDB("productdiscount", "wid", "123456701", "dateto", "0000-00-00 00:00:00");
            newproducts.Add(products[18]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 1, quantities, indices);

            LogList.Add("Welrinex Scenario - product discount item (PRODUCT DISCOUNT) CASH");
            // Discount is set back to 0 so that only the -75 adjust differs from the first sale.
            glob_func.ChangeValueInDB("productdiscount", "wid", "123456701", "adjust", "-75");
            glob_func.ChangeValueInDB("productdiscount", "wid", "123456701", "discount", "0");
            newproducts.Add(products[18]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 1, quantities, indices);

            // Dates are formatted as yyyy-MM-dd HH:mm:ss for ChangeValueInDB and computed once,
            // then reused for both dated sales.
            String firstdayofmonth = glob_func.GetFirstDayInMonthDate().ToString("yyyy-MM-dd HH:mm:ss");
            String nextday = glob_func.GetNextDayDate().ToString("yyyy-MM-dd HH:mm:ss");
            String lastdayofmonth = glob_func.GetLastDayInMonthDate().ToString("yyyy-MM-dd HH:mm:ss");

            LogList.Add("Welrinex Scenario - product discount item (PRODUCT DISCOUNT) CASH");
            glob_func.ChangeValueInDB("productdiscount", "wid", "123456701", "discount", "10");
            glob_func.ChangeValueInDB("productdiscount", "wid", "123456701", "adjust", "0");
            glob_func.ChangeValueInDB("productdiscount", "wid", "123456701", "datefrom", firstdayofmonth);
            glob_func.ChangeValueInDB("productdiscount", "wid", "123456701", "dateto", lastdayofmonth);
            newproducts.Add(products[18]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 1, quantities, indices);

            LogList.Add("Welrinex Scenario - product discount item (PRODUCT DISCOUNT) CASH");
            glob_func.ChangeValueInDB("productdiscount", "wid", "123456701", "discount", "10");
            glob_func.ChangeValueInDB("productdiscount", "wid", "123456701", "adjust", "0");
            // Same discount as the previous sale, but datefrom is moved to GetNextDayDate, so the
            // start of the window is the only difference between the third and fourth sale.
            glob_func.ChangeValueInDB("productdiscount", "wid", "123456701", "datefrom", nextday);
            glob_func.ChangeValueInDB("productdiscount", "wid", "123456701", "dateto", lastdayofmonth);
            newproducts.Add(products[18]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 1, quantities, indices);

            /*** RESULT VALIDATION ***/
            String collectionquery = "SELECT SUM(amount) AS total FROM collectiondetail";
            // Sum over the whole collectiondetail table with no filter, so 1775 covers all four
            // sales and any other rows present.
            TestingValuesDT.Rows.Add("CollectionDetail Total", "1775", glob_func.GetValueFromDB(collectionquery, "total"));
            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "WELRINEX PRODUCT DISCOUNT");
            return LogList;
        }

        /// <summary>
        /// Repeats one sale of products[4], [6] and [8] for five customers, wids 100000101 to
        /// 100000105. The steps are called directly instead of through NewTrans, so AddCustomer
        /// runs between CreateInvoice and AddProducts. Nothing is read from the database; the
        /// result comes from the pricing log, which is always checked.
        /// </summary>
        public List<String> CUSPRICETYPE()
        {
            LogList.Add("Welrinex Scenario - E+G+I (CUSTOMER PRICING TYPE) PRICING TYPE 5 CASH");
            modulefunc.CreateInvoice();
            modulefunc.AddCustomer(100000101); //pricing type 5
            newproducts.Add(products[4]); newproducts.Add(products[6]); newproducts.Add(products[8]);
            modulefunc.AddProducts(newproducts);
            modulefunc.Payment(1, ccnolist, gcnolist, bcnolist, PaymentDT);
            ResetData();

            LogList.Add("Welrinex Scenario - E+G+I (CUSTOMER PRICING TYPE) PRICING TYPE 6 CASH");
            modulefunc.CreateInvoice();
            modulefunc.AddCustomer(100000102); //pricing type 6
            newproducts.Add(products[4]); newproducts.Add(products[6]); newproducts.Add(products[8]);
            modulefunc.AddProducts(newproducts);            
            modulefunc.Payment(1, ccnolist, gcnolist, bcnolist, PaymentDT);
            ResetData();
            
            LogList.Add("Welrinex Scenario - E+G+I (CUSTOMER PRICING TYPE) PRICING TYPE 7 CASH");
            modulefunc.CreateInvoice();
            modulefunc.AddCustomer(100000103); //pricing type 7
            newproducts.Add(products[4]); newproducts.Add(products[6]); newproducts.Add(products[8]);
            modulefunc.AddProducts(newproducts);
            modulefunc.Payment(1, ccnolist, gcnolist, bcnolist, PaymentDT);
            ResetData();

            LogList.Add("Welrinex Scenario - E+G+I (CUSTOMER PRICING TYPE) PRICING TYPE 8 CASH");
            modulefunc.CreateInvoice();
            modulefunc.AddCustomer(100000104); //pricing type 8
            newproducts.Add(products[4]); newproducts.Add(products[6]); newproducts.Add(products[8]);
            modulefunc.AddProducts(newproducts);
            modulefunc.Payment(1, ccnolist, gcnolist, bcnolist, PaymentDT);
            ResetData();

            LogList.Add("Welrinex Scenario - E+G+I (CUSTOMER PRICING TYPE) PRICING TYPE 9 CASH");
            modulefunc.CreateInvoice();
            modulefunc.AddCustomer(100000105); //pricing type 9
            newproducts.Add(products[4]); newproducts.Add(products[6]); newproducts.Add(products[8]);
            modulefunc.AddProducts(newproducts);
            modulefunc.Payment(1, ccnolist, gcnolist, bcnolist, PaymentDT);
            // The fifth sale is not followed by ResetData, so newproducts still holds its three
            // items when the method returns.
            CreateDTFromList(LOGS.LOG_CHECK("Welrinex customer pricing type.txt"));
            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "WELRINEX CUSTOMER PRICING TYPE VALIDATION");
            return LogList;
        }

        /// <summary>
        /// Five cash sales of products[8], each with a different member number passed to
        /// MemberDiscount after the items are added. The second sale sells six units, and the
        /// fourth first sets memberratedetail 1004 to the current month. It expects 4510 collected
        /// and 45.1 in memberpointtrans.
        /// </summary>
        public List<String> MEMBERDISC()
        {
            LogList.Add("Welrinex Scenario - I (MEMBER DISCOUNT)");
            newproducts.Add(products[8]);
            modulefunc.CreateInvoice();
            modulefunc.AddProducts(newproducts);
            modulefunc.MemberDiscount("120000001");
            modulefunc.Payment(1, ccnolist, gcnolist, bcnolist, PaymentDT);
            ResetData();
            
            LogList.Add("Welrinex Scenario - I (MEMBER DISCOUNT)");
            newproducts.Add(products[8]);
            modulefunc.CreateInvoice();
            modulefunc.AddProducts(newproducts);
            ChangeItemQuantity(6, 0);
            modulefunc.ChangeItemsQty(indices, quantities);
            modulefunc.MemberDiscount("120000002");
            modulefunc.Payment(1, ccnolist, gcnolist, bcnolist, PaymentDT);
            ResetData();
            
            LogList.Add("Welrinex Scenario - I (MEMBER DISCOUNT)");
            newproducts.Add(products[8]);
            modulefunc.CreateInvoice();
            modulefunc.AddProducts(newproducts);
            modulefunc.MemberDiscount("120000003");
            modulefunc.Payment(1, ccnolist, gcnolist, bcnolist, PaymentDT);
            ResetData();
            
            String firstdayofmonth = glob_func.GetFirstDayInMonthDate().ToString("yyyy-MM-dd HH:mm:ss");
            String lastdayofmonth = glob_func.GetLastDayInMonthDate().ToString("yyyy-MM-dd HH:mm:ss");
            LogList.Add("Welrinex Scenario - I (MEMBER DISCOUNT)");
            // Sets datefrom and dateto of memberratedetail 1004 to the first and last day of the
            // current month before the fourth member sale; the change is not reverted.
            glob_func.ChangeValueInDB("memberratedetail", "wid", "1004", "datefrom", firstdayofmonth);
            glob_func.ChangeValueInDB("memberratedetail", "wid", "1004", "dateto", lastdayofmonth);
            newproducts.Add(products[8]);
            modulefunc.CreateInvoice();
            modulefunc.AddProducts(newproducts);
            modulefunc.MemberDiscount("120000004");
            modulefunc.Payment(1, ccnolist, gcnolist, bcnolist, PaymentDT);
            ResetData();
            
            LogList.Add("Welrinex Scenario - I (MEMBER DISCOUNT)");
            newproducts.Add(products[8]);
            modulefunc.CreateInvoice();
            modulefunc.AddProducts(newproducts);
            modulefunc.MemberDiscount("120000005");
            modulefunc.Payment(1, ccnolist, gcnolist, bcnolist, PaymentDT);
            ResetData();

            /*** RESULT VALIDATION ***/
            String collectionquery = "SELECT SUM(amount) AS total FROM collectiondetail";
            String memberpointsquery = "SELECT SUM(amount) AS total FROM memberpointtrans";
            TestingValuesDT.Rows.Add("CollectionDetail Total", "4510", glob_func.GetValueFromDB(collectionquery, "total"));
            // Sums memberpointtrans over the whole table; the expected 45.1 is one hundredth of
            // the 4510 collected.
            TestingValuesDT.Rows.Add("CollectionDetail Total", "45.1", glob_func.GetValueFromDB(memberpointsquery, "total"));
            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "WELRINEX MEMBER DISCOUNT");
            return LogList;
        }

        /// <summary>
        /// Sets up three permission sets for userid 10: 101 alone, 101 with 106, and 101 with 115.
        /// For each one it rebuilds the cashier and loads the inventory form and the POSD inventory
        /// form with a frmPermissionCode whose permcode flag is preset. The outcome comes from the
        /// permission log, which is always checked.
        /// </summary>
        public List<String> POSDXZREAD()
        {
            LogList.Add("Welrinex Scenario (POSD XZREAD PERMISSION) 101");
            // Deleting first makes each set start from only the codes inserted after it, not from
            // codes left by the previous set.
            glob_func.DeleteDataFromDB("userpermission", "userid", "10");
            AddParameters("userid", "10"); AddParameters("code", "101");
            // InsertDataToDB takes the parallel fields and values. ResetData right after empties
            // them so the next AddParameters pair is inserted as its own row; it also resets the
            // transaction lists and waits 500 ms.
            glob_func.InsertDataToDB("userpermission", fields, values);
            ResetData();

            // A new cls_user is built after the permission rows change and assigned as both
            // cashier and checker. The forms below take their permissions from
            // mainform.cur_cashier.getpermission().
            mt.clscur_cashier = new cls_user(mt.userwid);
            mainform.cur_cashier = mt.clscur_cashier;
            mainform.cur_checker = mt.clscur_cashier;

            // Load handlers are called directly with a null sender and null args, without showing
            // the form. The flag is set before each call because the same frmPermissionCode object
            // is shared by both forms.
            frmPermissionCode permcode = new frmPermissionCode();
            permcode.permcode = true;
            frmInventory inventoryform = new frmInventory();
            inventoryform.frmpermcode = permcode;
            inventoryform.cur_permissions = mainform.cur_cashier.getpermission();
            inventoryform.frmInventory_Load(null, null);

            // Only in this first set is the flag turned off before the POSD inventory form loads;
            // the other two sets leave it true.
            permcode.permcode = false;
            frmInventory_posd posdinventoryform = new frmInventory_posd();
            posdinventoryform.frmpermcode = permcode;
            posdinventoryform.cur_permissions = mainform.cur_cashier.getpermission();
            posdinventoryform.inventory_posd_Load(null, null);

            LogList.Add("Welrinex Scenario (POSD XZREAD PERMISSION) 101 & 106");
            glob_func.DeleteDataFromDB("userpermission", "userid", "10");
            AddParameters("userid", "10"); AddParameters("code", "101");
            glob_func.InsertDataToDB("userpermission", fields, values);
            ResetData();
            AddParameters("userid", "10"); AddParameters("code", "106");
            glob_func.InsertDataToDB("userpermission", fields, values);
            ResetData();
            mt.clscur_cashier = new cls_user(mt.userwid);
            mainform.cur_cashier = mt.clscur_cashier;
            mainform.cur_checker = mt.clscur_cashier;
            permcode = new frmPermissionCode();
            permcode.permcode = true;
            inventoryform = new frmInventory();
            inventoryform.frmpermcode = permcode;
            inventoryform.cur_permissions = mainform.cur_cashier.getpermission();
            inventoryform.frmInventory_Load(null, null);

            permcode.permcode = true;
            posdinventoryform = new frmInventory_posd();
            posdinventoryform.frmpermcode = permcode;
            posdinventoryform.cur_permissions = mainform.cur_cashier.getpermission();
            posdinventoryform.inventory_posd_Load(null, null);

            LogList.Add("Welrinex Scenario (POSD XZREAD PERMISSION) 101 & 115");
            glob_func.DeleteDataFromDB("userpermission", "userid", "10");
            AddParameters("userid", "10"); AddParameters("code", "101");
            glob_func.InsertDataToDB("userpermission", fields, values);
            ResetData();
            AddParameters("userid", "10"); AddParameters("code", "115");
            glob_func.InsertDataToDB("userpermission", fields, values);
            ResetData();
            mt.clscur_cashier = new cls_user(mt.userwid);
            mainform.cur_cashier = mt.clscur_cashier;
            mainform.cur_checker = mt.clscur_cashier;
            permcode = new frmPermissionCode();
            permcode.permcode = true;
            inventoryform = new frmInventory();
            inventoryform.frmpermcode = permcode;
            inventoryform.cur_permissions = mainform.cur_cashier.getpermission();
            inventoryform.frmInventory_Load(null, null);

            permcode.permcode = true;
            posdinventoryform = new frmInventory_posd();
            posdinventoryform.frmpermcode = permcode;
            posdinventoryform.cur_permissions = mainform.cur_cashier.getpermission();
            posdinventoryform.inventory_posd_Load(null, null);

            CreateDTFromList(LOGS.LOG_CHECK("Welrinex posd xzread permission.txt"));
            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "WELRINEX POSD XZREAD PERMISSION VALIDATION");
            return LogList;
        }

        /// <summary>
        /// Sets up three permission sets for userid 10: 101, 101 with 114, and 101 with 107. Each
        /// one drives frmReprintReceipt by calling its Load, KeyDown and OK handlers directly. One
        /// cash sale is made first so there is an invoice to enter, and the result comes from the
        /// receipt-switch log, which is always checked.
        /// </summary>
        public List<String> POSDRECAUTOSWITCH()
        {
            LogList.Add("Welrinex Scenario (POSD RECEIPT AUTO SWITCH PERMISSION) 101");
            glob_func.DeleteDataFromDB("userpermission", "userid", "10");
            AddParameters("userid", "10"); AddParameters("code", "101");
            glob_func.InsertDataToDB("userpermission", fields, values);
            ResetData();

            mt.clscur_cashier = new cls_user(mt.userwid);
            mainform.cur_cashier = mt.clscur_cashier;
            mainform.cur_checker = mt.clscur_cashier;

            newproducts.Add(products[0]);
            // The only sale in the method; it follows the first permission change and comes before
            // any reprint form is created.
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 1, quantities, indices);

            frmPermissionCode permcode = new frmPermissionCode();
            permcode.permcode = true;
            frmReprintReceipt reprintform = new frmReprintReceipt();
            reprintform.frmpermcode = permcode;
            reprintform.cur_permissions = mainform.cur_cashier.getpermission();
            reprintform.frmReprintReceipt_Load(null, null);
            // The same permcode object is reattached with the flag now false, so Load ran with
            // true and KeyDown runs with false.
            permcode.permcode = false;
            reprintform.frmpermcode = permcode;
            reprintform.cur_permissions = mainform.cur_cashier.getpermission();
            // mt.KEH is passed as the key event arguments with a null sender.
            reprintform.frmReprintReceipt_KeyDown(null, mt.KEH);
            
            LogList.Add("Welrinex Scenario - A (POSD RECEIPT AUTO SWITCH PERMISSION) 101 & 114");
            glob_func.DeleteDataFromDB("userpermission", "userid", "10");
            AddParameters("userid", "10"); AddParameters("code", "101");
            glob_func.InsertDataToDB("userpermission", fields, values);
            ResetData();
            AddParameters("userid", "10"); AddParameters("code", "114");
            glob_func.InsertDataToDB("userpermission", fields, values);
            ResetData();
            mt.clscur_cashier = new cls_user(mt.userwid);
            mainform.cur_cashier = mt.clscur_cashier;
            mainform.cur_checker = mt.clscur_cashier;

            permcode = new frmPermissionCode();
            permcode.permcode = true;
            reprintform = new frmReprintReceipt();
            reprintform.frmpermcode = permcode;
            reprintform.cur_permissions = mainform.cur_cashier.getpermission();
            reprintform.frmReprintReceipt_Load(null, null);
            // The second set skips KeyDown and instead enters the invoice number, the branch id
            // followed by 10000001, and presses OK.
            reprintform.txtORNumber_d.Text = cls_globalvariables.BranchId + "10000001";
            reprintform.btnOK_Click(null, null);

            LogList.Add("Welrinex Scenario (POSD RECEIPT AUTO SWITCH PERMISSION) 101 & 107");
            glob_func.DeleteDataFromDB("userpermission", "userid", "10");
            AddParameters("userid", "10"); AddParameters("code", "101");
            glob_func.InsertDataToDB("userpermission", fields, values);
            ResetData();
            AddParameters("userid", "10"); AddParameters("code", "107");
            glob_func.InsertDataToDB("userpermission", fields, values);
            ResetData();
            mt.clscur_cashier = new cls_user(mt.userwid);
            mainform.cur_cashier = mt.clscur_cashier;
            mainform.cur_checker = mt.clscur_cashier;

            permcode = new frmPermissionCode();
            permcode.permcode = true;
            reprintform = new frmReprintReceipt();
            reprintform.frmpermcode = permcode;
            reprintform.cur_permissions = mainform.cur_cashier.getpermission();
            reprintform.frmReprintReceipt_Load(null, null);
            // The third set calls KeyDown with the flag left true, then enters the number and
            // presses OK, combining the paths of the two earlier sets.
            permcode.permcode = true;
            reprintform.frmpermcode = permcode;
            reprintform.cur_permissions = mainform.cur_cashier.getpermission();
            reprintform.frmReprintReceipt_KeyDown(null, mt.KEH);
            reprintform.txtORNumber_d.Text = cls_globalvariables.BranchId + "10000001";
            reprintform.btnOK_Click(null, null);

            CreateDTFromList(LOGS.LOG_CHECK("Welrinex posd receipt auto switch permission.txt"));
            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "WELRINEX POSD RECEIPT AUTO SWITCH PERMISSION VALIDATION");
            return LogList;
        }

        /// <summary>
        /// Sells two units of products[8] for cash and reads today's sales and collection totals
        /// for wid 100000001 from the _posd tables. It expects 200 for each within a tolerance of
        /// 0.05 passed to CheckValuesDTWithRange.
        /// </summary>
        public List<String> POSDPERCENT()
        {
            LogList.Add("Welrinex Scenario - I (POSD PERCENT VALIDATION)");
            newproducts.Add(products[8]);
            ChangeItemQuantity(2, 0);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 1, quantities, indices);
            Thread.Sleep(1000);

            String salesquery = "SELECT SUM(D.price * D.quantity) AS total FROM salesdetail_posd AS D JOIN saleshead_posd AS H ON H.wid = D.headid WHERE H.wid = '100000001' AND CAST(H.`date` AS DATE) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            String collectionquery = "SELECT SUM(D.amount) AS total FROM collectiondetail_posd AS D JOIN collectionhead_posd AS H ON H.wid = D.headid WHERE H.wid = '100000001' AND CAST(H.collectiondate AS DATE) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            TestingValuesDT.Rows.Add("SalesTotal", "200", glob_func.GetValueFromDB(salesquery, "total"));
            TestingValuesDT.Rows.Add("CollectionTotal", "200", glob_func.GetValueFromDB(collectionquery, "total"));
            // Uses the range check instead of the exact CheckValuesDT; the tolerance is converted
            // from a double literal to decimal.
            ResultDT = glob_func.CheckValuesDTWithRange(TestingValuesDT, Convert.ToDecimal(0.05));
            glob_func.MakeLogResult(LogList, ResultDT, "WELRINEX POSD PERCENT VALIDATION");
           
            return LogList;
        }

        /// <summary>
        /// Sells one products[19] and expects the POSD sales and collection totals for wid
        /// 100000001 to be exactly 10.
        /// </summary>
        public List<String> POSDMINIMUM()
        {
            LogList.Add("Welrinex Scenario - posd_min item (POSD MINIMUM VALIDATION)");
            newproducts.Add(products[19]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 1, quantities, indices);
            Thread.Sleep(1000);

            String salesquery = "SELECT SUM(D.price * D.quantity) AS total FROM salesdetail_posd AS D JOIN saleshead_posd AS H ON H.wid = D.headid WHERE H.wid = '100000001' AND CAST(H.`date` AS DATE) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            String collectionquery = "SELECT SUM(D.amount) AS total FROM collectiondetail_posd AS D JOIN collectionhead_posd AS H ON H.wid = D.headid WHERE H.wid = '100000001' AND CAST(H.collectiondate AS DATE) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            TestingValuesDT.Rows.Add("SalesTotal", "10", glob_func.GetValueFromDB(salesquery, "total"));
            TestingValuesDT.Rows.Add("CollectionTotal", "10", glob_func.GetValueFromDB(collectionquery, "total"));
            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "WELRINEX POSD MINIMUM VALIDATION");

            return LogList;
        }

        /// <summary>
        /// Sells one products[20] and expects the POSD sales and collection totals for wid
        /// 100000001 to be exactly 20.
        /// </summary>
        public List<String> POSDMAXIMUM()
        {
            LogList.Add("Welrinex Scenario - posd_max item (POSD MAXIMUM VALIDATION)");
            newproducts.Add(products[20]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 1, quantities, indices);
            Thread.Sleep(1000);

            String salesquery = "SELECT SUM(D.price * D.quantity) AS total FROM salesdetail_posd AS D JOIN saleshead_posd AS H ON H.wid = D.headid WHERE H.wid = '100000001' AND CAST(H.`date` AS DATE) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            String collectionquery = "SELECT SUM(D.amount) AS total FROM collectiondetail_posd AS D JOIN collectionhead_posd AS H ON H.wid = D.headid WHERE H.wid = '100000001' AND CAST(H.collectiondate AS DATE) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            TestingValuesDT.Rows.Add("SalesTotal", "20", glob_func.GetValueFromDB(salesquery, "total"));
            TestingValuesDT.Rows.Add("CollectionTotal", "20", glob_func.GetValueFromDB(collectionquery, "total"));
            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "WELRINEX POSD MAXIMUM VALIDATION");

            return LogList;
        }

        /// <summary>
        /// Sells one products[8] and generates x and z readings for both table sets. It then checks
        /// only that the four oldgrandtotal values read back for today are all equal, not what they
        /// equal.
        /// </summary>
        public List<String> POSDAUTOXZ()
        {
            LogList.Add("Welrinex Scenario - I (POSD AUTO XZ VALIDATION)");
            newproducts.Add(products[8]);
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, 1, quantities, indices);

            zreadFunc.generate_posxyzread(DateTime.Now, 1, false); //xread,normal
            zreadFunc.generate_posxyzread(DateTime.Now, 3, false); //zread,normal
            zreadFunc.generate_posxyzread(DateTime.Now, 1, true); //xread,posd
            zreadFunc.generate_posxyzread(DateTime.Now, 3, true); //zread,posd
            // One-second pause after generating and before the readings are queried.
            Thread.Sleep(1000);

            String xreadquery = "SELECT oldgrandtotal AS total FROM posxyzread WHERE readtype = 1 AND CAST(`date` AS DATE) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            String zreadquery = "SELECT oldgrandtotal AS total FROM posxyzread WHERE readtype = 3 AND CAST(`date` AS DATE) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            String posdxreadquery = "SELECT oldgrandtotal AS total FROM posxyzread_posd WHERE readtype = 1 AND CAST(`date` AS DATE) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            String posdzreadquery = "SELECT oldgrandtotal AS total FROM posxyzread_posd WHERE readtype = 3 AND CAST(`date` AS DATE) = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'";

            List<String> oldgrandtotals = new List<string>(){ glob_func.GetValueFromDB(xreadquery, "total"), 
                glob_func.GetValueFromDB(zreadquery, "total"), 
                glob_func.GetValueFromDB(posdxreadquery, "total"),
                glob_func.GetValueFromDB(posdzreadquery, "total")};

            // Distinct().Count() == 1 holds only when all four strings are identical: 500, 500,
            // 500, 500 gives one distinct value and true, while 500, 500, 0, 500 gives two and
            // false. Four identical strings of any content also count as one.
            Boolean sametotals = oldgrandtotals.Distinct().Count() == 1; // ACTUAL
            TestingValuesDT.Rows.Add("OldGrandTotal", "true", sametotals.ToString());
            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "WELRINEX POSD AUTO XZ VALIDATION");
            return LogList;
        }

        /// <summary>
        /// Runs one complete sale in a fixed order: new invoice, add items, apply queued quantity
        /// changes to the added lines, set the promotion flag, pay, then ResetData. Quantities must
        /// be applied after AddProducts because the indices refer to invoice lines. Payment
        /// receives the PaymentDT field rather than a parameter.
        /// </summary>
        public void NewTrans(List<String> products, Boolean pospromotion, List<String> ccnolist, List<String> gcnolist, List<String> bcnolist, int paymenttype, List<int> quantities, List<int> indices)
        {
            modulefunc.CreateInvoice();
            modulefunc.AddProducts(products);
            modulefunc.ChangeItemsQty(indices, quantities);
            modulefunc.POSPromotion(pospromotion);
            modulefunc.Payment(paymenttype, ccnolist, gcnolist, bcnolist, PaymentDT);
            ResetData();
        }

        /// <summary>
        /// Split-payment variant with the same order as the other overload, plus an optional
        /// Discount between promotion and payment, and the payment table taken from paymentdt.
        /// Callers pass the PaymentDT field, which ResetData then replaces with a fresh table
        /// instead of clearing the one passed in.
        /// </summary>
        public void NewTrans(List<String> products, Boolean pospromotion, List<String> ccnolist, List<String> gcnolist, List<String> bcnolist, Boolean NoDiscount, String discounttype, Decimal priceadj, Decimal discountpercent, int paymenttype, DataTable paymentdt, List<int> quantities, List<int> indices)
        {
            modulefunc.CreateInvoice();
            modulefunc.AddProducts(products);
            modulefunc.ChangeItemsQty(indices, quantities);
            modulefunc.POSPromotion(pospromotion);
            // Discount runs only when NoDiscount is false, using discounttype, priceadj and
            // discountpercent as given.
            if (!NoDiscount) modulefunc.Discount(discounttype, priceadj, discountpercent);
            modulefunc.Payment(paymenttype, ccnolist, gcnolist, bcnolist, paymentdt);
            ResetData();
        }

        public void RefundItems(List<String> products, List<int> indices, List<String> ccnolist, List<String> gcnolist, List<String> bcnolist, int paymenttype, DataTable paymentdt)
        {
            modulefunc.CreateInvoice();
            modulefunc.AddProducts(products);
            // Appends to the quantities field, not to a parameter. Any quantity already queued by
            // ChangeItemQuantity would sit in front of these and shift the pairing, so quantities
            // must be empty on entry.
            for (int i = 0; i < indices.Count; i++) quantities.Add(-1);
            modulefunc.ChangeItemsQty(indices, quantities);
            modulefunc.Payment(paymenttype, ccnolist, gcnolist, bcnolist, paymentdt);
            ResetData();
        }

        /// <summary>
        /// Replaces every per-transaction list and the payment table with new empty ones, restores
        /// priceadj and discountpercent to -1, then pauses 500 ms. New lists are assigned rather
        /// than cleared, so a list already passed to a helper keeps its contents. LogList,
        /// TestingValuesDT and ResultDT are left as they are.
        /// </summary>
        public void ResetData()
        {
            newproducts = new List<string>();
            ccnolist = new List<String>();
            gcnolist = new List<String>();
            bcnolist = new List<String>();
            fields = new List<String>();
            values = new List<String>();
            indices = new List<int>();
            quantities = new List<int>();
            PaymentDT = glob_func.CreatePaymentDT();
            priceadj = -1;
            discountpercent = -1;
            Thread.Sleep(500);
        }

        /// <summary>
        /// Appends one fixed number for each recognised name: amex, visa, mastercard, diners or
        /// jcb. The match is case-sensitive, and any other name matches no branch and adds nothing.
        /// </summary>
        public void AddCreditCardNo(String name)
        {
            switch (name)
            {
                case "amex":
                    ccnolist.Add("3400000000000000");
                    break;
                case "visa":
                    ccnolist.Add("4000000000000000");
                    break;
                case "mastercard":
                    ccnolist.Add("5000000000000000");
                    break;
                case "diners":
                    ccnolist.Add("2000000000000000");
                    break;
                case "jcb":
                    ccnolist.Add("3500000000000000");
                    break;
            }
        }

        /// <summary>
        /// Queues products[productindex] from the class's own product list, not from the NewTrans
        /// parameter of the same name, and records refundindex as the invoice line that RefundItems
        /// will set to -1. Call it once per line, with refundindex counting from 0 in the order the
        /// items are queued.
        /// </summary>
        public void AddRefundItems(int productindex, int refundindex)
        {
            newproducts.Add(products[productindex]);
            indices.Add(refundindex);
        }

        public void ChangeItemQuantity(int quantity, int index)
        {
            quantities.Add(quantity); indices.Add(index);
        }

        /// <summary>
        /// Keeps fields and values the same length by adding one column-value pair per call for
        /// InsertDataToDB.
        /// </summary>
        public void AddParameters(String field, String value)
        {
            fields.Add(field); values.Add(value);
        }

        /// <summary>
        /// Turns each line of a LOGS.LOG_CHECK result into a check row with True and False in the
        /// two value columns that other rows use for expected and actual, so every returned line
        /// lands as a row whose two values differ. An empty list adds no rows.
        /// </summary>
        public void CreateDTFromList(List<String> list)
        {
            foreach (String line in list)
            {
                TestingValuesDT.Rows.Add(line, "True", "False");
            }
        }
    }
}
