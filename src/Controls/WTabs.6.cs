/*
 * Posts site, operator and session values to the server's session endpoint, then on the UI thread
 * builds the sub-account page address and loads it in the embedded browser; request failures are
 * logged.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using WeChat.Code;
using CefSharp;
using CefSharp.WinForms;

namespace WeChat.Controls
{
    public partial class WTabs : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadBrowser()
        {
            // Reads the url field, so it must be assigned first, as the queued delegate does.
            this.browser.Load(this.url);
        }

        /// <summary>
        /// 获取SesionID
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FetchSessionInfo()
        {
            try
            {
                HttpHelper http = null;
                http = new HttpHelper();
                http.PostMode = 2;
                http.HandleCookies = false;
                http.KeepAlive = true;
                http.AddPostKey("type", "POST");
                http.AddPostKey("WeChatSiteID", Config.SiteID);
                http.AddPostKey("operator", PublicClass.OperatorID);
                http.AddPostKey("sessionid", PublicClass.SessionID);
                string requestUrl = Config.ServerURL + "/GetSessionID.aspx";
                string a = http.GetUrl(requestUrl);
                string sessionId = http.WebResponse.Headers["WDSessionID"];
                // BeginInvoke queues this onto the control's UI thread without waiting, so
                // exceptions inside the delegate escape the surrounding catch.
                this.BeginInvoke(new Action(() =>
                {
                    // Substring(1) drops NetControlURL's first character, e.g. "?a=1" becomes
                    // "a=1"; an empty value throws here.
                    this.url = Config.ServerURL + "/subaccount/Index.aspx?sessionid=" + (sessionId ?? PublicClass.SessionID) + "&" + Config.NetControlURL.Substring(1);
                    LoadBrowser();
                }));
            }
            catch (Exception ex) { LogHelper.Log("获取SessionID时 " + ex.ToString()); }
        }
    }
}
