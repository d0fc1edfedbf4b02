using System;
using System.Net;
using System.Reflection;
using System.Threading;
using WeChat.Code;
using Xunit;

namespace WeChat.Tests
{
    public class BaseTests
    {
        [Fact]
        public void Config_SavedValueIsReadBackFromTheFile()
        {
            Config.SaveConfig("FriendCategory", "VIP|新客户|a b");
            // Drop the in-memory table so the next read comes from config.ini.
            typeof(Config).GetField("values", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Assert.Equal(new[] { "VIP", "新客户", "a b" }, Config.GetCategoryList());
        }

        [Fact]
        public void XMLHelper_ReadsCdataElement()
        {
            Assert.Equal("hello", XMLHelper.GetTagValue("<xml><Content><![CDATA[hello]]></Content></xml>", "Content"));
            Assert.Equal("plain", XMLHelper.GetTagValue("<a>plain</a>", "a"));
            Assert.Equal("Page", XMLHelper.GetTitleContent("<title lang=\"x\" class=\"main\">Page</title>", "lang", "main"));
        }

        [Fact]
        public void HttpHelper_PostsFormKeysAndReadsResponseHeader()
        {
            int port = TestServer.FreePort();
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                string body = null;
                Thread t = new Thread(() =>
                {
                    HttpListenerContext ctx = listener.GetContext();
                    body = new System.IO.StreamReader(ctx.Request.InputStream).ReadToEnd();
                    ctx.Response.Headers["state"] = "ok";
                    byte[] answer = System.Text.Encoding.UTF8.GetBytes("done");
                    ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                    ctx.Response.Close();
                });
                t.Start();
                HttpHelper http = new HttpHelper();
                http.AddPostKey("SiteID", "12 & 3");
                http.AddPostKey("OperatorID", "admin");
                string result = http.GetUrl("http://127.0.0.1:" + port + "/x.ashx");
                t.Join(5000);
                Assert.False(http.Error);
                Assert.Equal("done", result);
                Assert.Equal("SiteID=12+%26+3&OperatorID=admin", body);
                Assert.Equal("ok", http.WebResponse.Headers["state"]);
            }
        }

        [Fact]
        public void HttpHelper_ReportsUnreachableServer()
        {
            HttpHelper http = new HttpHelper();
            Assert.Equal(string.Empty, http.GetUrl("http://127.0.0.1:" + TestServer.FreePort() + "/"));
            Assert.True(http.Error);
            Assert.False(string.IsNullOrEmpty(http.ErrorMsg));
        }
    }
}
