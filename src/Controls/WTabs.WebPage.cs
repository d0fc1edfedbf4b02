using System;
using System.Web;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Controls
{
	public partial class WTabs : UserControl
{
    private void LoadBrowserUrl()
    {
        this.browser.Load(this.pageUrl);
    }

    private void RequestServerData()
        {
            try
            {
                HttpHelper httpHelper = null;
                httpHelper = new HttpHelper();
                httpHelper.PostMode = 2;
                httpHelper.HandleCookies = false;
                httpHelper.KeepAlive = true;
                httpHelper.AddPostKey("moudle", "alibaba_relate_linkman_page");
                httpHelper.AddPostKey("siteid", Config.SiteID);
				
                httpHelper.AddPostKey("operatorid", PublicClass.OperatorID);
                httpHelper.AddPostKey("sessionid", PublicClass.SessionID);
				
                string url = Config.ServerURL + "createSession.html";
				
                string str2 = httpHelper.GetUrl(url);
                // The page address comes from the SITEID response header, so it is only available
                // after GetUrl returns.
                string url22 = httpHelper.WebResponse.Headers["SITEID"];
                // BeginInvoke posts the load to the control's UI thread, so this method can run
                // off that thread.
                base.BeginInvoke((() => 
                {
                    this.browser.Load(url22);
                }));
            }
            catch (Exception exception)
            {
                // Failures are only logged, so the browser keeps its current page.
                LogHelper.Log("InitSite:" + exception.ToString()); 
            }
        }
}
}
