using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Windows.Forms;

namespace WeChat.Controls.Settings
{
    /// <summary>
    /// 公众号管理
    /// </summary>
    public partial class WeiXinAccount : UserControl
    {
        /// <summary>  
        /// 加载代理人数据
        /// </summary>  
        private void RunSetupSequence()
        {
            try
            {
                Code.HttpHelper httpHelper = null;

                httpHelper = new Code.HttpHelper();
                httpHelper.AddPostKey("SiteID", Code.Config.SiteID);
                httpHelper.AddPostKey("SessionID", Code.PublicClass.SessionID);
                httpHelper.AddPostKey("OperatorID", Code.PublicClass.OperatorID);
                httpHelper.AddPostKey("State", "QueryWeiXinManage");

                string url = Code.Config.ServerURL + "CommHandler.ashx";
                string json = httpHelper.GetUrl(url);
                Accounts = JsonConvert.DeserializeObject(json) as JArray;

                // Binding must run on the UI thread; exceptions thrown inside come back through
                // Invoke and are logged below.
                this.Invoke(new Action(() =>
                {
                    // Copy so the added account rows never reach the shared operator table.
                    DataTable operators = Code.GlobalHelper.OperatorsTB.Copy();
                    foreach (var item in Accounts)
                    {
                        DataRow row = operators.NewRow();
                        row["OperatorName"] = item["Name"];
                        row["OperatorID"] = item["ID"];

                        // Inserting each account at position 1 keeps the first operator row on top
                        // and lists the accounts below it in reverse order.
                        operators.Rows.InsertAt(row, 1);
                    }

                    RoleCombo.DataSource = operators;
                    RoleCombo.DisplayMember = "OperatorName";
                    RoleCombo.ValueMember = "OperatorID";
                    // Clears the selection that setting DataSource makes.
                    RoleCombo.SelectedIndex = -1;
                }));
            }
            catch (Exception ex)
            {
                Code.LogHelper.Log("公众号管理-LoadData：" + ex.ToString());
            }
        }
    }
}
