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
        /// <summary>
        /// The VAT of the VAT-able lines less their share of the discount on the whole invoice, as
        /// the reading takes it: once, from that amount.
        /// </summary>
        public decimal get_vat() { return System.Math.Round(get_subtotal_vat() * cls_globalvariables.vat / (1 + cls_globalvariables.vat), 2); }
        public bool get_isnonvat() { return productlist.Any(p => !p.getIsVat() || p.getVatExempt()); }

        /// <summary>
        /// Sales are the lines of a positive quantity, returns those of a negative one (their
        /// amounts negative); senior lines are the senior's or PWD's.
        /// </summary>
        public decimal get_vatablereturn() { return productlist.Where(p => p.getIsVat() && !p.getVatExempt() && p.getQty() < 0).Sum(p => p.getAmount()); }
        public decimal get_nonvatreturn() { return productlist.Where(p => (!p.getIsVat() || p.getVatExempt()) && !p.getSenior() && p.getQty() < 0).Sum(p => p.getAmount()); }
        public decimal get_seniorsale() { return productlist.Where(p => p.getSenior() && p.getQty() > 0).Sum(p => p.getAmount()); }
        public decimal get_seniorreturn() { return productlist.Where(p => p.getSenior() && p.getQty() < 0).Sum(p => p.getAmount()); }
        public decimal get_seniordiscount() { return productlist.Where(p => p.getSenior()).Sum(p => p.getDiscount() * p.getQty()); }
        /// <summary>
        /// The VAT-exempt and the VAT-able lines' amounts less their share of the discount on the
        /// whole invoice (as the reading shares it out); pre-VAT: without the VAT.
        /// </summary>
        public decimal get_subtotal_nonvat() { return less_headdiscount(get_nonvatsale()); }
        public decimal get_subtotal_vat() { return less_headdiscount(get_vatablesale()); }
        public decimal get_subtotal_pre_vat() { return get_subtotal_vat() - get_vat(); }
        private decimal less_headdiscount(decimal amount)
        {
            decimal total = get_totalamount_no_head_discount();
            return System.Math.Round(total == 0 ? amount : amount - amount * headdiscount / total, 2, System.MidpointRounding.AwayFromZero);
        }
        /// <summary>The till sells nothing zero-rated.</summary>
        public decimal get_zeroratedsale() { return 0; }
        public decimal get_totalsale() { return get_totalamount(); }
        /// <summary>The lines at their prices before discounts.</summary>
        public decimal get_totalamount_gross() { return productlist.Sum(p => p.getOrigPrice() * p.getQty()); }
        public decimal get_totalamount_no_head_discount() { return productlist.Sum(p => p.getAmount()); }
        public cls_transdiscount getTransDisc() { return new cls_transdiscount(headdiscounttype, headdiscount); }
    }

    /// <summary>
    /// The discounts on the whole invoice, by `discounttype` type.
    /// </summary>
    public class cls_transdiscount
    {
        private int type;
        private decimal amount;

        public cls_transdiscount(int type, decimal amount)
        {
            this.type = type;
            this.amount = amount;
        }

        public decimal get_all_discount_amount_of_type(int discounttype) { return discounttype == type ? amount : 0; }
    }
}
