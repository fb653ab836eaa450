/*
 * Drives the mobile payment screens with simulated key presses against a local payment gateway.
 * Each test checks what lands in the form's MobilePayments list, what the log file records and
 * what the database saves. A test opens a MobilePaymentForm, either directly through Open or from
 * the till through PaidAtF8. Before pressing the key that opens a modal dialog, it queues a
 * handler for that dialog with UI.OnNextDialog, and it plays the customer through HTTP calls to
 * the gateway's /sim routes. Tests share the global settings and the log file, which the
 * constructor resets, and a test that places two orders waits a second between them.
 */
using Newtonsoft.Json.Linq;
using RetailPOS.Background_Worker;
using RetailPOS.cls;
using RetailPOS.Enums;
using RetailPOS.fnc;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RetailPOS.Tests
{
    /// <summary>
    /// Mobile payments as the payment screen opens them, against the gateway stand-in that test.sh
    /// starts (the WeChatApiUrl setting points at it).
    /// </summary>
    public class PaymentTests
    {
        /// <summary>
        /// Runs before every test: reloads the settings, forces test mode and turns auto refund
        /// off, so a test that changes these starts from the same state. Deleting the log means
        /// each test asserts only on its own messages.
        /// </summary>
        public PaymentTests()
        {
            cls_globalvariables.Load();
            cls_globalvariables.TestMode = true;
            cls_globalvariables.WeChatEnableAutoRefund = false;
            File.Delete(LOGS.logpath);
            // Order numbers are taken to the second (WeChatPaymentForm.setTransactionValues).
            Thread.Sleep(1000);
        }

        /// <summary>
        /// Reads the whole log written since the constructor deleted it; ReadAllText throws if
        /// nothing has been logged yet, which is why the customer-cancel test checks File.Exists
        /// first.
        /// </summary>
        private static string Log()
        {
            return File.ReadAllText(LOGS.logpath);
        }

        /// <summary>
        /// Opens a non-modal mobile payment form for order 1001. due is the sale total and
        /// remaining is what other tenders left open, which the amount box takes as its default
        /// (300.00 in the manual test). Passing lines preloads existing payments, as when the
        /// screen reopens on a sale that already has some.
        /// </summary>
        private static MobilePaymentForm Open(decimal due, decimal remaining, params MobilePayment[] lines)
        {
            var form = new MobilePaymentForm { TotalAmountDue = due, TotalRemainingWithOutMobilePayments = remaining, OrNumber = "1001" };
            // With no lines the form keeps the list it starts with.
            if (lines.Length > 0)
                form.MobilePayments = new BindingList<MobilePayment>(lines.ToList());
            form.Show();
            return form;
        }

        /// <summary>
        /// Reads the dialog's non-public outTradeNo property by reflection; it is null until the
        /// dialog has placed an order, and CustomerWhenAsked uses that to wait.
        /// </summary>
        private static string TradeNo(WeChatPaymentForm form)
        {
            return (string)typeof(WeChatPaymentForm).GetProperty("outTradeNo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>The customer's side: pays or backs out of an open order; false when it is not open.</summary>
        private static bool Customer(string action, string tradeNo)
        {
            // Posts an empty body to /sim/{action}/{tradeNo} relative to the configured gateway
            // URL; WebClient throws WebException on an error status, which is read here as the
            // order not being open.
            try
            {
                new WebClient().UploadString(new Uri(new Uri(cls_globalvariables.WeChatApiUrl), "/sim/" + action + "/" + tradeNo), "");
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>The customer pays (or cancels) the form's order as soon as the gateway has it.</summary>
        private static void CustomerWhenAsked(WeChatPaymentForm form, string action)
        {
            // A WinForms timer ticks on the UI thread, so it keeps firing while the modal dialog
            // runs its own message loop. Every 200 ms it checks for an order number and disposes
            // itself once the gateway accepts the action; a refused call is retried at the next
            // tick.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                if (TradeNo(form) != null && Customer(action, TradeNo(form)))
                    timer.Dispose();
            };
            timer.Start();
        }

        private static void Delete(MobilePaymentForm form, int row)
        {
            // Only the given row is left selected so that F7 removes that line alone.
            var grid = UI.Find<DataGridView>(form, "mobilePaymentsDataGridView");
            grid.ClearSelection();
            grid.Rows[row].Selected = true;
            UI.Press(form, Keys.F7);
        }

        /// <summary>
        /// Rings up 1002 (50.00) at the till and pays it at F8 with what pay does on the mobile
        /// payment screen (F12 there); the saved sale's mobile line: method, amount, field 1.
        /// </summary>
        private static object[] PaidAtF8(POSMain main, Action<MobilePaymentForm> pay)
        {
            main.Show();
            // F1 starts a new sale, and Return adds the barcode typed into the box.
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F1));
            main.txtBarcode.Text = "1002";
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.Return));
            // The handlers are queued before the keys that open the dialogs, because F8 and F12
            // open modal screens and do not return until they close. Inside the payment screen,
            // the mobile screen's handler is queued before F12 opens it, then Enter confirms the
            // payment.
            UI.OnNextDialog<frmPayment>(payment =>
            {
                UI.OnNextDialog(pay);
                UI.Press(payment, Keys.F12);
                UI.Press(payment, Keys.Enter);
            });
            main.POSMain_KeyDown(null, new KeyEventArgs(Keys.F8));
            // Joins the sale head through the collection tables to the mobile payment row saved
            // under the current order number and returns the first such row.
            return mySQLFunc.getdb("SELECT D.method, D.amount, M.field1 FROM saleshead H JOIN collectionsales S ON S.saleswid = H.wid JOIN collectiondetail D ON D.headid = S.headid JOIN posmobilepayments M ON M.detailid = D.wid WHERE H.ornumber = '" + main.get_curtrans().getORnumber() + "'").Rows[0].ItemArray;
        }

        [Fact]
        public void A_sale_paid_with_a_wallet_payment_at_F8_saves_the_line_and_its_fields()
        {
            // The till runs with test mode off for this sale; the constructor turns it on again
            // for the next test.
            cls_globalvariables.TestMode = false;
            using (var main = new POSMain(new cls_user(1)))
            {
                object[] line = PaidAtF8(main, mobile =>
                {
                    // The first method, as the list opens.
                    UI.Press(mobile, Keys.Enter);
                    UI.Find<TextBox>(mobile, "field1Textbox").Text = "REF-9";
                    UI.Press(mobile, Keys.Enter);
                });
                // 201 is the method code saved for the list's first entry, and 50.00 is the whole
                // sale, since the amount defaults to what remains.
                Assert.Equal(new object[] { 201, 50.00m, "REF-9" }, line);
            }
        }

        [Fact]
        public void A_sale_paid_online_at_F8_saves_the_order_and_prints_it_on_the_receipt_and_its_reprint()
        {
            cls_globalvariables.TestMode = false;
            using (var main = new POSMain(new cls_user(1)))
            {
                // Records whether the mobile screen has focus back after the online dialog closes,
                // so the Escape that follows is known to reach it.
                bool keysBack = false;
                object[] line = PaidAtF8(main, mobile =>
                {
                    UI.OnNextDialog<WeChatPaymentForm>(pay =>
                    {
                        var code = UI.Find<TextBox>(pay, "authCodeTextbox");
                        code.Text = "134567890123456789";
                        UI.Press(code, Keys.Enter);
                    });
                    // Index 1 is the online method saved as 204. F3 opens its dialog, whose queued
                    // handler pays by typing a scanned code and pressing Enter.
                    UI.Find<ListBox>(mobile, "paymentMethodListBox").SelectedIndex = 1;
                    UI.Press(mobile, Keys.F3);
                    keysBack = mobile.ContainsFocus;
                    UI.Press(mobile, Keys.Escape);
                });
                // Field 1 holds the gateway order number, which starts with TS.
                Assert.Equal(new object[] { 204, 50.00m }, line.Take(2));
                Assert.StartsWith("TS", line[2].ToString());
                Assert.True(keysBack);
                // receipt_text is private and static, so it is invoked by reflection with the sale
                // and false. The line must appear both for the sale in memory and for the one
                // reloaded from the database by order number.
                MethodInfo receipt = typeof(fncHardware).GetMethod("receipt_text", BindingFlags.NonPublic | BindingFlags.Static);
                foreach (cls_POSTransaction sale in new[] { main.get_curtrans(), new mySQLClass().LoadSale(main.get_curtrans().getORnumber()) })
                    Assert.Matches("WECHAT PAY \\(ONLINE\\): +50.00", (string)receipt.Invoke(null, new object[] { sale, false }));
            }
        }

        [Fact]
        public void Manual_wallet_payment_pages_the_methods_checks_the_amount_adds_and_deletes_a_line()
        {
            // 500 is due but only 300 remains, so 300.00 becomes the default amount.
            var form = Open(500m, 300m);
            var list = UI.Find<ListBox>(form, "paymentMethodListBox");
            // The method list shows ten entries per page; Right moves to page two, which holds the
            // other two.
            Assert.Equal(10, list.Items.Count);
            UI.Press(form, Keys.Right);
            Assert.Equal("(2/2)", UI.Find<Label>(form, "pageLabel").Text);
            Assert.Equal(2, list.Items.Count);
            UI.Press(form, Keys.Left);
            // Index 2 on page one is the wallet whose form asks for a mobile number as field 2 and
            // hides field 3.
            list.SelectedIndex = 2;
            Assert.Equal("GCASH", UI.Find<Label>(form, "paymentMethodValueLabel").Text);
            Assert.Equal("Mobile No.", UI.Find<Label>(form, "field2Label").Text);
            Assert.False(UI.Find<TextBox>(form, "field3Textbox").Visible);

            // Enter moves from the list into the entry fields and fills the amount with the
            // remaining 300.00.
            UI.Press(form, Keys.Enter);
            Assert.Equal("300.00", UI.Find<TextBox>(form, "amountTextbox").Text);
            UI.Find<TextBox>(form, "field1Textbox").Text = "REF-1";
            // F4 with field 2 still empty is refused with the all-fields-required warning.
            UI.Press(form, Keys.F4);
            Assert.Contains(cls_globalvariables.WarningAllFieldRequired, Log());
            UI.Find<TextBox>(form, "field2Textbox").Text = "09170000000";
            // 0 is refused as an invalid amount, and 600, above both the remaining 300 and the 500
            // due, as an invalid non-cash amount; neither adds a line.
            foreach (string amount in new[] { "0", "600" })
            {
                UI.Find<TextBox>(form, "amountTextbox").Text = amount;
                UI.Press(form, Keys.F4);
            }
            Assert.Contains(cls_globalvariables.warning_amount_invalid, Log());
            Assert.Contains(cls_globalvariables.WarningInvalidNonCashAmount, Log());
            Assert.Empty(form.MobilePayments);
            // 250.555 is stored as 250.56, and Enter on a complete entry adds the line and hides
            // the form.
            UI.Find<TextBox>(form, "amountTextbox").Text = "250.555";
            UI.Press(form, Keys.Enter);
            Assert.False(form.Visible);
            MobilePayment line = Assert.Single(form.MobilePayments);
            Assert.Equal(new object[] { (PaymentCode)205, "GCASH", 250.56m, "REF-1", "09170000000" }, new object[] { line.MethodWid, line.MethodName, line.Amount, line.Field1Value, line.Field2Value });

            // Reopened with the saved line, the form totals it at 250.56.
            form = Open(500m, 300m, line);
            Assert.Equal("250.56", UI.Find<Label>(form, "totalAmountValueLabel").Text);
            UI.Press(form, Keys.Enter);
            Delete(form, 0);
            Assert.Empty(form.MobilePayments);
            // With auto refund off, the delete logs the method, field 1 and that auto refund is
            // disabled.
            Assert.Contains("GCASH - REF-1 is successfully deleted.(Auto Refund: Disable)", Log());
        }

        [Fact]
        public void QR_payment_is_added_once_the_customer_pays_and_closing_cancels_an_unpaid_order()
        {
            var form = Open(500m, 300m);
            UI.Find<ListBox>(form, "paymentMethodListBox").SelectedIndex = 1;
            string paid = null, cancelled = null;
            UI.OnNextDialog<WeChatPaymentForm>(pay =>
            {
                // F2 places a QR order for 100.00 and shows its code. The customer pays it through
                // /sim before the handler returns, and the dialog then adds the line with the
                // order number as field 1.
                UI.Find<TextBox>(pay, "totalAmountTextbox").Text = "100.00";
                UI.Press(pay, Keys.F2);
                Assert.NotNull(UI.Find<PictureBox>(pay, "qrCodePictureBox").Image);
                paid = TradeNo(pay);
                Assert.True(Customer("pay", paid));
            });
            UI.Press(form, Keys.F3);
            MobilePayment line = Assert.Single(form.MobilePayments);
            Assert.Equal(new object[] { PaymentCode.WECHATPAYAPI, true, 100m, paid }, new object[] { line.MethodWid, line.MethodIsApi, line.Amount, line.Field1Value });

            // Order numbers are taken to the second, so the next order waits one second to get a
            // different one.
            Thread.Sleep(1000);
            UI.OnNextDialog<WeChatPaymentForm>(pay =>
            {
                // The second dialog proposes the 200.00 still open: 300 remaining less the 100
                // already paid.
                Assert.Equal("200.00", UI.Find<TextBox>(pay, "totalAmountTextbox").Text);
                UI.Press(pay, Keys.F2);
                cancelled = TradeNo(pay);
                // Closing with the order unpaid cancels it at the gateway: the log says so, and
                // the customer can no longer pay it.
                pay.Close();
            });
            UI.Press(form, Keys.F3);
            Assert.Single(form.MobilePayments);
            Assert.Contains("Payment is canceled.", Log());
            Assert.False(Customer("pay", cancelled));
            form.Close();
        }

        [Fact]
        public void A_QR_order_the_customer_cancels_is_not_cancelled_again_on_closing()
        {
            var form = Open(500m, 300m);
            UI.Find<ListBox>(form, "paymentMethodListBox").SelectedIndex = 1;
            UI.OnNextDialog<WeChatPaymentForm>(pay =>
            {
                // The customer cancels as soon as the order exists. The handler waits until the
                // log shows the customer's cancel and no loading form is visible, then presses
                // Escape, which must not send a second cancel that the gateway would refuse.
                CustomerWhenAsked(pay, "cancel");
                UI.Press(pay, Keys.F2);
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    // Log() throws while the log file does not exist, hence the File.Exists check.
                    if (File.Exists(LOGS.logpath) && Log().Contains("Customer cancel payment.") && !Application.OpenForms.OfType<frmLoad>().Any(f => f.Visible))
                    {
                        timer.Dispose();
                        UI.Press(pay, Keys.Escape);
                    }
                };
                timer.Start();
            });
            UI.Press(form, Keys.F3);
            Assert.Empty(form.MobilePayments);
            Assert.DoesNotContain("Cancel payment request failed", Log());
            form.Close();
        }

        [Fact]
        public void Cashier_may_give_up_polling_a_QR_order_after_ten_checks_and_it_is_cancelled_once()
        {
            var form = Open(500m, 300m);
            UI.Find<ListBox>(form, "paymentMethodListBox").SelectedIndex = 1;
            // While the dialog polls, a loading form is shown; once its escape button appears, the
            // timer clicks it once. After the loading form is gone, either escaped or past the
            // 40-second limit, Escape closes the dialog.
            DateTime giveUp = DateTime.Now.AddSeconds(40);
            bool escaped = false;
            UI.OnNextDialog<WeChatPaymentForm>(pay =>
            {
                UI.Press(pay, Keys.F2);
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    frmLoad load = Application.OpenForms.OfType<frmLoad>().FirstOrDefault(f => f.Visible);
                    if (load != null && load.escapeButton.Visible && !escaped)
                    {
                        escaped = true;
                        load.escapeButton.PerformClick();
                    }
                    else if (load == null && (escaped || DateTime.Now > giveUp))
                    {
                        timer.Dispose();
                        UI.Press(pay, Keys.Escape);
                    }
                };
                timer.Start();
            });
            UI.Press(form, Keys.F3);
            Assert.True(escaped);
            // Closing after the escape cancels the order exactly once, and no cancel request
            // fails.
            Assert.Single(Regex.Matches(Log(), "Payment is canceled").Cast<Match>());
            Assert.DoesNotContain("Cancel payment request failed", Log());
            form.Close();
        }

        [Fact]
        public void Scanned_code_is_refused_paid_at_once_or_paid_after_the_customer_password()
        {
            // Due and remaining are both 3000, so the 100.00 and 1500.00 payments both fit.
            var form = Open(3000m, 3000m);
            // Index 0 is the other online method, saved as ALIPAYPAPI.
            UI.Find<ListBox>(form, "paymentMethodListBox").SelectedIndex = 0;
            UI.OnNextDialog<WeChatPaymentForm>(pay =>
            {
                UI.Find<TextBox>(pay, "totalAmountTextbox").Text = "100.00";
                var code = UI.Find<TextBox>(pay, "authCodeTextbox");
                code.Text = "134567890123456789";
                // The first code is refused with the logged error, and focus stays in the code box
                // for a new scan. The second code is paid at once, without the customer.
                UI.Press(code, Keys.Enter);
                Assert.Contains("Quick pay failed, invalid authorization code! (error code: 3003)", Log());
                Assert.True(code.Focused);
                code.Text = "284567890123456789";
                UI.Press(code, Keys.Enter);
            });
            UI.Press(form, Keys.F3);
            Assert.Equal(PaymentCode.ALIPAYPAPI, Assert.Single(form.MobilePayments).MethodWid);
            Assert.Equal("ALIPAY (ONLINE)", UI.Find<DataGridView>(form, "mobilePaymentsDataGridView").Rows[0].Cells["paymentMethodNameColumn"].Value);

            Thread.Sleep(1000);
            UI.OnNextDialog<WeChatPaymentForm>(pay =>
            {
                // This 1500.00 payment completes only when the customer pays through /sim once the
                // order exists; its field 1 is then the gateway order number starting with TS.
                UI.Find<TextBox>(pay, "totalAmountTextbox").Text = "1500.00";
                var code = UI.Find<TextBox>(pay, "authCodeTextbox");
                code.Text = "284567890123456789";
                CustomerWhenAsked(pay, "pay");
                UI.Press(code, Keys.Enter);
            });
            UI.Press(form, Keys.F3);
            Assert.Equal(new[] { 100m, 1500m }, form.MobilePayments.Select(p => p.Amount));
            Assert.StartsWith("TS", form.MobilePayments[1].Field1Value);
            form.Close();
        }

        [Fact]
        public void Scanned_code_paid_at_once_after_a_customer_cancelled_one_closes_the_dialog()
        {
            var form = Open(3000m, 3000m);
            UI.Find<ListBox>(form, "paymentMethodListBox").SelectedIndex = 0;
            bool closedByPayment = false;
            UI.OnNextDialog<WeChatPaymentForm>(pay =>
            {
                var code = UI.Find<TextBox>(pay, "authCodeTextbox");
                // In one dialog, the 1500.00 scan is cancelled by the customer, then the 100.00
                // scan is paid at once. closedByPayment records that the payment already hid the
                // dialog before the handler closes it.
                foreach (string amount in new[] { "1500.00", "100.00" })
                {
                    UI.Find<TextBox>(pay, "totalAmountTextbox").Text = amount;
                    code.Text = "284567890123456789";
                    if (amount == "1500.00")
                        CustomerWhenAsked(pay, "cancel");
                    UI.Press(code, Keys.Enter);
                    // Keeps the two orders one second apart so their numbers differ.
                    Thread.Sleep(1000);
                }
                closedByPayment = !pay.Visible;
                pay.Close();
            });
            UI.Press(form, Keys.F3);
            Assert.Contains("Customer cancel payment.", Log());
            Assert.Equal(100m, Assert.Single(form.MobilePayments).Amount);
            Assert.True(closedByPayment);
            form.Close();
        }

        [Fact]
        public void Deleting_a_paid_online_line_refunds_it_and_a_refused_refund_keeps_the_line()
        {
            // Auto refund is on, so deleting an online line asks the gateway for a refund.
            cls_globalvariables.WeChatEnableAutoRefund = true;
            var form = Open(500m, 500m);
            // The order is placed directly through the ScanPay call with a tick-based number and
            // paid by the customer, so the gateway holds a paid 150.00 order to refund.
            string tradeNo = "TS" + DateTime.Now.Ticks;
            var order = new SortedDictionary<string, string> { { "pay_way", "weixin" }, { "out_trade_no", tradeNo }, { "tname", "OR#1001" }, { "tprice", "150.00" }, { "fee_type", "PHP" } };
            WeChatApiCommon.PostData(WeChatApiCommon.ApiUrl + "/api/v3.0/Cashier.Payment.ScanPay", "", "", order, WeChatApiCommon.ConvertDateTimeInt(DateTime.Now), form);
            Assert.True(Customer("pay", tradeNo));
            form.Close();

            // The second line's order number is unknown to the gateway, so its refund is refused.
            form = Open(500m, 500m,
                new MobilePayment { MethodWid = PaymentCode.WECHATPAYAPI, MethodName = "WECHAT PAY (ONLINE)", Amount = 150m, Field1Value = tradeNo },
                new MobilePayment { MethodWid = PaymentCode.ALIPAYPAPI, MethodName = "ALIPAY (ONLINE)", Amount = 50m, Field1Value = "TS19990101000000" });
            UI.Press(form, Keys.Enter);
            // Both deletes target row 0: the first removes the refunded line, so the second hits
            // the unknown order, and its refused refund keeps the line.
            Delete(form, 0);
            Delete(form, 0);
            Assert.Equal("TS19990101000000", Assert.Single(form.MobilePayments).Field1Value);
            Assert.Contains(tradeNo + " is successfully deleted. (Auto Refund: Enable)", Log());
            Assert.Contains("Refund failed, order does not exist. (error code: 3002)", Log());

            // Queries the order to confirm the gateway recorded a 150.00 refund with the status
            // verified.
            var query = new SortedDictionary<string, string> { { "pay_way", "weixin" }, { "out_trade_no", tradeNo }, { "feeType", "PHP" } };
            var info = JObject.Parse(WeChatApiCommon.PostData(WeChatApiCommon.ApiUrl + "/api/v3.0/Cashier.Payment.QueryOrder", "", "", query, WeChatApiCommon.ConvertDateTimeInt(DateTime.Now), form))["results"]["refund_info"];
            Assert.Equal(new object[] { 150m, "verified" }, new object[] { decimal.Parse(info["refund_fee"].ToString()), info["status"].ToString() });
            form.Close();
        }

        [Fact]
        public void Api_request_worker_gives_back_the_response_and_the_success_flag()
        {
            // An HttpListener on a random local port echoes the method, the Authorization header
            // and the body, and answers 200 only for /items. The thread ends when Stop makes
            // GetContext throw.
            var listener = new HttpListener();
            int port = new Random().Next(20000, 30000);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (HttpListenerException) { return; }
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    context.Response.StatusCode = context.Request.Url.AbsolutePath == "/items" ? 200 : 404;
                    byte[] answer = Encoding.UTF8.GetBytes(context.Request.HttpMethod + " " + context.Request.Headers["Authorization"] + " " + body);
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();

            // run starts the worker and waits for RunWorkerCompleted to set the result, for up to
            // about ten seconds (1000 × 10 ms). Request type 0 is expected to send GET and type 1
            // to POST the JSON.
            Func<int, string, string, object[]> run = (type, path, json) =>
            {
                var worker = new ApiRequestBackgroundWorker { RequestType = type, Builder = new UriBuilder("http", "127.0.0.1", port, path), Json = json };
                object result = null;
                worker.RunWorkerCompleted += (s, e) => result = e.Result;
                worker.RunWorkerAsync();
                for (int i = 0; i < 1000 && result == null; i++)
                {
                    // DoEvents lets the completion event be delivered while the test thread waits.
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                return new[] { result, worker.Response };
            };
            // The Basic header the worker is expected to send with every request.
            string auth = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("<API_USER>:<API_PASSWORD>"));
            Assert.Equal(new object[] { true, "GET " + auth + " " }, run(0, "items", null));
            Assert.Equal(new object[] { true, "POST " + auth + " {\"a\":1}" }, run(1, "items", "{\"a\":1}"));
            // A 404 gives false and no response, and so does any request after Stop, when nothing
            // is listening.
            Assert.Equal(new object[] { false, null }, run(1, "missing", "{}"));
            listener.Stop();
            Assert.Equal(new object[] { false, null }, run(0, "items", null));
            Assert.Equal(new object[] { false, null }, run(1, "items", "{}"));
        }

        [Fact]
        public void Looking_up_the_refund_of_an_order_the_gateway_does_not_know_gives_its_error()
        {
            var form = Open(500m, 500m);
            var payment = new Entities.NorberaMobilePayment { MethodWid = PaymentCode.WECHATPAYAPI, Amount = 50m, Field1Value = "TS19990101000002" };
            // QueryRefund returns a status and message pair; for an order number the gateway does
            // not know, it gives Error with the gateway's message.
            Assert.Equal(new KeyValuePair<ResponseStatus, string>(ResponseStatus.Error, "Order does not exist. (Error Code: 3002)"), WeChatRefundHelper.QueryRefund(payment, form));
            form.Close();
        }
    }
}
