/*
 * Collects the gift cheques tendered in one payment. Each number entered with Enter is looked up
 * in the giftcheque table for this branch, checked for its status, for a repeat within this dialog
 * and for its validity dates, and then added to giftchequeinfos and to the list on screen. F10
 * closes the dialog with OK and Esc closes it with Cancel, and the caller reads giftchequeinfos
 * after an OK result. A refused number raises an alert and gives the keys back to the scan box, so
 * scanning can go on.
 */
using MySql.Data.MySqlClient;
using RetailPOS.cls;
using RetailPOS.fnc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RetailPOS
{
    /// <summary>
    /// The gift cheques of a payment: each number scanned (Enter) is looked up in `giftcheque`
    /// and taken at its amount when it is of this branch, unused (status 1) and valid today.
    /// </summary>
    public class frmGiftChequeInfo : BaseForm
    {
        public TextBox txtScan = new TextBox();
        /// <summary>
        /// Filled only by txtScan_KeyPress, with one entry per accepted number; frmPayment appends
        /// the whole list to its gift cheques after an OK result.
        /// </summary>
        public List<cls_giftchequeinfo> giftchequeinfos = new List<cls_giftchequeinfo>();
        private ListBox lstCheques = new ListBox();

        public frmGiftChequeInfo()
        {
            Text = "Gift Cheque";
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 300);
            fncFilter.set_theme_color(this);
            lstCheques.Dock = DockStyle.Fill;
            txtScan.Dock = DockStyle.Top;
            txtScan.Font = cls_uidesign.RegularFontStyleBold;
            Controls.Add(lstCheques);
            Controls.Add(txtScan);
            Controls.Add(new Label { Text = "Gift cheque no. (Enter: add, F10: OK):", Dock = DockStyle.Top, ForeColor = cls_uidesign.RegularForeColor });
            txtScan.KeyPress += txtScan_KeyPress;
            ActiveControl = txtScan;
            // KeyPreview lets the form see F10 and Esc whichever control has the keys.
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.F10)
                    btnOK_Click(s, e);
                else if (e.KeyCode == Keys.Escape)
                    DialogResult = DialogResult.Cancel;
            };
        }

        public void txtScan_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter submits; every other key types into the box as usual.
            if (e.KeyChar != '\r')
                return;
            string chequeno = txtScan.Text.Trim();
            // The box is cleared before the lookup, so the next cheque can be scanned whatever the
            // result of this one.
            txtScan.Text = "";
            DataTable cheque = mySQLFunc.getdb("SELECT * FROM giftcheque WHERE chequeno = @chequeno AND branchid = @branchid",
                new MySqlParameter("@chequeno", chequeno), new MySqlParameter("@branchid", cls_globalvariables.BranchId));
            if (cheque.Rows.Count == 0)
            {
                Refuse("Gift cheque not found: " + chequeno);
                return;
            }
            DataRow row = cheque.Rows[0];
            // A cheque counts as used when its status is not 1, or when the same number is already
            // in this dialog's list, so scanning one twice does not count it twice.
            if (Convert.ToInt32(row["status"]) != 1 || giftchequeinfos.Any(g => g.GetChequeNo() == chequeno))
            {
                Refuse("Gift cheque already used: " + chequeno);
                return;
            }
            // Both bounds are compared by date only and are inclusive: a cheque valid from day 1
            // to day 31 is accepted on day 31 and refused on the next day, and one not yet valid
            // gets the same "expired" message.
            if (DateTime.Today < Convert.ToDateTime(row["validdatefrom"]).Date || DateTime.Today > Convert.ToDateTime(row["validdateto"]).Date)
            {
                Refuse("Gift cheque expired: " + chequeno);
                return;
            }
            var info = new cls_giftchequeinfo();
            info.SetGiftChequeInfo(Convert.ToInt64(row["wid"]), chequeno, row["chequebarcode"].ToString(), Convert.ToDecimal(row["amount"]),
                Convert.ToDateTime(row["validdatefrom"]), Convert.ToDateTime(row["validdateto"]), Convert.ToInt32(row["branchid"]), Convert.ToInt32(row["status"]));
            giftchequeinfos.Add(info);
            lstCheques.Items.Add(chequeno + "  " + info.GetAmount().ToString("N2"));
        }

        private void Refuse(string msg)
        {
            fncFilter.alert(msg);
            // Activate and Focus give the keys back to the scan box once the alert has closed.
            Activate();
            txtScan.Focus();
        }

        public void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
