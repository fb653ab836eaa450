/*
 * Loads one `customer` row by wid in the constructor and exposes its columns through getters. The
 * query takes the wid as a parameter and reads only the first row. When no row matches, the
 * constructor returns before assigning anything, so every text stays empty and pricingtype stays
 * 0.
 */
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
        private string code = "";
        private string address = "";
        private string telno = "";
        private string tinno = "";

        public cls_customer(long wid_d)
        {
            DataTable row = mySQLFunc.getdb("SELECT wid, fullname, pricingtype, code, address, telno, tinno FROM customer WHERE wid = @wid", new MySqlParameter("@wid", wid_d));
            if (row.Rows.Count == 0)
                return;
            // Convert.ToInt64 and Convert.ToInt32 throw on a NULL wid or pricingtype. ToString
            // turns a NULL text column into an empty string instead.
            wid = Convert.ToInt64(row.Rows[0]["wid"]);
            fullname = row.Rows[0]["fullname"].ToString();
            pricingtype = Convert.ToInt32(row.Rows[0]["pricingtype"]);
            code = row.Rows[0]["code"].ToString();
            address = row.Rows[0]["address"].ToString();
            telno = row.Rows[0]["telno"].ToString();
            tinno = row.Rows[0]["tinno"].ToString();
        }

        public long getwid() { return wid; }
        public string getfullname() { return fullname; }
        public int getpricingtype() { return pricingtype; }
        public string getCode() { return code; }
        public string getAddress() { return address; }
        public string getTelNo() { return telno; }
        public string getTinNo() { return tinno; }
    }
}
