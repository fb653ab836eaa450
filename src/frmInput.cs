/*
 * Asks for one line of text: the caller gives the caption and prompt, and value prefills the box.
 * Enter closes the dialog with OK and Esc closes it with Cancel; the caller reads txtValue after
 * an OK result, and frmPayment's Ask trims it and turns a cancel into null.
 */
using RetailPOS.fnc;
using System.Drawing;
using System.Windows.Forms;

namespace RetailPOS
{
    /// <summary>
    /// A one-line question of the till (the quantity of F5, the OR number of F6): Enter answers,
    /// Esc cancels.
    /// </summary>
    public class frmInput : BaseForm
    {
        public TextBox txtValue = new TextBox();

        public frmInput(string caption, string prompt, string value)
        {
            Text = caption;
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 90);
            fncFilter.set_theme_color(this);
            var label = new Label { Text = prompt, Dock = DockStyle.Top, Height = 40, ForeColor = cls.cls_uidesign.RegularForeColor, Font = cls.cls_uidesign.RegularFontStyle };
            txtValue.Dock = DockStyle.Top;
            txtValue.Font = cls.cls_uidesign.RegularFontStyleBold;
            txtValue.Text = value;
            Controls.Add(txtValue);
            Controls.Add(label);
            // With KeyPreview set, Enter and Esc reach the form even while the text box has the
            // keys.
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                    DialogResult = DialogResult.OK;
                else if (e.KeyCode == Keys.Escape)
                    DialogResult = DialogResult.Cancel;
            };
        }
    }
}
