namespace RetailPOS.cls
{
    /// <summary>
    /// One product as the till and the product screens hold it. On an invoice it is one line:
    /// getPrice is the unit price charged, getOrigPrice the price before any discount, getVat the
    /// VAT inside one unit's price (0 for a VAT-exempt product).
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

        public void setWid(long value) { wid = value; }
        public void setProductName(string value) { productname = value; }
        public void setBarcode(string value) { barcode = value; }
        public void setMemo(string value) { memo = value; }
        public void setPrice(decimal value) { price = value; }
        public void setOrigPrice(decimal value) { origprice = value; }
        public void setQty(decimal value) { qty = value; }
        public void setIsVat(bool value) { isvat = value; }

        public long getWid() { return wid; }
        public string getProductName() { return productname; }
        public string getBarcode() { return barcode; }
        public string getMemo() { return memo; }
        public decimal getPrice() { return price; }
        public decimal getOrigPrice() { return origprice; }
        public decimal getQty() { return qty; }
        public bool getIsVat() { return isvat; }
        public decimal getAmount() { return price * qty; }

        public decimal getVat()
        {
            return isvat ? System.Math.Round(price * cls_globalvariables.vat / (1 + cls_globalvariables.vat), 2, System.MidpointRounding.AwayFromZero) : 0;
        }
    }
}
