using RetailPOS.fnc;
using System.Drawing;
using System.Windows.Forms;

namespace RetailPOS
{
    /// <summary>
    /// The sales memo of a refund: the OR number of the earlier sale its items come back from.
    /// POSMain saves it for the refund's sale (salesheadwid) once OK (Enter) is pressed.
    /// </summary>
    public class frmSalesmemo : BaseForm
    {
        public TextBox txtMemo_d = new TextBox();
        public long salesheadwid;

        public frmSalesmemo()
        {
            Text = "Sales Memo";
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 90);
            fncFilter.set_theme_color(this);
            txtMemo_d.Dock = DockStyle.Top;
            txtMemo_d.Font = cls.cls_uidesign.RegularFontStyleBold;
            Controls.Add(txtMemo_d);
            Controls.Add(new Label { Text = "Refund of OR number:", Dock = DockStyle.Top, Height = 40, ForeColor = cls.cls_uidesign.RegularForeColor, Font = cls.cls_uidesign.RegularFontStyle });
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return && txtMemo_d.Text.Trim() != "")
                    DialogResult = DialogResult.OK;
            };
        }
    }
}
