/*
 * Holds the details of one tendered cheque. setbankchequeinfo stores all five values at once, and
 * the getters read them back. Until it is called, the texts are empty, the amount is 0 and the
 * date is DateTime.MinValue.
 */
using System;

namespace RetailPOS.cls
{
    /// <summary>
    /// One bank cheque tendered: its date, number, amount, account name and bank.
    /// </summary>
    public class cls_bankcheque
    {
        private DateTime chequedate;
        private string chequeno = "";
        private decimal amount;
        private string accountname = "";
        private string bankname = "";

        /// <summary>
        /// Overwrites all five fields together, so calling it again replaces the earlier cheque
        /// entirely.
        /// </summary>
        public void setbankchequeinfo(DateTime chequedate_d, string chequeno_d, decimal amount_d, string accountname_d, string bankname_d, bool flag)
        {
            chequedate = chequedate_d;
            chequeno = chequeno_d;
            amount = amount_d;
            accountname = accountname_d;
            bankname = bankname_d;
        }

        public DateTime getchequedate() { return chequedate; }
        public string getchequeno() { return chequeno; }
        public decimal getamount() { return amount; }
        public string getaccountname() { return accountname; }
        public string getbankname() { return bankname; }
    }
}
