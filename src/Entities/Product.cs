/*
 * Plain product record with settable properties and no defaults, validation or behaviour of its
 * own.
 */
namespace RetailPOS.Entities
{
    public class Product
    {
        public long Wid { get; set; }
        public string Name { get; set; }
        public string Barcode { get; set; }
        public string ClientBarcode { get; set; }
        public string StockNo { get; set; }
        public decimal Price { get; set; }
        public decimal WholesalePrice { get; set; }
        public string Description { get; set; }
        public string Memo { get; set; }
        public bool IsPackage { get; set; }
        /// <summary>
        /// Inventory is an int, so stock is counted in whole units, and nothing here stops negative
        /// values.
        /// </summary>
        public int Inventory { get; set; }
    }
}
