/*
 * Holds the tenders of one invoice and totals them. Single-value tenders are kept as plain
 * amounts, while tenders that carry detail per item (cards, gift cheques, bank cheques, mobile
 * payments) are kept as lists. Those lists are summed again on every call, so each total reflects
 * the list as it stands at that moment. get_totalamount joins cash, the non-cash tenders and gift
 * cheques into the full amount tendered.
 */
using System.Collections.Generic;
using System.Linq;

namespace RetailPOS.cls
{
    /// <summary>
    /// The tenders given for one invoice. Each setter replaces its tender.
    /// </summary>
    public class cls_payment
    {
        private decimal cash;
        /// <summary>
        /// The lists start empty, so each list's amount getter returns 0 until its setter is
        /// called.
        /// </summary>
        private List<cls_cardinfo> creditcard = new List<cls_cardinfo>();
        private List<cls_cardinfo> debitcard = new List<cls_cardinfo>();
        private List<cls_giftchequeinfo> giftcheque = new List<cls_giftchequeinfo>();
        private List<cls_bankcheque> bankcheque = new List<cls_bankcheque>();
        private decimal eplus;
        private decimal smac;
        private decimal onlinedeal;
        private decimal coupon;
        private List<MobilePayment> mobilepayments = new List<MobilePayment>();

        public void set_cash(decimal amount) { cash = amount; }
        /// <summary>
        /// The list passed in is stored by reference, not copied, so items the caller adds or
        /// removes afterwards change the totals.
        /// </summary>
        public void set_creditcard(List<cls_cardinfo> cards) { creditcard = cards; }
        public void set_debitcard(List<cls_cardinfo> cards) { debitcard = cards; }
        public void set_giftcheque(List<cls_giftchequeinfo> cheques) { giftcheque = cheques; }
        public void set_bankcheque(List<cls_bankcheque> cheques) { bankcheque = cheques; }
        public void set_eplus(decimal amount) { eplus = amount; }
        public void set_smac(decimal amount) { smac = amount; }
        public void set_onlinedeal(decimal amount) { onlinedeal = amount; }
        public void set_coupon(decimal amount) { coupon = amount; }
        public void set_mobilepayments(List<MobilePayment> payments) { mobilepayments = payments; }

        public decimal get_cash() { return cash; }
        /// <summary>
        /// The stored list itself is returned, so adding to it here also changes get_creditamount
        /// and every total built on it.
        /// </summary>
        public List<cls_cardinfo> get_creditcard() { return creditcard; }
        public List<cls_cardinfo> get_debitcard() { return debitcard; }
        public List<cls_giftchequeinfo> get_giftcheque() { return giftcheque; }
        public List<cls_bankcheque> get_bankcheque() { return bankcheque; }
        public decimal get_eplus() { return eplus; }
        public decimal get_smac() { return smac; }
        public decimal get_onlinedeal() { return onlinedeal; }
        public decimal get_coupons() { return coupon; }
        public List<MobilePayment> get_mobilepayments() { return mobilepayments; }

        /// <summary>
        /// This is recomputed from the items' amounts on each call rather than cached.
        /// </summary>
        public decimal get_creditamount() { return creditcard.Sum(c => c.getamount()); }
        public decimal get_debitamount() { return debitcard.Sum(c => c.getamount()); }
        public decimal get_giftchequeamount() { return giftcheque.Sum(g => g.GetAmount()); }
        public decimal get_bankchequeamount() { return bankcheque.Sum(b => b.getamount()); }
        public decimal get_mobileamount() { return mobilepayments.Sum(m => m.Amount); }
        /// <summary>
        /// Tenders the till does not take: member points, new gift cheques, debt and custom
        /// payments are always none.
        /// </summary>
        public decimal get_points() { return 0; }
        public List<cls_otherpaymentinfo> get_giftchequenew() { return new List<cls_otherpaymentinfo>(); }
        public decimal get_giftchequenewamount() { return 0; }
        public decimal get_debt() { return 0; }
        public List<cls_CustomPaymentsInfo> get_custompayments() { return new List<cls_CustomPaymentsInfo>(); }
        public decimal get_custompaymentamount() { return 0; }

        /// <summary>The tenders other than cash and gift cheques.</summary>
        public decimal get_noncashamount()
        {
            // Gift cheques are left out here and added separately in get_totalamount.
            return get_creditamount() + get_debitamount() + get_bankchequeamount() + get_mobileamount() + eplus + smac + onlinedeal + coupon;
        }

        /// <summary>
        /// For example, cash 500, one credit card of 300 and one gift cheque of 200 give 500 + 300
        /// + 200 = 1000.
        /// </summary>
        public decimal get_totalamount() { return cash + get_noncashamount() + get_giftchequeamount(); }
    }
}
