/*
 * Lets the cashier pick a mobile payment method from a paged list loaded from the paymentmethod
 * table, fill in an amount and up to six fields that depend on the method, and append the result
 * to the MobilePayments list the caller supplies. Load builds the method lists and binds that list
 * to the grid through a BindingSource, whose ListChanged event keeps the total label current. The
 * form starts with the method list active; Enter switches to the entry group, where Add validates,
 * appends and closes the form, or Online Pay hands off to WeChatPaymentForm and appends what it
 * returns. _pageNumber and _maxPage decide which ten non-API methods are shown and how a list
 * index maps back into _mobilePaymentMethods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

using RetailPOS.cls;
using RetailPOS.Enums;
using RetailPOS.fnc;

namespace RetailPOS
{
    public partial class MobilePaymentForm : BaseForm
    {
        //list of mobile payments used for manual checks
        private List<MobilePaymentMethod> _mobilePaymentMethods = new List<MobilePaymentMethod>();
        //list of mobile payments used for api checks
        private List<MobilePaymentMethod> _mobilePaymentMethodsApi = new List<MobilePaymentMethod>();

        /// <summary>
        /// Write-only for callers; the form only passes it on to WeChatPaymentForm.
        /// </summary>
        public string OrNumber { private get; set; }
        private BindingList<MobilePayment> _mobilePayments;
        /// <summary>
        /// The form adds to and removes from this same instance, so the caller sees every change;
        /// if it is still null at Load, a new list is created and the caller can read it back here.
        /// </summary>
        public BindingList<MobilePayment> MobilePayments
        {
            get { return _mobilePayments; }
            set { _mobilePayments = value; }
        }
        /// <summary>
        /// Add uses its magnitude as the cap on the combined mobile amounts, and delete allows an
        /// automatic refund only when it is positive.
        /// </summary>
        public decimal TotalAmountDue { private get; set; }
        public decimal TotalRemainingWithOutMobilePayments { private get; set; }
        /// <summary>
        /// Clamped at zero so it never goes negative: with 100.00 remaining and payments of 30 and
        /// 50 it returns 20.00, but with payments of 70 and 50 the result of -20 becomes 0. It
        /// reads _mobilePayments, which Load guarantees is set.
        /// </summary>
        public decimal TotalRemaining
        {
            get
            {
                decimal remainingAmount = TotalRemainingWithOutMobilePayments - _mobilePayments.Sum(x => x.Amount);
                if (remainingAmount < 0)
                {
                    remainingAmount = 0;
                }
                return remainingAmount;
            }
        }

        /// <summary>
        /// Sits between _mobilePayments and the grid, and its ListChanged event recalculates the
        /// total label after every add or remove.
        /// </summary>
        private BindingSource _mobilePaymentsBs;

        /// <summary>
        /// Zero-based page index into _mobilePaymentMethods, ten methods per page.
        /// </summary>
        private int _pageNumber = 0;
        /// <summary>
        /// Page count, set after loading; for example, 23 methods give 3 pages.
        /// </summary>
        private int _maxPage = 0;

        public MobilePaymentForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returning true marks F10 as handled, so neither the base key processing nor the form's
        /// KeyDown handler ever receives it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F10)
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Guarded because F4 and Enter reach this method through the form's KeyDown even while the
        /// method list is still active. The checks run in order (required fields, non-zero amount,
        /// cap), and each one returns early with focus on the field that failed.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            if (!mobilePaymentInfoGroupBox.Enabled)
            {
                return;
            }

            if (isAllFieldRequiredBlank())
            {
                fncFilter.alert(cls_globalvariables.WarningAllFieldRequired);
                return;
            }

            decimal amount = fncFilter.getDecimalValue(amountTextbox.Text);
            if (amount == 0)
            {
                fncFilter.alert(cls_globalvariables.warning_amount_invalid);
                amountTextbox.SelectAll();
                amountTextbox.Focus();
                return;
            }
            decimal totalAddedAmount;
            totalAddedAmount = 0;
            // The running total is read back from the label, which ListChanged formats with N2
            // (for example "1,234.50"); a failed parse leaves it at 0.
            decimal.TryParse(totalAmountValueLabel.Text, out totalAddedAmount);
            // Magnitudes are compared, so negative amounts are capped the same way: with 80.00
            // already added and 100.00 due, a new 30.00 gives 110 > 100 and is rejected.
            if (Math.Abs(totalAddedAmount + amount) > Math.Abs(TotalAmountDue))
            {
                fncFilter.alert(cls_globalvariables.WarningInvalidNonCashAmount);
                amountTextbox.SelectAll();
                amountTextbox.Focus();
                return;
            }

            // SelectedValue is the method's Wid and Text is its Name, because
            // updateMobilePaymentMethodList sets those as ValueMember and DisplayMember. The
            // amount is rounded to two places with midpoints away from zero, so 12.345 becomes
            // 12.35.
            MobilePayment mobilePayment = new MobilePayment
            {
                MethodWid = (PaymentCode)paymentMethodListBox.SelectedValue,
                MethodName = paymentMethodListBox.Text,
                Amount = Math.Round(amount, 2, MidpointRounding.AwayFromZero),
                Field1Value = field1Textbox.Text,
                Field2Value = field2Textbox.Text,
                Field3Value = field3Textbox.Text,
                Field4Value = field4Textbox.Text,
                Field5Value = field5Textbox.Text,
                Field6Value = field6Textbox.Text,
            };

            _mobilePayments.Add(mobilePayment);
            ClearAllFields();
            // Closing after a successful add means each opening of the form records at most one
            // manual entry.
            this.Close();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs in this order: the method lists are filled, the payment list is ensured, and the
        /// BindingSource is wired before the grid uses it. The handler is called once by hand so
        /// the total label shows existing payments before any change event fires.
        /// </summary>
        private void MobilePaymentForm_Load(object sender, EventArgs e)
        {
            InitializeMobilePaymentMethods();
            if (_mobilePayments == null)
            {
                _mobilePayments = new BindingList<MobilePayment>();
            }

            _mobilePaymentsBs = new BindingSource();
            _mobilePaymentsBs.DataSource = _mobilePayments;
            _mobilePaymentsBs.ListChanged += mobilePaymentsDataGridView_ListChanged;
            mobilePaymentsDataGridView_ListChanged(null, null);
            mobilePaymentsDataGridView.DataSource = _mobilePaymentsBs;

            fncFullScreen fullScreen = new fncFullScreen(this);
            fullScreen.ResizeFormsControls();
            fncFilter.set_theme_color(this);
            fncFilter.set_dgv_controls(mobilePaymentsDataGridView);
            if (cls_globalvariables.POSUIType)
            {
                setNewUIMobilePaymentForm();
            }

            // The amount is prefilled with what is still owed, and the entry group is disabled so
            // input starts in the method list.
            amountTextbox.Text = this.TotalRemaining.ToString("N2");
            mobilePaymentInfoGroupBox.Enabled = false;

            //focus on payment method list
            paymentMethodListBox.Select();
        }

        /// <summary>
        /// Also fires when the list is repopulated during paging, when the index can briefly be -1.
        /// The on-page index maps back to the full list: row 3 on page index 1 is method 13. Only
        /// fields whose configured label is non-empty are shown, and the Online Pay button appears
        /// only for methods with a non-zero ApiWid.
        /// </summary>
        private void paymentMethodListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (paymentMethodListBox.SelectedIndex < 0)
            {
                return;
            }

            int index = (_pageNumber * 10) + paymentMethodListBox.SelectedIndex;
            MobilePaymentMethod mobilePaymentMethod = _mobilePaymentMethods[index];
            paymentMethodValueLabel.Text = mobilePaymentMethod.Name;
            ClearAllFields();
            checkIfFieldIsVisible(mobilePaymentMethod.Field1Label, field1Label, field1Textbox);
            checkIfFieldIsVisible(mobilePaymentMethod.Field2Label, field2Label, field2Textbox);
            checkIfFieldIsVisible(mobilePaymentMethod.Field3Label, field3Label, field3Textbox);
            checkIfFieldIsVisible(mobilePaymentMethod.Field4Label, field4Label, field4Textbox);
            checkIfFieldIsVisible(mobilePaymentMethod.Field5Label, field5Label, field5Textbox);
            checkIfFieldIsVisible(mobilePaymentMethod.Field6Label, field6Label, field6Textbox);
            apiButton.Visible = (mobilePaymentMethod.ApiWid != 0);
        }

        /// <summary>
        /// Does nothing unless a row is selected and the entry group is active.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            string autoRefundNote = "(Auto Refund: Disable)";

            if (mobilePaymentsDataGridView.SelectedRows.Count == 0 || !mobilePaymentInfoGroupBox.Enabled)
            {
                return;
            }
            // Grid rows are bound to _mobilePayments through the BindingSource, so the selected
            // row index is used directly as the list index.
            MobilePayment mobilePayment = this._mobilePayments[mobilePaymentsDataGridView.SelectedRows[0].Index];
            cls.LOGS.LOG_PRINT($"[MOBILE PAYMENTS] {mobilePayment.MethodName} - {mobilePayment.Field1Value} is being deleted.");

            // When auto refund is on and the amount due is positive, a refund is attempted first;
            // if it reports an error, the method returns and the entry stays in the list.
            if (cls_globalvariables.WeChatEnableAutoRefund && TotalAmountDue > 0)
            {
                if (WeChatApi.IsWeChatErrorDisplayed(WeChatApi.RefundApiPayment(mobilePayment, this), "Refund failed!", "", this))
                {
                    return;
                }

                autoRefundNote = " (Auto Refund: Enable)";
            }

            // Removing the entry raises ListChanged, which refreshes the total label.
            this._mobilePayments.RemoveAt(mobilePaymentsDataGridView.SelectedRows[0].Index);
            cls.LOGS.LOG_PRINT($"[MOBILE PAYMENTS] {mobilePayment.MethodName} - {mobilePayment.Field1Value} is successfully deleted.{autoRefundNote}");
        }

        /// <summary>
        /// The designer sets KeyPreview, so these shortcuts reach the form before the focused
        /// control. Left and Right page through the methods only while the method list group is
        /// enabled.
        /// </summary>
        private void MobilePaymentForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F3:
                    apiButton.PerformClick();
                    break;
                case Keys.F4:
                    addButton.PerformClick();
                    break;
                case Keys.F7:
                    deleteButton.PerformClick();
                    break;
                case Keys.Escape:
                    closeButton.PerformClick();
                    break;
                case Keys.Left:
                    if (!selectPaymentGroupBox.Enabled)
                        break;
                    previousButton.PerformClick();
                    break;
                case Keys.Right:
                    if (!selectPaymentGroupBox.Enabled)
                        break;
                    nextButton.PerformClick();
                    break;
                case Keys.Up:
                case Keys.Down:
                    SelectPaymentMethodListOrPaymentDataGridView();
                    break;
                // Enter does two jobs: it adds the entry when the entry group is already active,
                // and otherwise it moves from the method list to the entry group.
                case Keys.Enter:
                    //focus on next group-box when in Select Payment Method section and selected a payment method
                    if (mobilePaymentInfoGroupBox.Enabled)
                    {
                        addButton.PerformClick();
                        break;
                    }

                    selectPaymentGroupBox.Enabled = false;
                    mobilePaymentInfoGroupBox.Enabled = true;
                    amountTextbox.SelectAll();
                    amountTextbox.Focus();
                    break;
            }
        }

        /// <summary>
        /// Sums every entry and formats it with N2; addButton_Click later parses this text for its
        /// cap check, so the two must stay in step.
        /// </summary>
        public void mobilePaymentsDataGridView_ListChanged(object sender, ListChangedEventArgs e)
        {
            totalAmountValueLabel.Text = _mobilePayments.Sum(x => x.Amount).ToString("N2");
        }

        /// <summary>
        /// The LEFT JOIN of paymentmethod with itself on pm.wid = pm2.apiwid flags a method as
        /// IsApi when another row names it in its apiwid column. Only rows with wid of 200 or more
        /// are read, in wid order. If the query returns nothing, the list box stays cleared and
        /// _maxPage stays 0.
        /// </summary>
        public void InitializeMobilePaymentMethods()
        {
            paymentMethodListBox.Items.Clear();
            string sql = "SELECT\r\n" +
	                    "    `pm`.`wid` AS `Payment Id`,\r\n" +
                        "    `pm`.`name` AS `Payment Name`,\r\n" +
                        "    `pm`.`field1` AS 'Field 1',\r\n" +
                        "    `pm`.`field2` AS 'Field 2',\r\n" +
                        "    `pm`.`field3` AS 'Field 3',\r\n" +
                        "    `pm`.`field4` AS 'Field 4',\r\n" +
                        "    `pm`.`field5` AS 'Field 5',\r\n" +
                        "    `pm`.`field6` AS 'Field 6',\r\n" +
                        "    `pm`.`apiwid` AS 'Api Wid',\r\n" +
                        "    IF(`pm2`.`apiwid` IS NULL, 0,1) AS 'IsApi'\r\n" +
                        "FROM \r\n" +
	                    "    `paymentmethod` `pm`\r\n" +
                        "LEFT JOIN\r\n" +
	                    "    `paymentmethod` `pm2`\r\n" +
                        "ON\r\n" +
	                    "    `pm`.`wid` = `pm2`.`apiwid`\r\n" +
                        "WHERE\r\n" +
	                    "    `pm`.`wid` >= 200\r\n" +
                        "ORDER BY\r\n" +
	                    "    `pm`.`wid`";
            DataTable mobilePaymentMethodDt = mySQLFunc.getdb(sql, false);

            if (mobilePaymentMethodDt == null || mobilePaymentMethodDt.Rows.Count <= 0)
            {
                return;
            }

            foreach (DataRow row in mobilePaymentMethodDt.Rows)
            {
                MobilePaymentMethod mobilePaymentMethod = new MobilePaymentMethod
                {
                    Wid = (PaymentCode)long.Parse(row["Payment Id"].ToString()),
                    Name = row["Payment Name"].ToString(),
                    Field1Label = row["Field 1"].ToString(),
                    Field2Label = row["Field 2"].ToString(),
                    Field3Label = row["Field 3"].ToString(),
                    Field4Label = row["Field 4"].ToString(),
                    Field5Label = row["Field 5"].ToString(),
                    Field6Label = row["Field 6"].ToString(),
                    ApiWid = long.Parse(row["Api Wid"].ToString()),
                    IsApi = Convert.ToBoolean(row["IsApi"]),
                };

                // API-flagged methods are kept out of the paged list and are used only by
                // WeChatApiPayment to look up the method it passes on.
                if (!mobilePaymentMethod.IsApi)
                {
                    _mobilePaymentMethods.Add(mobilePaymentMethod);
                }
                else
                {
                    _mobilePaymentMethodsApi.Add(mobilePaymentMethod);
                }
            }

            // Rounds up so a partial last page still counts: 23 / 10.0 = 2.3 becomes 3.
            _maxPage = (int)Math.Ceiling(_mobilePaymentMethods.Count / (double)10);

            updateMobilePaymentMethodList();
        }

        /// <summary>
        /// Shows the slice of at most ten methods for the current page: with 23 methods, page index
        /// 2 starts at 20 and takes 3. Assigning a new DataSource resets the selection and fires
        /// SelectedIndexChanged.
        /// </summary>
        private void updateMobilePaymentMethodList()
        {
            int displayPageNumber = _pageNumber + 1;
            int firstIndex = _pageNumber * 10;
            int getCount = 10;
            if (firstIndex + getCount > _mobilePaymentMethods.Count)
            {
                getCount = _mobilePaymentMethods.Count - firstIndex;
            }

            pageLabel.Text = $"({displayPageNumber}/{_maxPage})";
            paymentMethodListBox.ValueMember = "Wid";
            paymentMethodListBox.DisplayMember = "Name";
            paymentMethodListBox.DataSource = _mobilePaymentMethods.GetRange(firstIndex, getCount);
        }

        private void setNewUIMobilePaymentForm()
        {
            mobilePaymentInfoLabel.Font = cls_uidesign.FormTitleLargeFontStyleBold;
        }

        private void ClearAllFields()
        {
            field1Textbox.Text = "";
            field2Textbox.Text = "";
            field3Textbox.Text = "";
            field4Textbox.Text = "";
            field5Textbox.Text = "";
            field6Textbox.Text = "";
        }

        /// <summary>
        /// An empty label hides both the label and its textbox, and isFieldRequiredAndBlank skips
        /// hidden textboxes, so unused fields are never required.
        /// </summary>
        private void checkIfFieldIsVisible(string fieldValue, Label fieldLabel, TextBox fieldTextbox)
        {
            var isVisible = (fieldValue != "");
            fieldLabel.Text = fieldValue;
            fieldLabel.Visible = isVisible;
            fieldTextbox.Visible = isVisible;
        }

        /// <summary>
        /// The short-circuit OR stops at the first blank visible field, so focus lands on the
        /// topmost one in the order amount, field 1 to field 6.
        /// </summary>
        private bool isAllFieldRequiredBlank()
        {
            return isFieldRequiredAndBlank(amountTextbox) ||
                isFieldRequiredAndBlank(field1Textbox) ||
                isFieldRequiredAndBlank(field2Textbox) ||
                isFieldRequiredAndBlank(field3Textbox) ||
                isFieldRequiredAndBlank(field4Textbox) ||
                isFieldRequiredAndBlank(field5Textbox) ||
                isFieldRequiredAndBlank(field6Textbox);
        }

        private bool isFieldRequiredAndBlank(TextBox fieldTextbox)
        {
            bool isRequiredAndBlank = (fieldTextbox.Visible && fieldTextbox.Text.Trim() == "");
            if (isRequiredAndBlank)
            {
                fieldTextbox.SelectAll();
                fieldTextbox.Focus();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps the selected manual method to its API counterpart; any other payment code does
        /// nothing.
        /// </summary>
        private void apiButton_Click(object sender, EventArgs e)
        {
            if (!apiButton.Visible)
            {
                return;
            }
            PaymentCode paymentCode = (PaymentCode)paymentMethodListBox.SelectedValue;
            switch (paymentCode)
            {
                case PaymentCode.ALIPAY:
                    WeChatApiPayment(PaymentCode.ALIPAYPAPI);
                    break;
                case PaymentCode.WECHATPAY:
                    WeChatApiPayment(PaymentCode.WECHATPAYAPI);
                    break;
                default:
                    break;
            }
            //need to refresh the fields
            paymentMethodListBox_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Returns without opening the dialog unless the login check passes. The lookup yields null
        /// when no API method has the given code. A payment is appended only when the dialog
        /// reports it as paid, and the dialog is disposed in either case.
        /// </summary>
        private void WeChatApiPayment(PaymentCode paymentCode)
        {
            if (!WeChatApi.IsWeChatLoggedIn(this))
            {
                return;
            }

            WeChatPaymentForm weChatPaymentForm = new WeChatPaymentForm();
            weChatPaymentForm.TotalRemaining = this.TotalRemaining;
            weChatPaymentForm.OrNumber = this.OrNumber;
            weChatPaymentForm.MobilePaymentMethod = _mobilePaymentMethodsApi.Where(x => x.Wid == paymentCode).FirstOrDefault();
            weChatPaymentForm.ShowDialog();
            // Back from the dialog, the keys go where they were (under Mono no form takes them back).
            ActiveControl.Focus();
            if (weChatPaymentForm.IsWeChatPaid)
            {
                // Added as a plain line: under Mono the grid takes its columns' order from the first line's own type.
                _mobilePayments.Add(JsonConvert.DeserializeObject<MobilePayment>(JsonConvert.SerializeObject(weChatPaymentForm.norberaMobilePayment)));
                // Clears the grid selection after the append so no row stays selected.
                mobilePaymentsDataGridView.ClearSelection();
            }
            weChatPaymentForm.Dispose();
        }

        /// <summary>
        /// Repeats the form's Enter switch for when the list box handles the key itself.
        /// </summary>
        private void paymentMethodListBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    selectPaymentGroupBox.Enabled = false;
                    mobilePaymentInfoGroupBox.Enabled = true;
                    amountTextbox.SelectAll();
                    amountTextbox.Focus();
                    break;
            }
        }

        /// <summary>
        /// Up and Down move focus to whichever control belongs to the active group. A single grid
        /// row is selected automatically so Delete works at once.
        /// </summary>
        private void SelectPaymentMethodListOrPaymentDataGridView()
        {
            if (mobilePaymentInfoGroupBox.Enabled)
            {
                //focus mobile payments grid
                mobilePaymentsDataGridView.Select();
                //select the first row if it is the only one
                if (mobilePaymentsDataGridView.Rows.Count == 1)
                {
                    mobilePaymentsDataGridView.Rows[0].Selected = true;
                }
            }
            else
            {
                //focus payment method list
                paymentMethodListBox.Select();
            }
        }

        /// <summary>
        /// Clamps at the first page and skips the redraw when already there.
        /// </summary>
        private void previousButton_Click(object sender, EventArgs e)
        {
            _pageNumber--;
            if (_pageNumber < 0)
            {
                _pageNumber = 0;
                return;
            }

            updateMobilePaymentMethodList();
        }

        /// <summary>
        /// Clamps at the last page: with 3 pages on index 2, the index becomes 3, and because 3 + 1
        /// &gt; 3 it goes back to 2 without redrawing.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            _pageNumber++;
            if (_pageNumber + 1 > _maxPage)
            {
                _pageNumber = _maxPage - 1;
                return;
            }

            updateMobilePaymentMethodList();
        }
    }
}
