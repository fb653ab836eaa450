using RetailPOS.cls;
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace RetailPOS.fnc
{
    /// <summary>
    /// The till's printer: receipts go through System.Drawing.Printing to the printer the
    /// setting ReceiptPrinter names.
    /// </summary>
    public static class fncHardware
    {
        public static Font font_Content = new Font(FontFamily.GenericMonospace, 8);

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
            decimal vatable = Math.Round(list.get_vatablesale() - list.get_vat(), 2);
            cls_payment pay = tran.getpayments();
            string tenders = list.get_headdiscount() != 0 ? "LESS DISCOUNT    :" + list.get_headdiscount().ToString("N2").PadLeft(29) + "\n" : "";
            foreach (var tender in new[] { Tuple.Create("CREDIT CARD", pay.get_creditamount()), Tuple.Create("DEBIT CARD", pay.get_debitamount()),
                Tuple.Create("GIFT CHEQUE", pay.get_giftchequeamount()), Tuple.Create("BANK CHEQUE", pay.get_bankchequeamount()), Tuple.Create("EPLUS", pay.get_eplus()),
                Tuple.Create("SMAC", pay.get_smac()), Tuple.Create("ONLINE DEAL", pay.get_onlinedeal()), Tuple.Create("COUPON", pay.get_coupons()) })
                if (tender.Item2 != 0)
                    tenders += tender.Item1.PadRight(17) + ":" + tender.Item2.ToString("N2").PadLeft(29) + "\n";
            if (tran.getsenior().get_fullname() != "")
                tenders += "SC/PWD           : " + tran.getsenior().get_fullname() + " " + tran.getsenior().get_idnumber() + "\n";
            return text + "\n"
                + "AMOUNT DUE       :" + list.get_totalamount().ToString("N2").PadLeft(29) + "\n"
                + tenders
                + "CASH             :" + tran.getpayments().get_cash().ToString("N2").PadLeft(29) + "\n"
                + "CHANGE           :" + tran.get_changeamount().ToString("N2").PadLeft(29) + "\n\n"
                + "VATable Sales    :" + vatable.ToString("N2").PadLeft(29) + "\n"
                + "VAT-Exempt Sales :" + list.get_nonvatsale().ToString("N2").PadLeft(29) + "\n"
                + "VAT              :" + list.get_vat().ToString("N2").PadLeft(29) + "\n";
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
