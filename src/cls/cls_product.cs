namespace RetailPOS.cls
{
    /// <summary>
    /// One product as the till and the product screens hold it.
    /// </summary>
    public class cls_product
    {
        private string productname = "";
        private string barcode = "";
        private string memo = "";
        private decimal price;

        public void setProductName(string value) { productname = value; }
        public void setBarcode(string value) { barcode = value; }
        public void setMemo(string value) { memo = value; }
        public void setPrice(decimal value) { price = value; }

        public string getProductName() { return productname; }
        public string getBarcode() { return barcode; }
        public string getMemo() { return memo; }
        public decimal getPrice() { return price; }
    }
}
