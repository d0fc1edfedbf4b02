using System;
using System.Collections.Specialized;
using Newtonsoft.Json.Linq;

namespace WeChat.Code
{
    /// <summary>
    /// 客户资料上传: posts the changed sections of a customer (basic, purchases, social circle,
    /// needs, and the chat contact when there is one) to the back-end and reads its reply: the
    /// status in the result header and, on success, the ids it gave the records.
    /// </summary>
    public class WeChatWebAPISendPost
    {
        public static bool EditCustInfo(JObject basic, JObject consume, JObject friendCircle, JObject demand, JObject wuser, out JObject jData, out string errorMessage)
        {
            jData = null;
            errorMessage = string.Empty;
            try
            {
                HttpHelper http = new HttpHelper();
                http.PostMode = 2;
                http.HandleCookies = false;
                http.Timeout = 60;
                http.AddPostKey(Lookup(5594), Config.SiteID);
                http.AddPostKey(Lookup(5610), PublicClass.OperatorID);
                http.AddPostKey(Lookup(5634), PublicClass.SessionID);
                http.AddPostKey(Lookup(294934), basic == null ? string.Empty : basic.ToString());
                http.AddPostKey(Lookup(294960), consume == null ? string.Empty : consume.ToString());
                http.AddPostKey(Lookup(294982), friendCircle == null ? string.Empty : friendCircle.ToString());
                http.AddPostKey(Lookup(295014), demand == null ? string.Empty : demand.ToString());
                http.AddPostKey(Lookup(39528), wuser == null ? string.Empty : wuser.ToString());
                string text = http.GetUrl(Config.ServerURL + Lookup(38194));
                if (http.Error || http.WebResponse == null)
                {
                    errorMessage = http.ErrorMsg;
                    return false;
                }
                string result = ((NameValueCollection)http.WebResponse.Headers)[Lookup(10482)];
                if (string.IsNullOrEmpty(result) || !result.EndsWith(Lookup(5846)))
                {
                    errorMessage = result;
                    return false;
                }
                jData = JObject.Parse(text);
                return true;
            }
            catch (Exception ex)
            {
                errorMessage = ex.ToString();
                return false;
            }
        }

        private static string Lookup(int id)
        {
            return StringTable.StringLookup.GetString(id);
        }
    }
}
