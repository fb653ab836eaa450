/*
 * Drives the POS main form through the same key handler a cashier's keystrokes reach, so tests can
 * build sales, discounts, payments, voids and reprints. Each action writes the values a dialog
 * would ask for into the static mt class, then calls POSMain_KeyDown with a prepared key such as
 * F1, F2, F5, F6, F8 or F12. Payment and mt_makepayment work as a pair: Payment stores the tender
 * type, the card, gift cheque and bank cheque numbers and a payment table in mt, and
 * mt_makepayment reads them back to fill and confirm a frmPayment. mt_makesalesmemo does the same
 * with the refund OR number. mt.mainform and mt.clscur_cashier must be set before this class is
 * built and used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace RetailPOS.moduletest
{
    class module_tester_func
    {
        POSMain mainform;
        mt_global_func glob_func;
        /// <summary>
        /// Scratch reference to the form's current transaction, refreshed from get_curtrans where
        /// it is needed.
        /// </summary>
        RetailPOS.cls.cls_POSTransaction tran;
        List<string> productbclist;

        public module_tester_func()
        {
            glob_func = new mt_global_func();
            mainform = mt.mainform;

            productbclist = glob_func.CreateProductBCList();
        }

        #region Basic operations

        /// <summary>
        /// Loads test data only when product wid 990000101 is missing. The query's single count row
        /// is checked, so a database that already has that product skips the script.
        /// </summary>
        public void AddDatasToDB()
        {
            string query = "SELECT COUNT(*) FROM product " +
                            "WHERE wid = '990000101'";
            DataTable dt = mySQLFunc.getdb(query, false);
            if (dt.Rows[0]["COUNT(*)"].ToString() != "0")
                return;

            string filename = "insert_datas.sql";
            // The script path is relative, so it resolves against the process working directory.
            StreamReader sr = new StreamReader(filename);
            string script = sr.ReadToEnd();
            sr.Close();

            mySQLFunc.setdb(script, 20);
        }

        /// <summary>
        /// Starts a sale from an empty transaction list. The cashier and the checker are both set
        /// to the test cashier from mt, then F1 is sent.
        /// </summary>
        public void CreateInvoice()
        {
            mainform.Trans = new List<RetailPOS.cls.cls_POSTransaction>();
            mainform.cur_cashier = mt.clscur_cashier;
            mainform.cur_checker = mt.clscur_cashier;
            mainform.POSMain_KeyDown(null, mt.KEF1);
        }

        /// <summary>
        /// Scans each barcode in list order by writing it into the barcode box and sending Enter,
        /// so duplicates are scanned twice. Afterwards it fetches the current transaction again and
        /// redraws its product list.
        /// </summary>
        public void AddProducts(List<string> products)
        {
            tran = mainform.get_curtrans();
            foreach (string p in products)
            {
                mainform.txtBarcode.Text = p;
                mainform.POSMain_KeyDown(null, mt.KEENTER);
            }

            tran = mainform.get_curtrans();
            mainform.refresh_productlist_data(tran);
        }
        #endregion

        #region Discount Calling
        /// <summary>
        /// Applies a discount to the current sale. The type code is mapped to the branch's
        /// discounttype row by its particular text, and that row's wid is staged in mt before F12
        /// is sent with menu command F6.
        /// </summary>
        public void Discount(string type, decimal priceadj, decimal discountpercent)
        {
            // Only discount types of the configured branch are candidates for the lookup below.
            string query = "SELECT wid, particular FROM discounttype where branchid = '" + cls.cls_globalvariables.BranchId + "'";
            DataTable dt = mySQLFunc.getdb(query, false);

            // 1 serves as the unset marker. An unknown type code, or a lookup that yields 1, ends
            // up staging wid 0.
            long discounttype = 1;
            tran = mainform.get_curtrans();
            switch (type)
            {
                case "MEMDISC":
                    discounttype = glob_func.GetColumnValue(dt, "particular", "Member Discount", "wid");
                    break;

                case "POSPROMODISC":
                    discounttype = glob_func.GetColumnValue(dt, "particular", "POS Promotion", "wid");
                    break;

                case "EMPDISC":
                    discounttype = glob_func.GetColumnValue(dt, "particular", "Employee Discount", "wid");
                    break;

                case "PWDDISC":
                    discounttype = glob_func.GetColumnValue(dt, "particular", "PWD Discount", "wid");
                    break;

                case "GPCDISC":
                    discounttype = glob_func.GetColumnValue(dt, "particular", "GPC Discount", "wid");
                    break;

                case "VIPDISC":
                    discounttype = glob_func.GetColumnValue(dt, "particular", "VIP Discount", "wid");
                    break;

                case "DISC1":
                    discounttype = glob_func.GetColumnValue(dt, "particular", "Discount 1", "wid");
                    break;

                case "DISC2":
                    discounttype = glob_func.GetColumnValue(dt, "particular", "Discount 2", "wid");
                    break;

                case "DISC3":
                    discounttype = glob_func.GetColumnValue(dt, "particular", "Discount 3", "wid");
                    break;

                case "DISC4":
                    discounttype = glob_func.GetColumnValue(dt, "particular", "Discount 4", "wid");
                    break;

                case "DISC5":
                    discounttype = glob_func.GetColumnValue(dt, "particular", "Discount 5", "wid");
                    break;

                case "DISC6":
                    discounttype = glob_func.GetColumnValue(dt, "particular", "Discount 6", "wid");
                    break;

                case "PROMOQTYDISC":
                    discounttype = glob_func.GetColumnValue(dt, "particular", "Promo QTY", "wid");
                    break;

                // Senior and non-VAT discounts skip the F6 path entirely. They stage a filled
                // customer object and menu command F7, press F12 and return, so priceadj and
                // discountpercent are ignored for them.
                case "SCDISC":
                    mt.frmmenu_command = "F7";
                    cls.cls_senior clssenior = new cls.cls_senior();
                    clssenior.set_senior("123456789", "Senior Test", 300, 1);
                    mt.clssenior = clssenior;
                    mainform.POSMain_KeyDown(null, mt.KEF12);
                    return;

                case "NONVATDISC":
                    mt.frmmenu_command = "F7";
                    cls.cls_nonvat clsnonvat = new cls.cls_nonvat();
                    clsnonvat.set_nonvat("123456789", "Non-Vat Test", "Address Test", "1234567");
                    mt.clsnonvat = clsnonvat;
                    mainform.POSMain_KeyDown(null, mt.KEF12);
                    return;
            }

            mt.frmmenu_command = "F6";

            // -1 in either amount argument means not given and is staged as 0. Discount("DISC1",
            // -1, 10) stages the wid of "Discount 1", a new price of 0 and a discount of 10.
            if (discounttype != 1) mt.frmdiscount_wid = discounttype; else mt.frmdiscount_wid = 0;
            if (priceadj != -1) mt.frmdiscount_newprice = priceadj; else mt.frmdiscount_newprice = 0;
            if (discountpercent != -1) mt.frmdiscount_discount = discountpercent; else mt.frmdiscount_discount = 0;
            mainform.POSMain_KeyDown(null, mt.KEF12);
        }
        #endregion

        #region Payment Calling
        /// <summary>
        /// Only stages the inputs and sends F8; mt_makepayment reads these same mt fields to build
        /// the payment. A type of 0 or less makes it use paymentdt instead of paying the total with
        /// one tender.
        /// </summary>
        public void Payment(int type, List<string> ccnolist, List<string> gcnolist, List<string> bcnolist, DataTable paymentdt)
        {
            // 1 = cash, 2 = creditcard, 3 = debitcard, 4 = giftcheque, 5 = bankcheque, 6 = eplus, 7 - smac, 8 = onlinedeal, 9 = coupon
            mt.frmpayment_type = type;
            mt.frmpayment_ccnolist = ccnolist;
            mt.frmpayment_gcnolist = gcnolist;
            mt.frmpayment_bcnolist = bcnolist;
            mt.frmpayment_paymentdt = paymentdt;

            mainform.POSMain_KeyDown(null, mt.KEF8);
        }

        /// <summary>
        /// Same as the other overload, but also stages a refund OR number that mt_makesalesmemo
        /// copies into the memo text.
        /// </summary>
        public void Payment(int type, List<string> ccnolist, List<string> gcnolist, List<string> bcnolist, DataTable paymentdt, string refundOR)
        {
            // 1 = cash, 2 = creditcard, 3 = debitcard, 4 = giftcheque, 5 = bankcheque, 6 = eplus, 7 - smac, 8 = onlinedeal, 9 = coupon
            mt.frmpayment_type = type;
            mt.frmpayment_ccnolist = ccnolist;
            mt.frmpayment_gcnolist = gcnolist;
            mt.frmpayment_bcnolist = bcnolist;
            mt.frmpayment_paymentdt = paymentdt;
            mt.frmsalesmemo_refundorno = refundOR;

            mainform.POSMain_KeyDown(null, mt.KEF8);
        }
        #endregion

        #region Promotion Calling
        /// <summary>
        /// Does nothing when go is false. Otherwise it picks the promotion with that fixed id under
        /// menu command P and sends F12.
        /// </summary>
        public void POSPromotion(bool go)
        {
            if (go)
            {
                mt.frmmenu_command = "P";
                mt.frmpromo_promochosen = 100000001;
                mainform.POSMain_KeyDown(null, mt.KEF12);
            }
        }
        #endregion

        #region Membership
        /// <summary>
        /// Stages the member card id under menu command F8 and sends F12.
        /// </summary>
        public void MemberDiscount(string cardid)
        {
            mt.frmmenu_command = "F8";
            mt.member_cardid = cardid;
            mainform.POSMain_KeyDown(null, mt.KEF12);
        }
        #endregion

        #region Others
        public void AddCustomer(long wid)
        {
            mt.clscustomer_wid = wid;
            mainform.POSMain_KeyDown(null, mt.KEF2);
        }

        /// <summary>
        /// indices and qty are parallel lists: row indices[k] is set to qty[k], one F5 per row.
        /// With indices {0, 2} and qty {3, 1}, row 0 becomes 3 and row 2 becomes 1. A qty list
        /// shorter than indices throws, and any extra quantities are ignored.
        /// </summary>
        public void ChangeItemsQty(List<int> indices, List<int> qty)
        {
            tran = mainform.get_curtrans();
            int index = 0;
            foreach (int i in indices)
            {
                mt.frmprodqty_qty = Convert.ToDecimal(qty[index]);
                mainform.row_index = i;
                mainform.POSMain_KeyDown(null, mt.KEF5);
                index++;
            }
        }

        public void VoidPrevTrans()
        {
            // An empty OR number is staged here, while VoidTrans stages a specific one; both then
            // send F6.
            mt.frmvoid_orno = "";
            mainform.POSMain_KeyDown(null, mt.KEF6);
        }

        public void VoidTrans(string orno)
        {
            mt.frmvoid_orno = orno;
            mainform.POSMain_KeyDown(null, mt.KEF6);
        }

        public void ReprintReceipt()
        {
            mt.frmmenu_command = "F4";

            // Picks the highest OR number for this terminal and branch. MAX without GROUP BY still
            // yields one row when nothing matches, with a DBNull value whose ToString is an empty
            // string.
            DataTable ordt = mySQLFunc.getdb("SELECT MAX(`ornumber`) as `ornumber` FROM `saleshead` \r\n" +
                            "WHERE `terminalno` = " + cls.cls_globalvariables.Terminal + "\r\n" +
                                "AND `branchid` = " + cls.cls_globalvariables.BranchId, false);

            if (ordt.Rows.Count > 0)
            {
                mt.frmreprint_orno = ordt.Rows[0]["ornumber"].ToString();
                mainform.POSMain_KeyDown(null, mt.KEF12);
            }
        }
        #endregion

        #region Called Methods of Dialogs
        /// <summary>
        /// Builds a frmPayment from the tender inputs staged in mt and confirms it. It returns null
        /// when mt.failpayment is set after OK is clicked, and the form otherwise. The staged lists
        /// and table must be non-null, since they are iterated below.
        /// </summary>
        public frmPayment mt_makepayment(RetailPOS.cls.cls_POSTransaction tran)
        {
            mt_global_func glob_func = new mt_global_func();
            int type = mt.frmpayment_type;
            List<string> ccnolist = mt.frmpayment_ccnolist;
            List<string> gcnolist = mt.frmpayment_gcnolist;
            List<string> bcnolist = mt.frmpayment_bcnolist;
            DataTable paymentdt = mt.frmpayment_paymentdt;

            frmPayment frmMethod = new frmPayment();
            cls.cls_payment pay = new cls.cls_payment();
            cls.cls_bankcheque bankcheque = new cls.cls_bankcheque();
            frmCardInfo newCardDialog;
            frmCardInfo newDebitCardDialog;
            frmGiftChequeInfo newGCDialog;
            List<cls.cls_cardinfo> lstcardinfo = new List<cls.cls_cardinfo>();
            List<cls.cls_cardinfo> lstdebitcardinfo = new List<cls.cls_cardinfo>();
            List<cls.cls_giftchequeinfo> lstgcinfo = new List<cls.cls_giftchequeinfo>();
            List<cls.cls_bankcheque> lstbankcheque = new List<cls.cls_bankcheque>();
            DateTime datenow = DateTime.Now;
            decimal amount = 0;

            // Every staged gift cheque has its status set to "1" in the database, here and again
            // after the tenders are built.
            foreach (string g in gcnolist)
                glob_func.ChangeValueInDB("giftcheque", "chequeno", g, "status", "1");

            // A positive type pays the full product-list total with that single tender. Zero or
            // below reads the tender amounts from paymentdt.
            if (type > 0)
            {
                amount = tran.get_productlist().get_totalamount();

                switch (type)
                {
                    case 1:
                        pay.set_cash(amount);
                        break;
                    // Each card number gets its own dialog and is charged the full total. Two
                    // credit cards on a 500 sale therefore tender 500 each, 1000 in all.
                    case 2:
                        foreach (string c in ccnolist)
                        {
                            newCardDialog = new frmCardInfo();
                            newCardDialog.txtAmount_d.Text = amount.ToString();
                            newCardDialog.txtCardHolder_d.Text = "Creditcard Test";
                            newCardDialog.txtCardNo_d.Text = c;
                            newCardDialog.txtValidThru_m.Text = datenow.ToString("MM");
                            newCardDialog.txtValidThru_y.Text = datenow.ToString("yyyy");
                            newCardDialog.txtApprovalCode_d.Text = "Approve Test";
                            newCardDialog.cardinfos = new List<cls.cls_cardinfo>();
                            newCardDialog.btnAdd_Click(null, null);
                            newCardDialog.btnOK_Click(null, null);
                            lstcardinfo.AddRange(newCardDialog.cardinfos);
                        }
                        pay.set_creditcard(lstcardinfo);
                        break;
                    case 3:
                        foreach (string d in ccnolist)
                        {
                            newDebitCardDialog = new frmCardInfo();
                            newDebitCardDialog.txtAmount_d.Text = amount.ToString();
                            newDebitCardDialog.txtCardHolder_d.Text = "Debitcard Test";
                            newDebitCardDialog.txtCardNo_d.Text = d;
                            newDebitCardDialog.txtValidThru_m.Text = datenow.ToString("MM");
                            newDebitCardDialog.txtValidThru_y.Text = datenow.ToString("yyyy");
                            newDebitCardDialog.txtApprovalCode_d.Text = "Approve Test";
                            newDebitCardDialog.cardinfos = new List<cls.cls_cardinfo>();
                            newDebitCardDialog.btnAdd_Click(null, null);
                            newDebitCardDialog.btnOK_Click(null, null);
                            lstdebitcardinfo.AddRange(newDebitCardDialog.cardinfos);
                        }
                        pay.set_debitcard(lstdebitcardinfo);
                        break;
                    // Each gift cheque's database amount is set to the full total before it is
                    // scanned in through the dialog's Enter key handler.
                    case 4:
                        foreach (string gc in gcnolist)
                        {
                            newGCDialog = new frmGiftChequeInfo();
                            glob_func.ChangeValueInDB("giftcheque", "chequeno", gc, "amount", amount.ToString());
                            newGCDialog.txtScan.Text = gc;
                            newGCDialog.giftchequeinfos = new List<cls.cls_giftchequeinfo>();
                            newGCDialog.txtScan_KeyPress(null, mt.KPEENTER);
                            newGCDialog.btnOK_Click(null, null);
                            lstgcinfo.AddRange(newGCDialog.giftchequeinfos);
                        }
                        pay.set_giftcheque(lstgcinfo);
                        break;
                    case 5:
                        foreach (string bc in bcnolist)
                        {
                            bankcheque = new cls.cls_bankcheque();
                            bankcheque.setbankchequeinfo(datenow, bc, amount, "Bank Cheque Test", "Bank Test", true);
                            lstbankcheque.Add(bankcheque);
                        }
                        pay.set_bankcheque(lstbankcheque);
                        break;
                    case 6:
                        pay.set_eplus(amount);
                        break;
                    case 7:
                        pay.set_smac(amount);
                        break;
                    case 8:
                        pay.set_onlinedeal(amount);
                        break;
                    case 9:
                        pay.set_coupon(amount);
                        break;
                }
            }
            else
            {
                // The counters advance through ccnolist, gcnolist and bcnolist across all rows, so
                // the lists must hold as many numbers as there are non-empty card, gift cheque and
                // bank cheque cells. Credit and debit cells share cardindex.
                int cardindex = 0;
                int gcindex = 0;
                int bcindex = 0;

                foreach (DataRow dr in paymentdt.Rows)
                {
                    // Column i holds tender type i + 1: 0 cash, 1 credit card, 2 debit card, 3
                    // gift cheque, 4 bank cheque, 5 eplus, 6 smac, 7 online deal, 8 coupon. Empty
                    // cells are skipped and columns past 8 are ignored. A row with 500 in column 0
                    // and 250 in column 1 tenders 500 cash and 250 on ccnolist[0].
                    for (int i = 0; i < paymentdt.Columns.Count; i++)
                    {
                        if (dr[i].ToString() != "")
                        {
                            switch (i)
                            {
                                case 0:
                                    pay.set_cash(Convert.ToDecimal(dr[i]));
                                    break;

                                case 1:
                                    newCardDialog = new frmCardInfo();
                                    newCardDialog.txtAmount_d.Text = dr[i].ToString();
                                    newCardDialog.txtCardHolder_d.Text = "Creditcard Test";
                                    newCardDialog.txtCardNo_d.Text = ccnolist[cardindex].ToString();
                                    newCardDialog.txtValidThru_m.Text = datenow.ToString("MM");
                                    newCardDialog.txtValidThru_y.Text = datenow.ToString("yyyy");
                                    newCardDialog.txtApprovalCode_d.Text = "Approve Test";
                                    newCardDialog.cardinfos = new List<cls.cls_cardinfo>();
                                    newCardDialog.btnAdd_Click(null, null);
                                    newCardDialog.btnOK_Click(null, null);
                                    lstcardinfo.AddRange(newCardDialog.cardinfos);
                                    cardindex++;
                                    break;

                                case 2:
                                    newDebitCardDialog = new frmCardInfo();
                                    newDebitCardDialog.txtAmount_d.Text = dr[i].ToString();
                                    newDebitCardDialog.txtCardHolder_d.Text = "Debitcard Test";
                                    newDebitCardDialog.txtCardNo_d.Text = ccnolist[cardindex].ToString();
                                    newDebitCardDialog.txtValidThru_m.Text = datenow.ToString("MM");
                                    newDebitCardDialog.txtValidThru_y.Text = datenow.ToString("yyyy");
                                    newDebitCardDialog.txtApprovalCode_d.Text = "Approve Test";
                                    newDebitCardDialog.cardinfos = new List<cls.cls_cardinfo>();
                                    newDebitCardDialog.btnAdd_Click(null, null);
                                    newDebitCardDialog.btnOK_Click(null, null);
                                    lstdebitcardinfo.AddRange(newDebitCardDialog.cardinfos);
                                    cardindex++;
                                    break;

                                case 3:
                                    newGCDialog = new frmGiftChequeInfo();
                                    amount = Convert.ToDecimal(dr[i]);
                                    glob_func.ChangeValueInDB("giftcheque", "chequeno", gcnolist[gcindex].ToString(), "amount", amount.ToString());
                                    newGCDialog.txtScan.Text = gcnolist[gcindex].ToString();
                                    newGCDialog.giftchequeinfos = new List<cls.cls_giftchequeinfo>();
                                    newGCDialog.txtScan_KeyPress(null, mt.KPEENTER);
                                    newGCDialog.btnOK_Click(null, null);
                                    lstgcinfo.AddRange(newGCDialog.giftchequeinfos);
                                    gcindex++;
                                    break;

                                case 4:
                                    bankcheque = new cls.cls_bankcheque();
                                    bankcheque.setbankchequeinfo(datenow, bcnolist[bcindex].ToString(), Convert.ToDecimal(dr[i]), "Bank Cheque Test", "Bank Test", true);
                                    lstbankcheque.Add(bankcheque);
                                    bcindex++;
                                    break;

                                case 5:
                                    pay.set_eplus(Convert.ToDecimal(dr[i]));
                                    break;

                                case 6:
                                    pay.set_smac(Convert.ToDecimal(dr[i]));
                                    break;

                                case 7:
                                    pay.set_onlinedeal(Convert.ToDecimal(dr[i]));
                                    break;

                                case 8:
                                    pay.set_coupon(Convert.ToDecimal(dr[i]));
                                    break;
                            }
                        }
                    }
                    // The card, gift cheque and bank cheque lists accumulate over all rows and are
                    // handed to the payment again after each row, so after the last row they hold
                    // every row's entries.
                    pay.set_creditcard(lstcardinfo);
                    pay.set_debitcard(lstdebitcardinfo);
                    pay.set_giftcheque(lstgcinfo);
                    pay.set_bankcheque(lstbankcheque);
                }
            }

            foreach (string g in gcnolist)
                glob_func.ChangeValueInDB("giftcheque", "chequeno", g, "status", "1");

            // The form is driven directly by calling its load and OK handlers, with the
            // transaction's current total as the amount due.
            frmMethod.paymentdata = pay;
            frmMethod.totalamtdue = tran.get_productlist().get_totalamount();

            frmMethod.frmPayment_Load(null, null);
            frmMethod.btnOK_Click(null, null);
            
            
            // The flag is cleared before returning so one failed payment does not make the next
            // call fail too.
            if (mt.failpayment)
            {
                mt.failpayment = false;
                return null;
            }

            return frmMethod;
        }

        /// <summary>
        /// Prepares a sales memo for the given transaction, using the refund OR number staged by
        /// the second Payment overload as the memo text.
        /// </summary>
        public frmSalesmemo mt_makesalesmemo(RetailPOS.cls.cls_POSTransaction tran)
        {
            frmSalesmemo frmmemo = new frmSalesmemo();
            frmmemo.txtMemo_d.Text = mt.frmsalesmemo_refundorno;
            frmmemo.salesheadwid = tran.getWid();
            return frmmemo;
        }
        #endregion
    }
}
