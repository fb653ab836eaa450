/*
 * Loads a till user by wid. The name and username come from users, and every permission code comes
 * from userpermission.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace RetailPOS.cls
{
    /// <summary>
    /// A user of the till, read from `users`, with its permission codes from `userpermission`.
    /// </summary>
    public class cls_user
    {
        private long wid;
        private string fullname = "";
        private string usercode = "";
        private List<int> permissions = new List<int>();

        public cls_user(long wid)
        {
            // wid is kept even when no users row matches, which leaves fullname and usercode
            // empty; the permissions are still read either way.
            this.wid = wid;
            DataTable user = mySQLFunc.getdb("SELECT fullname, username FROM users WHERE wid = @wid", new MySqlParameter("@wid", wid));
            if (user.Rows.Count > 0)
            {
                fullname = user.Rows[0]["fullname"].ToString();
                usercode = user.Rows[0]["username"].ToString();
            }
            // Each row's code is converted with Convert.ToInt32, and a code stored twice is added
            // twice.
            foreach (DataRow row in mySQLFunc.getdb("SELECT code FROM userpermission WHERE userid = @wid", new MySqlParameter("@wid", wid)).Rows)
                permissions.Add(Convert.ToInt32(row["code"]));
        }

        public long getwid() { return wid; }
        public string getfullname() { return fullname; }
        public string getusercode() { return usercode; }
        /// <summary>
        /// The instance's own list is returned, so a caller that changes it also changes later
        /// checks such as check_permission_admin.
        /// </summary>
        public List<int> getpermission() { return permissions; }
    }
}
