using RetailPOS.cls;
using RetailPOS.fnc;
using RetailPOS.moduletest;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RetailPOS
{
    /// <summary>
    /// Payment (F8): shows the amount due and takes the cash tendered; OK (Enter) accepts it when
    /// it covers the amount due.
    /// </summary>
    public class frmPayment : BaseForm
    {
        public cls_payment paymentdata;
        public decimal totalamtdue;
        private Label lblTotal = new Label();
        private TextBox txtCash = new TextBox();

        public frmPayment()
        {
            Text = "Payment";
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 110);
            fncFilter.set_theme_color(this);
            lblTotal.Dock = DockStyle.Top;
            lblTotal.Height = 50;
            lblTotal.ForeColor = cls_uidesign.MainLabelForeColor;
            lblTotal.Font = cls_uidesign.FormTitleExtraSmallFontStyleBold;
            txtCash.Dock = DockStyle.Top;
            txtCash.Font = cls_uidesign.RegularFontStyleBold;
            Controls.Add(txtCash);
            Controls.Add(new Label { Text = "Cash:", Dock = DockStyle.Top, ForeColor = cls_uidesign.RegularForeColor, Font = cls_uidesign.RegularFontStyle });
            Controls.Add(lblTotal);
            Load += frmPayment_Load;
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                    btnOK_Click(s, e);
                else if (e.KeyCode == Keys.Escape)
                    DialogResult = DialogResult.Cancel;
            };
        }

        public void frmPayment_Load(object sender, EventArgs e)
        {
            if (paymentdata == null)
                paymentdata = new cls_payment();
            lblTotal.Text = "Amount Due: " + totalamtdue.ToString("N2");
            txtCash.Text = paymentdata.get_cash() == 0 ? "" : paymentdata.get_cash().ToString();
        }

        /// <summary>
        /// Takes the cash in the box; a payment below the amount due is refused (in the module
        /// tester's runs it sets mt.failpayment).
        /// </summary>
        public void btnOK_Click(object sender, EventArgs e)
        {
            decimal cash;
            decimal.TryParse(txtCash.Text, out cash);
            paymentdata.set_cash(cash);
            if (paymentdata.get_totalamount() < totalamtdue)
            {
                fncFilter.alert("Payment is less than the Total Amount Due!");
                if (cls_globalvariables.TestMode)
                    mt.failpayment = true;
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
