/*
 * Collects one or more card payments in a dialog. Each card's number, holder, expiry, approval
 * code and amount are typed or swiped in, checked, and appended as a cls_cardinfo to cardinfos,
 * with a line in the list box. With KeyPreview on, the form's KeyDown handler routes keys: Enter
 * parses a swipe or adds the card, F10 accepts and Escape cancels. btnAdd_Click runs ReadSwipe
 * before its checks, so a swipe not yet parsed is read first. Cards already added stay in
 * cardinfos however the dialog closes.
 */
using RetailPOS.cls;
using RetailPOS.fnc;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RetailPOS
{
    /// <summary>
    /// The cards of a credit or debit payment: each one typed in or swiped into the card number
    /// box (the track is read by cls_creditCardParser into number, holder and expiry), Add puts it
    /// in the list, OK ends.
    /// </summary>
    public class frmCardInfo : BaseForm
    {
        public TextBox txtAmount_d = new TextBox();
        public TextBox txtCardHolder_d = new TextBox();
        public TextBox txtCardNo_d = new TextBox();
        public TextBox txtValidThru_m = new TextBox();
        public TextBox txtValidThru_y = new TextBox();
        public TextBox txtApprovalCode_d = new TextBox();
        /// <summary>
        /// Grows by one entry for each successful Add, in the order added; nothing here removes
        /// entries.
        /// </summary>
        public List<cls_cardinfo> cardinfos = new List<cls_cardinfo>();
        private ListBox lstCards = new ListBox();

        public frmCardInfo()
        {
            Text = "Card";
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 420);
            fncFilter.set_theme_color(this);
            // Docked Fill and added first, the list takes whatever space the Top-docked fields
            // leave.
            lstCards.Dock = DockStyle.Fill;
            Controls.Add(lstCards);
            int tab = 6;
            // The fields are listed bottom-up because each later Top-docked control sits above the
            // earlier ones, and each label is added after its box so it shows above it. With tab
            // counting down from 6, Amount gets 1 and Approval Code gets 6.
            foreach (var field in new[] { Tuple.Create("Approval Code:", txtApprovalCode_d), Tuple.Create("Valid Thru Year (yyyy):", txtValidThru_y),
                Tuple.Create("Valid Thru Month (MM):", txtValidThru_m), Tuple.Create("Card Holder:", txtCardHolder_d),
                Tuple.Create("Card No. (or swipe):", txtCardNo_d), Tuple.Create("Amount:", txtAmount_d) })
            {
                field.Item2.Dock = DockStyle.Top;
                // Tab goes down the boxes as they show.
                field.Item2.TabIndex = tab--;
                field.Item2.Font = cls_uidesign.RegularFontStyle;
                Controls.Add(field.Item2);
                Controls.Add(new Label { Text = field.Item1, Dock = DockStyle.Top, Height = 20, ForeColor = cls_uidesign.RegularForeColor });
            }
            Controls.Add(new Label { Text = "Enter: Add   F10: OK   Esc: Cancel", Dock = DockStyle.Bottom, ForeColor = cls_uidesign.RegularForeColor });
            // Focus starts in the number box so a swipe lands there.
            ActiveControl = txtCardNo_d;
            KeyDown += (s, e) =>
            {
                // The branches are tested in order, so this swipe case must come before the plain
                // Enter case; otherwise that Enter would add a half-read card.
                if (e.KeyCode == Keys.Return && ActiveControl == txtCardNo_d && txtCardNo_d.Text.StartsWith("%") && txtCardNo_d.Text.IndexOf(';') < 0)
                {
                    // The reader ends track 1 with Enter; track 2 follows.
                    txtCardNo_d.Text += "\n";
                    txtCardNo_d.SelectionStart = txtCardNo_d.Text.Length;
                }
                else if (e.KeyCode == Keys.Return && ActiveControl == txtCardNo_d && txtCardNo_d.Text.IndexOf('=') >= 0)
                {
                    // Once the text holds '=', Enter parses the swipe instead of adding the card,
                    // and a NullReferenceException from the parsing becomes an alert.
                    try
                    {
                        ReadSwipe();
                        txtAmount_d.Focus();
                    }
                    catch (NullReferenceException)
                    {
                        fncFilter.alert("Unreadable card swipe!");
                    }
                }
                else if (e.KeyCode == Keys.Return)
                    btnAdd_Click(s, e);
                else if (e.KeyCode == Keys.F10)
                    btnOK_Click(s, e);
                else if (e.KeyCode == Keys.Escape)
                    DialogResult = DialogResult.Cancel;
            };
        }

        /// <summary>
        /// A swiped track in the card number box becomes the number, holder and expiry.
        /// </summary>
        private bool ReadSwipe()
        {
            string swipe = txtCardNo_d.Text.Trim();
            if (swipe.IndexOf('=') < 0 && swipe.IndexOf('^') < 0)
                return false;
            var card = new cls_creditCardParser(swipe);
            txtCardNo_d.Text = card.Number;
            // An empty parsed name keeps whatever was typed in the holder box.
            if (card.Name != "")
                txtCardHolder_d.Text = card.Name;
            txtValidThru_m.Text = card.ExpirationDate.ToString("MM");
            txtValidThru_y.Text = card.ExpirationDate.ToString("yyyy");
            return true;
        }

        public void btnAdd_Click(object sender, EventArgs e)
        {
            decimal amount;
            int month, year;
            try
            {
                ReadSwipe();
            }
            catch (NullReferenceException)
            {
                fncFilter.alert("Unreadable card swipe!");
                return;
            }
            // Holder and approval code may be blank. The amount, a month from 1 to 12, a numeric
            // year and a non-blank number are required, so a month of "13" or an amount of "abc"
            // fails and focus returns to the number box.
            if (!decimal.TryParse(txtAmount_d.Text, out amount) || !int.TryParse(txtValidThru_m.Text, out month) || !int.TryParse(txtValidThru_y.Text, out year)
                || month < 1 || month > 12 || txtCardNo_d.Text.Trim() == "")
            {
                fncFilter.alert("Please fill in the card's number, amount and expiry!");
                Activate();
                txtCardNo_d.Focus();
                return;
            }
            var card = new cls_cardinfo();
            // The expiry is stored as day 1 of its month: month 3 of a year gives the first of
            // March that year.
            card.setcardinfo(txtCardNo_d.Text.Trim(), txtCardHolder_d.Text.Trim(), new DateTime(year, month, 1), txtApprovalCode_d.Text.Trim(), amount);
            cardinfos.Add(card);
            lstCards.Items.Add(card.getcardname() + "  " + card.getcardno() + "  " + amount.ToString("N2"));
            // The expiry boxes are not cleared, so the next card starts with the same month and
            // year.
            txtCardNo_d.Text = txtCardHolder_d.Text = txtApprovalCode_d.Text = txtAmount_d.Text = "";
            txtCardNo_d.Focus();
        }

        public void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown modally. Text left in the boxes that was
            // never added does not reach cardinfos.
            DialogResult = DialogResult.OK;
        }
    }
}
