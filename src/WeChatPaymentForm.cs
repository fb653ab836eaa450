/*
 * Takes a mobile payment for part of a sale's remaining total, either by sending a code the
 * cashier scans from the customer (quick pay) or by showing a QR code the customer scans (scan
 * pay). Both paths fill the transaction fields in setTransactionValues and post a sorted parameter
 * set through WeChatApiCommon.PostData. A pending result hands control to queryOrderDetail, whose
 * modal loading form runs a background poll until the gateway reports paid, the customer cancels
 * or the cashier escapes. qrTradeNo marks an open QR order, which closeOrder cancels on mode
 * switch or close. MobilePaymentMethod must be set before the form loads, because
 * paymentMethodName reads norberaMobilePayment.
 */
using Newtonsoft.Json.Linq;
using RetailPOS.cls;
using RetailPOS.Entities;
using RetailPOS.Enums;
using RetailPOS.fnc;
using RetailPOS.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QRCoder;
using Newtonsoft.Json;

namespace RetailPOS
{
    public partial class WeChatPaymentForm : BaseForm
    {
        /// <summary>
        /// Replaced on every queryOrderDetail call; the worker reads its isCanceled flag and
        /// reports progress through it, so it must point at the loading form currently shown.
        /// </summary>
        private frmLoad loadForm;
        /// <summary>
        /// True for the QR flow and false for quick pay. It decides whether isValid requires an
        /// auth code, which endpoint the poll uses, and whether escaping cancels or reverses the
        /// order.
        /// </summary>
        private bool isOrderDetail;
        /// <summary>
        /// Restarts polling after a pause: 5000 ms after a QR is shown, and 1000 ms once quick pay
        /// has returned a pending code.
        /// </summary>
        private Timer queryOrderTimer;
        /// <summary>
        /// True from the start of queryOrderDetail until RunWorkerCompleted, so savePayment leaves
        /// closing the form to the completion handler while a poll runs.
        /// </summary>
        private bool isBackgroundWorkerRunning;
        /// <summary>
        /// Set by the worker when the payment is cancelled, reversed or fails; RunWorkerCompleted
        /// then clears the auth code instead of closing or polling again.
        /// </summary>
        private bool isPaymentCancel;
        private MobilePaymentMethod mobilePaymentMethod;

        /// <summary>
        /// Empty means no QR order is open. scanPayButton_Click refuses a second QR while this is
        /// set, and closeOrder only cancels when it is set and unpaid.
        /// </summary>
        private string qrTradeNo = "";

        /// <summary>
        /// Filled by setTransactionValues for each attempt; polling and cancel/reverse requests
        /// reuse the most recent value.
        /// </summary>
        private string outTradeNo { get; set; }
        private string tname { get; set; }
        private string tprice { get; set; }
        private string feeType { get; set; }
        private string payWay { get; set; }
        private long ts { get; set; }
        /// <summary>
        /// Write-only from outside; appended to "OR#" to form the tname sent with each payment
        /// request.
        /// </summary>
        public string OrNumber { private get; set; }
        public bool IsWeChatPaid { get; private set; }
        /// <summary>
        /// Built by the MobilePaymentMethod setter; requests read its PayWay and savePayment fills
        /// its result fields.
        /// </summary>
        public NorberaMobilePayment norberaMobilePayment { get; private set; }

        /// <summary>
        /// Sets the default amount on Load and is the upper limit isValid enforces.
        /// </summary>
        public decimal TotalRemaining { private get; set; }

        public MobilePaymentMethod MobilePaymentMethod
        {
            // Each assignment builds a fresh payment record, dropping any Amount or Field1Value
            // from an earlier one.
            set
            {
                norberaMobilePayment = new NorberaMobilePayment()
                {
                    MethodWid = value.Wid,
                    MethodName = value.Name
                };

                this.mobilePaymentMethod = value;
            }
        }

        private string paymentMethodName
        {
            get
            {
                var mobilePaymentMethodName = "";
                // Codes other than the two API codes yield an empty name, so the title becomes "
                // PAYMENT".
                switch (norberaMobilePayment.MethodWid)
                {
                    case PaymentCode.WECHATPAYAPI:
                        mobilePaymentMethodName = "WeChat";
                        break;
                    case PaymentCode.ALIPAYPAPI:
                        mobilePaymentMethodName = "Alipay";
                        break;
                    default:
                        break;
                }
                return mobilePaymentMethodName;
            }
        }

