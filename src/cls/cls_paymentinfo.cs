using System;

namespace RetailPOS.cls
{
    /// <summary>
    /// A tender given by reference (a new gift cheque): its number, amount, expiry and memo.
    /// </summary>
    public class cls_otherpaymentinfo
    {
        private string referenceno;
        private decimal amount;
        private DateTime expdate;
        private string memo;

        public cls_otherpaymentinfo(string referenceno, decimal amount, DateTime expdate, string memo)
        {
            this.referenceno = referenceno;
            this.amount = amount;
            this.expdate = expdate;
            this.memo = memo;
        }

        public string get_referenceno() { return referenceno; }
        public decimal getamount() { return amount; }
        public DateTime getexpdate() { return expdate; }
        public string get_memo() { return memo; }
    }

    /// <summary>
    /// A tender of a payment method the branch defines itself: its name and amount.
    /// </summary>
    public class cls_CustomPaymentsInfo
    {
        private string paymentname;
        private decimal amount;

        public cls_CustomPaymentsInfo(string paymentname, decimal amount)
        {
            this.paymentname = paymentname;
            this.amount = amount;
        }

        public string get_paymentname() { return paymentname; }
        public decimal get_amount() { return amount; }
    }
}
