/*
 * Posts signed JSON requests to the WeChat cashier API and turns the replies into session state
 * and error text for the POS. WeChatApi puts each call's fields (login, token refresh) in a
 * SortedDictionary and passes it to WeChatApiCommon.PostData. PostData adds access_key, ts and an
 * MD5 sign, serializes the fields to JSON and sends them through HttpService.RequestWebAPI,
 * optionally behind a modal loading form. Successful logins and refreshes store their results in
 * the shared cls_globalvariables.WeChatInfo, which the refresh call reads back. An empty reply
 * string means no usable response, and callers check for it before parsing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RetailPOS.cls;
using RetailPOS.Entities;
using RetailPOS.Enums;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace RetailPOS.fnc
{
    public class HttpService
    {
        public static string RequestWebAPI(string url, string sendData, int timeout, BaseForm ownerForm, bool displayException)
        {
            return RequestWebAPI(url, sendData, "", timeout, ownerForm, displayException);
        }

        /// <summary>
        /// Returns the full response body, or an empty string when no attempt succeeds. It makes at
        /// most five attempts: timeouts and HTTP protocol errors retry, while a success or any
        /// other exception reaches the break and ends the loop.
        /// </summary>
        public static string RequestWebAPI(string url, string sendData, string exceptionMessage, int timeout, BaseForm ownerForm, bool displayException)
        {
            string result = "";

            // attempt runs from 0 to 4, and the offline alert below tests attempt == 4, so
            // changing the count means changing both.
            for (int attempt = 0; attempt < 5; attempt++)
            {
                try
                {
                    Console.WriteLine("[WEB REQUEST] Intializing Request.");

                    //Request
                    WebRequest webRequest = WebRequest.Create(url);
                    webRequest.Method = "POST";
                    if (timeout > 0)
                        webRequest.Timeout = timeout;

                    webRequest.ContentType = "application/json;charset=UTF-8";
                    byte[] byteArray = Encoding.UTF8.GetBytes(sendData);
                    StreamWriter swriter = null;

                    // An empty body skips opening the request stream, so the POST goes out with no
                    // content.
                    if (!String.IsNullOrEmpty(sendData))
                    {
                        swriter = new StreamWriter(webRequest.GetRequestStream());
                        swriter.Write(sendData);
                        swriter.Close();
                    }

                    //Response
                    Stream responseStream = webRequest.GetResponse().GetResponseStream();
                    StreamReader responseReader = new StreamReader(responseStream, Encoding.UTF8);
                    result = responseReader.ReadToEnd();
                    responseReader.Close();
                    responseReader.Dispose();
                    if (swriter != null)
                        swriter.Dispose();
                    responseStream.Close();
                    responseStream.Dispose();

                }
                catch (WebException webEx)
                {
                    // A timeout is logged and retried without any alert, so five timeouts in a row
                    // return an empty string silently.
                    if (webEx.Status == WebExceptionStatus.Timeout)
                    {
                        mySQLFunc.WriteToErrorLog("[WebException Timeout] " + webEx.ToString());

                        continue;
                    }

                    // Closing the error response releases the connection before the next attempt;
                    // only the fifth failure shows the offline alert, so the user sees one
                    // message, not five.
                    if (webEx.Status == WebExceptionStatus.ProtocolError)
                    {
                        webEx.Response.Close();
                        if (attempt == 4)
                        {
                            fncFilter.alert("WeChat didn't respond, kindly check payment status in the web.", "WeChat is offline", ownerForm, ErrorFormButtonType.Escape);
                        }

                        continue;
                    }

                    // Other WebExceptions, such as a refused connection, are not retried: they may
                    // alert, are logged, and fall through to the break with result still empty.
                    if (displayException)
                    {
                        if (exceptionMessage != "")
                            fncFilter.alert(exceptionMessage, ownerForm);
                        else
                            fncFilter.alert("Connection error, kindly check your internet connection.", ownerForm);
                    }
                    mySQLFunc.WriteToErrorLog("[WebException] " + webEx.ToString());
                }
                catch (Exception ex)
                {

                    if (displayException)
                    {
                        if (exceptionMessage != "")
                            fncFilter.alert(exceptionMessage, ownerForm);
                        else
                            fncFilter.alert("Connection error, kindly check your internet connection.", ownerForm);
                    }
                    mySQLFunc.WriteToErrorLog("[WebException] " + ex.ToString());
                }
                break;
            }

            return result;
        }

        /// <summary>
        /// Form-encoded variant with no retries, where EnsureSuccessStatusCode throws
        /// HttpRequestException on a non-success status instead of returning an empty string.
        /// </summary>
        public static async System.Threading.Tasks.Task<string> RequestApi(
            string url, KeyValuePair<string, string>[] data)
        {
            using (HttpClient httpClient = new HttpClient())
            {
                HttpRequestMessage requestMessage = new HttpRequestMessage(HttpMethod.Post, url);
                requestMessage.Content = new FormUrlEncodedContent(data);

                using (HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(requestMessage))
                {
                    httpResponseMessage.EnsureSuccessStatusCode();

                    return await httpResponseMessage.Content.ReadAsStringAsync();
                }
            }
        }
    }

    public class WeChatApiCommon
    {
        public static string ApiUrl { get { return cls_globalvariables.WeChatApiUrl; } }

        /// <summary>
        /// The epoch is 1970-01-01 UTC shifted into local time, so passing DateTime.Now gives
        /// Unix-style seconds; a time 90.7 seconds past the epoch gives 90 because the cast
        /// truncates.
        /// </summary>
        public static long ConvertDateTimeInt(DateTime time)
        {
            DateTime epoch = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            return (long)(time - epoch).TotalSeconds;
        }

        public static string Base64Code(string message)
        {
            // Encoding.Default depends on machine and runtime, so Base64Code and Base64Decode
            // round-trip text only under the same default encoding.
            return Convert.ToBase64String(Encoding.Default.GetBytes(message));
        }

        public static string Base64Decode(string message)
        {
            byte[] bytes = Convert.FromBase64String(message);
            return Encoding.Default.GetString(bytes);
        }

        /// <summary>
        /// Joins pairs as key=value with '&amp;' in sorted key order, skipping empty values and
        /// doing no URL encoding; {a:"1", b:"", c:"3"} gives "a=1&amp;c=3". MakeSign hashes this
        /// string, so the server must rebuild it in the same order.
        /// </summary>
        public static string ToPostData(SortedDictionary<string, string> values)
        {
            string buff = "";

            foreach (KeyValuePair<string, string> pair in values)
            {
                // A null value throws here, so absent fields must be empty strings.
                if (pair.Value.ToString() != "")
                {
                    buff += pair.Key + "=" + pair.Value + "&";
                }
            }
            buff = buff.Trim('&');
            return buff;
        }

        /// <summary>
        /// The hashed text is the sorted pairs plus "&amp;key=" and signKey; for {a:"1", c:"3"} and
        /// key K that is "a=1&amp;c=3&amp;key=K", or just "&amp;key=K" when every value is empty.
        /// The result is always 32 hex digits.
        /// </summary>
        public static string MakeSign(SortedDictionary<string, string> values, string signKey)
        {
            //转url格式
            string buff = ToPostData(values);
            //在string后加入API KEY
            buff += "&key=" + signKey;
            //MD5加密

            MD5 md5 = MD5.Create();
            byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(buff));
            StringBuilder sb = new StringBuilder();

            //所有字符转为大写

            foreach (byte b in hash)
            {
                // Each of the 16 hash bytes becomes two zero-padded hex digits, so byte 10 gives
                // "0a".
                sb.Append(b.ToString("x2"));
            }

            return sb.ToString().ToUpper();
        }

        public static string PostData(string postUrl, string message, string caption, SortedDictionary<string, string> data, long ts, BaseForm ownerForm)
        {
            return PostData(postUrl, message, caption, data, ts, 0, ownerForm);
        }

        /// <summary>
        /// Modifies the caller's dictionary in place, and it must not already hold access_key, ts
        /// or sign, because Add throws ArgumentException on a duplicate key; reusing one dictionary
        /// for a second call fails.
        /// </summary>
        public static string PostData(string postUrl, string message, string caption, SortedDictionary<string, string> data, long ts, int timeout, BaseForm ownerForm, bool displayException = true)
        {
            string result = "";

            var post = data;

            post.Add("access_key", cls_globalvariables.WeChatAccessKey);
            post.Add("ts", ts.ToString());

            // The sign covers the caller's fields plus access_key and ts, but not itself, because
            // it is added only after hashing.
            string sign = WeChatApiCommon.MakeSign(post, cls_globalvariables.WeChatSignKey);
            post.Add("sign", sign);

            // The loading form is shown only when both message and caption are non-empty;
            // otherwise the request runs on the calling thread.
            if (message != "" && caption != "")
            {
                frmLoad loadForm = new frmLoad(message, caption);
                // The request runs on the loading form's worker and writes result through the
                // closure, which is read only after ShowDialog returns. Alerts raised during the
                // request are owned by the loading form.
                loadForm.BackgroundWorker.DoWork += (sender, e) =>
                {
                    result = HttpService.RequestWebAPI(postUrl, JsonConvert.SerializeObject(post), timeout, loadForm, displayException);
                };
                // ShowDialog must run on ownerForm's thread, and Invoke marshals it there and
                // waits until the dialog closes.
                if (ownerForm.InvokeRequired)
                {
                    ownerForm.Invoke((MethodInvoker)delegate ()
                    {
                        loadForm.ShowDialog(ownerForm);
                    });
                }
                else
                {
                    loadForm.ShowDialog(ownerForm);
                }
            }
            else
            {
                result = HttpService.RequestWebAPI(postUrl, JsonConvert.SerializeObject(post), timeout, ownerForm, displayException);
            }

            return result;
        }
    }

    public class WeChatApi
    {
        /// <summary>
        /// Shows an alert and returns true for any status above Nothing (NoInternet or Error). OK
        /// and Nothing return false with nothing shown.
        /// </summary>
        public static bool IsWeChatErrorDisplayed(KeyValuePair<ResponseStatus, string> errorKey, string defaultMessage, string subMessage, BaseForm ownerForm)
        {

            // Relies on the numeric order of ResponseStatus, with NoInternet and Error above
            // Nothing.
            if (errorKey.Key > ResponseStatus.Nothing)
            {
                string message = "";

                // With detail text, defaultMessage loses its last character and the lowercased
                // detail is appended, so "Refund failed." and "Invalid authorization code! (Error
                // Code: 3003)" give "Refund failed, invalid authorization code! (error code:
                // 3003)". With detail text but an empty defaultMessage, message stays empty and
                // that empty text is alerted.
                if (errorKey.Value == "")
                {
                    message = defaultMessage + subMessage;
                }
                else if (defaultMessage != "")
                {
                    message = defaultMessage.Remove(defaultMessage.Length - 1) + ", " + errorKey.Value.ToLower();
                }

                // Lowercasing turns "QR" into "qr", and this restores it; a match only at index 0
                // fails the test, but once the test passes every occurrence is replaced.
                if (message.IndexOf("qr") > 0)
                {
                    message = message.Replace("qr", "QR");
                }


                fncFilter.alert(message, ownerForm);
                return true;
            }

            return false;
        }

        public static KeyValuePair<ResponseStatus, string> RefundApiPayment(MobilePayment mobilePayment, BaseForm ownerForm)
        {
            // Only these two API codes are refunded online; any other method returns Nothing,
            // which IsWeChatErrorDisplayed does not alert.
            PaymentCode code = mobilePayment.MethodWid;
            if (code == PaymentCode.WECHATPAYAPI || code == PaymentCode.ALIPAYPAPI)
            {
                // Converts to NorberaMobilePayment through a JSON round trip, so only properties
                // whose names match are carried across.
                NorberaMobilePayment norberaPayment = JsonConvert.DeserializeObject<NorberaMobilePayment>(JsonConvert.SerializeObject(mobilePayment));
                return WeChatRefundHelper.RefundOrder(norberaPayment, ownerForm);
            }

            return new KeyValuePair<ResponseStatus, string>(ResponseStatus.Nothing, "");
        }

        /// <summary>
        /// Builds "&lt;message&gt; (Error Code: &lt;errno&gt;)" and logs the server's raw message.
        /// errno must parse as an integer, or int.Parse throws.
        /// </summary>
        public static string GetWeChatErrorMessage(JObject responseJSON, string method)
        {
            int code = int.Parse(responseJSON["errno"].ToString());
            string message = responseJSON["message"].ToString();

            // The appended period also keeps message non-empty, so the Substring(0, 1) below
            // cannot fail.
            if (!message.Trim().EndsWith("."))
            {
                message = message + ".";
            }

            switch (code)
            {
                // For 1020 the cached token is cleared and Expiration is set to now, so the stored
                // session is already expired.
                case 1020:
                    message = "User was logged in another POS. Please re-try again.";
                    cls_globalvariables.WeChatInfo.Expiration = DateTime.Now;
                    cls_globalvariables.WeChatInfo.Token = "";
                    break;
                case 3003:
                    message = "Invalid authorization code!";
                    break;
            }

            // Upper-cases the first character, so "invalid sign." becomes "Invalid sign.".
            string firstLetter = message.Substring(0, 1).ToUpper();
            if (!message.Trim().StartsWith(firstLetter))
            {
                message = firstLetter + message.Substring(1);
            }

            LOGS.LOG_PRINT(String.Format("[NORBERA {0} FAILED] Error No: {1}, Message: {2}", method, code, responseJSON["message"].ToString()));
            return string.Format("{0} (Error Code: {1})", message, code);
        }

        /// <summary>
        /// Returns false on an empty reply, on a non-zero errno (after an alert), or when results
        /// deserialize to null. A missing or non-numeric field in results throws instead.
        /// </summary>
        public static bool WeChatLogin(BaseForm ownerForm)
        {
            bool result = false;

            string postUrl = WeChatApiCommon.ApiUrl + "/api/v3.0/Cashier.Account.Login";
            string username = cls_globalvariables.WeChatUsername;
            string password = cls_globalvariables.WeChatPassword;
            long ts = WeChatApiCommon.ConvertDateTimeInt(DateTime.Now);

            SortedDictionary<string, string> data = new SortedDictionary<string, string>();
            data.Add("username", username);
            data.Add("password", password);
            data.Add("platform", "Welrinex");
            string respond = WeChatApiCommon.PostData(postUrl, "WeChat Logging In..", "WeChat Login", data, ts, ownerForm);
            if (respond == "")
            {
                LOGS.LOG_PRINT("[NORBERA LOGIN FAILED] No internet connection/Internal Server error.");
                return false;
            };
            JObject responseJSON = (JObject)JsonConvert.DeserializeObject(respond);

            if (responseJSON["errno"].ToString() == "0")
            {
                JObject weChatResponse = (JObject)JsonConvert.DeserializeObject(responseJSON["results"].ToString());

                if (weChatResponse != null)
                {
                    WeChatInfo info = new WeChatInfo();
                    info.Acid = int.Parse(weChatResponse["acid"].ToString());
                    info.ApiExpiresIn = long.Parse(weChatResponse["api_expires_in"].ToString());
                    info.Cname = weChatResponse["cname"].ToString();
                    info.CompanyId = int.Parse(weChatResponse["companyid"].ToString());
                    info.ExpiresIn = int.Parse(weChatResponse["expires_in"].ToString());
                    // Expiration is an absolute local time, so expires_in 7200 received at 10:00
                    // gives 12:00.
                    info.Expiration = DateTime.Now.AddSeconds(info.ExpiresIn);
                    info.Mid = int.Parse(weChatResponse["mid"].ToString());
                    info.RefreshToken = weChatResponse["refresh_token"].ToString();
                    info.RefundMode = weChatResponse["refund_mode"].ToString();
                    info.ShopId = int.Parse(weChatResponse["shopid"].ToString());
                    info.ShopName = weChatResponse["shopname"].ToString();
                    info.Token = weChatResponse["token"].ToString();
                    info.Uid = int.Parse(weChatResponse["uid"].ToString());
                    info.Username = weChatResponse["username"].ToString();

                    cls_globalvariables.WeChatInfo = info;

                    result = true;
                }

            }
            else
            {
                fncFilter.alert("WeChat Login Failed!");
                LOGS.LOG_PRINT("[LOGIN FAILED] " + responseJSON.ToString());
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Reads Uid and RefreshToken from cls_globalvariables.WeChatInfo, which must already be
        /// set, for example by WeChatLogin. Unlike login, an empty reply alerts here, while a
        /// non-zero errno only logs.
        /// </summary>
        public static bool WeChatTokenRefresh(BaseForm ownerForm)
        {
            bool result = false;

            string postUrl = WeChatApiCommon.ApiUrl + "?c=cashier&a=account&do=refresh_token";
            //Set data to be refresh + existing access token
            WeChatInfo info = cls_globalvariables.WeChatInfo;
            long ts = WeChatApiCommon.ConvertDateTimeInt(DateTime.Now);

            SortedDictionary<string, string> data = new SortedDictionary<string, string>();
            data.Add("user_id", info.Uid.ToString());
            data.Add("refresh_token", info.RefreshToken);
            string respond = WeChatApiCommon.PostData(postUrl, "WeChat Refreshing Token..", "WeChat Refresh Token", data, ts, ownerForm);
            if (respond == "")
            {
                fncFilter.alert("WeChat refresh token failed! Check your internet connection.");
                LOGS.LOG_PRINT("[REFRESH TOKEN] No internet connection/Internal Server error.");
                return false;
            };
            JObject responseJSON = (JObject)JsonConvert.DeserializeObject(respond);
            if (responseJSON["errno"].ToString() == "0")
            {
                JObject weChatResponse = (JObject)JsonConvert.DeserializeObject(responseJSON["results"].ToString());

                if (weChatResponse != null)
                {
                    // Updates the existing WeChatInfo object in place, and fields absent from the
                    // refresh reply, such as ShopId, keep their login values.
                    info.Token = weChatResponse["token"].ToString();
                    info.ExpiresIn = int.Parse(weChatResponse["expires_in"].ToString());
                    info.Expiration = DateTime.Now.AddSeconds(info.ExpiresIn);
                    info.ApiExpiresIn = long.Parse(weChatResponse["api_expires_in"].ToString());
                    info.RefreshToken = weChatResponse["refresh_token"].ToString();
                    info.Uid = int.Parse(weChatResponse["uid"].ToString());

                    cls_globalvariables.WeChatInfo = info;

                    result = true;
                }

            }
            else
            {
                LOGS.LOG_PRINT("[REFRESH TOKEN FAILED] " + responseJSON.ToString());
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Returns true for any ownerForm, so the NoInternet branches guarded by it in
        /// WeChatRefundHelper are not taken.
        /// </summary>
        public static bool IsWeChatLoggedIn(BaseForm ownerForm)
        {
            return true;
        }
    }
}
