/*
 * Sends the operator's site, ID and session to the server's permission query, then on the UI
 * thread lists every known permission in list1. It adds to list2, ticked, those whose Code is
 * missing from the returned JSON array. Any exception is logged, not thrown.
 */
using System;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Forms;
using Newtonsoft.Json.Linq;
namespace WeChat.Controls.Settings
{
    public partial class AccountEdit : UserControl
    {
        #region 请求权限
        private void LoadAccount()
        {
            try
            {
                HttpHelper h = new HttpHelper();
                h.PostMode = 1;
                h.KeepAlive = false;
                h.HandleCookies = true;
                h.AddPostKey("Code", "PERMISSION_CODE");
                h.AddPostKey("SiteID", Config.SiteID);
                h.AddPostKey("OperatorID", PublicClass.OperatorID);
                h.AddPostKey("SessionID", PublicClass.SessionID);
                string url = Config.ServerURL + "Settings/QueryPermission";
                string json = h.GetUrl(url);

                // If the reply isn't a JSON array, jData is null and jData.Count throws, which
                // reaches the catch below.
                var jData = Newtonsoft.Json.JsonConvert.DeserializeObject(json) as JArray;
                // Invoke runs the list updates on the control's UI thread and blocks until they
                // finish.
                this.Invoke(new Action(
                    () =>
                    {
                        int index = 0;
                        foreach (var s in PermissionHelper.GetPermissions())
                        {
                            bool state = true;
                            // Example: returned codes A and C against known A, B, C leave only B
                            // in list2.
                            for (int i = 0; i < jData.Count; i++)
                            {
                                JObject j = jData[i] as JObject;

                                if ((string)j["Code"] == s.Value.Code)
                                {
                                    state = false;
                                    break;
                                }
                            }

                            list1.Items.Add(s.Value);
                            if (state)
                            {
                                list2.Items.Add(s.Value);
                                // Ticks the item just appended, at the last index.
                                list2.SetItemChecked(list2.Items.Count - 1, true);
                            }

                            index++;
                        }

                        list2.ClearSelected();
                    }));
            }
            catch (Exception ex)
            {
                LogHelper.Log("权限请求错误" + ex.ToString());
            }
        }
        #endregion
    }
}
