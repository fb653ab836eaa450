namespace RetailPOS.cls
{
    /// <summary>
    /// The holder of a non-VAT (VAT-exempt) transaction: ID number, name, address and TIN.
    /// </summary>
    public class cls_nonvat
    {
        private string idnumber = "";
        private string fullname = "";
        private string address = "";
        private string tin = "";

        public void set_nonvat(string idnumber_d, string fullname_d, string address_d, string tin_d)
        {
            idnumber = idnumber_d;
            fullname = fullname_d;
            address = address_d;
            tin = tin_d;
        }

        public string get_idnumber() { return idnumber; }
        public string get_fullname() { return fullname; }
        public string get_address() { return address; }
        public string get_tin() { return tin; }
    }
}