        public WeChatPaymentForm()
        {
            InitializeComponent();

            // The timer is created once and reused by both flows; its Tick handler stops it before
            // polling.
            queryOrderTimer = new Timer();
            queryOrderTimer.Interval = 5000;
            queryOrderTimer.Tick += queryOrderTimer_Tick;
            // Closing by the title bar also stops polling and cancels an open QR order.
            FormClosing += (s, e) => { queryOrderTimer.Stop(); closeOrder(); };
        }

        /// <summary>
        /// Returning true marks F10 as handled, so it reaches neither the form's KeyDown handler
        /// nor the focused control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F10) { return true; }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Every exit goes through here: Escape, the close button, a paid poll result and
        /// savePayment. The timer is stopped before cancelling so no tick starts a poll for an
        /// order being cancelled.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            //Stop Timer.
            if (queryOrderTimer.Enabled)
            {
                queryOrderTimer.Stop();
            }

            //Close or Cancel QR Order.
            closeOrder();
            this.Close();
        }

        private void closeOrder()
        {
            // qrTradeNo is cleared whatever the cancel result, so the FormClosing handler's second
            // call after this button's call does nothing. Reading cancelOrderMessage is what sends
            // the cancel request.
            if (qrTradeNo != "" && !IsWeChatPaid)
            {
                WeChatApi.IsWeChatErrorDisplayed(cancelOrderMessage, "Cancel payment request failed.", "", this);
                qrTradeNo = "";
            }
        }

        private void WeChatPaymentForm_Load(object sender, EventArgs e)
        {
            authCodeTextbox.Focus();
            authCodeTextbox.Select();
            // N2 adds grouping and two decimals, e.g. 1234.5 shows as "1,234.50"; Decimal.Parse in
            // isValid and setTransactionValues accepts that grouping.
            this.totalAmountTextbox.Text = this.TotalRemaining.ToString("N2");
            this.mobilePaymentInfoLabel.Text = string.Format("{0} PAYMENT", this.paymentMethodName.ToUpper());
            this.Text = string.Format("{0} Payment Information", this.paymentMethodName);
            IsWeChatPaid = false;
            // 350 is the compact layout with the auth code box; scan pay enlarges it to 510 for
            // the QR image.
            this.Height = 350;

            fncFullScreen fullScreen = new fncFullScreen(this);
            fullScreen.ResizeFormsControls();
            fncFilter.set_theme_color(this);
        }

        /// <summary>
        /// KeyPreview is on, so these keys work with focus in either text box; routing through
        /// PerformClick keeps the buttons' own guards in effect.
        /// </summary>
        private void WeChatPaymentForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    quickPayButton.PerformClick();
                    break;

                case Keys.F2:
                    scanPayButton.PerformClick();
                    break;

                case Keys.Escape:
                    closeButton.PerformClick();
                    break;

