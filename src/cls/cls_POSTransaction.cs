using System;
using System.Collections.Generic;

namespace RetailPOS.cls
{
    /// <summary>
    /// One invoice at the till: its lines, and once it is paid its tenders, change, OR number,
    /// date and the `saleshead` wid it was saved under (0 and "" until then); the senior or PWD
    /// (a holder with an empty name when none) or the non-VAT holder (null when none) it is for,
    /// its customer and member (null when none), and the supervisors' approvals given on it.
    /// </summary>
    public class cls_POSTransaction
    {
        private long wid;
        private string ornumber = "";
        private DateTime datetime = DateTime.Now;
        private cls_productlist productlist = new cls_productlist();
        private cls_payment payments = new cls_payment();
        private decimal changeamount;
        private cls_senior senior = new cls_senior();
        private cls_nonvat nonvat;
        private cls_customer customer;
        private cls_member member;
        private List<cls_approval_log> approvals = new List<cls_approval_log>();
        private cls_user clerk;
        private cls_user checker;

        public void setWid(long value) { wid = value; }
        public void setORnumber(string value) { ornumber = value; }
        public void setdatetime(DateTime value) { datetime = value; }
        public void setpayments(cls_payment value) { payments = value; }
        public void set_changeamount(decimal value) { changeamount = value; }
        public void setsenior(cls_senior value) { senior = value; }
        public void setnonvat(cls_nonvat value) { nonvat = value; }
        public void setcustomer(cls_customer value) { customer = value; }
        public void setmember(cls_member value) { member = value; }

        public long getWid() { return wid; }
        public string getORnumber() { return ornumber; }
        public DateTime getdatetime() { return datetime; }
        public long gettransactionno() { return wid; }
        public cls_productlist get_productlist() { return productlist; }
        public cls_payment getpayments() { return payments; }
        public decimal get_changeamount() { return changeamount; }
        public cls_senior getsenior() { return senior; }
        public cls_nonvat getnonvat() { return nonvat; }
        public cls_customer getcustomer() { return customer; }
        public cls_member getmember() { return member; }
        public List<cls_approval_log> getapprovals() { return approvals; }

        /// <summary>The cashier who rings the invoice up (also its salesman) and its checker.</summary>
        public void setclerk(cls_user cashier, cls_user checker_d) { clerk = cashier; checker = checker_d; }
        public cls_user getclerk() { return clerk; }
        public cls_user getchecker() { return checker; }
        public cls_user getsalesman() { return clerk; }

        /// <summary>The points the member earns on this invoice, as the sale saves them.</summary>
        public decimal get_memberpoint_earn()
        {
            return member == null ? 0 : Math.Round(productlist.get_totalamount() * member.getpointrate(), 2, MidpointRounding.AwayFromZero);
        }
    }
}
