namespace RetailPOS.cls
{
    /// <summary>
    /// One product as the till and the product screens hold it. On an invoice it is one line:
    /// getPrice is the unit price charged, getOrigPrice the price before any discount, getVat the
    /// VAT inside one unit's price (0 for a VAT-exempt product or line). A line's discounts are
    /// per unit: the VAT taken off a line made VAT-exempt (a senior's or a non-VAT sale, type 3
    /// of `salesdetaildiscounts`) and one discount of a `discounttype` type (2 senior/PWD).
    /// </summary>
    public class cls_product
    {
        private long wid;
        private string productname = "";
        private string barcode = "";
        private string memo = "";
        private decimal price;
        private decimal origprice;
        private decimal qty = 1;
        private bool isvat = true;
        private bool vatexempt;
        private bool senior;
        private decimal nonvatdiscount;
        private int discounttype;
        private decimal discount;

        public void setWid(long value) { wid = value; }
        public void setProductName(string value) { productname = value; }
        public void setBarcode(string value) { barcode = value; }
        public void setMemo(string value) { memo = value; }
        public void setPrice(decimal value) { price = value; }
        public void setOrigPrice(decimal value) { origprice = value; }
        public void setQty(decimal value) { qty = value; }
        public void setIsVat(bool value) { isvat = value; }

        /// <summary>
        /// The line's discount of that type, per unit, off the price before discounts (less the
        /// VAT taken off).
        /// </summary>
        public void setDiscount(int type, decimal amount)
        {
            discounttype = type;
            discount = amount;
            price = origprice - nonvatdiscount - discount;
        }

        /// <summary>
        /// The VAT inside the price is taken off the line; a discount it has keeps its amount.
        /// </summary>
        public void setVatExempt()
        {
            if (vatexempt)
                return;
            nonvatdiscount = isvat ? System.Math.Round(origprice * cls_globalvariables.vat / (1 + cls_globalvariables.vat), 2, System.MidpointRounding.AwayFromZero) : 0;
            vatexempt = true;
            price = origprice - nonvatdiscount - discount;
        }

        /// <summary>
        /// A senior's or PWD's line: VAT-exempt, then the rate off what is left.
        /// </summary>
        public void setSenior(decimal rate)
        {
            setVatExempt();
            senior = true;
            setDiscount(2, System.Math.Round((origprice - nonvatdiscount) * rate, 2, System.MidpointRounding.AwayFromZero));
        }

        public long getWid() { return wid; }
        public string getProductName() { return productname; }
        public string getBarcode() { return barcode; }
        public string getMemo() { return memo; }
        public decimal getPrice() { return price; }
        public decimal getOrigPrice() { return origprice; }
        public decimal getQty() { return qty; }
        public bool getIsVat() { return isvat; }
        public bool getVatExempt() { return vatexempt; }
        public bool getSenior() { return senior; }
        public decimal getNonVatDiscount() { return nonvatdiscount; }
        public int getDiscountType() { return discounttype; }
        public decimal getDiscount() { return discount; }
        public decimal getAmount() { return price * qty; }

        public decimal getVat()
        {
            return isvat && !vatexempt ? System.Math.Round(price * cls_globalvariables.vat / (1 + cls_globalvariables.vat), 2, System.MidpointRounding.AwayFromZero) : 0;
        }
    }
}
