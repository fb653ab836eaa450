using System;

namespace RetailPOS.cls
{
    /// <summary>
    /// One card tendered: number, holder, expiry, approval code and amount. The brand and the
    /// card setting the readings split card sales by (`poscardpayment.cardsettingwid`: 1 Diners,
    /// 2 JCB, 3 AMEX, 4 VISA, 5 MasterCard, 0 other) follow from the number.
    /// </summary>
    public class cls_cardinfo
    {
        private string cardno = "";
        private string name = "";
        private DateTime expdate;
        private string approvalcode = "";
        private decimal amount;

        public void setcardinfo(string cardno_d, string name_d, DateTime expdate_d, string approvalcode_d, decimal amount_d)
        {
            cardno = cardno_d;
            name = name_d;
            expdate = expdate_d;
            approvalcode = approvalcode_d;
            amount = amount_d;
        }

        public string getcardno() { return cardno; }
        public string getname() { return name; }
        public DateTime getexpdate() { return expdate; }
        public string getapprovalcode() { return approvalcode; }
        public decimal getamount() { return amount; }

        public int getcardsettingwid()
        {
            if (cardno.StartsWith("34"))
                return 3;
            if (cardno.StartsWith("35"))
                return 2;
            if (cardno.StartsWith("2"))
                return 1;
            if (cardno.StartsWith("4"))
                return 4;
            if (cardno.StartsWith("5"))
                return 5;
            return 0;
        }

        public string getcardname()
        {
            return new[] { "Credit Card", "Diners", "JCB", "AMEX", "VISA", "MasterCard" }[getcardsettingwid()];
        }
    }
}
