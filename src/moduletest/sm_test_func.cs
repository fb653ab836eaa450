/*
 * Drives the point-of-sale module through scripted sales and checks the totals that result. Each
 * public scenario method adds a label to LogList and stages product codes, card numbers, gift
 * cheque numbers and split-tender rows in shared fields. It then calls NewTrans, which opens an
 * invoice, adds the items, applies an optional discount, pays, and calls ResetData so the next
 * sale starts from new empty staging lists and a fresh payment table. Refunds follow the same path
 * through AddRefundItems and RefundItems. After its last sale a scenario runs a Z-read, checks
 * TestingValuesDT either against an expected-values file or directly, and hands the outcome to
 * MakeLogResult. Nothing in this class clears LogList or TestingValuesDT, so repeated calls on one
 * instance keep adding to them.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace RetailPOS.moduletest
{
    /// <summary>
    /// All staging state lives in fields rather than being passed between scenario methods:
    /// scenario code writes to the fields, NewTrans and RefundItems read them, and ResetData
    /// replaces them. Because of that, scenario methods on one instance must run one at a time.
    /// Each product, number or payment row staged must also be followed by its NewTrans or
    /// RefundItems call before anything else is staged, or the items would end up on the wrong
    /// invoice.
    /// </summary>
    class sm_test_func
    {
        POSMain mainform;
        /// <summary>
        /// Catalogue of product codes, loaded once in the constructor and only read by index
        /// afterwards. The older scenarios use positions 0 to 9 and the NEW region uses 10 to 14.
        /// The list must therefore hold at least 15 entries, or TestCaseNEW9 throws
        /// ArgumentOutOfRangeException on products[14]. Methods that take a parameter also named
        /// products see that parameter instead of this field.
        /// </summary>
        List<string> products;
        /// <summary>
        /// TestingValuesDT is built once and passed to every check; CreateDTFromList and
        /// ZREADFLAGEXISTS add rows to it. PaymentDT is the split-tender table for the next payment
        /// only, because ResetData swaps in a new one after each sale. ResultDT is overwritten by
        /// whichever check ran last.
        /// </summary>
        DataTable TestingValuesDT, PaymentDT, ResultDT;
        /// <summary>
        /// One helper instance per test object; every settings-file change, database value change,
        /// expected-value comparison and log result in this class goes through it.
        /// </summary>
        mt_global_func glob_func = new mt_global_func();
        /// <summary>
        /// Used for every invoice creation, product entry, quantity change, discount, payment and
        /// void made by this class, so all transactions share its state in the order they are
        /// issued here.
        /// </summary>
        module_tester_func modulefunc = new module_tester_func();

        /// <summary>
        /// Per-transaction staging lists. newproducts holds the codes for the next invoice,
        /// ccnolist the queued card numbers and gcnolist the queued gift cheque numbers. bcnolist
        /// is handed to Payment as it stands; no method here adds to it. ResetData replaces all of
        /// these after each sale, but it never touches LogList. LogList collects scenario labels
        /// and results across every call and is what each scenario returns.
        /// </summary>
        List<string> newproducts = new List<string>(), ccnolist = new List<string>(), gcnolist = new List<string>(),
        bcnolist = new List<string>(), LogList = new List<string>(), paymentlist = new List<string>();

        /// <summary>
        /// Parallel lists for ChangeItemsQty: entry n of indices names a line position on the
        /// invoice and entry n of quantities is the quantity paired with it. Only AddRefundItems
        /// fills indices and only RefundItems fills quantities. Both are therefore empty whenever a
        /// scenario here calls NewTrans.
        /// </summary>
        List<int> indices = new List<int>(), quantities = new List<int>();

        /// <summary>
        /// -1 is the value these two hold between transactions, and ResetData restores it after
        /// every payment. A scenario that needs a price adjustment or a regular discount rate
        /// assigns it just before the NewTrans that uses it, as TestCase4A does with 0.05 and
        /// TestCaseNEW9 with -500. The value then lasts for that single sale only.
        /// </summary>
        decimal priceadj = -1, discountpercent = -1;
        /// <summary>
        /// Never changed. Passing NoDiscount, which is true, tells NewTrans to skip the discount
        /// step. Passing !NoDiscount, which is false, makes NewTrans call Discount with the given
        /// type, adjustment and rate.
        /// </summary>
        bool NoDiscount = true;

        /// <summary>
        /// Loads the product list, the testing-values table and an empty payment table once.
        /// Creating a new instance is the only way to get an empty LogList again, since no method
        /// here clears it.
        /// </summary>
        public sm_test_func()
        {
            mainform = mt.mainform;
            products = glob_func.CreateProductBCList();
            TestingValuesDT = glob_func.CreateTestingCasesDT();
            // First payment table; ResetData builds each later one with the same CreatePaymentDT
            // call, so every transaction starts with a table shaped the same way.
            PaymentDT = glob_func.CreatePaymentDT();
        }

        /// <summary>
        /// Two cash sales, then a Z-read and a comparison against SM 1.txt. The second sale holds
        /// only B, C and D because the ResetData call inside the first NewTrans emptied
        /// newproducts. Without that reset the second invoice would carry all six codes. Returns
        /// the shared LogList, which also holds lines from any scenario run earlier on this
        /// instance.
        /// </summary>
        public List<string> TestCase1() //SM 1
        {
            LogList.Add("SM SCENARIO 1 - A+B+C CASH");
            // Positions 0, 1 and 2 of the catalogue are the A, B and C of the label; the scenario
            // letters follow catalogue order in these older cases.
            newproducts.Add(products[0]);
            newproducts.Add(products[1]);
            newproducts.Add(products[2]);
            // Code 1 is the code every single-tender cash sale in this class uses. PaymentDT is
            // still empty here, because only the split payments with code 0 add a row before
            // calling.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);


            LogList.Add("SM SCENARIO 1 - B+C+D CASH");
            // newproducts is the new empty list from ResetData, so this is the first entry of the
            // second invoice.
            newproducts.Add(products[1]);
            newproducts.Add(products[2]);
            newproducts.Add(products[3]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);
            // Runs once, after the last sale, so both sales fall before the reading; the
            // comparison below comes after it.
            mt_func.MakeZRead(false);


            //Code for checking expected values
            ResultDT = glob_func.CompareValuesFilesSM("SM 1.txt", TestingValuesDT);
            // The outcome table from the file comparison and the scenario title go to
            // MakeLogResult together with LogList, the same list this method returns.
            glob_func.MakeLogResult(LogList, ResultDT, "SM SCENARIO 1");

            // Returns the field itself rather than a copy, so the caller's reference also sees
            // entries appended later by other scenarios on this instance.
            return LogList;
        }

        /// <summary>
        /// Three sales ending in a Z-read checked against SM 2A.txt: cash, a credit card sale with
        /// one queued card number, and a cash sale with discount type SCDISC. TestCase2B repeats
        /// the same sales without the discount on the last one, so the two expected files differ
        /// only by that discount.
        /// </summary>
        public List<string> TestCase2A() //SM 2
        {
            LogList.Add("SM SCENARIO 2A - C+D+E CASH");
            newproducts.Add(products[2]);
            newproducts.Add(products[3]);
            newproducts.Add(products[4]);
            // Single cash tender; ccnolist is still empty because the card number for the next
            // sale is queued only after this call returns.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);


            LogList.Add("SM SCENARIO 2A - D+E+F CC (MASTERCARD)");
            // Queues one card number for the credit sale below. The order relative to the
            // newproducts entries does not matter, because both lists are only read once NewTrans
            // runs.
            AddCreditCardNo("mastercard");
            newproducts.Add(products[3]);
            newproducts.Add(products[4]);
            newproducts.Add(products[5]);
            // Code 2 is the code every credit-card-only sale here uses; it is paid with the number
            // just queued still in ccnolist.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 2, PaymentDT);


            LogList.Add("SM SCENARIO 2A - E+F+G CASH + SCD");
            newproducts.Add(products[4]);
            newproducts.Add(products[5]);
            newproducts.Add(products[6]);
            // !NoDiscount evaluates to false, so NewTrans calls Discount with SCDISC while
            // priceadj and discountpercent are still -1 from the previous reset.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 1, PaymentDT);
            // One Z-read covering all three sales, including the discounted one.
            mt_func.MakeZRead(false);


            ResultDT = glob_func.CompareValuesFilesSM("SM 2A.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM SCENARIO 2A");

            return LogList;
        }

        /// <summary>
        /// Same three sales as TestCase2A except that the last cash sale carries no discount;
        /// checked against SM 2B.txt.
        /// </summary>
        public List<string> TestCase2B() //SM 2
        {

            LogList.Add("SM SCENARIO 2B - C+D+E CASH");
            newproducts.Add(products[2]);
            newproducts.Add(products[3]);
            newproducts.Add(products[4]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);


            LogList.Add("SM SCENARIO 2B - D+E+F CC (MASTERCARD)");
            // The card number is queued after the first sale's reset, so it is not cleared before
            // the credit payment that needs it.
            AddCreditCardNo("mastercard");
            newproducts.Add(products[3]);
            newproducts.Add(products[4]);
            newproducts.Add(products[5]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 2, PaymentDT);


            LogList.Add("SM SCENARIO 2B - E+F+G CASH");
            newproducts.Add(products[4]);
            newproducts.Add(products[5]);
            newproducts.Add(products[6]);
            // NoDiscount here, so Discount is never called in this scenario.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);
            mt_func.MakeZRead(false);


            // Same comparison call as the other scenarios, with this scenario's own expected file.
            ResultDT = glob_func.CompareValuesFilesSM("SM 2B.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM SCENARIO 2B");


            return LogList;
        }

        /// <summary>
        /// Two sales with settings changed between them. The first runs with ServiceCharge at 5.
        /// The second runs with ServiceCharge back at 0 and LocalTax at 5, paid by card. Settings
        /// are written through ChangeSettingFile before the sale that needs them. Nothing in this
        /// method puts LocalTax back, so its value carries into whatever runs next.
        /// </summary>
        public List<string> TestCase3A() //SM 3
        {
            // Written before the first invoice is created, so the cash sale below is made with the
            // 5 setting in place.
            glob_func.ChangeSettingFile("ServiceCharge", "5");
            LogList.Add("SM SCENARIO 3A - F+G+I CASH WITH SERVICE CHARGE");
            newproducts.Add(products[5]);
            newproducts.Add(products[6]);
            newproducts.Add(products[8]);
            // Cash sale made while the service charge setting is 5.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);


            // Reset to 0 before the second sale. Moving this below the next NewTrans would leave
            // the setting at 5 for the card sale as well.
            glob_func.ChangeSettingFile("ServiceCharge", "0");
            // Set only after the first sale has been paid, so the cash sale is made without this
            // value.
            glob_func.ChangeSettingFile("LocalTax", "5");
            LogList.Add("SM SCENARIO 3A - G+I+A CC (JCB) W/ LOCAL TAX (5%)");
            // The "jcb" case in AddCreditCardNo queues its fixed number; the code-2 payment below
            // receives it in ccnolist.
            AddCreditCardNo("jcb");
            newproducts.Add(products[6]);
            newproducts.Add(products[8]);
            newproducts.Add(products[0]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 2, PaymentDT);
            // The Z-read comes after both sales, with the settings as the second sale left them.
            mt_func.MakeZRead(false);

            ResultDT = glob_func.CompareValuesFilesSM("SM 3A.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM SCENARIO 3A");

            return LogList;
        }

        /// <summary>
        /// Variant of 3A with no service charge change. LocalTax is set to 5 only after the cash
        /// sale, before the card sale. ServiceCharge is not written here, so this scenario runs
        /// with whatever value is current when it starts.
        /// </summary>
        public List<string> TestCase3B() //SM 3
        {
            LogList.Add("SM SCENARIO 3B - F+G+I CASH");
            newproducts.Add(products[5]);
            newproducts.Add(products[6]);
            newproducts.Add(products[8]);
            // Made before any setting change in this method.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            // Set after the cash sale has been paid, so only the card sale is made with the 5
            // setting.
            glob_func.ChangeSettingFile("LocalTax", "5");
            LogList.Add("SM SCENARIO 3B - G+I+A CC (JCB) W/ LOCAL TAX (5%)");
            AddCreditCardNo("jcb");
            newproducts.Add(products[6]);
            newproducts.Add(products[8]);
            newproducts.Add(products[0]);
            // Card sale with LocalTax at 5; the setting stays at 5 after this method returns.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 2, PaymentDT);
            mt_func.MakeZRead(false);

            ResultDT = glob_func.CompareValuesFilesSM("SM 3B.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM SCENARIO 3B");

            return LogList;
        }

        /// <summary>
        /// Service charge on the cash sale only, then a card sale with ServiceCharge back at 0 and
        /// LocalTax left untouched; checked against SM 3C.txt.
        /// </summary>
        public List<string> TestCase3C() //SM 3
        {
            // Written before the first invoice so the cash sale carries the service charge.
            glob_func.ChangeSettingFile("ServiceCharge", "5");
            LogList.Add("SM SCENARIO 3C - F+G+I CASH WITH SERVICE CHARGE");
            newproducts.Add(products[5]);
            newproducts.Add(products[6]);
            newproducts.Add(products[8]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);


            // Cleared between the two sales so the card sale is made with a 0 service charge.
            glob_func.ChangeSettingFile("ServiceCharge", "0");
            LogList.Add("SM SCENARIO 3C - G+I+A CC (JCB)");
            AddCreditCardNo("jcb");
            newproducts.Add(products[6]);
            newproducts.Add(products[8]);
            newproducts.Add(products[0]);
            // Card sale made with ServiceCharge at 0, as set just above.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 2, PaymentDT);
            mt_func.MakeZRead(false);

            ResultDT = glob_func.CompareValuesFilesSM("SM 3C.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM SCENARIO 3C");

            return LogList;
        }

        /// <summary>
        /// Same pair of sales as 3C with no setting changes at all. Both transactions use the
        /// ServiceCharge and LocalTax values current when the method starts.
        /// </summary>
        public List<string> TestCase3D() //SM 3
        {
            LogList.Add("SM SCENARIO 3D - F+G+I CASH");
            newproducts.Add(products[5]);
            newproducts.Add(products[6]);
            newproducts.Add(products[8]);
            // Cash sale of products 5, 6 and 8, made under whatever settings earlier scenarios
            // left.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM SCENARIO 3D - G+I+A CC (JCB)");
            // One jcb number for the single card payment below.
            AddCreditCardNo("jcb");
            newproducts.Add(products[6]);
            newproducts.Add(products[8]);
            newproducts.Add(products[0]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 2, PaymentDT);
            mt_func.MakeZRead(false);

            ResultDT = glob_func.CompareValuesFilesSM("SM 3D.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM SCENARIO 3D");

            return LogList;
        }

        /// <summary>
        /// Nine sales covering each discount type string plus two card sales, then a Z-read checked
        /// against SM 4A.txt. The Employee Discount value in the database is set to 0.05 first,
        /// matching the 5% in the EMPDISC label. Only the regular-discount sale sets
        /// discountpercent. ResetData restores -1 after it, so the SCDISC sale and every later sale
        /// run with -1 again.
        /// </summary>
        public List<string> TestCase4A() //SM 4
        {
            // Runs before any invoice so the EMPDISC sale below uses 0.05. TestCaseNEW8 writes 0.2
            // to the same entry, so the order in which the two scenarios run decides which value
            // is current.
            glob_func.ChangeValueInDB("discounttype", "particular", "Employee Discount", "value", "0.05");
            LogList.Add("SM SCENARIO 4A - B+C+D CASH W/ VIP DISCOUNT (10%)");
            newproducts.Add(products[1]);
            newproducts.Add(products[2]);
            newproducts.Add(products[3]);
            // Only the type string distinguishes this call from the other discount calls. The
            // label's 10% is not passed from here: priceadj and discountpercent are both -1.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM SCENARIO 4A - F+G+I CASH W/ EMPLOYEE DISCOUNT (5%)");
            newproducts.Add(products[5]);
            newproducts.Add(products[6]);
            newproducts.Add(products[8]);
            // EMPDISC with the default -1 adjustment and rate; the value written to the database
            // above is what distinguishes it.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM SCENARIO 4A - G+I+A CASH W/ REGULAR DISCOUNT (5%)");
            // An empty discount type with an explicit rate, 0.05 for the label's 5%. The cast
            // turns the double literal .05 into a decimal.
            discountpercent = (decimal).05;
            newproducts.Add(products[6]);
            newproducts.Add(products[8]);
            newproducts.Add(products[0]);
            // discounttype is "", so the rate just set is the only discount input that differs
            // from the defaults. ResetData puts discountpercent back to -1 when this call
            // finishes.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM SCENARIO 4A - C+D+E CASH W/ SC DISCOUNT (20%)");
            newproducts.Add(products[2]);
            newproducts.Add(products[3]);
            newproducts.Add(products[4]);
            // discountpercent is -1 again here because of the reset after the previous sale;
            // SCDISC is the only discount input.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM SCENARIO 4A - E+F+G CASH W/ PW DISCOUNT (20%)");
            newproducts.Add(products[4]);
            newproducts.Add(products[5]);
            newproducts.Add(products[6]);
            // PWDDISC type string with default adjustment and rate.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM SCENARIO 4A - C+D+E CC (DINERS)");
            // "diners" queues its fixed number for the code-2 payment below.
            AddCreditCardNo("diners");
            newproducts.Add(products[2]);
            newproducts.Add(products[3]);
            newproducts.Add(products[4]);
            // NoDiscount again, so the card sales in this method carry no discount.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 2, PaymentDT);

            LogList.Add("SM SCENARIO 4A - E+F+G CC (AMEX)");
            // A separate number is queued for this card sale because the diners number was
            // discarded by the reset after the previous payment.
            AddCreditCardNo("amex");
            newproducts.Add(products[4]);
            newproducts.Add(products[5]);
            newproducts.Add(products[6]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 2, PaymentDT);

            LogList.Add("SM SCENARIO 4A - E+F+G CASH W/ GPC DISCOUNT (5%)");
            newproducts.Add(products[4]);
            newproducts.Add(products[5]);
            newproducts.Add(products[6]);
            // GPCDISC and DISC1, below, are the remaining type strings; both run with the default
            // -1 adjustment and rate.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM SCENARIO 4A - E+F+G CASH W/ DISCOUNT1 (5%)");
            newproducts.Add(products[4]);
            newproducts.Add(products[5]);
            newproducts.Add(products[6]);
            // DISC1 reads its value from wherever the Discount 1 entry currently stands;
            // TestCaseNEW9 writes that entry and does not restore it.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "DISC1", priceadj, discountpercent, 1, PaymentDT);
            // One Z-read after all nine sales.
            mt_func.MakeZRead(false);

            ResultDT = glob_func.CompareValuesFilesSM("SM 4A.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM SCENARIO 4A");

            return LogList;
        }

        /// <summary>
        /// Like 4A, but the fourth and fifth sales carry no discount and the first card sale uses
        /// jcb instead of diners. The Employee Discount value is again set to 0.05 first. Checked
        /// against SM 4B.txt.
        /// </summary>
        public List<string> TestCase4B() //SM 4
        {
            // Same database write as in TestCase4A, so this scenario does not depend on which
            // discount scenario ran before it.
            glob_func.ChangeValueInDB("discounttype", "particular", "Employee Discount", "value", "0.05");
            LogList.Add("SM SCENARIO 4B - B+C+D CASH W/ VIP DISCOUNT (10%)");
            newproducts.Add(products[1]);
            newproducts.Add(products[2]);
            newproducts.Add(products[3]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM SCENARIO 4B - F+G+I CASH W/ EMPLOYEE DISCOUNT (5%)");
            newproducts.Add(products[5]);
            newproducts.Add(products[6]);
            newproducts.Add(products[8]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM SCENARIO 4B - G+I+A CASH W/ REGULAR DISCOUNT (5%)");
            // Set for the third sale only; the ResetData inside that NewTrans brings it back to -1
            // before the plain cash sales that follow.
            discountpercent = (decimal).05;
            newproducts.Add(products[6]);
            newproducts.Add(products[8]);
            newproducts.Add(products[0]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM SCENARIO 4B - C+D+E CASH");
            newproducts.Add(products[2]);
            newproducts.Add(products[3]);
            newproducts.Add(products[4]);
            // NoDiscount is passed, so Discount is not called and the -1 values are never used.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM SCENARIO 4B - E+F+G CASH");
            newproducts.Add(products[4]);
            newproducts.Add(products[5]);
            newproducts.Add(products[6]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM SCENARIO 4B - C+D+E CC (JCB)");
            // jcb here where TestCase4A queued a diners number.
            AddCreditCardNo("jcb");
            newproducts.Add(products[2]);
            newproducts.Add(products[3]);
            newproducts.Add(products[4]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 2, PaymentDT);

            LogList.Add("SM SCENARIO 4B - E+F+G CC (AMEX)");
            AddCreditCardNo("amex");
            newproducts.Add(products[4]);
            newproducts.Add(products[5]);
            newproducts.Add(products[6]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 2, PaymentDT);

            LogList.Add("SM SCENARIO 4B - E+F+G CASH W/ GPC DISCOUNT (5%)");
            newproducts.Add(products[4]);
            newproducts.Add(products[5]);
            newproducts.Add(products[6]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM SCENARIO 4B - E+F+G CASH W/ DISCOUNT1 (5%)");
            newproducts.Add(products[4]);
            newproducts.Add(products[5]);
            newproducts.Add(products[6]);
            // Last discounted sale before the Z-read.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "DISC1", priceadj, discountpercent, 1, PaymentDT);
            mt_func.MakeZRead(false);

            ResultDT = glob_func.CompareValuesFilesSM("SM 4B.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM SCENARIO 4B");

            return LogList;
        }

        /// <summary>
        /// ServiceCharge is set to 5, then two cash sales follow, the second including product 9,
        /// which the label marks NONVAT; checked against SM 5A.txt. The setting is still 5 when the
        /// method returns.
        /// </summary>
        public List<string> TestCase5A() //SM 5
        {
            // Written before the first invoice so both sales carry the service charge.
            glob_func.ChangeSettingFile("ServiceCharge", "5");
            LogList.Add("SM SCENARIO 5A - B+C+D CASH VAT % SERVICE CHARGE");
            newproducts.Add(products[1]);
            newproducts.Add(products[2]);
            newproducts.Add(products[3]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM SCENARIO 5A - F+G+J CASH VAT & NONVAT & SERVICE CHARGE");
            newproducts.Add(products[5]);
            newproducts.Add(products[6]);
            // products[9] appears only in this method and TestCase5B.
            newproducts.Add(products[9]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);
            mt_func.MakeZRead(false);

            ResultDT = glob_func.CompareValuesFilesSM("SM 5A.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM SCENARIO 5A");

            return LogList;
        }

        /// <summary>
        /// Same two sales as 5A without touching ServiceCharge, so the outcome depends on the value
        /// current at the start.
        /// </summary>
        public List<string> TestCase5B() //SM 5
        {
            LogList.Add("SM SCENARIO 5B - B+C+D CASH VAT");
            newproducts.Add(products[1]);
            newproducts.Add(products[2]);
            newproducts.Add(products[3]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM SCENARIO 5B - F+G+J CASH VAT & NONVAT");
            newproducts.Add(products[5]);
            newproducts.Add(products[6]);
            // Same mixed basket as 5A's second sale.
            newproducts.Add(products[9]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);
            mt_func.MakeZRead(false);

            ResultDT = glob_func.CompareValuesFilesSM("SM 5B.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM SCENARIO 5B");

            return LogList;
        }

        /// <summary>
        /// Two cash sales, the second with products 5, 6 and 8, and no setting changes; checked
        /// against SM 5C.txt.
        /// </summary>
        public List<string> TestCase5C() //SM 5
        {
            LogList.Add("SM SCENARIO 5C - B+C+D CASH VAT");
            newproducts.Add(products[1]);
            newproducts.Add(products[2]);
            newproducts.Add(products[3]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM SCENARIO 5C - F+G+J CASH VAT");
            newproducts.Add(products[5]);
            newproducts.Add(products[6]);
            // products[8] here where 5A and 5B use products[9].
            newproducts.Add(products[8]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);
            mt_func.MakeZRead(false);

            ResultDT = glob_func.CompareValuesFilesSM("SM 5C.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM SCENARIO 5C");


            return LogList;
        }

        /// <summary>
        /// A cash sale, a refund invoice for its product D, then a discounted cash sale voided
        /// straight after, and a Z-read checked against SM 6A.txt. The refund is staged after the
        /// first NewTrans returns. Staging it earlier would put D on the sale invoice, and the
        /// ResetData there would then discard the refund index.
        /// </summary>
        public List<string> TestCase6A() //SM 6
        {
            LogList.Add("SM SCENARIO 6A - B+C+D CASH, REFUND ITEM D");
            newproducts.Add(products[1]);
            newproducts.Add(products[2]);
            newproducts.Add(products[3]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            // products[3] becomes position 0 of the new empty newproducts list and 0 is recorded
            // as its line, so the refund invoice has one line, paired with -1 in RefundItems.
            AddRefundItems(3, 0);
            // Paid with code 1 like the cash sales; RefundItems ends with ResetData, so the next
            // sale starts with empty lists.
            RefundItems(newproducts, indices, ccnolist, gcnolist, bcnolist, 1, PaymentDT);


            LogList.Add("SM SCENARIO 6A - G+I+A CASH W/ REGULAR DISCOUNT (5%), VOID PREVIOUS TRANSACTION");
            // Regular discount rate for the next sale only.
            discountpercent = (decimal).05;
            newproducts.Add(products[6]);
            newproducts.Add(products[8]);
            newproducts.Add(products[0]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            // Runs right after the discounted sale with no other invoice in between, which is the
            // sale the label says is voided. It comes before the Z-read so the void falls in the
            // same reading.
            modulefunc.VoidPrevTrans();
            mt_func.MakeZRead(false);

            ResultDT = glob_func.CompareValuesFilesSM("SM 6A.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM SCENARIO 6A");

            return LogList;
        }
        /// <summary>
        /// Same as 6A except that the first sale is paid with code 7 and there is no refund. The
        /// discounted cash sale is again voided before the Z-read. Checked against SM 6B.txt.
        /// </summary>
        public List<string> TestCase6B() //SM 6
        {
            LogList.Add("SM SCENARIO 6B - B+C+D SMAC");
            newproducts.Add(products[1]);
            newproducts.Add(products[2]);
            newproducts.Add(products[3]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 7, PaymentDT);  //SMAC POINTS

            LogList.Add("SM SCENARIO 6B - G+I+A CASH W/ REGULAR DISCOUNT (5%), VOID PREVIOUS TRANSACTION");
            // Rate applies only to the next NewTrans, as in 6A.
            discountpercent = (decimal).05;
            newproducts.Add(products[6]);
            newproducts.Add(products[8]);
            newproducts.Add(products[0]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            // Follows the discounted sale directly, as in TestCase6A.
            modulefunc.VoidPrevTrans();
            mt_func.MakeZRead(false);

            ResultDT = glob_func.CompareValuesFilesSM("SM 6B.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM SCENARIO 6B");


            return LogList;
        }

        #region SM NEW

        /// <summary>
        /// Runs products 10, 11 and 12 through every single tender and then every two-tender split.
        /// Next come three sales each voided right away, a cash sale followed by a full refund, and
        /// one Z-read checked against SM NEW 1.txt. Single tenders use codes 1, 4, 3, 2, 6, 7 and 8
        /// with an empty PaymentDT. Splits use code 0 with one PaymentDT row whose amounts add up
        /// to 650 every time. Each split row goes in before NewTrans because ResetData replaces
        /// PaymentDT once the payment is done.
        /// </summary>
        public List<string> TestCaseNEW1()  //SM NEW 1
        {
            LogList.Add("SM NEW SCENARIO 1A - A+B+C CASH (VAT)");
            // In the NEW region the label letters A, B and C stand for catalogue positions 10, 11
            // and 12 rather than 0, 1 and 2.
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM NEW SCENARIO 1B - A+B+C Gift Cheque (VAT)");
            // Gift cheque payments get their number from gcnolist; every gift cheque tender in
            // this class queues this same string.
            gcnolist.Add("2014-100-001");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            // Code 4 is the gift cheque single tender.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 4, PaymentDT);

            LogList.Add("SM NEW SCENARIO 1C - A+B+C Debit card (VAT)");
            // Debit card sales also queue a number through AddCreditCardNo("mastercard"), and are
            // told apart from credit sales only by payment code 3.
            AddCreditCardNo("mastercard");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 3, PaymentDT);


            LogList.Add("SM NEW SCENARIO 1D - A+B+C Credit card (VAT)");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            // Code 2 with a freshly queued number, since the debit sale's number was discarded by
            // the reset.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 2, PaymentDT);


            LogList.Add("SM NEW SCENARIO 1E - A+B+C E-Plus (VAT)");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            // Code 6 is paid with no card, gift cheque or PaymentDT input staged.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 6, PaymentDT);


            LogList.Add("SM NEW SCENARIO 1F - A+B+C SMAC POINTS (VAT)");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            // Code 7, the same code TestCase6B uses for its SMAC sale.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 7, PaymentDT);


            LogList.Add("SM NEW SCENARIO 1G - A+B+C ONLINE DEALS (VAT)");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            // Code 8, the online-deals single tender, again with nothing staged.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 8, PaymentDT);


            LogList.Add("SM NEW SCENARIO 1H - A+B+C Cash & Credit card (VAT)");
            AddCreditCardNo("mastercard");
            // PaymentDT row columns line up with the tenders named in the labels: first cash,
            // second credit card, third debit card, fourth gift cheque, sixth E-Plus, seventh SMAC
            // points, eighth online deals, ninth coupons. The fifth is blank in every row added
            // here. This row splits 650 as 250 cash and 400 credit.
            PaymentDT.Rows.Add("250", "400", "", "", "", "", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            // Code 0 appears only after a PaymentDT row has been added, so the split amounts come
            // from the table rather than from the code.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 1I - A+B+C Cash & Gift Cheque (VAT)");
            // A card number is queued here although the row holds only cash and gift cheque
            // amounts; ResetData discards it with the rest after this payment.
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            // 150 cash plus 500 in the gift cheque column, again 650.
            PaymentDT.Rows.Add("150", "", "", "500", "", "", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 1J - A+B+C Cash & Debit card (VAT)");
            AddCreditCardNo("mastercard");
            // 200 cash plus 450 debit in the third column.
            PaymentDT.Rows.Add("200", "", "450", "", "", "", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 1K - A+B+C Cash & E-Plus (VAT)");
            // 150 cash plus 500 E-Plus in the sixth column; no number is queued for this split.
            PaymentDT.Rows.Add("150", "", "", "", "", "500", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 1L - A+B+C Cash & SMAC POINTS (VAT)");
            // 600 cash and 50 in the SMAC points column.
            PaymentDT.Rows.Add("600", "", "", "", "", "", "50", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 1N - A+B+C Cash & Coupons (VAT)");
            // Coupons sit in the ninth column: 600 cash plus 50.
            PaymentDT.Rows.Add("600", "", "", "", "", "", "", "", "50");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 1O - A+B+C Credit card & Gift Cheque (VAT)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            // 350 credit in the second column and 300 gift cheque in the fourth, with one card
            // number and one gift cheque number queued.
            PaymentDT.Rows.Add("", "350", "", "300", "", "", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 1P - A+B+C Credit card & Debit card (VAT)");
            AddCreditCardNo("mastercard");
            // Two numbers are queued for this split because it has two card columns, 500 credit
            // and 150 debit; the single-card splits queue one.
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "500", "150", "", "", "", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 1Q - A+B+C Credit card & E-Plus (VAT)");
            AddCreditCardNo("mastercard");
            // 400 credit plus 250 E-Plus.
            PaymentDT.Rows.Add("", "400", "", "", "", "250", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 1R - A+B+C Credit card & SMAC POINTS (VAT)");
            AddCreditCardNo("mastercard");
            // 600 credit plus 50 SMAC points.
            PaymentDT.Rows.Add("", "600", "", "", "", "", "50", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 1T - A+B+C Credit card & Coupons (VAT)");
            AddCreditCardNo("mastercard");
            // 600 credit plus 50 coupons.
            PaymentDT.Rows.Add("", "600", "", "", "", "", "", "", "50");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 1U - A+B+C Debit card & Gift Cheque (VAT)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            // 150 debit plus 500 gift cheque.
            PaymentDT.Rows.Add("", "", "150", "500", "", "", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 1V - A+B+C Debit card & E-Plus (VAT)");
            AddCreditCardNo("mastercard");
            // 300 debit plus 350 E-Plus.
            PaymentDT.Rows.Add("", "", "300", "", "", "350", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 1W - A+B+C Debit card & SMAC POINTS (VAT)");
            AddCreditCardNo("mastercard");
            // 575 debit plus 75 SMAC points.
            PaymentDT.Rows.Add("", "", "575", "", "", "", "75", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 1Y - A+B+C Debit card & Coupons (VAT)");
            AddCreditCardNo("mastercard");
            // 600 debit plus 50 coupons, the last split before the void sequence.
            PaymentDT.Rows.Add("", "", "600", "", "", "", "", "", "50");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 1Z - A+B+C CASH");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);
            // Immediately after the cash sale, so the void targets the transaction just completed;
            // the same sale-then-void pair repeats for credit and debit below.
            modulefunc.VoidPrevTrans();


            LogList.Add("SM NEW SCENARIO 1AA - A+B+C Credit card");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 2, PaymentDT);
            // Voids the credit card sale, with no other invoice between the two calls.
            modulefunc.VoidPrevTrans();


            LogList.Add("SM NEW SCENARIO 1AB - A+B+C Debit card");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 3, PaymentDT);
            // Voids the debit card sale in the same way.
            modulefunc.VoidPrevTrans();


            LogList.Add("SM NEW SCENARIO 1AC - A+B+C CASH with refund items");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            // Three refund lines: products 10, 11 and 12 take positions 0, 1 and 2 of the new
            // empty newproducts list, and each refundindex matches that position. RefundItems then
            // pairs each index with -1, giving quantities [-1, -1, -1].
            AddRefundItems(10, 0);
            AddRefundItems(11, 1);
            AddRefundItems(12, 2);
            RefundItems(newproducts, indices, ccnolist, gcnolist, bcnolist, 1, PaymentDT);
            // One Z-read for every sale, void and refund above.
            mt_func.MakeZRead(false);

            //Code for checking expected values
            ResultDT = glob_func.CompareValuesFilesSM("SM NEW 1.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM NEW SCENARIO 1");


            return LogList;
        }
        /// <summary>
        /// Same tender matrix as TestCaseNEW1 with product 13 in place of 12, labelled VAT plus VAT
        /// exempt. Every split row again sums to 650, for example 250 cash plus 400 credit. The
        /// method ends with the same void and refund sequence and the SM NEW 2.txt check.
        /// </summary>
        public List<string> TestCaseNEW2() //SM NEW 2
        {
            LogList.Add("SM NEW SCENARIO 2A - A+B+D CASH (VAT + VAT EXEMPT)");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            // products[13] replaces products[12] in every transaction of this method.
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM NEW SCENARIO 2B - A+B+D Gift Cheque (VAT + VAT EXEMPT)");
            gcnolist.Add("2014-100-001");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 4, PaymentDT);

            LogList.Add("SM NEW SCENARIO 2C - A+B+D Debit card (VAT + VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 3, PaymentDT);


            LogList.Add("SM NEW SCENARIO 2D - A+B+D Credit card (VAT + VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 2, PaymentDT);


            LogList.Add("SM NEW SCENARIO 2E - A+B+D E-Plus (VAT + VAT EXEMPT)");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 6, PaymentDT);


            LogList.Add("SM NEW SCENARIO 2F - A+B+D SMAC POINTS (VAT + VAT EXEMPT)");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 7, PaymentDT);

            LogList.Add("SM NEW SCENARIO 2G - A+B+D ONLINE DEALS (VAT + VAT EXEMPT)");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 8, PaymentDT);

            LogList.Add("SM NEW SCENARIO 2H - A+B+D Cash & Credit card (VAT + VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            // 250 cash plus 400 credit.
            PaymentDT.Rows.Add("250", "400", "", "", "", "", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 2I - A+B+D Cash & Gift Cheque (VAT + VAT EXEMPT)");
            // Unlike the matching step in TestCaseNEW1, no card number is queued before this cash
            // and gift cheque split.
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("150", "", "", "500", "", "", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 2J - A+B+D Cash & Debit card (VAT + VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            // 200 cash plus 450 debit.
            PaymentDT.Rows.Add("200", "", "450", "", "", "", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 2K - A+B+D Cash & E-Plus (VAT + VAT EXEMPT)");
            PaymentDT.Rows.Add("150", "", "", "", "", "500", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 2L - A+B+D Cash & SMAC POINTS (VAT + VAT EXEMPT)");
            PaymentDT.Rows.Add("600", "", "", "", "", "", "50", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 2N - A+B+D Cash & Coupons (VAT + VAT EXEMPT)");
            PaymentDT.Rows.Add("600", "", "", "", "", "", "", "", "50");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 2O - A+B+D Credit card & Gift Cheque (VAT + VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("", "350", "", "300", "", "", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 2P - A+B+D Credit card & Debit card (VAT + VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            AddCreditCardNo("mastercard");
            // Two numbers for the 500 credit and 150 debit columns.
            PaymentDT.Rows.Add("", "500", "150", "", "", "", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 2Q - A+B+D Credit card & E-Plus (VAT + VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "400", "", "", "", "250", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 2R - A+B+D Credit card & SMAC POINTS (VAT + VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "600", "", "", "", "", "50", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 2T - A+B+D Credit card & Coupons (VAT + VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "600", "", "", "", "", "", "", "50");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 2U - A+B+D Debit card & Gift Cheque (VAT + VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("", "", "150", "500", "", "", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 2V - A+B+D Debit card & E-Plus (VAT + VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "", "300", "", "", "350", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 2W - A+B+D Debit card & SMAC POINTS (VAT + VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            // 575 debit plus 75 SMAC points, still 650.
            PaymentDT.Rows.Add("", "", "575", "", "", "", "75", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 2Y - A+B+D Debit card & Coupons (VAT + VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "", "600", "", "", "", "", "", "50");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 2Z - A+B+D CASH");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);
            // Voids the cash sale directly before it.
            modulefunc.VoidPrevTrans();


            LogList.Add("SM NEW SCENARIO 2AA - A+B+D Credit card");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 2, PaymentDT);
            modulefunc.VoidPrevTrans();


            LogList.Add("SM NEW SCENARIO 2AB - A+B+D Debit card");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 3, PaymentDT);
            modulefunc.VoidPrevTrans();


            LogList.Add("SM NEW SCENARIO 2AC - A+B+D CASH with refund items");
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            AddRefundItems(10, 0);
            AddRefundItems(11, 1);
            // Refund index 2 points at products[13], the third code staged for this refund.
            AddRefundItems(13, 2);
            RefundItems(newproducts, indices, ccnolist, gcnolist, bcnolist, 1, PaymentDT);
            // One Z-read after the refund.
            mt_func.MakeZRead(false);

            //Code for checking expected values
            ResultDT = glob_func.CompareValuesFilesSM("SM NEW 2.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM NEW SCENARIO 2");


            return LogList;
        }
        /// <summary>
        /// Single-product version of the tender matrix using only product 13, labelled VAT exempt.
        /// Each split row sums to 300, for example 100 cash plus 200 credit, or 225 credit plus 75
        /// SMAC points. There is no void or refund step; the Z-read and the SM NEW 3.txt check
        /// follow the last split.
        /// </summary>
        public List<string> TestCaseNEW3() //SM NEW 3
        {
            LogList.Add("SM NEW SCENARIO 3A - D CASH (VAT EXEMPT)");
            newproducts.Add(products[13]);
            // One item per invoice; ResetData empties newproducts after each sale, so these single
            // entries never accumulate.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM NEW SCENARIO 3B - D Gift Cheque (VAT EXEMPT)");
            gcnolist.Add("2014-100-001");
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 4, PaymentDT);

            LogList.Add("SM NEW SCENARIO 3C - D Debit card (VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 3, PaymentDT);

            LogList.Add("SM NEW SCENARIO 3D - D Credit card (VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 2, PaymentDT);


            LogList.Add("SM NEW SCENARIO 3E - D E-Plus (VAT EXEMPT)");
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 6, PaymentDT);


            LogList.Add("SM NEW SCENARIO 3F - D SMAC POINTS (VAT EXEMPT)");
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 7, PaymentDT);

            LogList.Add("SM NEW SCENARIO 3G - D ONLINE DEALS (VAT EXEMPT)");
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 8, PaymentDT);


            LogList.Add("SM NEW SCENARIO 3H - D Cash & Credit card (VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            // 100 cash plus 200 credit, the 300 total shared by every split here.
            PaymentDT.Rows.Add("100", "200", "", "", "", "", "", "", "");
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 3I - D Cash & Gift Cheque (VAT EXEMPT)");
            gcnolist.Add("2014-100-001");
            // 100 cash plus 200 gift cheque.
            PaymentDT.Rows.Add("100", "", "", "200", "", "", "", "", "");
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 3J - D Cash & Debit card (VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("100", "", "200", "", "", "", "", "", "");
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 3K - D Cash & E-Plus (VAT EXEMPT)");
            PaymentDT.Rows.Add("100", "", "", "", "", "200", "", "", "");
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 3L - D Cash & SMAC POINTS (VAT EXEMPT)");
            // 250 cash plus 50 SMAC points.
            PaymentDT.Rows.Add("250", "", "", "", "", "", "50", "", "");
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 3N - D Cash & Coupons (VAT EXEMPT)");
            // 250 cash plus 50 coupons.
            PaymentDT.Rows.Add("250", "", "", "", "", "", "", "", "50");
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 3O - D Credit card & Gift Cheque (VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("", "100", "", "200", "", "", "", "", "");
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 3P - D Credit card & Debit card (VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            AddCreditCardNo("mastercard");
            // Two numbers for two card columns: 200 credit and 100 debit.
            PaymentDT.Rows.Add("", "200", "100", "", "", "", "", "", "");
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 3Q - D Credit card & E-Plus (VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "200", "", "", "", "100", "", "", "");
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 3R - D Credit card & SMAC POINTS (VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            // 225 credit plus 75 SMAC points.
            PaymentDT.Rows.Add("", "225", "", "", "", "", "75", "", "");
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 3T - D Credit card & Coupons (VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "250", "", "", "", "", "", "", "50");
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 3U - D Debit card & Gift Cheque (VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("", "", "100", "200", "", "", "", "", "");
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 3V - D Debit card & E-Plus (VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            // 200 debit plus 100 E-Plus.
            PaymentDT.Rows.Add("", "", "200", "", "", "100", "", "", "");   //3V
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 3W - D Debit card & SMAC POINTS (VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            // 225 debit plus 75 SMAC points.
            PaymentDT.Rows.Add("", "", "225", "", "", "", "75", "", "");
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 3Y - D Debit card & Coupons (VAT EXEMPT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "", "250", "", "", "", "", "", "50");
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);
            // Z-read after the last VAT-exempt split.
            mt_func.MakeZRead(false);

            //Code for checking expected values
            ResultDT = glob_func.CompareValuesFilesSM("SM NEW 3.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM NEW SCENARIO 3");


            return LogList;
        }
        /// <summary>
        /// Tender matrix for product 12 alone with the SCDISC discount type on every transaction,
        /// checked against SM NEW 4.txt. Since discountpercent and priceadj stay at -1, the type
        /// string is the only discount input. Every split row sums to 214.29, with the cents always
        /// in one column: 64.29 cash plus 150 credit, 14.29 cash plus 200 gift cheque, 154.29
        /// credit plus 60 SMAC points and so on.
        /// </summary>
        public List<string> TestCaseNEW4() //SM NEW 4
        {
            LogList.Add("SM NEW SCENARIO 4A - C CASH (REG SALES W/ SC DISCOUNT)");
            newproducts.Add(products[12]);
            // !NoDiscount makes NewTrans call Discount with SCDISC, -1 and -1 before the payment.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM NEW SCENARIO 4B - C Gift Cheque (REG SALES W/ SC DISCOUNT)");
            gcnolist.Add("2014-100-001");
            newproducts.Add(products[12]);
            // Gift cheque single tender with the discount still applied first.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 4, PaymentDT);


            LogList.Add("SM NEW SCENARIO 4C - C Debit card (REG SALES W/ SC DISCOUNT)");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 3, PaymentDT);


            LogList.Add("SM NEW SCENARIO 4D - C Credit card (REG SALES W/ SC DISCOUNT)");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 2, PaymentDT);


            LogList.Add("SM NEW SCENARIO 4E - C E-Plus (REG SALES W/ SC DISCOUNT)");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 6, PaymentDT);


            LogList.Add("SM NEW SCENARIO 4F - C SMAC POINTS (REG SALES W/ SC DISCOUNT)");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 7, PaymentDT);

            LogList.Add("SM NEW SCENARIO 4G - C ONLINE DEALS (REG SALES W/ SC DISCOUNT)");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 8, PaymentDT);


            LogList.Add("SM NEW SCENARIO 4H - C Cash & Credit card (REG SALES W/ SC DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 64.29 + 150 = 214.29.
            PaymentDT.Rows.Add("64.29", "150", "", "", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 4I - C Cash & Gift Cheque (REG SALES W/ SC DISCOUNT)");
            gcnolist.Add("2014-100-001");
            // 14.29 cash plus 200 gift cheque, the same 214.29.
            PaymentDT.Rows.Add("14.29", "", "", "200", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 4J - C Cash & Debit card (REG SALES W/ SC DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 100 cash plus 114.29 debit.
            PaymentDT.Rows.Add("100", "", "114.29", "", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 4K - C Cash & E-Plus (REG SALES W/ SC DISCOUNT)");
            // 114.29 cash plus 100 E-Plus.
            PaymentDT.Rows.Add("114.29", "", "", "", "", "100", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 4L - C Cash & SMAC POINTS (REG SALES W/ SC DISCOUNT)");
            // 164.29 cash plus 50 SMAC points.
            PaymentDT.Rows.Add("164.29", "", "", "", "", "", "50", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 4N - C Cash & Coupons (REG SALES W/ SC DISCOUNT)");
            PaymentDT.Rows.Add("164.29", "", "", "", "", "", "", "", "50");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 4O - C Credit card & Gift Cheque (REG SALES W/ SC DISCOUNT)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            // 114.29 credit plus 100 gift cheque.
            PaymentDT.Rows.Add("", "114.29", "", "100", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 4P - C Credit card & Debit card (REG SALES W/ SC DISCOUNT)");
            AddCreditCardNo("mastercard");
            AddCreditCardNo("mastercard");
            // Two numbers are queued above for 150 credit and 64.29 debit.
            PaymentDT.Rows.Add("", "150", "64.29", "", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 4Q - C Credit card & E-Plus (REG SALES W/ SC DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 125 credit plus 89.29 E-Plus = 214.29.
            PaymentDT.Rows.Add("", "125", "", "", "", "89.29", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 4R - C Credit card & SMAC POINTS (REG SALES W/ SC DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 154.29 credit plus 60 SMAC points.
            PaymentDT.Rows.Add("", "154.29", "", "", "", "", "60", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 4T - C Credit card & Coupons (REG SALES W/ SC DISCOUNT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "164.29", "", "", "", "", "", "", "50");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 4U - C Debit card & Gift Cheque (REG SALES W/ SC DISCOUNT)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            // 64.29 debit plus 150 gift cheque.
            PaymentDT.Rows.Add("", "", "64.29", "150", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 4V - C Debit card & E-Plus (REG SALES W/ SC DISCOUNT)");    //DEBITEPLUS
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "", "114.29", "", "", "100", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 4W - C Debit card & SMAC POINTS (REG SALES W/ SC DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 164.29 debit plus 50 SMAC points.
            PaymentDT.Rows.Add("", "", "164.29", "", "", "", "50", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 4Y - C Debit card & Coupons (REG SALES W/ SC DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 64.29 debit plus 150 coupons.
            PaymentDT.Rows.Add("", "", "64.29", "", "", "", "", "", "150");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 0, PaymentDT);
            mt_func.MakeZRead(false);

            //Code for checking expected values
            ResultDT = glob_func.CompareValuesFilesSM("SM NEW 4.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM NEW SCENARIO 4");


            return LogList;
        }
        /// <summary>
        /// Same matrix with VIPDISC on product 12. Every split row sums to 270, for example 70 cash
        /// plus 200 credit, or 220 cash plus 50 SMAC points. Checked against SM NEW 5.txt.
        /// </summary>
        public List<string> TestCaseNEW5() //SM NEW 5
        {
            LogList.Add("SM NEW SCENARIO 5A - C CASH(REG SALES W/ VIP DISCOUNT)");
            newproducts.Add(products[12]);
            // VIPDISC with the default -1 adjustment and rate, as in every call of this method.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM NEW SCENARIO 5B - C Gift Cheque(REG SALES W/ VIP DISCOUNT)");
            gcnolist.Add("2014-100-001");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 4, PaymentDT);

            LogList.Add("SM NEW SCENARIO 5C - C Debit card(REG SALES W/ VIP DISCOUNT)");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 3, PaymentDT);


            LogList.Add("SM NEW SCENARIO 5D - C Credit card(REG SALES W/ VIP DISCOUNT)");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 2, PaymentDT);


            LogList.Add("SM NEW SCENARIO 5E - C E-Plus(REG SALES W/ VIP DISCOUNT)");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 6, PaymentDT);


            LogList.Add("SM NEW SCENARIO 5F - C SMAC POINTS(REG SALES W/ VIP DISCOUNT)");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 7, PaymentDT);

            LogList.Add("SM NEW SCENARIO 5G - C ONLINE DEALS(REG SALES W/ VIP DISCOUNT)");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 8, PaymentDT);


            LogList.Add("SM NEW SCENARIO 5H - C Cash & Credit card(REG SALES W/ VIP DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 70 cash plus 200 credit.
            PaymentDT.Rows.Add("70", "200", "", "", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 5I - C Cash & Gift Cheque(REG SALES W/ VIP DISCOUNT)");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("70", "", "", "200", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 5J - C Cash & Debit card(REG SALES W/ VIP DISCOUNT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("70", "", "200", "", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 5K - C Cash & E-Plus(REG SALES W/ VIP DISCOUNT)");
            PaymentDT.Rows.Add("70", "", "", "", "", "200", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 5L - C Cash & SMAC POINTS(REG SALES W/ VIP DISCOUNT)");
            // 220 cash plus 50 SMAC points.
            PaymentDT.Rows.Add("220", "", "", "", "", "", "50", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 5N - C Cash & Coupons(REG SALES W/ VIP DISCOUNT)");
            PaymentDT.Rows.Add("220", "", "", "", "", "", "", "", "50");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 5O - C Credit card & Gift Cheque(REG SALES W/ VIP DISCOUNT)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            // 170 credit plus 100 gift cheque.
            PaymentDT.Rows.Add("", "170", "", "100", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 5P - C Credit card & Debit card(REG SALES W/ VIP DISCOUNT)");
            AddCreditCardNo("mastercard");
            AddCreditCardNo("mastercard");
            // Two queued numbers for 170 credit and 100 debit.
            PaymentDT.Rows.Add("", "170", "100", "", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 5Q - C Credit card & E-Plus(REG SALES W/ VIP DISCOUNT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "170", "", "", "", "100", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 5R - C Credit card & SMAC POINTS(REG SALES W/ VIP DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 170 credit plus 100 SMAC points, still 270.
            PaymentDT.Rows.Add("", "170", "", "", "", "", "100", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 5T - C Credit card & Coupons(REG SALES W/ VIP DISCOUNT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "220", "", "", "", "", "", "", "50");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 5U - C Debit card & Gift Cheque(REG SALES W/ VIP DISCOUNT)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            // 70 debit plus 200 gift cheque.
            PaymentDT.Rows.Add("", "", "70", "200", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 5V - C Debit card & E-Plus(REG SALES W/ VIP DISCOUNT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "", "170", "", "", "100", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 5W - C Debit card & SMAC POINTS(REG SALES W/ VIP DISCOUNT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "", "220", "", "", "", "50", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 5Y - C Debit card & Coupons(REG SALES W/ VIP DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 220 debit plus 50 coupons.
            PaymentDT.Rows.Add("", "", "220", "", "", "", "", "", "50");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "VIPDISC", priceadj, discountpercent, 0, PaymentDT);
            mt_func.MakeZRead(false);

            //Code for checking expected values
            ResultDT = glob_func.CompareValuesFilesSM("SM NEW 5.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM NEW SCENARIO 5");


            return LogList;
        }
        /// <summary>
        /// PWDDISC on product 12 across the same matrix. Every split sums to 240, for example 90
        /// cash plus 150 credit, or 125 credit plus 115 E-Plus. Checked against SM NEW 6.txt.
        /// </summary>
        public List<string> TestCaseNEW6() //SM NEW 6
        {
            LogList.Add("SM NEW SCENARIO 6A - C CASH(REG SALES W/ PWD DISCOUNT)");
            newproducts.Add(products[12]);
            // PWDDISC is the type string; rate and adjustment stay at -1.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM NEW SCENARIO 6B - C Gift Cheque(REG SALES W/ PWD DISCOUNT)");
            gcnolist.Add("2014-100-001");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 4, PaymentDT);

            LogList.Add("SM NEW SCENARIO 6C - C Debit card(REG SALES W/ PWD DISCOUNT)");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 3, PaymentDT);


            LogList.Add("SM NEW SCENARIO 6D - C Credit card(REG SALES W/ PWD DISCOUNT)");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 2, PaymentDT);


            LogList.Add("SM NEW SCENARIO 6E - C E-Plus(REG SALES W/ PWD DISCOUNT)");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 6, PaymentDT);


            LogList.Add("SM NEW SCENARIO 6F - C SMAC POINTS(REG SALES W/ PWD DISCOUNT)");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 7, PaymentDT);

            LogList.Add("SM NEW SCENARIO 6G - C ONLINE DEALS(REG SALES W/ PWD DISCOUNT)");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 8, PaymentDT);


            LogList.Add("SM NEW SCENARIO 6H - C Cash & Credit card(REG SALES W/ PWD DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 90 + 150 = 240.
            PaymentDT.Rows.Add("90", "150", "", "", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 6I - C Cash & Gift Cheque(REG SALES W/ PWD DISCOUNT)");
            gcnolist.Add("2014-100-001");
            // 40 cash plus 200 gift cheque.
            PaymentDT.Rows.Add("40", "", "", "200", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 6J - C Cash & Debit card(REG SALES W/ PWD DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 100 cash plus 140 debit.
            PaymentDT.Rows.Add("100", "", "140", "", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 6K - C Cash & E-Plus(REG SALES W/ PWD DISCOUNT)");
            PaymentDT.Rows.Add("140", "", "", "", "", "100", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 6L - C Cash & SMAC POINTS(REG SALES W/ PWD DISCOUNT)");
            // 190 cash plus 50 SMAC points.
            PaymentDT.Rows.Add("190", "", "", "", "", "", "50", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 6N - C Cash & Coupons(REG SALES W/ PWD DISCOUNT)");
            PaymentDT.Rows.Add("190", "", "", "", "", "", "", "", "50");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 6O - C Credit card & Gift Cheque(REG SALES W/ PWD DISCOUNT)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("", "140", "", "100", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 6P - C Credit card & Debit card(REG SALES W/ PWD DISCOUNT)");
            AddCreditCardNo("mastercard");
            AddCreditCardNo("mastercard");
            // Two queued numbers for 100 credit and 140 debit.
            PaymentDT.Rows.Add("", "100", "140", "", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 6Q - C Credit card & E-Plus(REG SALES W/ PWD DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 125 credit plus 115 E-Plus.
            PaymentDT.Rows.Add("", "125", "", "", "", "115", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 6R - C Credit card & SMAC POINTS(REG SALES W/ PWD DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 180 credit plus 60 SMAC points.
            PaymentDT.Rows.Add("", "180", "", "", "", "", "60", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 6T - C Credit card & Coupons(REG SALES W/ PWD DISCOUNT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "190", "", "", "", "", "", "", "50");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 6U - C Debit card & Gift Cheque(REG SALES W/ PWD DISCOUNT)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("", "", "90", "150", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 6V - C Debit card & E-Plus(REG SALES W/ PWD DISCOUNT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "", "140", "", "", "100", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 6W - C Debit card & SMAC POINTS(REG SALES W/ PWD DISCOUNT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "", "190", "", "", "", "50", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 6Y - C Debit card & Coupons(REG SALES W/ PWD DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 90 debit plus 150 coupons.
            PaymentDT.Rows.Add("", "", "90", "", "", "", "", "", "150");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 0, PaymentDT);
            mt_func.MakeZRead(false);

            //Code for checking expected values
            ResultDT = glob_func.CompareValuesFilesSM("SM NEW 6.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM NEW SCENARIO 6");



            return LogList;
        }
        /// <summary>
        /// Regular discount at 20% on product 11: each transaction passes an empty type with
        /// discountpercent 0.2. The assignment is repeated before every NewTrans because ResetData
        /// sets the field back to -1 after each payment; dropping any one of them makes that sale
        /// run with -1 instead. Every split sums to 160.
        /// </summary>
        public List<string> TestCaseNEW7() //SM NEW 7
        {
            LogList.Add("SM NEW SCENARIO 7A - B CASH(REG SALES W/ REGULAR  20% DISCOUNT)");
            // (decimal).2 is 0.2, the label's 20%.
            discountpercent = (decimal).2;
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM NEW SCENARIO 7B - B Gift Cheque(REG SALES W/ REGULAR  20% DISCOUNT)");
            // Needed again, because the previous NewTrans left discountpercent at -1.
            discountpercent = (decimal).2;
            gcnolist.Add("2014-100-001");
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 4, PaymentDT);

            LogList.Add("SM NEW SCENARIO 7C - B Debit card(REG SALES W/ REGULAR  20% DISCOUNT)");
            discountpercent = (decimal).2;
            AddCreditCardNo("mastercard");
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 3, PaymentDT);


            LogList.Add("SM NEW SCENARIO 7D - B Credit card(REG SALES W/ REGULAR  20% DISCOUNT)");
            discountpercent = (decimal).2;
            AddCreditCardNo("mastercard");
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 2, PaymentDT);


            LogList.Add("SM NEW SCENARIO 7E - B E-Plus(REG SALES W/ REGULAR  20% DISCOUNT)");
            discountpercent = (decimal).2;
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 6, PaymentDT);


            LogList.Add("SM NEW SCENARIO 7F - B SMAC POINTS(REG SALES W/ REGULAR  20% DISCOUNT)");
            discountpercent = (decimal).2;
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 7, PaymentDT);

            LogList.Add("SM NEW SCENARIO 7G - B ONLINE DEALS(REG SALES W/ REGULAR  20% DISCOUNT)");
            discountpercent = (decimal).2;
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 8, PaymentDT);


            LogList.Add("SM NEW SCENARIO 7H - B Cash & Credit card(REG SALES W/ REGULAR  20% DISCOUNT)");
            discountpercent = (decimal).2;
            AddCreditCardNo("mastercard");
            // 60 cash plus 100 credit = 160.
            PaymentDT.Rows.Add("60", "100", "", "", "", "", "", "", "");
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 7I - B Cash & Gift Cheque(REG SALES W/ REGULAR  20% DISCOUNT)");
            discountpercent = (decimal).2;
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("60", "", "", "100", "", "", "", "", "");
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 7J - B Cash & Debit card(REG SALES W/ REGULAR  20% DISCOUNT)");
            discountpercent = (decimal).2;
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("60", "", "100", "", "", "", "", "", "");
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 7K - B Cash & E-Plus(REG SALES W/ REGULAR  20% DISCOUNT)");
            discountpercent = (decimal).2;
            PaymentDT.Rows.Add("60", "", "", "", "", "100", "", "", "");
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 7L - B Cash & SMAC POINTS(REG SALES W/ REGULAR  20% DISCOUNT)");
            discountpercent = (decimal).2;
            // 100 cash plus 60 SMAC points.
            PaymentDT.Rows.Add("100", "", "", "", "", "", "60", "", "");
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 7N - B Cash & Coupons(REG SALES W/ REGULAR  20% DISCOUNT)");
            discountpercent = (decimal).2;
            // 60 cash plus 100 coupons.
            PaymentDT.Rows.Add("60", "", "", "", "", "", "", "", "100");
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 7O - B Credit card & Gift Cheque(REG SALES W/ REGULAR  20% DISCOUNT)");
            discountpercent = (decimal).2;
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("", "60", "", "100", "", "", "", "", "");
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 7P - B Credit card & Debit card(REG SALES W/ REGULAR  20% DISCOUNT)");
            discountpercent = (decimal).2;
            AddCreditCardNo("mastercard");
            AddCreditCardNo("mastercard");
            // Two queued numbers for 100 credit and 60 debit.
            PaymentDT.Rows.Add("", "100", "60", "", "", "", "", "", "");
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 7Q - B Credit card & E-Plus(REG SALES W/ REGULAR  20% DISCOUNT)");
            discountpercent = (decimal).2;
            AddCreditCardNo("mastercard");
            // 110 credit plus 50 E-Plus.
            PaymentDT.Rows.Add("", "110", "", "", "", "50", "", "", "");
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 7R - B Credit card & SMAC POINTS(REG SALES W/ REGULAR  20% DISCOUNT)");
            discountpercent = (decimal).2;
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "110", "", "", "", "", "50", "", "");
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 7T - B Credit card & Coupons(REG SALES W/ REGULAR  20% DISCOUNT)");
            discountpercent = (decimal).2;
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "110", "", "", "", "", "", "", "50");
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 7U - B Debit card & Gift Cheque(REG SALES W/ REGULAR  20% DISCOUNT)");
            discountpercent = (decimal).2;
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("", "", "60", "100", "", "", "", "", "");
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 7V - B Debit card & E-Plus(REG SALES W/ REGULAR  20% DISCOUNT)");
            discountpercent = (decimal).2;
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "", "60", "", "", "100", "", "", "");
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 7W - B Debit card & SMAC POINTS(REG SALES W/ REGULAR  20% DISCOUNT)");
            discountpercent = (decimal).2;
            AddCreditCardNo("mastercard");
            // 105 debit plus 55 SMAC points.
            PaymentDT.Rows.Add("", "", "105", "", "", "", "55", "", "");
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 7Y - B Debit card & Coupons(REG SALES W/ REGULAR  20% DISCOUNT)");
            discountpercent = (decimal).2;
            AddCreditCardNo("mastercard");
            // 110 debit plus 50 coupons.
            PaymentDT.Rows.Add("", "", "110", "", "", "", "", "", "50");
            newproducts.Add(products[11]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);
            mt_func.MakeZRead(false);

            //Code for checking expected values
            ResultDT = glob_func.CompareValuesFilesSM("SM NEW 7.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM NEW SCENARIO 7");

            return LogList;
        }

        public List<string> TestCaseNEW8() //SM NEW 8
        {
            //CHANGE THE EMPLOYEE DISCOUNT FROM 5% TO 20% AS PER THE MANUAL
            glob_func.ChangeValueInDB("discounttype", "particular", "Employee Discount", "value", "0.2");
            // The database write above runs before the first invoice, so every EMPDISC sale here
            // uses 0.2. The value is not set back; TestCase4A and 4B write 0.05 again before they
            // rely on it. This method also covers the online-deals splits S and X, which the NEW1
            // to NEW7 matrices leave out, and every split sums to 120.
            LogList.Add("SM NEW SCENARIO 8A - A CASH(REG SALES W/ EMPLOYEE DISCOUNT)");
            newproducts.Add(products[10]);
            // EMPDISC with default -1 adjustment and rate; only the database value differs from
            // TestCase4A's EMPDISC sale.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 1, PaymentDT);


            LogList.Add("SM NEW SCENARIO 8B - A Gift Cheque(REG SALES W/ EMPLOYEE DISCOUNT)");
            gcnolist.Add("2014-100-001");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 4, PaymentDT);


            LogList.Add("SM NEW SCENARIO 8C - A Debit card(REG SALES W/ EMPLOYEE DISCOUNT)");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 3, PaymentDT);


            LogList.Add("SM NEW SCENARIO 8D - A Credit card(REG SALES W/ EMPLOYEE DISCOUNT)");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 2, PaymentDT);


            LogList.Add("SM NEW SCENARIO 8E - A E-Plus(REG SALES W/ EMPLOYEE DISCOUNT)");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 6, PaymentDT);


            LogList.Add("SM NEW SCENARIO 8F - A SMAC POINTS(REG SALES W/ EMPLOYEE DISCOUNT)");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 7, PaymentDT);

            LogList.Add("SM NEW SCENARIO 8G - A ONLINE DEALS(REG SALES W/ EMPLOYEE DISCOUNT)");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 8, PaymentDT);


            LogList.Add("SM NEW SCENARIO 8H - A Cash & Credit card(REG SALES W/ EMPLOYEE DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 20 cash plus 100 credit = 120.
            PaymentDT.Rows.Add("20", "100", "", "", "", "", "", "", "");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 8I - A Cash & Gift Cheque(REG SALES W/ EMPLOYEE DISCOUNT)");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("20", "", "", "100", "", "", "", "", "");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 8J - A Cash & Debit card(REG SALES W/ EMPLOYEE DISCOUNT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("20", "", "100", "", "", "", "", "", "");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 8K - A Cash & E-Plus(REG SALES W/ EMPLOYEE DISCOUNT)");
            PaymentDT.Rows.Add("20", "", "", "", "", "100", "", "", "");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 8L - A Cash & SMAC POINTS(REG SALES W/ EMPLOYEE DISCOUNT)");
            // 100 cash plus 20 SMAC points.
            PaymentDT.Rows.Add("100", "", "", "", "", "", "20", "", "");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 8N - A Cash & Coupons(REG SALES W/ EMPLOYEE DISCOUNT)");
            // 20 cash plus 100 coupons.
            PaymentDT.Rows.Add("20", "", "", "", "", "", "", "", "100");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 0, PaymentDT);



            LogList.Add("SM NEW SCENARIO 8O - A Credit card & Gift Cheque(REG SALES W/ EMPLOYEE DISCOUNT)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            // 70 credit plus 50 gift cheque.
            PaymentDT.Rows.Add("", "70", "", "50", "", "", "", "", "");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 8P - A Credit card & Debit card(REG SALES W/ EMPLOYEE DISCOUNT)");
            AddCreditCardNo("mastercard");
            AddCreditCardNo("mastercard");
            // Two queued numbers for 70 credit and 50 debit.
            PaymentDT.Rows.Add("", "70", "50", "", "", "", "", "", "");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 8Q - A Credit card & E-Plus(REG SALES W/ EMPLOYEE DISCOUNT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "70", "", "", "", "50", "", "", "");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 8R - A Credit card & SMAC POINTS(REG SALES W/ EMPLOYEE DISCOUNT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "70", "", "", "", "", "50", "", "");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 0, PaymentDT);



            LogList.Add("SM NEW SCENARIO 8S - A Credit card & ONLINE DEALS(REG SALES W/ EMPLOYEE DISCOUNT)");
            AddCreditCardNo("mastercard");
            // The eighth column holds online deals: 70 credit plus 50.
            PaymentDT.Rows.Add("", "70", "", "", "", "", "", "50", "");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 8T - A Credit card & Coupons(REG SALES W/ EMPLOYEE DISCOUNT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "70", "", "", "", "", "", "", "50");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 8U - A Debit card & Gift Cheque(REG SALES W/ EMPLOYEE DISCOUNT)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("", "", "20", "100", "", "", "", "", "");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 8V - A Debit card & E-Plus(REG SALES W/ EMPLOYEE DISCOUNT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "", "20", "", "", "100", "", "", "");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 8W - A Debit card & SMAC POINTS(REG SALES W/ EMPLOYEE DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 65 debit plus 55 SMAC points.
            PaymentDT.Rows.Add("", "", "65", "", "", "", "55", "", "");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 8X - A Debit card & ONLINE DEALS(REG SALES W/ EMPLOYEE DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 65 debit plus 55 online deals.
            PaymentDT.Rows.Add("", "", "65", "", "", "", "", "55", "");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 8Y - A Debit card & Coupons(REG SALES W/ EMPLOYEE DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 65 debit plus 55 coupons.
            PaymentDT.Rows.Add("", "", "65", "", "", "", "", "", "55");
            newproducts.Add(products[10]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "EMPDISC", priceadj, discountpercent, 0, PaymentDT);
            mt_func.MakeZRead(false);

            //Code for checking expected values
            ResultDT = glob_func.CompareValuesFilesSM("SM NEW 8.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM NEW SCENARIO 8");

            return LogList;
        }
        /// <summary>
        /// Three split sales of products 10, 11, 12 and 14 with discount type DISC1 and priceadj
        /// -500. Each split totals 650, with 500 in the online-deals column. The Discount 1 value
        /// is changed in the database first and not restored here, so later scenarios using DISC1
        /// see this value unless they write it again.
        /// </summary>
        public List<string> TestCaseNEW9() //SM NEW 9  
        {
            //CHANGE THE BROCHURE DISCOUNT TO 43.48% AS PER THE CASHIER MANUAL BUT ONLY FOR THIS PART OF THE TEST
            glob_func.ChangeValueInDB("discounttype", "particular", "Discount 1", "value", "0.4347826086956522");

            // The long decimal is written instead of 0.4348, keeping full precision behind the
            // 43.48% figure in the comment above.
            LogList.Add("SM NEW SCENARIO 9M - A+B+C+E Cash & ONLINE DEALS(REG SALES W/ DISCOUNT VOUCHERS OR ONLINE DEALS)");
            // 150 cash plus 500 online deals = 650.
            PaymentDT.Rows.Add("150", "", "", "", "", "", "", "500", "");   //9M
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            newproducts.Add(products[14]);  //ONLINE DEAL
            // Set for this transaction only; ResetData returns it to -1, which is why it is
            // assigned again before each of the next two sales.
            priceadj = -500;
            // Discount receives DISC1, -500 and the default -1 rate.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "DISC1", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 9S - A+B+C+E Credit card & ONLINE DEALS(REG SALES W/ DISCOUNT VOUCHERS OR ONLINE DEALS)");
            AddCreditCardNo("mastercard");
            // 150 credit plus 500 online deals.
            PaymentDT.Rows.Add("", "150", "", "", "", "", "", "500", "");   //9S
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            newproducts.Add(products[14]);  //ONLINE DEAL
            priceadj = -500;
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "DISC1", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 9X - A+B+C+E Debit card & ONLINE DEALS(REG SALES W/ DISCOUNT VOUCHERS OR ONLINE DEALS)");
            AddCreditCardNo("mastercard");
            // A gift cheque number is queued although the row holds only debit and online-deals
            // amounts; ResetData drops it after the payment.
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("", "", "150", "", "", "", "", "500", "");   //9X
            newproducts.Add(products[10]);
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            newproducts.Add(products[14]);  //ONLINE DEAL
            // Assigned again because the previous sale's reset put it back to -1.
            priceadj = -500;
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "DISC1", priceadj, discountpercent, 0, PaymentDT);
            mt_func.MakeZRead(false);

            //Code for checking expected values
            ResultDT = glob_func.CompareValuesFilesSM("SM NEW 9.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM NEW SCENARIO 9");

            return LogList;
        }
        /// <summary>
        /// GPCDISC on products 11 and 12 across the full matrix, including the S and X online-deals
        /// splits. Every split sums to 475, for example 75 cash plus 400 credit, or 125 debit plus
        /// 350 online deals. Checked against SM NEW 10.txt.
        /// </summary>
        public List<string> TestCaseNEW10() //SM NEW 10   
        {
            LogList.Add("SM NEW SCENARIO 10A - B+C CASH(REG SALES W/ GPC OR SMAC DISCOUNT)");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            // Two-item basket with GPCDISC and default adjustment and rate.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM NEW SCENARIO 10B - B+C Gift Cheque(REG SALES W/ GPC OR SMAC DISCOUNT)");
            gcnolist.Add("2014-100-001");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 4, PaymentDT);


            LogList.Add("SM NEW SCENARIO 10C - B+C Debit card(REG SALES W/ GPC OR SMAC DISCOUNT)");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 3, PaymentDT);


            LogList.Add("SM NEW SCENARIO 10D - B+C Credit card(REG SALES W/ GPC OR SMAC DISCOUNT)");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 2, PaymentDT);


            LogList.Add("SM NEW SCENARIO 10E - B+C E-Plus(REG SALES W/ GPC OR SMAC DISCOUNT)");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 6, PaymentDT);


            LogList.Add("SM NEW SCENARIO 10F - B+C SMAC POINTS(REG SALES W/ GPC OR SMAC DISCOUNT)");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 7, PaymentDT);


            LogList.Add("SM NEW SCENARIO 10G - B+C ONLINE DEALS(REG SALES W/ GPC OR SMAC DISCOUNT)");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 8, PaymentDT);


            LogList.Add("SM NEW SCENARIO 10H - B+C Cash & Credit card(REG SALES W/ GPC OR SMAC DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 75 + 400 = 475.
            PaymentDT.Rows.Add("75", "400", "", "", "", "", "", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 10I - B+C Cash & Gift Cheque(REG SALES W/ GPC OR SMAC DISCOUNT)");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("75", "", "", "400", "", "", "", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 10J - B+C Cash & Debit card(REG SALES W/ GPC OR SMAC DISCOUNT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("75", "", "400", "", "", "", "", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 10K - B+C Cash & E-Plus(REG SALES W/ GPC OR SMAC DISCOUNT)");
            PaymentDT.Rows.Add("75", "", "", "", "", "400", "", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 10L - B+C Cash & SMAC POINTS(REG SALES W/ GPC OR SMAC DISCOUNT)");
            // 420 cash plus 55 SMAC points.
            PaymentDT.Rows.Add("420", "", "", "", "", "", "55", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 10N - B+C Cash & Coupons(REG SALES W/ GPC OR SMAC DISCOUNT)");
            // 225 cash plus 250 coupons.
            PaymentDT.Rows.Add("225", "", "", "", "", "", "", "", "250");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 0, PaymentDT);



            LogList.Add("SM NEW SCENARIO 10O - B+C Credit card & Gift Cheque(REG SALES W/ GPC OR SMAC DISCOUNT)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("", "225", "", "250", "", "", "", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 10P - B+C Credit card & Debit card(REG SALES W/ GPC OR SMAC DISCOUNT)");
            AddCreditCardNo("mastercard");
            AddCreditCardNo("mastercard");
            // Two queued numbers for 225 credit and 250 debit.
            PaymentDT.Rows.Add("", "225", "250", "", "", "", "", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 10Q - B+C Credit card & E-Plus(REG SALES W/ GPC OR SMAC DISCOUNT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "225", "", "", "", "250", "", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 10R - B+C Credit card & SMAC POINTS(REG SALES W/ GPC OR SMAC DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 375 credit plus 100 SMAC points.
            PaymentDT.Rows.Add("", "375", "", "", "", "", "100", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 0, PaymentDT);



            LogList.Add("SM NEW SCENARIO 10S - B+C Credit card & ONLINE DEALS(REG SALES W/ GPC OR SMAC DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 175 credit plus 300 online deals.
            PaymentDT.Rows.Add("", "175", "", "", "", "", "", "300", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 10T - B+C Credit card & Coupons(REG SALES W/ GPC OR SMAC DISCOUNT)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "175", "", "", "", "", "", "", "300");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 10U - B+C Debit card & Gift Cheque(REG SALES W/ GPC OR SMAC DISCOUNT)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("", "", "175", "300", "", "", "", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 10V - B+C Debit card & E-Plus(REG SALES W/ GPC OR SMAC DISCOUNT)");  //DEBITEPLUS
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "", "175", "", "", "300", "", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 10W - B+C Debit card & SMAC POINTS(REG SALES W/ GPC OR SMAC DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 400 debit plus 75 SMAC points.
            PaymentDT.Rows.Add("", "", "400", "", "", "", "75", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 10X - B+C Debit card & ONLINE DEALS(REG SALES W/ GPC OR SMAC DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 125 debit plus 350 online deals.
            PaymentDT.Rows.Add("", "", "125", "", "", "", "", "350", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 10Y - B+C Debit card & Coupons(REG SALES W/ GPC OR SMAC DISCOUNT)");
            AddCreditCardNo("mastercard");
            // 275 debit plus 200 coupons.
            PaymentDT.Rows.Add("", "", "275", "", "", "", "", "", "200");
            newproducts.Add(products[11]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "GPCDISC", priceadj, discountpercent, 0, PaymentDT);
            mt_func.MakeZRead(false);

            //Code for checking expected values
            ResultDT = glob_func.CompareValuesFilesSM("SM NEW 10.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM NEW SCENARIO 10");

            return LogList;
        }
        /// <summary>
        /// LocalTax is set to 5, then the full matrix runs for product 12 with no discount. Every
        /// split sums to 313.39, for example 113.39 cash plus 200 credit, or 250 cash plus 63.39
        /// SMAC points. The setting is still 5 when the method returns.
        /// </summary>
        public List<string> TestCaseNEW11() //SM NEW 11
        {
            // Written before the first invoice, so every transaction here is made with it.
            glob_func.ChangeSettingFile("LocalTax", "5");
            LogList.Add("SM NEW SCENARIO 11A - C CASH(REG SALES W/ LOCAL TAX)");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM NEW SCENARIO 11B - C Gift Cheque(REG SALES W/ LOCAL TAX)");
            gcnolist.Add("2014-100-001");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 4, PaymentDT);


            LogList.Add("SM NEW SCENARIO 11C - C Debit card(REG SALES W/ LOCAL TAX)");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 3, PaymentDT);


            LogList.Add("SM NEW SCENARIO 11D - C Credit card(REG SALES W/ LOCAL TAX)");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 2, PaymentDT);


            LogList.Add("SM NEW SCENARIO 11E - C E-Plus(REG SALES W/ LOCAL TAX)");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 6, PaymentDT);


            LogList.Add("SM NEW SCENARIO 11F - C SMAC POINTS(REG SALES W/ LOCAL TAX)");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 7, PaymentDT);

            LogList.Add("SM NEW SCENARIO 11G - C ONLINE DEALS(REG SALES W/ LOCAL TAX)");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 8, PaymentDT);


            LogList.Add("SM NEW SCENARIO 11H - C Cash & Credit card(REG SALES W/ LOCAL TAX)");
            AddCreditCardNo("mastercard");
            // 113.39 + 200 = 313.39.
            PaymentDT.Rows.Add("113.39", "200", "", "", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 11I - C Cash & Gift Cheque(REG SALES W/ LOCAL TAX)");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("113.39", "", "", "200", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 11J - C Cash & Debit card(REG SALES W/ LOCAL TAX)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("113.39", "", "200", "", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 11K - C Cash & E-Plus(REG SALES W/ LOCAL TAX)");
            PaymentDT.Rows.Add("113.39", "", "", "", "", "200", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 11L - C Cash & SMAC POINTS(REG SALES W/ LOCAL TAX)");
            // 250 cash plus 63.39 SMAC points.
            PaymentDT.Rows.Add("250", "", "", "", "", "", "63.39", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 11N - C Cash & Coupons(REG SALES W/ LOCAL TAX)");
            // 163.39 cash plus 150 coupons.
            PaymentDT.Rows.Add("163.39", "", "", "", "", "", "", "", "150");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 11O - C Credit card & Gift Cheque(REG SALES W/ LOCAL TAX)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("", "113.39", "", "200", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 11P - C Credit card & Debit card(REG SALES W/ LOCAL TAX)");
            AddCreditCardNo("mastercard");
            AddCreditCardNo("mastercard");
            // Two queued numbers for 200 credit and 113.39 debit.
            PaymentDT.Rows.Add("", "200", "113.39", "", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 11Q - C Credit card & E-Plus(REG SALES W/ LOCAL TAX)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "200", "", "", "", "113.39", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 11R - C Credit card & SMAC POINTS(REG SALES W/ LOCAL TAX)");
            AddCreditCardNo("mastercard");
            // 225 credit plus 88.39 SMAC points.
            PaymentDT.Rows.Add("", "225", "", "", "", "", "88.39", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);



            LogList.Add("SM NEW SCENARIO 11S - C Credit card & ONLINE DEALS(REG SALES W/ LOCAL TAX)");
            AddCreditCardNo("mastercard");
            // 200 credit plus 113.39 online deals.
            PaymentDT.Rows.Add("", "200", "", "", "", "", "", "113.39", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 11T - C Credit card & Coupons(REG SALES W/ LOCAL TAX)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "200", "", "", "", "", "", "", "113.39");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 11U - C Debit card & Gift Cheque(REG SALES W/ LOCAL TAX)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("", "", "113.39", "200", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);

            LogList.Add("SM NEW SCENARIO 11V - C Debit card & E-Plus(REG SALES W/ LOCAL TAX)");    //DEBITEPLUS
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "", "113.39", "", "", "200", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 11W - C Debit card & SMAC POINTS(REG SALES W/ LOCAL TAX)");
            AddCreditCardNo("mastercard");
            // 225 debit plus 88.39 SMAC points.
            PaymentDT.Rows.Add("", "", "225", "", "", "", "88.39", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 11X - C Debit card & ONLINE DEALS(REG SALES W/ LOCAL TAX)");
            AddCreditCardNo("mastercard");
            // 113.39 debit plus 200 online deals.
            PaymentDT.Rows.Add("", "", "113.39", "", "", "", "", "200", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 11Y - C Debit card & Coupons(REG SALES W/ LOCAL TAX)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "", "113.39", "", "", "", "", "", "200");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);
            mt_func.MakeZRead(false);

            ResultDT = glob_func.CompareValuesFilesSM("SM NEW 11.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM NEW SCENARIO 11");

            return LogList;
        }
        /// <summary>
        /// ServiceCharge 5 on products 10 and 12. Every split sums to 470.09, for example 70.09
        /// cash plus 400 credit, or 360 cash plus 110.09 SMAC points. The setting is left at 5.
        /// </summary>
        public List<string> TestCaseNEW12() //SM NEW 12
        {
            // Written before the first invoice so all sales carry the service charge.
            glob_func.ChangeSettingFile("ServiceCharge", "5");
            LogList.Add("SM NEW SCENARIO 12A - A+C CASH(REG SALES W/ SERVICE CHARGE)");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM NEW SCENARIO 12B - A+C Gift Cheque(REG SALES W/ SERVICE CHARGE)");
            gcnolist.Add("2014-100-001");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 4, PaymentDT);


            LogList.Add("SM NEW SCENARIO 12C - A+C Debit card(REG SALES W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 3, PaymentDT);


            LogList.Add("SM NEW SCENARIO 12D - A+C Credit card(REG SALES W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 2, PaymentDT);


            LogList.Add("SM NEW SCENARIO 12E - A+C E-Plus(REG SALES W/ SERVICE CHARGE)");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 6, PaymentDT);


            LogList.Add("SM NEW SCENARIO 12F - A+C SMAC POINTS(REG SALES W/ SERVICE CHARGE)");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 7, PaymentDT);

            LogList.Add("SM NEW SCENARIO 12G - A+C ONLINE DEALS(REG SALES W/ SERVICE CHARGE)");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 8, PaymentDT);


            LogList.Add("SM NEW SCENARIO 12H - A+C Cash & Credit card(REG SALES W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            // 70.09 + 400 = 470.09.
            PaymentDT.Rows.Add("70.09", "400", "", "", "", "", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 12I - A+C Cash & Gift Cheque(REG SALES W/ SERVICE CHARGE)");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("70.09", "", "", "400", "", "", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 12J - A+C Cash & Debit card(REG SALES W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("70.09", "", "400", "", "", "", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 12K - A+C Cash & E-Plus(REG SALES W/ SERVICE CHARGE)");
            // 170.09 cash plus 300 E-Plus.
            PaymentDT.Rows.Add("170.09", "", "", "", "", "300", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 12L - A+C Cash & SMAC POINTS(REG SALES W/ SERVICE CHARGE)");
            // 360 cash plus 110.09 SMAC points.
            PaymentDT.Rows.Add("360", "", "", "", "", "", "110.09", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 12N - A+C Cash & Coupons(REG SALES W/ SERVICE CHARGE)");
            // 270.09 cash plus 200 coupons.
            PaymentDT.Rows.Add("270.09", "", "", "", "", "", "", "", "200");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);



            LogList.Add("SM NEW SCENARIO 12O - A+C Credit card & Gift Cheque(REG SALES W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("", "270.09", "", "200", "", "", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 12P - A+C Credit card & Debit card(REG SALES W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            AddCreditCardNo("mastercard");
            // Two queued numbers for 270.09 credit and 200 debit.
            PaymentDT.Rows.Add("", "270.09", "200", "", "", "", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 12Q - A+C Credit card & E-Plus(REG SALES W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "270.09", "", "", "", "200", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 12R - A+C Credit card & SMAC POINTS(REG SALES W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "360", "", "", "", "", "110.09", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);



            LogList.Add("SM NEW SCENARIO 12S - A+C Credit card & ONLINE DEALS(REG SALES W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            // 220.09 credit plus 250 online deals.
            PaymentDT.Rows.Add("", "220.09", "", "", "", "", "", "250", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 12T - A+C Credit card & Coupons(REG SALES W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "270.09", "", "", "", "", "", "", "200");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);



            LogList.Add("SM NEW SCENARIO 12U - A+C Debit card & Gift Cheque(REG SALES W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            // 70.09 debit plus 400 gift cheque.
            PaymentDT.Rows.Add("", "", "70.09", "400", "", "", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 12V - A+C Debit card & E-Plus(REG SALES W/ SERVICE CHARGE)");    //DEBITEPLUS
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "", "270.09", "", "", "200", "", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 12W - A+C Debit card & SMAC POINTS(REG SALES W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            // 360 debit plus 110.09 SMAC points.
            PaymentDT.Rows.Add("", "", "360", "", "", "", "110.09", "", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 12X - A+C Debit card & ONLINE DEALS(REG SALES W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "", "270.09", "", "", "", "", "200", "");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 12Y - A+C Debit card & Coupons(REG SALES W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "", "270.09", "", "", "", "", "", "200");
            newproducts.Add(products[10]);
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);
            mt_func.MakeZRead(false);

            ResultDT = glob_func.CompareValuesFilesSM("SM NEW 12.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM NEW SCENARIO 12");

            return LogList;
        }
        /// <summary>
        /// ServiceCharge 5 on products 11 and 13. Every split sums to 523.93, for example 123.93
        /// cash plus 400 credit, or 323.93 debit plus 200 coupons. Checked against SM NEW 13.txt.
        /// </summary>
        public List<string> TestCaseNEW13() //SM NEW 13  
        {
            // Written before the first invoice, so every sale here carries it.
            glob_func.ChangeSettingFile("ServiceCharge", "5");
            LogList.Add("SM NEW SCENARIO 13A - B+D CASH(REG SALES + NON VAT W/ SERVICE CHARGE)");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM NEW SCENARIO 13B - B+D Gift Cheque(REG SALES + NON VAT W/ SERVICE CHARGE)");
            gcnolist.Add("2014-100-001");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 4, PaymentDT);


            LogList.Add("SM NEW SCENARIO 13C - B+D Debit card(REG SALES + NON VAT W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 3, PaymentDT);


            LogList.Add("SM NEW SCENARIO 13D - B+D Credit card(REG SALES + NON VAT W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 2, PaymentDT);


            LogList.Add("SM NEW SCENARIO 13E - B+D E-Plus(REG SALES + NON VAT W/ SERVICE CHARGE)");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 6, PaymentDT);


            LogList.Add("SM NEW SCENARIO 13F - B+D SMAC POINTS(REG SALES + NON VAT W/ SERVICE CHARGE)");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 7, PaymentDT);

            LogList.Add("SM NEW SCENARIO 13G - B+D ONLINE DEALS(REG SALES + NON VAT W/ SERVICE CHARGE)");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 8, PaymentDT);


            LogList.Add("SM NEW SCENARIO 13H - B+D Cash & Credit card(REG SALES + NON VAT W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            // 123.93 + 400 = 523.93.
            PaymentDT.Rows.Add("123.93", "400", "", "", "", "", "", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 13I - B+D Cash & Gift Cheque(REG SALES + NON VAT W/ SERVICE CHARGE)");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("123.93", "", "", "400", "", "", "", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 13J - B+D Cash & Debit card(REG SALES + NON VAT W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("123.93", "", "400", "", "", "", "", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 13K - B+D Cash & E-Plus(REG SALES + NON VAT W/ SERVICE CHARGE)");
            PaymentDT.Rows.Add("123.93", "", "", "", "", "400", "", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 13L - B+D Cash & SMAC POINTS(REG SALES + NON VAT W/ SERVICE CHARGE)");
            // 420 cash plus 103.93 SMAC points.
            PaymentDT.Rows.Add("420", "", "", "", "", "", "103.93", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 13N - B+D Cash & Coupons(REG SALES + NON VAT W/ SERVICE CHARGE)");
            // 273.93 cash plus 250 coupons.
            PaymentDT.Rows.Add("273.93", "", "", "", "", "", "", "", "250");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);



            LogList.Add("SM NEW SCENARIO 13O - B+D Credit card & Gift Cheque(REG SALES + NON VAT W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("", "273.93", "", "250", "", "", "", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 13P - B+D Credit card & Debit card(REG SALES + NON VAT W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "273.93", "250", "", "", "", "", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 13Q - B+D Credit card & E-Plus(REG SALES + NON VAT W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "273.93", "", "", "", "250", "", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 13R - B+D Credit card & SMAC POINTS(REG SALES + NON VAT W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            // 423.93 credit plus 100 SMAC points.
            PaymentDT.Rows.Add("", "423.93", "", "", "", "", "100", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);



            LogList.Add("SM NEW SCENARIO 13S - B+D Credit card & ONLINE DEALS(REG SALES + NON VAT W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            // 223.93 credit plus 300 online deals.
            PaymentDT.Rows.Add("", "223.93", "", "", "", "", "", "300", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 13T - B+D Credit card & Coupons(REG SALES + NON VAT W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "223.93", "", "", "", "", "", "", "300");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);



            LogList.Add("SM NEW SCENARIO 13U - B+D Debit card & Gift Cheque(REG SALES + NON VAT W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("", "", "223.93", "300", "", "", "", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 13V - B+D Debit card & E-Plus(REG SALES + NON VAT W/ SERVICE CHARGE)");    //DEBITEPLUS
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "", "223.93", "", "", "300", "", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 13W - B+D Debit card & SMAC POINTS(REG SALES + NON VAT W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            // 400 debit plus 123.93 SMAC points.
            PaymentDT.Rows.Add("", "", "400", "", "", "", "123.93", "", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 13X - B+D Debit card & ONLINE DEALS(REG SALES + NON VAT W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            // 173.93 debit plus 350 online deals.
            PaymentDT.Rows.Add("", "", "173.93", "", "", "", "", "350", "");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 13Y - B+D Debit card & Coupons(REG SALES + NON VAT W/ SERVICE CHARGE)");
            AddCreditCardNo("mastercard");
            // 323.93 debit plus 200 coupons.
            PaymentDT.Rows.Add("", "", "323.93", "", "", "", "", "", "200");
            newproducts.Add(products[11]);
            newproducts.Add(products[13]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);
            mt_func.MakeZRead(false);

            ResultDT = glob_func.CompareValuesFilesSM("SM NEW 13.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM NEW SCENARIO 13");

            return LogList;
        }
        /// <summary>
        /// ServiceCharge and LocalTax both set to 5, then only the split tenders H to Y for product
        /// 12, with no single-tender sales. Every split sums to 326.79, for example 126.79 cash
        /// plus 200 credit, or 225 credit plus 101.79 SMAC points.
        /// </summary>
        public List<string> TestCaseNEW14() //SM NEW 14
        {
            glob_func.ChangeSettingFile("ServiceCharge", "5");
            // Both settings are written before the first invoice.
            glob_func.ChangeSettingFile("LocalTax", "5");
            LogList.Add("SM NEW SCENARIO 14H - C Cash & Credit card(REG SALES + SERVICE CHARGE & LOCAL TAX)");
            AddCreditCardNo("mastercard");
            // 126.79 + 200 = 326.79.
            PaymentDT.Rows.Add("126.79", "200", "", "", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 14I - C Cash & Gift Cheque(REG SALES + SERVICE CHARGE & LOCAL TAX)");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("126.79", "", "", "200", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 14J - C Cash & Debit card(REG SALES + SERVICE CHARGE & LOCAL TAX)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("126.79", "", "200", "", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 14K - C Cash & E-Plus(REG SALES + SERVICE CHARGE & LOCAL TAX)");
            PaymentDT.Rows.Add("126.79", "", "", "", "", "200", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 14L - C Cash & SMAC POINTS(REG SALES + SERVICE CHARGE & LOCAL TAX)");
            // 250 cash plus 76.79 SMAC points.
            PaymentDT.Rows.Add("250", "", "", "", "", "", "76.79", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 14N - C Cash & Coupons(REG SALES + SERVICE CHARGE & LOCAL TAX)");
            // 176.79 cash plus 150 coupons.
            PaymentDT.Rows.Add("176.79", "", "", "", "", "", "", "", "150");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 14O - C Credit card & Gift Cheque(REG SALES + SERVICE CHARGE & LOCAL TAX)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("", "126.79", "", "200", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 14P - C Credit card & Debit card(REG SALES + SERVICE CHARGE & LOCAL TAX)");
            AddCreditCardNo("mastercard");
            AddCreditCardNo("mastercard");
            // Two queued numbers for 200 credit and 126.79 debit.
            PaymentDT.Rows.Add("", "200", "126.79", "", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 14Q - C Credit card & E-Plus(REG SALES + SERVICE CHARGE & LOCAL TAX)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "200", "", "", "", "126.79", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 14R - C Credit card & SMAC POINTS(REG SALES + SERVICE CHARGE & LOCAL TAX)");
            AddCreditCardNo("mastercard");
            // 225 credit plus 101.79 SMAC points.
            PaymentDT.Rows.Add("", "225", "", "", "", "", "101.79", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 14S - C Credit card & ONLINE DEALS(REG SALES + SERVICE CHARGE & LOCAL TAX)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "200", "", "", "", "", "", "126.79", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 14T - C Credit card & Coupons(REG SALES + SERVICE CHARGE & LOCAL TAX)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "200", "", "", "", "", "", "", "126.79");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 14U - C Debit card & Gift Cheque(REG SALES + SERVICE CHARGE & LOCAL TAX)");
            AddCreditCardNo("mastercard");
            gcnolist.Add("2014-100-001");
            PaymentDT.Rows.Add("", "", "126.79", "200", "", "", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 14V - C Debit card & E-Plus(REG SALES + SERVICE CHARGE & LOCAL TAX)"); //DEBITEPLUS
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "", "200", "", "", "126.79", "", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 14W - C Debit card & SMAC POINTS(REG SALES + SERVICE CHARGE & LOCAL TAX)");
            AddCreditCardNo("mastercard");
            // 225 debit plus 101.79 SMAC points.
            PaymentDT.Rows.Add("", "", "225", "", "", "", "101.79", "", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 14X - C Debit card & ONLINE DEALS(REG SALES + SERVICE CHARGE & LOCAL TAX)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "", "126.79", "", "", "", "", "200", "");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);


            LogList.Add("SM NEW SCENARIO 14Y - C Debit card & Coupons(REG SALES + SERVICE CHARGE & LOCAL TAX)");
            AddCreditCardNo("mastercard");
            PaymentDT.Rows.Add("", "", "126.79", "", "", "", "", "", "200");
            newproducts.Add(products[12]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);
            mt_func.MakeZRead(false);

            ResultDT = glob_func.CompareValuesFilesSM("SM NEW 14.txt", TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM NEW SCENARIO 14");

            return LogList;
        }

        /// <summary>
        /// One split sale of products 0, 1 and 2 paid with 300 debit and 200 coupons. A further
        /// Payment call, a Z-read and a check built from the LOG_CHECK lines follow, in place of
        /// CompareValuesFilesSM.
        /// </summary>
        public List<string> TENDERLESSTHANTOTAL()
        {

            LogList.Add("SM TENDER LESS THAN TOTAL AMOUNT - A+B+C Debit card & Coupons (Tender > Total Amount)");
            AddCreditCardNo("mastercard");
            // 300 + 200 = 500 across the debit and coupons columns.
            PaymentDT.Rows.Add("", "", "300", "", "", "", "", "", "200");
            newproducts.Add(products[0]);
            newproducts.Add(products[1]);
            newproducts.Add(products[2]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 0, PaymentDT);
            // Called after NewTrans has reset the staging state and without a new CreateInvoice,
            // so it receives the new empty lists and an empty PaymentDT together with code 1.
            modulefunc.Payment(1, ccnolist, gcnolist, bcnolist, PaymentDT);
            mt_func.MakeZRead(false);


            //Code for checking expected values
            CreateDTFromList(RetailPOS.cls.LOGS.LOG_CHECK("SM tender less than total amount.txt"));
            // CheckValuesDT evaluates the whole TestingValuesDT, including the rows just added
            // from the LOG_CHECK lines and any rows left by earlier checks on this instance.
            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM OWN TENDER LESS THAN TOTAL TOTAL AMOUNT");

            return LogList;
        }

        /// <summary>
        /// Three single-item cash sales, a Z-read, After_Reading_Process, then a one-row check that
        /// the Z-read flag exists for today's date.
        /// </summary>
        public List<string> ZREADFLAGEXISTS()
        {

            LogList.Add("SM ZREAD FLAG EXISTS - OR 1");
            newproducts.Add(products[0]);
            // Each sale holds one product because ResetData empties newproducts after every
            // NewTrans.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM ZREAD FLAG EXISTS - OR 2");
            newproducts.Add(products[1]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("SM ZREAD FLAG EXISTS - OR 3");
            newproducts.Add(products[2]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT);

            mt_func.MakeZRead(false);

            // Called with the current time and the literal 3. It runs after MakeZRead and before
            // the flag is looked up.
            zreadFunc.After_Reading_Process(DateTime.Now, 3);
            // The new row holds the check name, "True" and the lookup result for today's date in
            // yyMMdd form, two-digit year, month and day. DateTime.Now is read here separately
            // from the previous line.
            TestingValuesDT.Rows.Add("ZRead Flag Exists", "True", glob_func.ZReadFlagExist(DateTime.Now.ToString("yyMMdd")));
            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "SM ZREAD FLAG EXISTS");

            return LogList;
        }

        #endregion SM NEW
        #region Functions

        /// <summary>
        /// Runs one complete sale on a new invoice: create, add the staged codes, apply quantity
        /// changes, optionally discount, pay, then ResetData. The parameters hide the fields of the
        /// same names, so products here is the staged list passed in, not the catalogue, while
        /// indices and quantities still refer to the fields. ResetData replaces the field lists,
        /// not the objects held by these parameters. Callers pass the fields afresh on their next
        /// call, so each sale starts from new empty lists.
        /// </summary>
        public void NewTrans(List<string> products, List<string> ccnolist, List<string> gcnolist, List<string> bcnolist, bool NoDiscount, string discounttype, decimal priceadj, decimal discountpercent, int paymenttype, DataTable paymentdt)
        {
            modulefunc.CreateInvoice();
            modulefunc.AddProducts(products);
            // indices and quantities are the fields; in the scenarios here they are empty when a
            // sale runs, because only the refund path fills them.
            modulefunc.ChangeItemsQty(indices, quantities);
            // Inverted flag: the discount step runs only when the caller passed false, which the
            // scenarios write as !NoDiscount.
            if (!NoDiscount)
            {
                modulefunc.Discount(discounttype, priceadj, discountpercent);
            }
            // Receives the code and every staged input. The code-0 scenarios put their split
            // amounts into paymentdt before calling.
            modulefunc.Payment(paymenttype, ccnolist, gcnolist, bcnolist, paymentdt);
            // Must come after Payment. It replaces the ccnolist, gcnolist and PaymentDT that
            // Payment was just given, and resets priceadj and discountpercent to -1 for the next
            // sale.
            ResetData();
        }

        /// <summary>
        /// Builds a refund invoice from the staged products and pairs each listed line with
        /// quantity -1 before paying. indices comes in as a parameter but quantities is the field;
        /// the loop adds one -1 per index. With indices [0, 1, 2], ChangeItemsQty receives [0, 1,
        /// 2] and [-1, -1, -1]. No discount step is taken, and ResetData runs last as in NewTrans.
        /// </summary>
        public void RefundItems(List<string> products, List<int> indices, List<string> ccnolist, List<string> gcnolist, List<string> bcnolist, int paymenttype, DataTable paymentdt)
        {
            modulefunc.CreateInvoice();
            modulefunc.AddProducts(products);
            // Appends rather than replaces. quantities is empty on entry only because ResetData
            // ran after the previous transaction; any leftover entries would come first and put
            // the two lists out of step.
            for (int a = 0; a < indices.Count; a++)
            {
                quantities.Add(-1);
            }
            modulefunc.ChangeItemsQty(indices, quantities);
            // Payment code and table come from the caller; the scenarios here pass code 1 and the
            // empty PaymentDT.
            modulefunc.Payment(paymenttype, ccnolist, gcnolist, bcnolist, paymentdt);
            ResetData();
        }

        /// <summary>
        /// Replaces every staging list and the payment table with new instances and restores the -1
        /// defaults; LogList, TestingValuesDT and ResultDT are left as they are. New objects are
        /// assigned rather than the old ones cleared, so a list reference held elsewhere keeps its
        /// old contents.
        /// </summary>
        public void ResetData()
        {
            newproducts = new List<string>(); ccnolist = new List<string>(); gcnolist = new List<string>();
            bcnolist = new List<string>(); indices = new List<int>(); quantities = new List<int>();
            // A new payment table from CreatePaymentDT, so split rows never carry over to the next
            // payment.
            PaymentDT = glob_func.CreatePaymentDT();

            // -1 again, so a rate or adjustment set for one sale never reaches the next.
            priceadj = -1; discountpercent = -1;
        }

        /// <summary>
        /// Appends a fixed 16-digit number for the given card name to ccnolist. Matching is exact
        /// and case-sensitive: an unrecognised name matches no case and adds nothing, leaving one
        /// fewer number staged for the card payment that follows.
        /// </summary>
        public void AddCreditCardNo(string name)
        {
            switch (name)
            {
                case "diners":
                    ccnolist.Add("2000000000000000");
                    break;
                case "jcb":
                    ccnolist.Add("3500000000000000");
                    break;
                case "amex":
                    ccnolist.Add("3400000000000000");
                    break;
                case "visa":
                    ccnolist.Add("4000000000000000");
                    break;
                case "mastercard":
                    ccnolist.Add("5000000000000000");
                    break;
            }
        }

        /// <summary>
        /// Stages one refund line: the catalogue code at productindex goes to newproducts and
        /// refundindex to indices. Callers pass a refundindex equal to the position the code takes
        /// in newproducts, so the third call after a reset passes 2. The method does not check
        /// this, and a productindex outside the catalogue throws.
        /// </summary>
        public void AddRefundItems(int productindex, int refundindex)
        {
            // this.products is the catalogue field; newproducts is the staging list that
            // RefundItems later adds to the invoice.
            this.newproducts.Add(this.products[productindex]);
            this.indices.Add(refundindex);
        }

        /// <summary>
        /// Turns each line of the list into a TestingValuesDT row with "True" in the second column
        /// and "False" in the third; an empty list adds nothing. Rows are appended to the shared
        /// table, which nothing in this class clears.
        /// </summary>
        public void CreateDTFromList(List<string> list)
        {
            foreach (string line in list)
            {
                TestingValuesDT.Rows.Add(line, "True", "False");
            }
        }
        #endregion Functions
    }
}
