/*
 * Runs three GALVOVEL checks against the live POS form: no invoice at cut-off time, no invoice
 * after a Z-read, and a file sent by zreadFunc.SendToFTPServer turning up on the FTP server. Each
 * check drives the form through module_tester_func, then adds rows to TestingValuesDT, either
 * lines returned by LOGS.LOG_CHECK for a named text file or the result of an FTP probe. It
 * compares those rows with CheckValuesDT and writes the outcome into LogList, which it returns.
 * LogList and TestingValuesDT are fields that nothing here clears, so checks run on one instance
 * pile their results into the same list and table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RetailPOS.cls;
using RetailPOS.accreditation;

namespace RetailPOS.moduletest
{
    class galvovel_test_func
    {
        #region Global Variables
        Form mainform;
        List<string> products;
        DataTable PaymentDT, ResultDT;
        DataTable TestingValuesDT;
        mt_global_func glob_func = new mt_global_func();
        module_tester_func modulefunc = new module_tester_func();
        /// <summary>
        /// Clock value the cut-off check shifts. It is captured once in the constructor, so target
        /// times are built from the moment this object was created rather than the moment the check
        /// runs.
        /// </summary>
        DateTime datetime;
        TimeSpan dayspan;

        /// <summary>
        /// Per-sale inputs handed to NewTrans. ResetData swaps in fresh empty lists after each
        /// sale, so the next check starts with none of the previous items or card numbers.
        /// </summary>
        List<string> newproducts = new List<string>();
        List<string> ccnolist = new List<string>();
        List<string> gcnolist = new List<string>();
        List<string> bcnolist = new List<string>();
        #endregion

        /// <summary>
        /// Heading and result lines from every check. The same list object is returned each time,
        /// so a caller's reference keeps growing as more checks run on this instance.
        /// </summary>
        List<string> LogList = new List<string>();

        public galvovel_test_func()
        {
            // Both this class and the module_tester_func it creates read mt.mainform, so the
            // shared form must be assigned before construction.
            mainform = mt.mainform;

            products = glob_func.CreateProductBCList();
            TestingValuesDT = glob_func.CreateTestingCasesDT();
            PaymentDT = glob_func.CreatePaymentDT();

            datetime = DateTime.Now;
        }

        #region GALVOVEL Functions

        #region GALVOVEL0040_TEST

        public List<string> NOINVOICEONCUTOFF()
        {
            LogList.Add("GALVOVEL CAN'T CREATE INVOICE ON CUT OFF TIME");

            // A one-day span is passed to the clock change; the restore step at the end passes an
            // empty span instead.
            dayspan = new TimeSpan(1, 0 ,0 ,0);

            // The four numbers fill the same hour, minute, second and millisecond slots that the
            // restore step later fills from mt.currentdate.
            datetime = glob_func.ChangeTime(datetime, 4, 0, 0, 0);

            glob_func.ChangeSystemDateTime(datetime, dayspan, true);

            // The invoice attempt is made while the clock sits at the shifted time. What ends up
            // in the log file named next is what gets checked.
            modulefunc.CreateInvoice();

            CreateDTFromList(LOGS.LOG_CHECK("GALVOVEL can't create invoice after cut off time.txt"));

            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            
            glob_func.MakeLogResult(LogList, ResultDT, "GALVOVEL CAN'T CREATE INVOICE ON CUT OFF TIME");

            // Puts the time of day back to the one saved in mt.currentdate, with an empty span, so
            // later checks do not run at the cut-off time.
            datetime = glob_func.ChangeTime(datetime, mt.currentdate.Hour, mt.currentdate.Minute, mt.currentdate.Second, mt.currentdate.Millisecond);
            glob_func.ChangeSystemDateTime(datetime, new TimeSpan(), true);

            return LogList;
        }

        #endregion

        #region GALVOVEL0041_TEST

        public List<string> NOINVOICEAFTERZREAD()
        {
            LogList.Add("GALVOVEL CAN'T CREATE INVOICE AFTER ZREAD IS CREATED");

            // Sells exactly one item, the first barcode in the product list; an empty list would
            // throw here.
            newproducts.Add(products[0]);

            // Payment type 1 tenders the whole total as cash, and NewTrans clears the input lists
            // afterwards.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, 1);

            // false takes the non-POSD branch of MakeZRead, which prints or generates depending on
            // mt.printreceipt.
            mt_func.MakeZRead(false);

            modulefunc.CreateInvoice();

            CreateDTFromList(LOGS.LOG_CHECK("GALVOVEL can't create invoice after zread is created.txt"));

            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            
            glob_func.MakeLogResult(LogList, ResultDT, "GALVOVEL CAN'T CREATE INVOICE WHEN ZREAD IS CREATED");

            return LogList;
        }

        #endregion

        #region GALVOVEL0042_TEST

        public List<string> FTPSENDING()
        {
            LogList.Add("GALVOVEL FTP SENDING");

            // Cleared before sending so a true value left from an earlier run cannot end the wait
            // below early.
            mt.ftpsendingstatus = false;

            newproducts.Add(products[0]);

            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, 1);
            
            zreadFunc.SendToFTPServer(DateTime.Now, accredFunc.Type.Daily);
            // Spins on the current thread until something else sets mt.ftpsendingstatus to true.
            while (!mt.ftpsendingstatus)
            {
            }

            // The expected remote name is the last 4 characters of the tenant or account number,
            // then MMdd., the terminal number padded to 2 places, then the Z-read batch number.
            // Tenant "T0012345", March 5, terminal 3 and batch 1 give "2345" + "0305." + "03" +
            // "1". The check logs in with the account the file was sent with.
            string fileuri = "ftp://" + cls_globalvariables.Accred_FTPAddress + "/" + cls_globalvariables.Accred_TenantNoOrAccountNo.Substring(cls_globalvariables.Accred_TenantNoOrAccountNo.Length - 4, 4) + DateTime.Now.ToString("MMdd.") + cls_globalvariables.Terminal.PadLeft(2, '0') + glob_func.GetZReadBatchNo();
            // Follows the row layout CreateDTFromList uses, with "True" in the second slot and the
            // FTP probe's boolean in the third.
            TestingValuesDT.Rows.Add("Bool", "True", glob_func.FileExistInFTP(fileuri, cls_globalvariables.Accred_FTPUsername, cls_globalvariables.Accred_FTPPassword));

            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);

            glob_func.MakeLogResult(LogList, ResultDT, "GALVOVEL FTP SENDING");

            return LogList;
        }

        #endregion
        #endregion        

        #region Functions
        
        /// <summary>
        /// Runs one complete sale in order: a new invoice, the barcodes scanned, then payment with
        /// the given type and card, gift cheque and bank cheque lists. After the sale it resets the
        /// shared inputs.
        /// </summary>
        public void NewTrans(List<string> products, List<string> ccnolist, List<string> gcnolist, List<string> bcnolist, int paymenttype)
        {
            modulefunc.CreateInvoice();
            modulefunc.AddProducts(products);
            modulefunc.Payment(paymenttype, ccnolist, gcnolist, bcnolist, PaymentDT);

            ResetData();
        }

        /// <summary>
        /// Gives each list field a new instance instead of clearing the old one, and rebuilds the
        /// payment table from scratch.
        /// </summary>
        public void ResetData()
        {
            newproducts = new List<string>();
            ccnolist = new List<string>();
            gcnolist = new List<string>();
            bcnolist = new List<string>();

            PaymentDT = glob_func.CreatePaymentDT();
        }

        /// <summary>
        /// Adds one row per log line, with "True" and "False" as the other two values, so
        /// CheckValuesDT sees them alongside any rows added earlier.
        /// </summary>
        public void CreateDTFromList(List<string> list)
        {
            foreach (string line in list)
                TestingValuesDT.Rows.Add(line, "True", "False");
        }

        #endregion
    }
}
