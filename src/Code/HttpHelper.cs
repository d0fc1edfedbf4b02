using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace WeChat.Code
{
    /// <summary>
    /// HTTP 请求: posts the added keys as a form to a URL (PostMode 0 asks with GET and the keys in
    /// the query), keeps the cookies between calls when HandleCookies is set, and records the
    /// response or the error of the last call.
    /// </summary>
    public partial class HttpHelper
    {
        private readonly List<KeyValuePair<string, string>> postKeys = new List<KeyValuePair<string, string>>();
        private readonly CookieContainer cookies = new CookieContainer();

        public int PostMode = 1;
        public bool HandleCookies = true;
        public bool KeepAlive = true;
        public bool AllowAutoRedirect = true;
        /// <summary>
        /// Seconds, as every caller gives it (60).
        /// </summary>
        public int Timeout = 30;

        /// <summary>
        /// How many times a failed call is tried again.
        /// </summary>
        public int RetryCount;

        /// <summary>
        /// The body of the last response.
        /// </summary>
        public string ResponseText { get; private set; }

        public bool Error { get; private set; }

        public string ErrorMsg { get; private set; }

        public HttpWebResponse WebResponse { get; private set; }

        /// <summary>
        /// Sets a key of the form; a key already added gets the new value (a helper reused for the
        /// next page sends each key once).
        /// </summary>
        public void AddPostKey(string key, string value)
        {
            postKeys.RemoveAll(pair => pair.Key == key);
            postKeys.Add(new KeyValuePair<string, string>(key, value));
        }

        public string GetUrl(string url)
        {
            for (int i = 0; ; i++)
            {
                ResponseText = Send(url);
                if (!Error || i >= RetryCount)
                {
                    return ResponseText;
                }
            }
        }

        private string Send(string url)
        {
            Error = false;
            ErrorMsg = string.Empty;
            WebResponse = null;
            try
            {
                StringBuilder form = new StringBuilder();
                foreach (KeyValuePair<string, string> pair in postKeys)
                {
                    if (form.Length > 0)
                    {
                        form.Append('&');
                    }
                    form.Append(HttpUtility.UrlEncode(pair.Key)).Append('=').Append(HttpUtility.UrlEncode(pair.Value ?? string.Empty));
                }
                if (PostMode == 0 && form.Length > 0)
                {
                    url += (url.Contains("?") ? "&" : "?") + form;
                }
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.KeepAlive = KeepAlive;
                request.AllowAutoRedirect = AllowAutoRedirect;
                request.Timeout = Timeout * 1000;
                if (HandleCookies)
                {
                    request.CookieContainer = cookies;
                }
                if (PostMode != 0)
                {
                    byte[] body = Encoding.UTF8.GetBytes(form.ToString());
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
                    request.ContentLength = body.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(body, 0, body.Length);
                    }
                }
                WebResponse = (HttpWebResponse)request.GetResponse();
                using (StreamReader reader = new StreamReader(WebResponse.GetResponseStream(), Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // An error answer is closed, so its connection goes back to the pool.
                WebException web = ex as WebException;
                if (web != null && web.Response != null)
                {
                    web.Response.Close();
                }
                Error = true;
                ErrorMsg = ex.Message;
                return string.Empty;
            }
        }
    }
}
