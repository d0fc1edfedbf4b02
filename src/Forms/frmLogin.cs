using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeChat.Code;

namespace WeChat.Forms
{
    /// <summary>
    /// 操作员登录: posts site, operator and password to the back-end; on success the operator's
    /// session, permissions and site are kept in PublicClass and Config.
    /// </summary>
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();
            txtSiteID.Text = Config.SiteID;
            txtOperatorID.Text = PublicClass.OperatorID;
        }

        private void OnLoginClick(object sender, EventArgs e)
        {
            string error = SignIn(txtSiteID.Text.Trim(), txtOperatorID.Text.Trim(), txtPassword.Text);
            if (error == null)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            lblMessage.Text = error;
        }

        /// <summary>
        /// Returns null when the back-end accepted the operator, else the reason.
        /// </summary>
        public static string SignIn(string siteId, string operatorId, string password)
        {
            HttpHelper http = new HttpHelper();
            http.AddPostKey("SiteID", siteId);
            http.AddPostKey("OperatorID", operatorId);
            http.AddPostKey("Password", password);
            http.AddPostKey("SessionID", PublicClass.SessionID);
            string result = http.GetUrl(Config.ServerURL + "Login.ashx");
            if (http.Error)
            {
                return http.ErrorMsg;
            }
            JObject json = JsonConvert.DeserializeObject(result) as JObject;
            if (json == null || (string)json["state"] != "ok")
            {
                return json == null ? result : (string)json["msg"];
            }
            PublicClass.OperatorID = (string)json["OperatorID"];
            PublicClass.OperatorPermission = (Permission)(long)json["Permission"];
            PublicClass.DepartmentID = (int)json["DepartmentID"];
            PublicClass.CurrentStatus = 0;
            Config.SiteID = (string)json["SiteID"];
            Config.FullSiteID = (string)json["FullSiteID"];
            Config.UserName = (string)json["UserName"];
            Config.SaveConfig();
            return null;
        }
    }
}
