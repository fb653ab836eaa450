using System.Collections.Generic;
using System.Linq;

namespace RetailPOS.cls
{
    /// <summary>
    /// The lines of one invoice, in scan order, the discount on the whole invoice (a
    /// `discounttype` type of 10 and above, `salesheaddiscounts`), and the totals the receipt and
    /// the sale rows take from them.
    /// </summary>
    public class cls_productlist
    {
        private List<cls_product> productlist = new List<cls_product>();
        private int headdiscounttype;
        private decimal headdiscount;

        public List<cls_product> get_productlist() { return productlist; }

        public void set_headdiscount(int type, decimal amount)
        {
            headdiscounttype = type;
            headdiscount = amount;
        }
        public int get_headdiscounttype() { return headdiscounttype; }
        public decimal get_headdiscount() { return headdiscount; }

        /// <summary>The lines' amounts less the discount on the whole invoice: the amount due.</summary>
        public decimal get_totalamount() { return productlist.Sum(p => p.getAmount()) - headdiscount; }
        public decimal get_totalqty() { return productlist.Sum(p => p.getQty()); }

        /// <summary>Amount of the VAT-able lines, VAT included.</summary>
        public decimal get_vatablesale() { return productlist.Where(p => p.getIsVat() && !p.getVatExempt()).Sum(p => p.getAmount()); }
        public decimal get_nonvatsale() { return productlist.Where(p => !p.getIsVat() || p.getVatExempt()).Sum(p => p.getAmount()); }
        public decimal get_vat() { return productlist.Sum(p => p.getVat() * p.getQty()); }
        public bool get_isnonvat() { return productlist.Any(p => !p.getIsVat() || p.getVatExempt()); }
    }
}
