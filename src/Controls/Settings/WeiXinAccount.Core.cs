/*
 * The chat-accounts page: its fields, layout and the members the other pieces call. On load the
 * accounts are fetched on a pool thread (RunSetupSequence) and then listed (RefreshAccountList).
 * ActionPanel shows the selected account, ResultPanel edits one; both lie on the same place and
 * the handlers bring one of them to the front.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Controls.Settings
{
    public partial class WeiXinAccount : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        private JArray Accounts;

        private string AccountId = string.Empty;
        private string DisplayName = string.Empty;
        private string WxNumber = string.Empty;
        private string Alias = string.Empty;
        private string ContactTag = string.Empty;
        private int OperatorIndex;
        private int Level;
        private string Category = string.Empty;
        private string Status = string.Empty;
        private string Group = string.Empty;
        private string Email = string.Empty;
        private string Phone = string.Empty;

        private TextBox SearchBox;
        private Button searchButton;
        private Button newButton;
        private Button deleteButton;
        private ListView AccountList;
        private Panel ActionPanel;
        private Panel ResultPanel;
        private TextBox AccountIdBox;
        private TextBox DisplayNameBox;
        private TextBox WxNumberBox;
        private TextBox AliasBox;
        private TextBox TagBox;
        private TextBox GroupBox;
        private TextBox EmailBox;
        private TextBox CategoryBox;
        private TextBox StatusBox;
        private TextBox PhoneNumberBox;
        private TextBox PhoneBox;
        private TextBox RemarkBox;
        private TextBox TitleBox;
        private TextBox NameBox;
        private TextBox IdBox;
        private TextBox MobileBox;
        private TextBox CityBox;
        private TextBox GroupEditBox;
        private DateTimePicker BirthdayPicker;
        private ComboBox RoleCombo;
        private Button saveButton;

        public WeiXinAccount()
        {
            InitializeComponent();
        }

        private void OnWeiXinAccountLoad(object sender, EventArgs e)
        {
            new Action(LoadAccounts).BeginInvoke(null, null);
        }

        private void LoadAccounts()
        {
            try
            {
                RunSetupSequence();
                this.Invoke(new Action(() => RefreshAccountList(this, EventArgs.Empty)));
            }
            catch (Exception ex)
            {
                LogHelper.Log("微信账户：" + ex.Message);
            }
        }

        /// <summary>
        /// Shows the details of the row RefreshAccountList selected.
        /// </summary>
        private void ShowSelectedAccount()
        {
            LoadAccountDetails(this, EventArgs.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceText(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CheckInt(object value)
        {
            return WeChat.Code.CheckData.Check_Int(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOperatorById(int id)
        {
            return WeChat.Code.GlobalHelper.GetOperator(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOperatorItemName(object item)
        {
            return ((OperatorItem)item).name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareStrings(object first, object second)
        {
            return string.Compare((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOperatorsList()
        {
            return AppStateStore.SettingsProvider.FetchUserRecord();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentUserId()
        {
            return AppStateStore.SettingsProvider.GetSettingsRecord();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentSessionValue()
        {
            return DataAccess.AppSession.QueryData();
        }

        /// <summary>
        /// Posts one account job to the back-end's CommHandler.ashx; the reply as a JObject, or
        /// null.
        /// </summary>
        private static JObject PostAccountJob(string state, string data)
        {
            HttpHelper httpHelper = new HttpHelper();
            httpHelper.AddPostKey("SiteID", Config.SiteID);
            httpHelper.AddPostKey("SessionID", PublicClass.SessionID);
            httpHelper.AddPostKey("OperatorID", PublicClass.OperatorID);
            httpHelper.AddPostKey("State", state);
            httpHelper.AddPostKey("Data", data);
            try
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject(httpHelper.GetUrl(Config.ServerURL + "CommHandler.ashx")) as JObject;
            }
            catch (Exception ex)
            {
                LogHelper.Log("微信账户：" + ex.Message);
                return null;
            }
        }

        private sealed class DeleteContext
        {
            public WeiXinAccount owner;
            public ListViewItem lvi;

            internal void PostDelete()
            {
                JObject reply = PostAccountJob("DeleteWeiXinManage", ((JObject)lvi.Tag).ToString(Newtonsoft.Json.Formatting.None));
                if (reply != null && (string)reply["state"] == "ok")
                    owner.Invoke(new Action(() => { owner.Accounts.Remove((JToken)lvi.Tag); lvi.Remove(); }));
            }
        }

        private sealed class SaveContext
        {
            public WeiXinAccount owner;
            public JObject jObject;

            internal void PostSave()
            {
                JObject reply = PostAccountJob("SaveWeiXinManage", jObject.ToString(Newtonsoft.Json.Formatting.None));
                if (reply != null && (string)reply["state"] == "ok")
                    owner.LoadAccounts();
            }
        }

        private static TextBox AddBox(Panel panel, string caption, int row, int column)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(8 + column * 320, 12 + row * 34);
            label.Text = caption;
            TextBox box = new TextBox();
            box.Location = new Point(96 + column * 320, 8 + row * 34);
            box.Size = new Size(210, 25);
            panel.Controls.Add(label);
            panel.Controls.Add(box);
            return box;
        }

        private void InitializeComponent()
        {
            this.SearchBox = new TextBox();
            this.searchButton = new Button();
            this.newButton = new Button();
            this.deleteButton = new Button();
            this.AccountList = new ListView();
            this.ActionPanel = new Panel();
            this.ResultPanel = new Panel();
            this.BirthdayPicker = new DateTimePicker();
            this.RoleCombo = new ComboBox();
            this.saveButton = new Button();
            this.SuspendLayout();
            // 
            // SearchBox, buttons
            // 
            this.SearchBox.Location = new Point(12, 12);
            this.SearchBox.Name = "SearchBox";
            this.SearchBox.Size = new Size(300, 25);
            this.SearchBox.TabIndex = 0;
            this.searchButton.Location = new Point(322, 10);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new Size(80, 28);
            this.searchButton.TabIndex = 1;
            this.searchButton.Text = "查询";
            this.searchButton.Click += new EventHandler(this.RefreshAccountList);
            this.newButton.Location = new Point(412, 10);
            this.newButton.Name = "newButton";
            this.newButton.Size = new Size(80, 28);
            this.newButton.TabIndex = 2;
            this.newButton.Text = "编辑";
            this.newButton.Click += new EventHandler(this.ResetResultPanel);
            this.deleteButton.Location = new Point(502, 10);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new Size(80, 28);
            this.deleteButton.TabIndex = 3;
            this.deleteButton.Text = "删除";
            this.deleteButton.Click += new EventHandler(this.DeleteAccount);
            // 
            // AccountList
            // 
            this.AccountList.Columns.Add("ID", 100);
            this.AccountList.Columns.Add("别名", 90);
            this.AccountList.Columns.Add("昵称", 110);
            this.AccountList.Columns.Add("微信号", 110);
            this.AccountList.Columns.Add("标签", 90);
            this.AccountList.Columns.Add("分类", 90);
            this.AccountList.FullRowSelect = true;
            this.AccountList.HideSelection = false;
            this.AccountList.Location = new Point(12, 46);
            this.AccountList.MultiSelect = false;
            this.AccountList.Name = "AccountList";
            this.AccountList.Size = new Size(640, 250);
            this.AccountList.TabIndex = 4;
            this.AccountList.UseCompatibleStateImageBehavior = false;
            this.AccountList.View = View.Details;
            this.AccountList.SelectedIndexChanged += new EventHandler(this.LoadAccountDetails);
            // 
            // ActionPanel: the selected account
            // 
            this.ActionPanel.Location = new Point(12, 306);
            this.ActionPanel.Name = "ActionPanel";
            this.ActionPanel.Size = new Size(640, 320);
            this.AccountIdBox = AddBox(this.ActionPanel, "ID：", 0, 0);
            this.DisplayNameBox = AddBox(this.ActionPanel, "昵称：", 0, 1);
            this.WxNumberBox = AddBox(this.ActionPanel, "微信号：", 1, 0);
            this.AliasBox = AddBox(this.ActionPanel, "别名：", 1, 1);
            this.TagBox = AddBox(this.ActionPanel, "标签：", 2, 0);
            this.GroupBox = AddBox(this.ActionPanel, "分组：", 2, 1);
            this.EmailBox = AddBox(this.ActionPanel, "邮箱：", 3, 0);
            this.CategoryBox = AddBox(this.ActionPanel, "分类：", 3, 1);
            this.StatusBox = AddBox(this.ActionPanel, "状态：", 4, 0);
            this.PhoneNumberBox = AddBox(this.ActionPanel, "电话：", 4, 1);
            // 
            // ResultPanel: the account being edited
            // 
            this.ResultPanel.Location = new Point(12, 306);
            this.ResultPanel.Name = "ResultPanel";
            this.ResultPanel.Size = new Size(640, 320);
            this.PhoneBox = AddBox(this.ResultPanel, "ID：", 0, 0);
            this.TitleBox = AddBox(this.ResultPanel, "昵称：", 0, 1);
            this.NameBox = AddBox(this.ResultPanel, "微信号：", 1, 0);
            this.RemarkBox = AddBox(this.ResultPanel, "别名：", 1, 1);
            this.IdBox = AddBox(this.ResultPanel, "标签：", 2, 0);
            this.MobileBox = AddBox(this.ResultPanel, "状态：", 2, 1);
            this.CityBox = AddBox(this.ResultPanel, "电话：", 3, 0);
            this.GroupEditBox = AddBox(this.ResultPanel, "分组：", 3, 1);
            this.BirthdayPicker.Location = new Point(96, 144);
            this.BirthdayPicker.Name = "BirthdayPicker";
            this.BirthdayPicker.Size = new Size(210, 25);
            this.RoleCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.RoleCombo.Location = new Point(416, 144);
            this.RoleCombo.Name = "RoleCombo";
            this.RoleCombo.Size = new Size(210, 25);
            this.saveButton.Location = new Point(96, 186);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(80, 28);
            this.saveButton.Text = "保存";
            this.saveButton.Click += new EventHandler(this.SaveAccountDetails);
            this.ResultPanel.Controls.Add(this.BirthdayPicker);
            this.ResultPanel.Controls.Add(this.RoleCombo);
            this.ResultPanel.Controls.Add(this.saveButton);
            // 
            // WeiXinAccount
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.SearchBox);
            this.Controls.Add(this.searchButton);
            this.Controls.Add(this.newButton);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.AccountList);
            this.Controls.Add(this.ResultPanel);
            this.Controls.Add(this.ActionPanel);
            this.Name = "WeiXinAccount";
            this.Size = new Size(667, 640);
            this.Load += new EventHandler(this.OnWeiXinAccountLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
    }
}
