/*
 * Holds static state shared by the module test classes and the POS form. Test helpers write each
 * dialog's answers here before sending a key to POSMain, and the payment and sales memo builders
 * read them back. It also keeps ready-made key event arguments, flags for printing, FTP completion
 * and payment failure, the cashier and shared form, the clock value to restore, and fixed log
 * message texts. Everything is static, so a value stays set until it is overwritten, and one test
 * can see what an earlier test left behind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace RetailPOS.moduletest
{    
    public static class mt
    {
        #region STRINGS
        /// <summary>
        /// Both folders sit under the application's startup folder, not the working directory.
        /// </summary>
        public static string mtbasispath = System.Windows.Forms.Application.StartupPath + @"\mt_basis\";
        public static string mtsaleslogpath = System.Windows.Forms.Application.StartupPath + @"\SalesLog\";
        #endregion

        #region INTEGERS AND LONGS
        /// <summary>
        /// Tender type read by mt_makepayment. Positive values pay the whole total with one tender,
        /// and zero or below uses frmpayment_paymentdt.
        /// </summary>
        public static int frmpayment_type { get; set; }
        public static int frmpromo_promochosen { get; set; }

        public static long clscustomer_wid { get; set; }
        public static long frmdiscount_wid { get; set; }
        /// <summary>
        /// Fixed user wids kept here as they stand.
        /// </summary>
        public static long adminwid = 1;
        public static long userwid = 10;
        #endregion

        #region DECIMALS
        /// <summary>
        /// Quantity staged before F5 is sent; ChangeItemsQty sets it once for each row it changes.
        /// </summary>
        public static decimal frmprodqty_qty { get; set; }

        /// <summary>
        /// Staged by Discount, with 0 standing in for an amount that was passed as -1.
        /// </summary>
        public static decimal frmdiscount_newprice { get; set; }
        public static decimal frmdiscount_discount { get; set; }
        #endregion

        #region LISTS
        /// <summary>
        /// Start as null until Payment stages them, and mt_makepayment iterates the gift cheque
        /// list unconditionally.
        /// </summary>
        public static List<string> frmpayment_ccnolist { get; set; }
        public static List<string> frmpayment_gcnolist { get; set; }
        public static List<string> frmpayment_bcnolist { get; set; }
        #endregion

        #region BOOLEANS
        private static bool saveerrorsonly_v = false;
        /// <summary>
        /// True by default, which sends MakeZRead down its printing branches.
        /// </summary>
        private static bool printreceipt_v = true;
        /// <summary>
        /// Cleared by the FTP sending check before it sends; that check waits until the value
        /// becomes true.
        /// </summary>
        private static bool ftpsendingstatus_v = false;
        /// <summary>
        /// Read and cleared by mt_makepayment, which returns null while it is set.
        /// </summary>
        private static bool failpayment_v = false;

        public static bool saveerrorsonly { get { return saveerrorsonly_v; } set { saveerrorsonly_v = value; } }
        public static bool printreceipt { get { return printreceipt_v; } set { printreceipt_v = value; } }
        public static bool ftpsendingstatus { get { return ftpsendingstatus_v; } set { ftpsendingstatus_v = value; } }

        public static bool failpayment { get { return failpayment_v; } set { failpayment_v = value; } }
        #endregion

        #region FORMS
        public static POSMain mainform { get; set; }
        #endregion

        #region DATETIME AND TIMESPANS
        /// <summary>
        /// Clock value the cut-off check restores the time of day from after moving it.
        /// </summary>
        public static DateTime currentdate { get; set; }
        #endregion

        #region DATATABLES
        /// <summary>
        /// One row per payment line, column i holding the amount for tender type i + 1. Read by
        /// mt_makepayment when the tender type is zero or less.
        /// </summary>
        public static DataTable frmpayment_paymentdt { get; set; }
        #endregion

        #region STRINGS OF TRANSACTION DETAILS
        /// <summary>
        /// Backing fields default to empty strings, so reading any of these before a test sets it
        /// gives "" rather than null.
        /// </summary>
        private static string frmvoid_orno_v = "";
        private static string frmreprint_orno_v = "";
        private static string frmmenu_command_v = "";
        private static string member_cardid_v = "";
        private static string frmsalesmemo_refundorno_v = "";

        /// <summary>
        /// An empty value is staged by VoidPrevTrans and a specific OR number by VoidTrans before
        /// F6.
        /// </summary>
        public static string frmvoid_orno { get { return frmvoid_orno_v; } set { frmvoid_orno_v = value; } }

        public static string frmreprint_orno { get { return frmreprint_orno_v; } set { frmreprint_orno_v = value; } }
        /// <summary>
        /// Menu letter or key name staged before F12, such as F4 reprint, F6 discount, F7 senior or
        /// non-VAT, F8 member and P promotion.
        /// </summary>
        public static string frmmenu_command { get { return frmmenu_command_v; } set { frmmenu_command_v = value; } }
        public static string member_cardid { get { return member_cardid_v; } set { member_cardid_v = value; } }
        public static string frmsalesmemo_refundorno { get { return frmsalesmemo_refundorno_v; } set { frmsalesmemo_refundorno_v = value; } }

        /// <summary>
        /// Customer objects staged by Discount for the senior and non-VAT paths.
        /// </summary>
        public static RetailPOS.cls.cls_senior clssenior { get; set; }
        public static RetailPOS.cls.cls_nonvat clsnonvat { get; set; }
        /// <summary>
        /// Used by CreateInvoice as both the cashier and the checker of each new sale.
        /// </summary>
        public static RetailPOS.cls.cls_user clscur_cashier { get; set; }
        #endregion

        #region KEYEVENTARGS FOR KEYINPUTS
        /// <summary>
        /// Single shared instances are passed to every simulated key press.
        /// </summary>
        public static KeyEventArgs KEH = new KeyEventArgs(Keys.H);

        public static KeyEventArgs KEF1 = new KeyEventArgs(Keys.F1);
        public static KeyEventArgs KEF2 = new KeyEventArgs(Keys.F2);
        public static KeyEventArgs KEF5 = new KeyEventArgs(Keys.F5);
        public static KeyEventArgs KEF6 = new KeyEventArgs(Keys.F6);
        public static KeyEventArgs KEF8 = new KeyEventArgs(Keys.F8);
        public static KeyEventArgs KEF12 = new KeyEventArgs(Keys.F12);

        public static KeyEventArgs KEENTER = new KeyEventArgs(Keys.Return);

        /// <summary>
        /// Carriage return for KeyPress handlers, which take a character rather than a key code.
        /// </summary>
        public static KeyPressEventArgs KPEENTER = new KeyPressEventArgs('\r');
        #endregion

        #region StringBuilderResults
        /// <summary>
        /// Fixed message texts. Several end in ": " and read as prefixes for a value such as an OR
        /// number.
        /// </summary>
        public static string logprint_orregprinted = "Regular OR printed";
        public static string logprint_orreprinted = "OR reprinted: ";
        public static string logprint_orvoided = "OR voided: ";
        public static string logprint_cardinfoprinted = "OR creditcard infos printed";
        public static string logprint_itemrefunded = "Item refunded";
        public static string logprint_vatis = "Vat is ";
        public static string logprint_tendergreaterthantotal = "Tenders are greater than Total Amount Due";
        public static string logprint_nopermission = " (No permission)";
        public static string logprint_Permission_Denied = "Permission Denied";
        public static string logprint_Permission_Granted = "Permission Granted";
        public static string logprint_noncashrefund = "Non-cash refund";
        public static string logprint_cancelunlockzread = "Unlocking Zreading has been canceled";
        public static string setseniortransaction = "Set Senior Transaction: ";
        public static string logprint_Opened_Accreditation = "[A] Open Accreditation Form";
        public static string logprint_Opened_Settings2 = "[0] Open Settings 2";
        public static string logprint_Accessing_Inventory_Denied = "Opening Inventory Denied";
        public static string logprint_Accessing_Inventory = "Opening Inventory";
        public static string logprint_Accessed_Inventory = "Inventory Opened";
        public static string logprint_gcexcess_amount = "There is an excess amount in Gift Cheque. Do you want to continue?";
        public static string logprint_Opening_CashDrawer = "Opening Cash Drawer";
        public static string logprint_Opened_CashDrawer = "Cash Drawer Opened";
        public static string logprint_Opening_SeniorTransaction = "Accessing Senior Transaction";
        public static string logprint_Opened_SeniorTransaction = "Senior Transaction Opened";
        public static string logprint_Accessing_ReprintReceipt = "Accessing Reprint Receipt";
        public static string logprint_Accessed_ReprintReceipt = "Reprint Receipt: ";
        public static string logprint_VoidedTransaction = "Voided Transaction: ";
        #endregion
    }
}