                default: break;
            }
        }

        private void setTransactionValues()
        {
            // The id is "TS" plus the time to the second, so two attempts within the same second
            // get the same out_trade_no.
            outTradeNo = "TS" + DateTime.Now.ToString("yyyyMMddHHmmss");
            tname = "OR#" + OrNumber;
            // Parsing and reprinting drops grouping: "1,234.50" is sent as "1234.50".
            tprice = Decimal.Parse(totalAmountTextbox.Text.Trim()).ToString();
            feeType = "PHP";
            payWay = "weixin";
            ts = WeChatApiCommon.ConvertDateTimeInt(System.DateTime.Now);
        }

        #region Scan Pay

        private void scanPayButton_Click(object sender, EventArgs e)
        {
            // Ignored while a QR order is already open, so the cashier must switch to quick pay
            // (which cancels it) before requesting another.
            if (qrTradeNo != "" || !scanPayButton.Visible)
            {
                return;
            }
            // Set before isValid so the QR flow does not require an auth code.
            isOrderDetail = true;

            if (!isValid())
            {
                return;
            }
            WeChatApi.IsWeChatLoggedIn(this);

            setTransactionValues();
            string url = WeChatApiCommon.ApiUrl + "/api/v3.0/Cashier.Payment.ScanPay";
            SortedDictionary<string, string> parameters = new SortedDictionary<string, string> {
                { "pay_way", norberaMobilePayment.PayWay },
                { "out_trade_no", outTradeNo },
                { "tname", tname },
                { "tprice", tprice },
                { "fee_type", feeType},
                { "platform", cls_globalvariables.WeChatPlatform},
                { "notify_url", "https://www.pos-vendor.example/"}
            };

            string caption = string.Format("{0} Payment", paymentMethodName);
            string responseString = WeChatApiCommon.PostData(url, "Retrieving QR Code...", caption, parameters, ts, this);

            // An empty reply means PostData failed; the layout is unchanged and qrTradeNo stays
            // empty, so the cashier can retry.
            if (responseString == "")
            {
                LOGS.LOG_PRINT("[NORBERA SCAN PAY FAILED] No internet connection/Internal Server error.");
                return;
            }

            JObject responseJObject = (JObject)JsonConvert.DeserializeObject(responseString);
            if (responseJObject["errno"].ToString() != "0")
            {
                KeyValuePair<ResponseStatus, string> message = new KeyValuePair<ResponseStatus, string>(ResponseStatus.Error, WeChatApi.GetWeChatErrorMessage(responseJObject, "SCAN PAY"));
                WeChatApi.IsWeChatErrorDisplayed(message, "QR failed.", "", this);
                return;
            }

            Console.Write(responseJObject.ToString());
            // results is reparsed from its string form; its qrcode text is encoded at
            // error-correction level Q with 20 pixels per module and stretched into the 240x240
            // box.
            JObject scanPayResponse = (JObject)JsonConvert.DeserializeObject(responseJObject["results"].ToString());
            QRCodeGenerator qrGenerator = new QRCodeGenerator();
            QRCode qrCode = new QRCode(qrGenerator.CreateQrCode(scanPayResponse["qrcode"].ToString(), QRCodeGenerator.ECCLevel.Q));
            Bitmap qrCodeImage = qrCode.GetGraphic(20);

            qrCodePictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            qrCodePictureBox.Image = qrCodeImage;

            // The form grows and the close button moves below the image; the auth code controls
            // are hidden because they sit inside the image's area.
            this.Height = 510;
            closeButton.Top = 421;
            authCodeLabel.Visible = false;
            authCodeTextbox.Visible = false;
            qrCodePictureBox.Visible = true;
            // Set only after the QR is displayed, so failed requests leave no order for closeOrder
            // to cancel.
            this.qrTradeNo = outTradeNo;

            // The first poll starts five seconds after the QR appears; the Tick handler opens it
            // with isOrderDetail still true.
            queryOrderTimer.Interval = 5000;
            queryOrderTimer.Start();
        }

        #endregion Scan Pay

        #region Quick Pay

        /// <summary>
        /// Only switches back to the auth code layout, stopping any poll and cancelling an open QR
        /// order; the payment itself starts when Enter is pressed in the auth code box.
        /// </summary>
        private void quickPayButton_Click(object sender, EventArgs e)
        {
            if (!quickPayButton.Visible) { return; }

            if (queryOrderTimer.Enabled)
            {
                queryOrderTimer.Stop();
            }

            closeOrder();
            this.Height = 350;
            closeButton.Top = 257;
            authCodeLabel.Visible = true;
            authCodeTextbox.Visible = true;
            authCodeTextbox.SelectAll();
            authCodeTextbox.Focus();
            qrCodePictureBox.Visible = false;
        }

        private void quickPay()
        {
            // False makes isValid require an auth code and makes a later poll use QueryOrder and
            // reverse on escape.
            this.isOrderDetail = false;

            if (!isValid())
            {
                return;
            }
            WeChatApi.IsWeChatLoggedIn(this);

            setTransactionValues();
            string authCode = authCodeTextbox.Text;

            string url = WeChatApiCommon.ApiUrl + "/api/v3.0/Cashier.Payment.QuickPay";
            SortedDictionary<string, string> parameters = new SortedDictionary<string, string> {
                { "pay_way", norberaMobilePayment.PayWay },
                { "auth_code", authCode},
                { "out_trade_no", outTradeNo },
                { "tname", tname },
                { "tprice", tprice },
                { "fee_type", feeType},
                { "platform", cls_globalvariables.WeChatPlatform},
                { "notify_url", cls_globalvariables.WeChatCallbackUrl}
            };

            string caption = string.Format("{0} Payment", paymentMethodName);
            string responseString = WeChatApiCommon.PostData(url, "Processing Scan Pay...", caption, parameters, ts, 10000, this, true);
            if (responseString == "")
            {
                // Clearing the box means the next code is entered into an empty field.
                clearAuthCodeText();
                LOGS.LOG_PRINT("[NORBERA QUICK PAY FAILED] No internet connection/Internal Server error.");
                return;
            }

            JObject responseJObject = (JObject)JsonConvert.DeserializeObject(responseString);

            // 3005 and 3015 are handled as pending: the poll starts at once, and a 1000 ms
            // interval applies if it must be restarted afterwards. queryOrderDetail blocks until
            // its loading form closes.
            if (responseJObject["errno"].ToString() == "3005" || responseJObject["errno"].ToString() == "3015")
            {
                queryOrderTimer.Interval = 1000;
                //Waiting for customer password..
                if (responseJObject["errno"].ToString() == "3005")
                {
                    queryOrderDetail("Waiting for customer password...");
                    return;
                }

                queryOrderDetail("");
                return;
            }
            else if (responseJObject["errno"].ToString() != "0")
            {
                KeyValuePair<ResponseStatus, string> message = new KeyValuePair<ResponseStatus, string>(ResponseStatus.Error, WeChatApi.GetWeChatErrorMessage(responseJObject, "QUICK PAY"));
                WeChatApi.IsWeChatErrorDisplayed(message, "Quick pay failed,", " contact POS provider.", this);
                return;
            }

            // With errno 0 no poll is running, so savePayment closes the form whether or not
            // results report the payment as made.
            savePayment(responseJObject);
        }

        #endregion Quick Pay

        #region Query Order Detail

        /// <summary>
        /// Attaches fresh worker handlers to a new loading form and shows it modally; ShowDialog
        /// blocks here until that form closes, after which it is disposed.
        /// </summary>
        public void queryOrderDetail(string message)
        {
            isPaymentCancel = false;

            if (message == "")
            {
                message = "Checking if payment is complete...";
            }

            isBackgroundWorkerRunning = true;
            string caption = string.Format("{0} Payment", paymentMethodName);
            loadForm = new frmLoad(message, caption);
            loadForm.BackgroundWorker.DoWork += new DoWorkEventHandler(BackgroundWorker_DoWork);
            loadForm.BackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorker_RunWorkerCompleted);
            loadForm.BackgroundWorker.WorkerReportsProgress = true;

            loadForm.BackgroundWorker.ProgressChanged += (sender, e) =>
            {
                // An empty progress state is a signal, not text: it enlarges the loading form and
                // reveals its escape button.
                if (e.UserState.ToString() == "")
                {
                    loadForm.Height = 176;
                    loadForm.escapeButton.Visible = true;
                    return;
                }

                loadForm.Message = e.UserState.ToString();
            };

            // Aligns the loading form's top with the scan pay button's height on this form.
            loadForm.TopPosition = this.Top + scanPayButton.Top;
            loadForm.ShowDialog();
            loadForm.Dispose();
        }

        /// <summary>
        /// Polls about once a second until the gateway answers errno 0, the customer cancels, or
        /// the cashier presses escape. isOrderDetail selects the OrderDetail endpoint for QR orders
        /// and QueryOrder for scanned-code orders. Every request sends a copy of the same fields and
        /// the single ts taken before the loop.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread; the loop sleeps one second before each request, so the
            // ten-iteration mark falls at roughly ten seconds plus request time.
            string url = WeChatApiCommon.ApiUrl + "/api/v3.0/Cashier.Payment.QueryOrder";

            if (isOrderDetail)
            {
                url = WeChatApiCommon.ApiUrl + "/api/v3.0/Cashier.Payment.OrderDetail";
            }

            long ts = WeChatApiCommon.ConvertDateTimeInt(System.DateTime.Now);

            SortedDictionary<string, string> parameters = new SortedDictionary<string, string>
                 {
                    { "out_trade_no", outTradeNo },
                    { "pay_way", norberaMobilePayment.PayWay},
                    { "feeType", feeType},
                 };
            bool isToastDisplayed = true;
            bool isLoop = true;
            string responseString = "";
            JObject responseJObject = null;
            int counter = 0;
            while (isLoop)
            {
                counter++;
                // Only at exactly the tenth pass, so the escape button is revealed once.
                if (counter == 10)
                {
                    loadForm.BackgroundWorker.ReportProgress(1, "");
                }

                // Checked before each request. QR orders are cancelled and qrTradeNo cleared;
                // scanned-code orders are reversed. Both set isPaymentCancel so completion does
                // not restart the timer.
                if (loadForm.isCanceled)
                {
                    loadForm.BackgroundWorker.ReportProgress(1, "Canceling Payment..");
                    isPaymentCancel = true;

                    //Cancel Payment
                    if (isOrderDetail)
                    {
                        WeChatApi.IsWeChatErrorDisplayed(cancelOrderMessage, "Cancel payment request failed.", "", loadForm);
                        qrTradeNo = "";
                    }
                    else
                    {
                        //Reverse Payment.
                        WeChatApi.IsWeChatErrorDisplayed(reverseOrderMessage, "Cancel payment request failed.", "", loadForm);
                    }

                    return;
                }
                System.Threading.Thread.Sleep(1000);

                responseString = WeChatApiCommon.PostData(url, "", "", new SortedDictionary<string, string>(parameters), ts, 5000, loadForm, isToastDisplayed);
                // A reply of "[]" ends polling as a failed payment.
                if (responseString == "[]")
                {
                    fncFilter.alert("Payment Failure.", loadForm);
                    isPaymentCancel = true;
                    return;
                }

                if (responseString == "")
                {
                    // After the first empty reply, later requests pass false for the toast flag,
                    // and the escape button is revealed.
                    isToastDisplayed = false;
                    loadForm.BackgroundWorker.ReportProgress(1, "");
                }
                else
                {
                    responseJObject = (JObject)JsonConvert.DeserializeObject(responseString);
                    if (responseJObject["errno"].ToString() == "0")
                    {
                        isLoop = false;
                    }
                    else
                    {
                        // errno 1 ends polling as a customer cancellation; any other nonzero code
                        // keeps the loop polling.
                        if (responseJObject["errno"].ToString() == "1")
                        {
                            fncFilter.alert("Customer cancel payment.", loadForm);
                            isPaymentCancel = true;
                            qrTradeNo = "";
                            return;
                        }

                        if (responseJObject["errno"].ToString() != "0")
                        {
                            WeChatApi.GetWeChatErrorMessage(responseJObject, "CANCEL/REVERSE");
                        }
                    }
                }
            }

            // Reached only on errno 0. isBackgroundWorkerRunning is still true here, so
            // savePayment does not close the form from this thread.
            savePayment(responseJObject);
        }

        /// <summary>
        /// Three outcomes: a cancel clears the auth code and stops; a confirmed payment closes the
        /// form; anything else, such as errno 0 with ispay not "1", restarts the timer for another
        /// poll.
        /// </summary>
        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            isBackgroundWorkerRunning = false;
            if (isPaymentCancel)
            {
                clearAuthCodeText();
                return;
            }

            if (IsWeChatPaid)
            {
                closeButton.PerformClick(); // close current form
                return;
            }

            queryOrderTimer.Start();
        }

        #endregion Query Order Detail

        private void clearAuthCodeText()
        {
            this.authCodeTextbox.Text = "";
            this.authCodeTextbox.Focus();
        }

        private void queryOrderTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first because ShowDialog keeps processing messages, and a running timer
            // would open another poll on top of this one.
            queryOrderTimer.Stop();
            queryOrderDetail("");
        }

        private void savePayment(JObject responseJObject)
        {
            JObject responseResult = (JObject)JsonConvert.DeserializeObject(responseJObject["results"].ToString());
            // A payment counts only when both ispay and state are "1"; otherwise the record is
            // left unchanged.
            if (responseResult["ispay"].ToString() == "1" && responseResult["state"].ToString() == "1")
            {
                IsWeChatPaid = true;
                norberaMobilePayment.MethodIsApi = true;
                norberaMobilePayment.Field1Value = responseResult["out_trade_no"].ToString();
                // The amount recorded is the edited text box value, which isValid limits to
                // TotalRemaining.
                norberaMobilePayment.Amount = decimal.Parse(totalAmountTextbox.Text);
                LOGS.LOG_PRINT(string.Format("[NORBERA PAYMENT] Reference #: {0}, payment successful.", norberaMobilePayment.Field1Value));
            }

            // queryOrderDetail sets this flag and RunWorkerCompleted clears it. While a poll runs,
            // closing is left to RunWorkerCompleted rather than done here.
            if (!isBackgroundWorkerRunning)
            {
                closeButton.PerformClick(); // close current form
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, e.g. "0.00" fails the
        /// greater-than-zero check; with TotalRemaining 1234.50, "1,500.00" is rejected as too
        /// high.
        /// </summary>
        private bool isValid()
        {
            if (totalAmountTextbox.Text.Trim() == "")
            {
                fncFilter.alert("Please input total amount.");
                return false;
            }

            decimal result;
            if (!Decimal.TryParse(totalAmountTextbox.Text.Trim(), out result))
            {
                fncFilter.alert("Invalid Amount!");
                return false;
            }

            if (Decimal.Parse(totalAmountTextbox.Text.Trim()) <= 0)
            {
                fncFilter.alert("Total amount must be greater than 0.");
                return false;
            }

            if (Decimal.Parse(totalAmountTextbox.Text.Trim()) > this.TotalRemaining)
            {
                fncFilter.alert(string.Format("Total amount cannot exceed remaining amount ({0}).", this.TotalRemaining));
                return false;
            }

            if (!isOrderDetail && authCodeTextbox.Text.Trim() == "")
            {
                fncFilter.alert("Please input authorization code.");
                return false;
            }

            return true;
        }

        private void authCodeTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the auth code box is the only shown way quick pay starts.
            if (e.KeyChar == (char)Keys.Enter)
            {
                quickPay();
            }
        }

        /// <summary>
        /// Each read sends a reverse request with no progress message; callers read it once per
        /// cancel.
        /// </summary>
        private KeyValuePair<ResponseStatus, string> reverseOrderMessage
        {
            get
            {
                return cancelReverseOrder("/api/v3.0/Cashier.Payment.ReverseOrder", "", "");
            }
        }

        /// <summary>
        /// Each read sends a request while showing "Canceling QR code.." under the payment caption.
        /// </summary>
        private KeyValuePair<ResponseStatus, string> cancelOrderMessage
        {
            get
            {
                string caption = string.Format("{0} Payment", paymentMethodName);
                return cancelReverseOrder("/api/v3.0/Cashier.Payment.ReverseOrder", "Canceling QR code..", caption);
            }
        }

        /// <summary>
        /// Returns NoInternet with empty text when PostData gives an empty reply, Error with the
        /// gateway's message for a nonzero errno, and OK otherwise; callers pass the pair to
        /// IsWeChatErrorDisplayed. It acts on the current outTradeNo.
        /// </summary>
        private KeyValuePair<ResponseStatus, string> cancelReverseOrder(string url, string message, string caption)
        {
            WeChatApi.IsWeChatLoggedIn(this);

            url = WeChatApiCommon.ApiUrl + url;
            long ts = WeChatApiCommon.ConvertDateTimeInt(System.DateTime.Now);

            SortedDictionary<string, string> parameters = new SortedDictionary<string, string>
                 {
                    { "out_trade_no", outTradeNo },
                    { "pay_way", norberaMobilePayment.PayWay}
                 };
            var responseString = WeChatApiCommon.PostData(url, message, caption, parameters, ts, 0, this, false);
            if (responseString == "")
            {
                LOGS.LOG_PRINT("[NORBERA CANCEL/REVERSE FAILED] No internet connection/Internal Server error.");
                return new KeyValuePair<ResponseStatus, string>(ResponseStatus.NoInternet, "");
            }

            JObject responseJObject = (JObject)JsonConvert.DeserializeObject(responseString);
            if (responseJObject["errno"].ToString() != "0")
            {
                return new KeyValuePair<ResponseStatus, string>(ResponseStatus.Error, WeChatApi.GetWeChatErrorMessage(responseJObject, "CANCEL/REVERSE"));
            }

            LOGS.LOG_PRINT("[NORBERA CANCEL/REVERSE] Payment is canceled.");
            return new KeyValuePair<ResponseStatus, string>(ResponseStatus.OK, "");
        }

        private void totalAmountTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejects a third decimal digit: with "12.34" and the caret at the end, typing 5 is
            // blocked, while typing 1 before the dot gives "112.34". Backspace and replacing the
            // whole selected text stay allowed.
            if (totalAmountTextbox.Text.Contains(".") == true)
                if (totalAmountTextbox.SelectedText != totalAmountTextbox.Text)
                    if (totalAmountTextbox.Text.Split('.')[1].Length >= 2)
                        if (e.KeyChar != (char)Keys.Back)
                            if (totalAmountTextbox.SelectionStart > totalAmountTextbox.Text.IndexOf('.'))
                                e.Handled = true;
        }
    }
}
