/*
 * Reprints a past receipt. On load the box is filled with the last OR number, and posd is set from
 * permission 114. Enter loads the sale for the typed number, records the reprint, logs it and
 * prints the receipt marked as a reprint, then closes with OK. H toggles posd, asking for a
 * supervisor's code when permission 107 is missing, or in test mode reading frmpermcode without
 * showing it; here posd changes only the title and the log line. Esc closes without printing.
 */
using RetailPOS.cls;
using RetailPOS.fnc;
using RetailPOS.moduletest;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RetailPOS
{
    /// <summary>
    /// Reprint receipt (menu F4): prints the receipt of the OR number given again, marked as a
    /// reprint, and counts the reprint. H switches between the regular and the POSD receipt
    /// (permission 107, or a supervisor's permission code: frmpermcode in the module tester's
    /// runs); with permission 114 it opens on the POSD receipt.
    /// </summary>
    public class frmReprintReceipt : BaseForm
    {
        public TextBox txtORNumber_d = new TextBox();
        public frmPermissionCode frmpermcode;
        public List<int> cur_permissions = new List<int>();
        /// <summary>The POSD receipt is the one reprinted.</summary>
        public bool posd;
        mySQLClass mysqlclass = new mySQLClass();

        public frmReprintReceipt()
        {
            Text = "Reprint Receipt";
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 90);
            fncFilter.set_theme_color(this);
            txtORNumber_d.Dock = DockStyle.Top;
            txtORNumber_d.Font = cls_uidesign.RegularFontStyleBold;
            Controls.Add(txtORNumber_d);
            Controls.Add(new Label { Text = "OR Number:", Dock = DockStyle.Top, ForeColor = cls_uidesign.RegularForeColor, Font = cls_uidesign.RegularFontStyle });
            Load += frmReprintReceipt_Load;
            KeyDown += frmReprintReceipt_KeyDown;
        }

        public void frmReprintReceipt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnOK_Click(sender, e);
            else if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.H)
            {
                if (!cur_permissions.Contains(107))
                {
                    // In test mode frmpermcode stands for the supervisor's answer and is never
                    // shown; a null one falls back to a new form whose permcode is false, so the
                    // switch is refused.
                    frmPermissionCode form = cls_globalvariables.TestMode ? frmpermcode ?? new frmPermissionCode() : new frmPermissionCode();
                    if (!cls_globalvariables.TestMode)
                    {
                        form.permission = 107;
                        form.ShowDialog(this);
                    }
                    if (!form.permcode)
                    {
                        fncFilter.alert(mt.logprint_Permission_Denied);
                        return;
                    }
                    LOGS.LOG_PRINT(mt.logprint_Permission_Granted);
                }
                // Each granted H flips the mode, so pressing it twice returns to the regular
                // receipt; without 107, every press asks for a code again.
                posd = !posd;
                Text = posd ? "Reprint Receipt (POSD)" : "Reprint Receipt";
            }
        }

        /// <summary>
        /// Proposes this terminal's latest OR number.
        /// </summary>
        public void frmReprintReceipt_Load(object sender, EventArgs e)
        {
            LOGS.LOG_PRINT(mt.logprint_Accessing_ReprintReceipt);
            txtORNumber_d.Text = mysqlclass.GetLastORnumber();
            // Set on every load, so a posd value the caller sets before showing the form is
            // overwritten.
            posd = cur_permissions.Contains(114);
            Text = posd ? "Reprint Receipt (POSD)" : "Reprint Receipt";
        }

        public void btnOK_Click(object sender, EventArgs e)
        {
            cls_POSTransaction tran = mysqlclass.LoadSale(txtORNumber_d.Text.Trim());
            if (tran == null)
            {
                fncFilter.alert("OR number not found!");
                return;
            }
            // The reprint is recorded before printing, so it is counted even when printing reports
            // failure; only the second log line depends on the print result.
            mysqlclass.SaveReprint(tran.getWid());
            LOGS.LOG_PRINT(mt.logprint_Accessed_ReprintReceipt + (posd ? "POSD " : "") + tran.getORnumber());
            if (fncHardware.print_receipt(tran, true))
                LOGS.LOG_PRINT(mt.logprint_orreprinted + tran.getORnumber());
            // Closes with OK whether or not printing succeeded.
            DialogResult = DialogResult.OK;
        }
    }
}
