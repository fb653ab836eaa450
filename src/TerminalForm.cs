/*
 * Dialog that asks for a new terminal number. It accepts the number only if it is a positive
 * integer, differs from the current terminal and has no transactions. The caller reads
 * terminalNumber and cancel after the dialog closes. Enter, F1 and the Proceed button go through
 * Proceed, while Escape and the Close button go through CloseForm.
 */
using System;
using System.Windows.Forms;
using RetailPOS.fnc;
using RetailPOS.cls;

namespace RetailPOS
{
    public partial class TerminalForm : BaseForm
    {
        /// <summary>
        /// Holds the last parsed value even when that number is then rejected.
        /// </summary>
        public int terminalNumber;
        public bool cancel;

        public TerminalForm()
        {
            InitializeComponent();
            fncFilter.set_theme_color(this);
            cls_globalfunc.formaddkbkpevent(this);
            this.terminalNumber = 0;
            // Only Proceed with an accepted number clears this; any other close is a cancel.
            this.cancel = true;
            this.TerminalNumberTextBox.Focus();
            this.TerminalNumberTextBox.SelectAll();
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form while the text box has focus.
        /// </summary>
        private void frmTerminalForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.F1)
            {
                Proceed();
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                CloseForm();
                return;
            }
        }

        private void frmTerminalForm_Load(object sender, System.EventArgs e)
        {

        }

        private void Proceed()
        {
            // Non-numeric text becomes 0, and the next check rejects it without a message.
            this.terminalNumber = int.TryParse(this.TerminalNumberTextBox.Text, out this.terminalNumber) ? this.terminalNumber : 0;
            if (this.terminalNumber < 1)
            {
                return;
            }
            if(this.terminalNumber == Convert.ToInt32(cls_globalvariables.Terminal))
            {
                fncFilter.alert("You entered current terminal number.");
                return;
            }
            // A terminal number that already has transactions is refused, so the new terminal
            // starts with none.
            if (mySQLFunc.CheckTerminalTransactionCount(terminalNumber) > 0)
            {
                fncFilter.alert("Terminal " + terminalNumber + " already have transactions. Please make sure new terminal has no existing transactions or delete this terminal's sales transaction first.");
                return;
            }
            this.cancel = false;
            this.Close();
        }

        private void CloseForm()
        {
            this.cancel = true;
            this.Close();
        }

        private void proceedButton_Click(object sender, EventArgs e)
        {
            Proceed();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            CloseForm();
        }
    }
}
