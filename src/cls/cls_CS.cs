/*
 * Holds two plain records: a quantity and price pair, and a person record with an ID, full name,
 * decimal limit and integer mode; each is filled by a setter and read back by getters with no
 * checks.
 */
using System;

namespace RetailPOS.cls
{
    class cls_qtypromo
    {
        #region declaration
        private decimal quantity;
        private decimal price;
        #endregion
        /// <summary>
        /// Starts both values at zero, so an unset instance reads back a zero quantity and zero
        /// price.
        /// </summary>
        public cls_qtypromo()
        {
            this.quantity = 0;
            this.price = 0;
        }
        public cls_qtypromo(decimal quantity_d, decimal price_d)
        {
            set_qtypromo(quantity_d, price_d);
        }
        public void set_qtypromo(decimal quantity_d, decimal price_d)
        {
            quantity = quantity_d;
            price = price_d;
        }
        public decimal get_price()
        {
            return price;
        }
        public decimal get_qty()
        {
            return quantity;
        }
    }
    public class cls_senior
    {
        #region declaration
        private string idnumber;
        private string fullname;
        private decimal seniorlimit;
        private Int32 mode;
        #endregion

        /// <summary>
        /// Sets the ID and name to empty and mode to 1; the limit is not assigned, so it stays at
        /// the decimal default of zero until set_senior runs.
        /// </summary>
        public cls_senior()
        {
            this.idnumber = "";
            this.fullname = "";
            this.mode = 1;
        }
        public void set_senior(string idnumber_d, string fullname_d, decimal seniorlimit_d, Int32 mode)
        {
            this.idnumber = idnumber_d;
            this.fullname = fullname_d;
            this.seniorlimit = seniorlimit_d;
            // The parameter has the same name as the field, so this is needed to write the field
            // and not the parameter.
            this.mode = mode;
        }
        public string get_idnumber()
        {
            return idnumber;
        }
        public string get_fullname()
        {
            return fullname;
        }
        public decimal get_seniorlimit()
        {
            return seniorlimit;
        }
        public int GetMode()
        {
            return mode;
        }
    }
}
