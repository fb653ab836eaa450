/*
 * Runs one HTTP request to a JSON API on a BackgroundWorker thread. Before starting the worker,
 * the caller sets RequestType, Builder, and, for a POST, Json. DoWork then calls the static Get or
 * Post, stores the returned body in Response, and sets e.Result to whether a body came back. Get
 * and Post each build a new HttpClient with a Basic authorization header and a JSON Accept header.
 * They return the body only on 200 OK and log and return null on any other status or on an
 * exception.
 */
using System;
using System.Net.Http;
using System.Text;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Net.Http.Headers;
using RetailPOS.cls;
using System.Net;

namespace RetailPOS.Background_Worker
{
    public class ApiRequestBackgroundWorker : BackgroundWorker
    {
        /// <summary>
        /// 0 runs Get and 1 runs Post. Any other value sends no request.
        /// </summary>
        public int RequestType;
        public UriBuilder Builder;
        public string Response;
        /// <summary>
        /// Only case 1 reads this field. If it is null, Post returns null without a network call
        /// and DoWork reports false.
        /// </summary>
        public string Json;

        public ApiRequestBackgroundWorker()
        {
            this.DoWork += new DoWorkEventHandler(ApiRequestBackgroundWorker_DoWork);
        }

        void ApiRequestBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            switch (this.RequestType)
            {
                case 0:
                    // .Result blocks this worker thread until the request ends. Get and Post
                    // log a failed request and give null.
                    this.Response = Task.Run(async () => await (Get(this.Builder))).Result;
                    break;
                case 1:
                    this.Response = Task.Run(async () => await (Post(this.Builder, this.Json))).Result;
                    break;
            }

            // e.Result is true only when a body was returned. With an unknown RequestType, it
            // reflects whatever Response already held, which is null (false) on a new worker.
            e.Result = this.Response == null ? false : true;
        }

        public static async Task<string> Get(UriBuilder uri)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    // The header value is the Base64 encoding of the UTF-8 bytes of a
                    // user:password string.
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes("<API_USER>:<API_PASSWORD>")));
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    HttpResponseMessage response = await client.GetAsync(uri.Uri);
                    
                    // Only 200 counts as success, so any other status, including another 2xx code,
                    // is logged with its body and yields null.
                    if (response.StatusCode == HttpStatusCode.OK)
                        return await response.Content.ReadAsStringAsync();

                    LOGS.LOG_PRINT("Get Request Failed! " + await response.Content.ReadAsStringAsync());
                    return null;
                }
            }
            catch (Exception ex)
            {
                LOGS.LOG_PRINT("Get Request Error. Exception: " + ex.Message);
                return null;
            }
        }

        public static async Task<string> Post(UriBuilder uri, string json)
        {
            // Checking before the try means a null body never creates an HttpClient.
            if (json == null)
                return null;

            try
            {
                using (HttpClient client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes("<API_USER>:<API_PASSWORD>")));
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    HttpResponseMessage response = await client.PostAsync(uri.Uri, new StringContent(json, Encoding.UTF8, "application/json"));

                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        LOGS.LOG_PRINT(uri.Uri + " Post Request Successful!");
                        return response.Content.ReadAsStringAsync().Result;
                    }

                    LOGS.LOG_PRINT(uri.Uri + " Post Request Failed! Response: " + response.StatusCode + " " + await response.Content.ReadAsStringAsync());
                }
            }
            catch (Exception ex)
            {
                LOGS.LOG_PRINT(" Post Request Error. Exception: " + ex.Message);
            }

            // Both a non-200 response and a caught exception fall through to here.
            return null;
        }
    }
}
