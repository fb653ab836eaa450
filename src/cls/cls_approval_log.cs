/*
 * Records who approved a permission-gated action at a terminal. The constructor takes the terminal
 * number and branch from globals. save_log reserves the next approval_log wid under a lock and
 * writes every field into the row with that wid. In a PosOwnDb setup on database version 3.8 or
 * later, it also adds sync-table statements, and all statements run in one transaction.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;


namespace RetailPOS.cls
{
    public class cls_approval_log
    {
        private long wid;
        private long saleshead_wid;
        private int terminal_number;
        private int branch_id;
        private int permission_code;
        private long current_user_id;
        private long approved_by;
        private DateTime approved_date;

        public long SalesWid
        {
            get { return saleshead_wid; }
            set { saleshead_wid = value; }
        }
        public int PermissionCode
        {
            get { return permission_code; }
            set { permission_code = value; }
        }
        public long CurrentUser
        {
            get { return current_user_id; }
            set { current_user_id = value; }
        }
        public long ApprovedBy
        {
            get { return approved_by; }
            set { approved_by = value; }
        }
        /// <summary>
        /// CashierWid is another name for CurrentUser, and both read and write current_user_id.
        /// </summary>
        public long CashierWid
        {
            get { return current_user_id; }
            set { current_user_id = value; }
        }
        /// <summary>
        /// int.Parse throws FormatException when Terminal or BranchId is not integer text, so
        /// construction fails. current_user_id is left at its default of 0.
        /// </summary>
        public cls_approval_log()
        {
            wid = 0;
            saleshead_wid = 0;
            terminal_number = int.Parse(cls_globalvariables.Terminal);
            branch_id = int.Parse(cls_globalvariables.BranchId);
            permission_code = 0;
            approved_by = 0;
            approved_date = new DateTime();
        }

        public void save_log()
        {
            // Any exception from reserving the wid, building the statement or running the
            // transaction is swallowed, so the caller gets no sign that nothing was saved.
            try
            {
                List<string> queries = new List<string>();
                mySQLClass mysqlObj = new mySQLClass();
                long logWid = mysqlObj.get_next_wid_withlock("approval_log");

                // approved_date is always overwritten with the save time, so nothing set earlier
                // survives.
                approved_date = DateTime.Now;

                string query = "update approval_log set "
                               + string.Format("`saleshead_wid` = {0}, ", saleshead_wid)
                               + string.Format("`terminal_number`='{0}', ", terminal_number)
                               + string.Format("`branch_id`= '{0}', ", branch_id)
                               + string.Format("`permission_code`='{0}', ", permission_code)
                               + string.Format("`current_user_id`='{0}', ", current_user_id)
                               + string.Format("`approved_by`='{0}', ", approved_by)
                               + string.Format("`approved_date` ='{0}' ", approved_date.ToString("yyyy-MM-dd HH:mm:ss"))
                               + string.Format("where `wid` = '{0}'", logWid);

                queries.Add(query);

                // The sync statements go into the same list, so they commit or roll back together
                // with the update.
                if (RetailPOS.cls.cls_globalvariables.dbVersion >= 3.8M && RetailPOS.cls.cls_globalvariables.SyncMode == RetailPOS.Enums.PosSyncMode.PosOwnDb)
                {
                    queries.AddRange(mysqlObj.update_synctable_liststring("approval_log", logWid.ToString()));
                }

                mysqlObj.exec_trans(queries);
            }
            catch(Exception)
            {
            }
        }
    }
}
