/*
 * Takes one sale's payment. The caller sets totalamtdue, and optionally paymentdata, then shows
 * the form. Each key other than Enter and Esc goes to AddTender, which opens the matching dialog
 * or question, writes the result into paymentdata and redraws the tender summary. Enter runs
 * btnOK_Click, which stores the cash box's value and closes with OK only when the tenders pass its
 * checks; Esc cancels. Tenders are written into paymentdata as they are added, not only on OK.
 */
using RetailPOS.cls;
using RetailPOS.fnc;
using RetailPOS.moduletest;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RetailPOS
{
    /// <summary>
    /// Payment (F8): shows the amount due and takes the cash tendered, and the other tenders by
    /// their keys (F2 credit card, F3 debit card, F4 gift cheque, F5 bank cheque, F6 eplus, F7
    /// smac, F9 online deal, F11 coupon, F12 mobile payments); OK (Enter) accepts them when they
    /// cover the amount due.
    /// </summary>
    public class frmPayment : BaseForm
    {
        /// <summary>
        /// Created in Load when the caller leaves it null; every tender is written into it as soon
        /// as it is added.
        /// </summary>
        public cls_payment paymentdata;
        /// <summary>
        /// Below 0 for a refund; btnOK_Click then treats the amount due as 0 when it sets the
        /// limits for the tenders.
        /// </summary>
        public decimal totalamtdue;
        private Label lblTotal = new Label();
        private TextBox txtCash = new TextBox();
        private Label lblTenders = new Label();

        public frmPayment()
        {
            Text = "Payment";
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 230);
            fncFilter.set_theme_color(this);
            lblTotal.Dock = DockStyle.Top;
            lblTotal.Height = 50;
            lblTotal.ForeColor = cls_uidesign.MainLabelForeColor;
            lblTotal.Font = cls_uidesign.FormTitleExtraSmallFontStyleBold;
            txtCash.Dock = DockStyle.Top;
            txtCash.Font = cls_uidesign.RegularFontStyleBold;
            lblTenders.Dock = DockStyle.Top;
            lblTenders.Height = 110;
            lblTenders.ForeColor = cls_uidesign.RegularForeColor;
            Controls.Add(lblTenders);
            Controls.Add(txtCash);
            Controls.Add(new Label { Text = "Cash:", Dock = DockStyle.Top, ForeColor = cls_uidesign.RegularForeColor, Font = cls_uidesign.RegularFontStyle });
            Controls.Add(lblTotal);
            Load += frmPayment_Load;
            // Any other key goes to AddTender, which ignores keys that are not tender keys, so
            // typing digits into the cash box is unaffected.
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                    btnOK_Click(s, e);
                else if (e.KeyCode == Keys.Escape)
                    DialogResult = DialogResult.Cancel;
                else
                    AddTender(e.KeyCode);
            };
        }

        private void AddTender(Keys key)
        {
            switch (key)
            {
                case Keys.F2:
                case Keys.F3:
                    using (var form = new frmCardInfo { Text = key == Keys.F2 ? "Credit Card" : "Debit Card" })
                    {
                        // Proposes what is still unpaid: with 500.00 due and 200.00 already
                        // tendered, the card dialog opens at 300.00.
                        form.txtAmount_d.Text = (totalamtdue - paymentdata.get_totalamount()).ToString();
                        if (form.ShowDialog(this) != DialogResult.OK)
                            return;
                        // The dialog's cards are appended to the existing credit or debit list, so
                        // a second F2 adds to the first cards rather than replacing them.
                        if (key == Keys.F2)
                            paymentdata.get_creditcard().AddRange(form.cardinfos);
                        else
                            paymentdata.get_debitcard().AddRange(form.cardinfos);
                    }
                    break;
                case Keys.F4:
                    using (var form = new frmGiftChequeInfo())
                    {
                        if (form.ShowDialog(this) == DialogResult.OK)
                            paymentdata.get_giftcheque().AddRange(form.giftchequeinfos);
                    }
                    break;
                case Keys.F5:
                    // Each question is asked only when the one before it was answered. A cancel
                    // leaves the later answers null, and the amount check below then ends the key
                    // without adding a cheque.
                    string chequeno = Ask("Bank Cheque", "Cheque no.:"), bank = chequeno == null ? null : Ask("Bank Cheque", "Bank:"),
                        account = bank == null ? null : Ask("Bank Cheque", "Account name:"), amount = account == null ? null : Ask("Bank Cheque", "Amount:");
                    decimal value;
                    // A non-numeric amount also ends the key without a message and skips the
                    // summary refresh and focus steps.
                    if (amount == null || !decimal.TryParse(amount, out value))
                        return;
                    var cheque = new cls_bankcheque();
                    cheque.setbankchequeinfo(DateTime.Today, chequeno, value, account, bank, true);
                    paymentdata.get_bankcheque().Add(cheque);
                    break;
                case Keys.F6:
                case Keys.F7:
                case Keys.F9:
                case Keys.F11:
                    string name = key == Keys.F6 ? "Eplus" : key == Keys.F7 ? "SMAC" : key == Keys.F9 ? "Online Deal" : "Coupon";
                    string answer = Ask(name, name + " amount:");
                    if (answer == null || !decimal.TryParse(answer, out value))
                        return;
                    // Each of these tenders holds a single amount that is set, not added: a second
                    // F6 replaces the first eplus amount.
                    if (key == Keys.F6)
                        paymentdata.set_eplus(value);
                    else if (key == Keys.F7)
                        paymentdata.set_smac(value);
                    else if (key == Keys.F9)
                        paymentdata.set_onlinedeal(value);
                    else
                        paymentdata.set_coupon(value);
                    break;
                case Keys.F12:
                    using (var form = new MobilePaymentForm())
                    using (var connection = mySQLFunc.Connect(cls_globalvariables.DbName))
                    {
                        form.TotalAmountDue = totalamtdue;
                        // The remainder as if no mobile payments had been made: the mobile amount
                        // already counted in the total is added back. Example: 500.00 due, 300.00
                        // tendered of which 100.00 is mobile, gives 300.00.
                        form.TotalRemainingWithOutMobilePayments = totalamtdue - paymentdata.get_totalamount() + paymentdata.get_mobileamount();
                        // The next OR number is read on a connection opened here, and that
                        // connection is disposed when this block ends.
                        form.OrNumber = mySQLClass.GetNextORNumber(connection, null);
                        form.MobilePayments = new BindingList<MobilePayment>(paymentdata.get_mobilepayments());
                        form.ShowDialog(this);
                        // The edited list replaces the stored one whatever the dialog result, so
                        // removals made in the mobile form take effect too.
                        paymentdata.set_mobilepayments(form.MobilePayments.ToList());
                    }
                    break;
                default:
                    // Other keys return before the summary and focus steps.
                    return;
            }
            ShowTenders();
            // Back from a dialog, the keys go to the cash box again.
            Activate();
            txtCash.Focus();
        }

        /// <summary>
        /// Returns the trimmed answer, or null when the question is cancelled; the bank cheque
        /// questions chain on that null.
        /// </summary>
        private string Ask(string caption, string prompt)
        {
            using (var form = new frmInput(caption, prompt, ""))
                return form.ShowDialog(this) == DialogResult.OK ? form.txtValue.Text.Trim() : null;
        }

        private void ShowTenders()
        {
            lblTenders.Text = "Credit card: " + paymentdata.get_creditamount().ToString("N2") + "   Debit card: " + paymentdata.get_debitamount().ToString("N2")
                + "\nGift cheque: " + paymentdata.get_giftchequeamount().ToString("N2") + "   Bank cheque: " + paymentdata.get_bankchequeamount().ToString("N2")
                + "\nEplus: " + paymentdata.get_eplus().ToString("N2") + "   SMAC: " + paymentdata.get_smac().ToString("N2")
                + "\nOnline deal: " + paymentdata.get_onlinedeal().ToString("N2") + "   Coupon: " + paymentdata.get_coupons().ToString("N2")
                + "   Mobile: " + paymentdata.get_mobileamount().ToString("N2")
                + "\nF2 Credit F3 Debit F4 GC F5 Bank cheque F6 Eplus F7 SMAC F9 Online deal F11 Coupon F12 Mobile";
        }

        /// <summary>
        /// Runs when the form is shown: it creates paymentdata if needed, shows the amount due and
        /// any cash already stored, and draws the tender summary.
        /// </summary>
        public void frmPayment_Load(object sender, EventArgs e)
        {
            if (paymentdata == null)
                paymentdata = new cls_payment();
            lblTotal.Text = "Amount Due: " + totalamtdue.ToString("N2");
            // A cash of 0 shows an empty box, so a refund's blank box still reaches the refund
            // rule in btnOK_Click.
            txtCash.Text = paymentdata.get_cash() == 0 ? "" : paymentdata.get_cash().ToString();
            ShowTenders();
        }

        /// <summary>
        /// Takes the cash in the box with the other tenders; a payment below the amount due, or
        /// tenders other than cash and gift cheques above it, are refused (in the module tester's
        /// runs it sets mt.failpayment). Gift cheques above the amount due are taken when the
        /// cashier agrees.
        /// </summary>
        public void btnOK_Click(object sender, EventArgs e)
        {
            // When the box does not parse and the sale is not a refund, TryParse leaves cash at 0.
            decimal cash;
            // A refund's blank cash box pays back what its other tenders leave of the amount due.
            if (!decimal.TryParse(txtCash.Text, out cash) && totalamtdue < 0)
                cash = Math.Min(totalamtdue - paymentdata.get_noncashamount() - paymentdata.get_giftchequeamount(), 0);
            paymentdata.set_cash(cash);
            // A refund's amount due is below 0: no tender is above it.
            decimal due = Math.Max(totalamtdue, 0);
            // Tenders other than cash and gift cheques may not exceed the amount due: with 100.00
            // due, a 120.00 card payment is refused.
            if (paymentdata.get_noncashamount() > due)
            {
                Refuse(mt.logprint_tendergreaterthantotal);
                return;
            }
            // Compared with the signed amount due, so a refund passes once the tenders reach its
            // negative total.
            if (paymentdata.get_totalamount() < totalamtdue)
            {
                Refuse("Payment is less than the Total Amount Due!");
                return;
            }
            // Gift cheques may push the non-cash tenders above the amount due only after the
            // cashier confirms: with 100.00 due and a 150.00 cheque the cashier is asked, and a No
            // refuses the payment.
            if (paymentdata.get_noncashamount() + paymentdata.get_giftchequeamount() > due && !fncFilter.ConfirmYesNo(mt.logprint_gcexcess_amount))
            {
                Refuse("Payment canceled.");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The form stays open after every refusal; in test mode the flag lets the module tester
        /// see the refusal.
        /// </summary>
        private void Refuse(string msg)
        {
            fncFilter.alert(msg);
            if (cls_globalvariables.TestMode)
                mt.failpayment = true;
        }
    }
}
