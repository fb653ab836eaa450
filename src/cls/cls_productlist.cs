using System.Collections.Generic;
using System.Linq;

namespace RetailPOS.cls
{
    /// <summary>
    /// The lines of one invoice, in scan order, and the totals the receipt and the sale rows take
    /// from them.
    /// </summary>
    public class cls_productlist
    {
        private List<cls_product> productlist = new List<cls_product>();

        public List<cls_product> get_productlist() { return productlist; }

        public decimal get_totalamount() { return productlist.Sum(p => p.getAmount()); }
        public decimal get_totalqty() { return productlist.Sum(p => p.getQty()); }

        /// <summary>Amount of the VAT-able lines, VAT included.</summary>
        public decimal get_vatablesale() { return productlist.Where(p => p.getIsVat()).Sum(p => p.getAmount()); }
        public decimal get_nonvatsale() { return productlist.Where(p => !p.getIsVat()).Sum(p => p.getAmount()); }
        public decimal get_vat() { return productlist.Sum(p => p.getVat() * p.getQty()); }
        public bool get_isnonvat() { return productlist.Any(p => !p.getIsVat()); }
    }
}
