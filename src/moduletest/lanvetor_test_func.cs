/*
 * Module tests for the lanvetor sales file. They ring up transactions through module_tester_func
 * and produce the sales file. They then check it, either by looking for it on the FTP server or by
 * comparing it with a baseline file, and add the outcome to LogList. The fields newproducts, the
 * card lists, indices, quantities, PaymentDT, priceadj and discountpercent hold the next
 * transaction's input. Helpers such as ChangeItemQuantity add to these fields, NewTrans reads
 * them, and ResetData clears them at the end of every NewTrans and RefundItems. So products and
 * quantity changes must be queued before each NewTrans.
 */
using RetailPOS.accreditation;
using RetailPOS.cls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace RetailPOS.moduletest
{
    class lanvetor_test_func
    {
        POSMain mainform;
        mt_global_func glob_func = new mt_global_func();
        module_tester_func modulefunc = new module_tester_func();
        /// <summary>
        /// products is filled in the constructor. The other lists start empty and are replaced by
        /// ResetData.
        /// </summary>
        List<string> products, newproducts = new List<string>(), ccnolist = new List<string>(), gcnolist = new List<string>(), bcnolist = new List<string>(), LogList = new List<string>();
        List<int> indices = new List<int>(), quantities = new List<int>();
        DataTable PaymentDT, ResultDT, TestingValuesDT;
        /// <summary>
        /// -1 means no value set, and ResetData puts both back to -1.
        /// </summary>
        decimal priceadj = -1, discountpercent = -1;
        /// <summary>
        /// Callers pass !NoDiscount, which is false, to have a discount applied, and pass
        /// NoDiscount to skip it.
        /// </summary>
        Boolean NoDiscount = true;
        DateTime datetime;
        TimeSpan onedayspan;

        public lanvetor_test_func()
        {
            this.mainform = mt.mainform;
            this.products = glob_func.CreateProductBCList();
            this.TestingValuesDT = glob_func.CreateTestingCasesDT();
            this.PaymentDT = glob_func.CreatePaymentDT();

            this.datetime = DateTime.Now;
            this.onedayspan = new TimeSpan(1, 0, 0, 0);
        }

        public List<String> FTPSENDING()
        {
            LogList.Add("LANVETOR FTP SENDING");
            // The flag is cleared before sending so that the busy-wait below ends only once it
            // becomes true again.
            mt.ftpsendingstatus = false;
            newproducts.Add(products[0]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, 1);
            zreadFunc.SendToFTPServer(DateTime.Now, accredFunc.Type.Daily);
            while (!mt.ftpsendingstatus) ;
            // File name is "S", the tenant number padded to 5, the terminal number padded to 4,
            // then MMddyyyy. With tenant 50 and terminal 1 it starts "S000500001".
            String uri = "ftp://" + cls_globalvariables.Accred_FTPAddress + "/S"+cls_globalvariables.Accred_TenantNoOrAccountNo.PadLeft(5, '0') + cls_globalvariables.Terminal.PadLeft(4, '0') + DateTime.Now.ToString("MMddyyyy") + ".SALE";
            // The expected result is that the FTP check returns True. CheckValuesDT turns the
            // queued expected and actual rows into ResultDT.
            TestingValuesDT.Rows.Add("Bool", "True", glob_func.FileExistInFTP(uri, cls_globalvariables.Accred_FTPUsername, cls_globalvariables.Accred_FTPPassword));
            ResultDT = glob_func.CheckValuesDT(TestingValuesDT);
            glob_func.MakeLogResult(LogList, ResultDT, "LANVETOR FTP SENDING");
            return LogList;
        }

        public List<String> COMPLETETEST()
        {
            glob_func.ChangeSettingFile("ACCRED_TennantNoOrAccountNo", "50");
            glob_func.ChangeSettingFile("terminaldigit", "1");
            LogList.Add("LANVETOR - E COMPLETE TEST");
            newproducts.Add(products[4]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, 1);

            LogList.Add("LANVETOR - I COMPLETE TEST");            
            discountpercent = (decimal)0.2;
            newproducts.Add(products[8]);
            // This uses the overload that takes quantities and indices explicitly and passes the
            // still-empty fields. Promotions are off and a regular discount of 0.2 is applied.
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, !NoDiscount, "REGDISC", priceadj, discountpercent, 1, PaymentDT, quantities, indices);
            
            LogList.Add("LANVETOR - E+I COMPLETE TEST");
            newproducts.Add(products[4]);
            newproducts.Add(products[8]);
            // Item 0 (products[4]) gets quantity 2 and item 1 (products[8]) gets quantity 3. The
            // argument order is quantity, then index.
            ChangeItemQuantity(2, 0);
            ChangeItemQuantity(3, 1);
            // discountpercent was reset to -1 by the previous NewTrans, but NoDiscount is true, so
            // Discount is not called.
            NewTrans(newproducts, false, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT, quantities, indices);
            
            LogList.Add("LANVETOR - E COMPLETE TEST");
            newproducts.Add(products[4]);
            // priceadj and discountpercent are both -1 here, so the PWD discount is requested with
            // those values.
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "PWDDISC", priceadj, discountpercent, 1, PaymentDT);
            
            LogList.Add("LANVETOR - I COMPLETE TEST");
            newproducts.Add(products[8]);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, !NoDiscount, "SCDISC", priceadj, discountpercent, 1, PaymentDT);

            LogList.Add("LANVETOR - A+C-E COMPLETE TEST");
            newproducts.Add(products[0]);
            newproducts.Add(products[2]);
            newproducts.Add(products[4]);
            // The third item, products[4], gets quantity -1, which makes it a return, and the
            // payment is given this refundOR.
            ChangeItemQuantity(-1, 2);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT, cls_globalvariables.BranchId + "10000003");

            LogList.Add("LANVETOR - E COMPLETE TEST");
            newproducts.Add(products[4]);
            ChangeItemQuantity(-1, 0);
            NewTrans(newproducts, ccnolist, gcnolist, bcnolist, NoDiscount, "", priceadj, discountpercent, 1, PaymentDT, cls_globalvariables.BranchId + "10000003");
            // Voids the transaction numbered as the branch id plus '10000001' once all sales are
            // in.
            modulefunc.VoidTrans(cls_globalvariables.BranchId + "10000001");

            // The Z reading is made before the sales file is written to the test log path and
            // compared with the 'FM 2.SALE' baseline.
            mt_func.MakeZRead(false);
            AccreditationSalesReport salesReport = new AccreditationSalesReport();
            salesReport.SendToPath(mt.mtsaleslogpath, DateTime.Now, accredFunc.Type.Daily);
            string expectedfile = Application.StartupPath + "/mt_basis/FM 2.SALE";
            string resultfile = mt.mtsaleslogpath + "/S" + cls_globalvariables.Accred_TenantNoOrAccountNo.PadLeft(5, '0') + cls_globalvariables.Terminal.PadLeft(4, '0') + DateTime.Now.ToString("MMddyyyy") + ".SALE";
            ResultDT = glob_func.CompareValuesFilesFM(expectedfile, resultfile);
            glob_func.MakeLogResult(LogList, ResultDT, "LANVETOR COMPLETE TEST");
            return LogList;
        }

        //CREATE INVOICE 
        public void NewTrans(List<String> products, List<string> ccnolist, List<string> gcnolist, List<string> bcnolist, int paymenttype)
        {
            // The simplest path, with no quantity changes and no discount. Any queued indices and
            // quantities are dropped unused by ResetData.
            modulefunc.CreateInvoice();
            modulefunc.AddProducts(products);
            modulefunc.Payment(paymenttype, ccnolist, gcnolist, bcnolist, PaymentDT);
            ResetData();
        }

        /// <summary>
        /// Quantity changes come from the indices and quantities fields, not from parameters.
        /// Discount runs only when the NoDiscount argument is false.
        /// </summary>
        public void NewTrans(List<String> products, List<String> ccnolist, List<string> gcnolist, List<string> bcnolist, bool NoDiscount, string discounttype, decimal priceadj, decimal discountpercent, int paymenttype, DataTable paymentdt)
        {
            modulefunc.CreateInvoice();
            modulefunc.AddProducts(products);
            modulefunc.ChangeItemsQty(indices, quantities);
            if (!NoDiscount)
            {
                modulefunc.Discount(discounttype, priceadj, discountpercent);
            }
            modulefunc.Payment(paymenttype, ccnolist, gcnolist, bcnolist, paymentdt);
            ResetData();
        }

        /// <summary>
        /// Same as the overload above, except that Payment also receives refundOR.
        /// </summary>
        public void NewTrans(List<String> products, List<String> ccnolist, List<string> gcnolist, List<string> bcnolist, bool NoDiscount, string discounttype, decimal priceadj, decimal discountpercent, int paymenttype, DataTable paymentdt, string refundOR)
        {
            modulefunc.CreateInvoice();
            modulefunc.AddProducts(products);
            modulefunc.ChangeItemsQty(indices, quantities);
            if (!NoDiscount)
            {
                modulefunc.Discount(discounttype, priceadj, discountpercent);
            }
            modulefunc.Payment(paymenttype, ccnolist, gcnolist, bcnolist, paymentdt, refundOR);
            ResetData();
        }

        /// <summary>
        /// Takes quantities and indices as parameters in that order, but passes them to
        /// ChangeItemsQty as indices, then quantities. POSPromotion runs before any discount.
        /// </summary>
        public void NewTrans(List<String> products, bool pospromotion, List<String> ccnolist, List<string> gcnolist, List<string> bcnolist, bool NoDiscount, string discounttype, decimal priceadj, decimal discountpercent, int paymenttype, DataTable paymentdt, List<int> quantities, List<int> indices)
        {
            modulefunc.CreateInvoice();
            modulefunc.AddProducts(products);
            modulefunc.ChangeItemsQty(indices, quantities);
            modulefunc.POSPromotion(pospromotion);
            if (!NoDiscount)
            {
                modulefunc.Discount(discounttype, priceadj, discountpercent);
            }
            modulefunc.Payment(paymenttype, ccnolist, gcnolist, bcnolist, paymentdt);
            ResetData();
        }

        /// <summary>
        /// Appends -1 to the quantities field for each index. With an empty queue, indices {0, 2}
        /// give quantities {-1, -1}, which turns both items into returns.
        /// </summary>
        public void RefundItems(List<string> products, List<int> indices, List<String> ccnolist, List<string> gcnolist, List<string> bcnolist, int paymenttype, DataTable paymentdt)
        {
            modulefunc.CreateInvoice();
            modulefunc.AddProducts(products);
            for (int i = 0; i < indices.Count; i++)
            {
                quantities.Add(-1);
            }
            modulefunc.ChangeItemsQty(indices, quantities);
            modulefunc.Payment(paymenttype, ccnolist, gcnolist, bcnolist, paymentdt);
            ResetData();
        }

        public void ResetData()
        {
            newproducts = new List<string>();
            ccnolist = new List<string>();
            gcnolist = new List<string>();
            bcnolist = new List<string>();
            indices = new List<int>();
            quantities = new List<int>();
            PaymentDT = glob_func.CreatePaymentDT();
            priceadj = -1;
            discountpercent = -1;
        }

        /// <summary>
        /// A name outside the five cases adds nothing. The list is cleared after the next
        /// transaction.
        /// </summary>
        public void AddCreditCardNo(string name)
        {
            switch (name) 
            {
                case "diners":
                    ccnolist.Add("2000000000000000");
                    break;
                case "amex":
                    ccnolist.Add("3400000000000000");
                    break;
                case "jcb":
                    ccnolist.Add("3500000000000000");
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
        /// Queues a product and its item index for a refund. These fill newproducts and indices,
        /// which RefundItems can be given.
        /// </summary>
        public void AddRefundItems(int productindex, int refundindex)
        {
            newproducts.Add(products[productindex]);
            indices.Add(refundindex);
        }

        /// <summary>
        /// Queues one quantity change. For example, ChangeItemQuantity(3, 1) sets the second item
        /// to 3 in the next NewTrans that applies changes.
        /// </summary>
        public void ChangeItemQuantity(int quantity, int index)
        {
            quantities.Add(quantity);
            indices.Add(index);
        }
    }
}
