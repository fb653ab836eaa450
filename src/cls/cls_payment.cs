namespace RetailPOS.cls
{
    /// <summary>
    /// The tenders given for one invoice. Each setter replaces its tender.
    /// </summary>
    public class cls_payment
    {
        private decimal cash;

        public void set_cash(decimal amount) { cash = amount; }
        public decimal get_cash() { return cash; }
        public decimal get_totalamount() { return cash; }
    }
}
