using MySql.Data.MySqlClient;
using System;
using System.Data;

namespace RetailPOS.cls
{
    /// <summary>
    /// A member of `member` by card id, with the rate of its `memberratedetail` in force now:
    /// the discount off each line and the points earned per peso paid (both 0 when none is). A
    /// card not found leaves wid 0.
    /// </summary>
    public class cls_member
    {
        private long wid;
        private string cardid = "";
        private string fullname = "";
        private decimal discount;
        private decimal pointrate;
        private string address = "";

        public cls_member(string cardid_d)
        {
            DataTable row = mySQLFunc.getdb(@"SELECT M.wid, M.cardid, M.fullname, M.address, R.discount, R.pointrate FROM member M
                LEFT JOIN memberratedetail R ON R.rateid = M.rateid AND @now BETWEEN R.datefrom AND R.dateto WHERE M.cardid = @cardid LIMIT 1",
                new MySqlParameter("@cardid", cardid_d), new MySqlParameter("@now", DateTime.Now));
            if (row.Rows.Count == 0)
                return;
            wid = Convert.ToInt64(row.Rows[0]["wid"]);
            cardid = row.Rows[0]["cardid"].ToString();
            fullname = row.Rows[0]["fullname"].ToString();
            address = row.Rows[0]["address"].ToString();
            discount = row.Rows[0]["discount"] == DBNull.Value ? 0 : Convert.ToDecimal(row.Rows[0]["discount"]);
            pointrate = row.Rows[0]["pointrate"] == DBNull.Value ? 0 : Convert.ToDecimal(row.Rows[0]["pointrate"]);
        }

        public long getwid() { return wid; }
        public string getcardid() { return cardid; }
        public string getfullname() { return fullname; }
        public decimal getdiscount() { return discount; }
        public decimal getpointrate() { return pointrate; }
        public string getaddress() { return address; }

        /// <summary>
        /// The points the member earned on its earlier sales (`memberpointtrans`).
        /// </summary>
        public decimal getPreviousPoints()
        {
            return Convert.ToDecimal(mySQLFunc.getdb("SELECT COALESCE(SUM(amount), 0) FROM memberpointtrans WHERE memberwid = @wid", new MySqlParameter("@wid", wid)).Rows[0][0]);
        }
    }
}
