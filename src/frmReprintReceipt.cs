using RetailPOS.cls;
using RetailPOS.fnc;
using RetailPOS.moduletest;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RetailPOS
{
    /// <summary>
    /// Reprint receipt (menu F4): prints the receipt of the OR number given again, marked as a
    /// reprint, and counts the reprint.
    /// </summary>
    public class frmReprintReceipt : BaseForm
    {
        public TextBox txtORNumber_d = new TextBox();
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
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                    btnOK_Click(s, e);
                else if (e.KeyCode == Keys.Escape)
                    Close();
            };
        }

        /// <summary>
        /// Proposes this terminal's latest OR number.
        /// </summary>
        public void frmReprintReceipt_Load(object sender, EventArgs e)
        {
            LOGS.LOG_PRINT(mt.logprint_Accessing_ReprintReceipt);
            txtORNumber_d.Text = mysqlclass.GetLastORnumber();
        }

        public void btnOK_Click(object sender, EventArgs e)
        {
            cls_POSTransaction tran = mysqlclass.LoadSale(txtORNumber_d.Text.Trim());
            if (tran == null)
            {
                fncFilter.alert("OR number not found!");
                return;
            }
            mysqlclass.SaveReprint(tran.getWid());
            if (fncHardware.print_receipt(tran, true))
                LOGS.LOG_PRINT(mt.logprint_orreprinted + tran.getORnumber());
            DialogResult = DialogResult.OK;
        }
    }
}
