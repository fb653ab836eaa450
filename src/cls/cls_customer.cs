using MySql.Data.MySqlClient;
using System;
using System.Data;

namespace RetailPOS.cls
{
    /// <summary>
    /// A customer of `customer`; its pricing type picks its prices from `pricingtypeprice`
    /// (0: the branch's own prices). A wid not found leaves wid 0.
    /// </summary>
    public class cls_customer
    {
        private long wid;
        private string fullname = "";
        private int pricingtype;

        public cls_customer(long wid_d)
        {
            DataTable row = mySQLFunc.getdb("SELECT wid, fullname, pricingtype FROM customer WHERE wid = @wid", new MySqlParameter("@wid", wid_d));
            if (row.Rows.Count == 0)
                return;
            wid = Convert.ToInt64(row.Rows[0]["wid"]);
            fullname = row.Rows[0]["fullname"].ToString();
            pricingtype = Convert.ToInt32(row.Rows[0]["pricingtype"]);
        }

        public long getwid() { return wid; }
        public string getfullname() { return fullname; }
        public int getpricingtype() { return pricingtype; }
    }
}
