/*
 * Refunds a mobile payment through the cashier API as a chain of requests. RefundOrder applies for
 * the refund, and on normal acceptance passes the returned out_refund_no to VerifyRefund. Errno
 * 5007 sends control to QueryRefund, which reads the refund number from the order and then
 * verifies it, while errno 5003 is logged and counted as done. Each step returns a status with
 * optional text: Nothing for references not starting with "ts" (case ignored), NoInternet for an
 * empty reply, Error with the formatted server message, and OK on success.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RetailPOS.cls;
using RetailPOS.Entities;
using RetailPOS.Enums;
using System;
using System.Collections.Generic;

namespace RetailPOS.fnc
{
    public class WeChatRefundHelper
    {
        public static KeyValuePair<ResponseStatus, string> RefundOrder(NorberaMobilePayment mobilePayment, BaseForm ownerForm)
        {
            // Only references starting with "ts", in any case, belong to this API; anything else
            // returns Nothing, so no alert follows.
            if (!mobilePayment.Field1Value.ToLower().StartsWith("ts"))
                return new KeyValuePair<ResponseStatus, string>(ResponseStatus.Nothing, "");

            if (!WeChatApi.IsWeChatLoggedIn(ownerForm))
                return new KeyValuePair<ResponseStatus, string>(ResponseStatus.NoInternet, "");

            string postUrl = WeChatApiCommon.ApiUrl + "/api/v3.0/Cashier.Payment.ApplyRefund";
            long ts = WeChatApiCommon.ConvertDateTimeInt(DateTime.Now);

            SortedDictionary<string, string> data = new SortedDictionary<string, string>();
            data.Add("pay_way", mobilePayment.PayWay);
            data.Add("out_trade_no", mobilePayment.Field1Value);
            // Math.Abs sends the refund as a positive amount, so a stored -150.5 goes out as
            // 150.5.
            data.Add("refund_fee", Math.Abs(mobilePayment.Amount).ToString());
            data.Add("fee_type", "PHP");
            data.Add("platform", cls_globalvariables.WeChatPlatform);

            string respond = WeChatApiCommon.PostData(postUrl, "Processing Refund...", "WeChat Payment", data, ts, ownerForm);
            if (respond == "")
            {
                LOGS.LOG_PRINT("[NORBERA REQUESTS REFUND FAILED] No internet connection/Internal Server error.");
                return new KeyValuePair<ResponseStatus, string>(ResponseStatus.NoInternet, "");
            }

            JObject responseJSON = (JObject)JsonConvert.DeserializeObject(respond);

            // 5003 returns OK without a refund number or verification, after logging the reference
            // and the server's text.
            if (responseJSON["errno"].ToString() == "5003")
            {
                LOGS.LOG_PRINT("[NORBERA REQUEST REFUND] Reference #:" + mobilePayment.Field1Value + " " + String.Format("{0} : {1}", responseJSON["errno"].ToString(), responseJSON["message"].ToString()));
                return new KeyValuePair<ResponseStatus, string>(ResponseStatus.OK, "");
            }

            // For 5007 the refund number is looked up through QueryRefund instead of being read
            // from this reply.
            if (responseJSON["errno"].ToString() == "5007")
                return QueryRefund(mobilePayment, ownerForm);

            if (responseJSON["errno"].ToString() != "0")
                return Error(WeChatApi.GetWeChatErrorMessage(responseJSON, "APPLY REFUND"));

            JObject result = (JObject)JsonConvert.DeserializeObject(responseJSON["results"].ToString());

            // A status other than "1" yields Error with empty text, so IsWeChatErrorDisplayed
            // falls back to its default and sub messages.
            if (result["status"].ToString() != "1")
                return new KeyValuePair<ResponseStatus, string>(ResponseStatus.Error, "");

            return VerifyRefund(mobilePayment, result["out_refund_no"].ToString(), ownerForm);
        }

        /// <summary>
        /// Confirms the pending refund named by refundNo, sending the configured verify and refund
        /// credentials with operate "verify" and refund_mode "1". Only errno is checked, and a "0"
        /// reply returns OK without reading results.
        /// </summary>
        public static KeyValuePair<ResponseStatus, string> VerifyRefund(NorberaMobilePayment mobilePayment, string refundNo, BaseForm ownerForm)
        {
            if (!mobilePayment.Field1Value.ToLower().StartsWith("ts"))
                return new KeyValuePair<ResponseStatus, string>(ResponseStatus.Nothing, "");

            if (!WeChatApi.IsWeChatLoggedIn(ownerForm))
                return new KeyValuePair<ResponseStatus, string>(ResponseStatus.NoInternet, "");

            string postUrl = WeChatApiCommon.ApiUrl + "/api/v3.0/Cashier.Payment.VerifyRefund";
            long ts = WeChatApiCommon.ConvertDateTimeInt(DateTime.Now);

            SortedDictionary<string, string> data = new SortedDictionary<string, string>();
            data.Add("pay_way", mobilePayment.PayWay);
            data.Add("out_trade_no", mobilePayment.Field1Value);
            data.Add("out_refund_no", refundNo);
            data.Add("refund_mode", "1");
            data.Add("verify_user_name", cls_globalvariables.WeChatVerifyUsername);
            data.Add("verify_user_pwd", cls_globalvariables.WeChatVerifyPassword);
            data.Add("refund_pwd", cls_globalvariables.WeChatRefundPassword);
            data.Add("operate", "verify");
            data.Add("platform", cls_globalvariables.WeChatPlatform);

            string respond = WeChatApiCommon.PostData(postUrl,  "Confirming Refund...", "WeChat Payment", data, ts, ownerForm);
            if (respond == "")
            {
                LOGS.LOG_PRINT("[NORBERA VERIFY REFUND FAILED] No internet connection/Internal Server error.");
                return new KeyValuePair<ResponseStatus, string>(ResponseStatus.NoInternet, "");
            }

            JObject responseJSON = (JObject)JsonConvert.DeserializeObject(respond);
            if (responseJSON["errno"].ToString() != "0")
                return Error(WeChatApi.GetWeChatErrorMessage(responseJSON, "VERIFY REFUND"));

            return new KeyValuePair<ResponseStatus, string>(ResponseStatus.OK, "");
        }

        /// <summary>
        /// Looks up the order by out_trade_no and passes results.refund_info.out_refund_no to
        /// VerifyRefund, so the outcome is that of the verify call. A reply without refund_info
        /// throws at its ToString.
        /// </summary>
        public static KeyValuePair<ResponseStatus, string> QueryRefund(NorberaMobilePayment mobilePayment, BaseForm ownerForm)
        {
            if (!mobilePayment.Field1Value.ToLower().StartsWith("ts"))
                return new KeyValuePair<ResponseStatus, string>(ResponseStatus.Nothing, "");

            if (!WeChatApi.IsWeChatLoggedIn(ownerForm))
                return new KeyValuePair<ResponseStatus, string>(ResponseStatus.NoInternet, "");

            string postUrl = WeChatApiCommon.ApiUrl + "/api/v3.0/Cashier.Payment.QueryOrder";
            long ts = WeChatApiCommon.ConvertDateTimeInt(DateTime.Now);

            SortedDictionary<string, string> data = new SortedDictionary<string, string>();
            data.Add("out_trade_no", mobilePayment.Field1Value);
            data.Add("pay_way", mobilePayment.PayWay);
            data.Add("feeType", "PHP");

            string respond = WeChatApiCommon.PostData(postUrl, "Processing Refund...", "WeChat Payment", data, ts, ownerForm);
            if (respond == "")
            {
                LOGS.LOG_PRINT("[NORBERA REQUESTS REFUND FAILED] No internet connection/Internal Server error.");
                return new KeyValuePair<ResponseStatus, string>(ResponseStatus.NoInternet, "");
            }

            JObject responseJSON = (JObject)JsonConvert.DeserializeObject(respond);
            if (responseJSON["errno"].ToString() != "0")
                return Error(WeChatApi.GetWeChatErrorMessage(responseJSON, "QUERY REFUND"));

            JObject results = (JObject)JsonConvert.DeserializeObject(responseJSON["results"].ToString());

            JObject info = (JObject) JsonConvert.DeserializeObject(results["refund_info"].ToString());

            return VerifyRefund(mobilePayment, info["out_refund_no"].ToString(), ownerForm);
        }

        /// <summary>
        /// Wraps message in an Error status; callers pass text from GetWeChatErrorMessage, which
        /// IsWeChatErrorDisplayed can join onto its default message.
        /// </summary>
        public static KeyValuePair<ResponseStatus, string> Error(string message)
        {
            return new KeyValuePair<ResponseStatus, string>(ResponseStatus.Error, message);
        }
    }
}
