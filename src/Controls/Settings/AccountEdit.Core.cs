/*
 * The operator-accounts page: its fields, layout, the account list and the jobs no other piece
 * holds. LoadOperators lists the site's operators from the back-end; a new account is typed
 * into the detail panel after 新增 and stored by 保存, which refuses an empty account name. The
 * state classes carry what the handlers of AccountEdit.cs hand to BeginInvokeAction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using WeChat.Forms;

namespace WeChat.Controls.Settings
{
    public partial class AccountEdit : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        private string operatorId = string.Empty;
        private string limitValue = string.Empty;
        private string password = string.Empty;
        private string accountName = string.Empty;
        private string contactName = string.Empty;
        private string displayName = string.Empty;
        private long expiryTime;
        private int loginLimit;
        private string departmentCode = string.Empty;
        private string pendingStatusText = string.Empty;

        private ListView accountList;
        private ColumnHeader accountColumn;
        private ColumnHeader nameColumn;
        private Label statusLabel;
        private Panel detailPanel;
        private Label accountLabel;
        private TextBox accountBox;
        private Label contactLabel;
        private TextBox contactBox;
        private Label displayNameLabel;
        private TextBox displayNameBox;
        private Label limitLabel;
        private TextBox limitBox;
        private RadioButton lockRadio;
        private RadioButton unlockRadio;
        private Label hintLabel;
        private CheckedListBox permissionList;
        private CheckedListBox list1;
        private CheckedListBox list2;
        private Button addButton;
        private Button saveButton;
        private Button deleteButton;
        private Button passwordButton;
        private Button departmentButton;
        private Button loginLimitButton;

        public AccountEdit()
        {
            InitializeComponent();
        }

        private void OnAccountEditLoad(object sender, EventArgs e)
        {
            LoadOperators();
            BeginInvokeAction(new Action(LoadAccount), null, null);
        }

        /// <summary>
        /// Lists the operators of the signed-in site; each row keeps its account as a JObject tag.
        /// </summary>
        internal void LoadOperators()
        {
            JArray operators = PostSettings("Settings/QueryOperator")["Operators"] as JArray;
            accountList.Items.Clear();
            if (operators == null)
            {
                return;
            }
            foreach (JObject account in operators)
            {
                ListViewItem lvi = new ListViewItem((string)account["OperatorID"]);
                lvi.SubItems.Add((string)account["Name"]);
                lvi.Tag = account;
                accountList.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Posts the site, the signed-in operator and the session with the given pairs of key and
        /// value to a settings path of the back-end; an empty JObject when the reply is no object.
        /// </summary>
        internal static JObject PostSettings(string path, params string[] pairs)
        {
            HttpHelper h = new HttpHelper();
            h.AddPostKey("SiteID", Config.SiteID);
            h.AddPostKey("OperatorID", PublicClass.OperatorID);
            h.AddPostKey("SessionID", PublicClass.SessionID);
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                h.AddPostKey(pairs[i], pairs[i + 1]);
            }
            string json = h.GetUrl(Config.ServerURL + path);
            try
            {
                return JsonConvert.DeserializeObject(json) as JObject ?? new JObject();
            }
            catch (JsonException)
            {
                return new JObject();
            }
        }

        /// <summary>
        /// 新增: empties the detail panel for a new account.
        /// </summary>
        private void AddOperator(object sender, EventArgs e)
        {
            accountList.SelectedItems.Clear();
            operatorId = string.Empty;
            password = string.Empty;
            SetText(accountBox, string.Empty);
            SetText(contactBox, string.Empty);
            SetText(displayNameBox, string.Empty);
            SetText(limitBox, string.Empty);
            SetRadioChecked(unlockRadio, true);
            SetVisible(hintLabel, false);
            SetEnabled(permissionList, true);
            ShowPermissions(0);
            BringToFront2(detailPanel);
            Focus2(accountBox);
        }

        /// <summary>
        /// 保存: stores the account of the detail panel; a new one first gets its password.
        /// </summary>
        private void SaveOperator(object sender, EventArgs e)
        {
            string name = (string)TrimString(GetControlText(accountBox));
            if (IsNullOrEmptyString(name))
            {
                ShowMessage(GetSiteValue(), GetSecuritySetting());
                Focus2(accountBox);
                return;
            }
            string newpass = string.Empty;
            if (IsNullOrEmptyString(operatorId))
            {
                frmSetPassword frmSetPassword = new frmSetPassword();
                if (ShowDialogOwned(frmSetPassword, this) != DialogResult.OK)
                {
                    return;
                }
                newpass = (string)GetPassword(frmSetPassword);
            }
            long permission = 0;
            for (int i = 0; i < GetItemCount(GetCheckedListItems(permissionList)); i++)
            {
                if (GetItemChecked2(permissionList, i))
                {
                    permission |= (long)GetPermissionTarget(GetListItem(GetCheckedListItems(permissionList), i));
                }
            }
            JObject reply = PostSettings("Settings/SaveOperator",
                "Target", operatorId,
                "Account", name,
                "Contact", (string)TrimString(GetControlText(contactBox)),
                "Name", (string)TrimString(GetControlText(displayNameBox)),
                "Limit", (string)TrimString(GetControlText(limitBox)),
                "Locked", IsRadioChecked(lockRadio) ? "1" : "0",
                "Permission", permission.ToString(),
                "Password", newpass);
            SetText(statusLabel, (string)reply["msg"] ?? string.Empty);
            if ((string)reply["state"] == "ok")
            {
                operatorId = name;
                LoadOperators();
            }
        }

        /// <summary>
        /// Every permission, ticked.
        /// </summary>
        private void ShowAllPermissions()
        {
            permissionList.Items.Clear();
            foreach (string code in PermissionHelper.GetPermissions().Keys)
            {
                SetItemChecked2(permissionList, AddListItem(GetCheckedListItems(permissionList), code), true);
            }
        }

        /// <summary>
        /// Every permission, ticked where its bit is set in value.
        /// </summary>
        private void ShowPermissions(long value)
        {
            permissionList.Items.Clear();
            foreach (string code in PermissionHelper.GetPermissions().Keys)
            {
                int index = AddListItem(GetCheckedListItems(permissionList), code);
                SetItemChecked2(permissionList, index, ((long)GetPermissionTarget(code) & value) != 0);
            }
        }

        private sealed class DeleteOperatorState
        {
            public AccountEdit owner;
            public ListViewItem lvi;
            public string deloperatorid;

            internal void Execute()
            {
                JObject reply = PostSettings("Settings/DeleteOperator", "Target", deloperatorid);
                if ((string)reply["state"] == "ok")
                {
                    owner.Invoke(new Action(() => RemoveItem(lvi)));
                }
            }
        }

        private sealed class PasswordTarget
        {
            public AccountEdit owner;
            public string target;
        }

        private sealed class PasswordChange
        {
            public PasswordTarget targetState;
            public string newpass;

            internal void Execute()
            {
                JObject reply = PostSettings("Settings/SetPassword", "Target", targetState.target, "Password", newpass);
                targetState.owner.Invoke(new Action(() => SetText(targetState.owner.statusLabel, (string)reply["msg"] ?? string.Empty)));
            }
        }

        private sealed class DepartmentEdit
        {
            public AccountEdit owner;
            public ListViewItem lvi;
            public JObject account;
            public frmSetDepartment frm;
        }

        private sealed class DepartmentSaveState
        {
            public DepartmentEdit edit;
            public JObject jObject;

            internal void Execute()
            {
                PostSettings("Settings/UpdateOperator", "Data", jObject.ToString(Formatting.None));
                edit.owner.Invoke(new Action(edit.owner.LoadOperators));
            }
        }

        private sealed class LoginLimitEdit
        {
            public AccountEdit owner;
            public JObject account;
            public frmSetLoginLimit frm;
        }

        private sealed class LoginLimitSaveState
        {
            public LoginLimitEdit edit;
            public JObject jObject;

            internal void Execute()
            {
                PostSettings("Settings/UpdateOperator", "Data", jObject.ToString(Formatting.None));
                edit.owner.Invoke(new Action(edit.owner.LoadOperators));
            }
        }

        private static void RemoveItem(ListViewItem lvi)
        {
            lvi.Remove();
        }

        private void InitializeComponent()
        {
            this.accountList = new ListView();
            this.accountColumn = new ColumnHeader();
            this.nameColumn = new ColumnHeader();
            this.statusLabel = new Label();
            this.detailPanel = new Panel();
            this.accountLabel = new Label();
            this.accountBox = new TextBox();
            this.contactLabel = new Label();
            this.contactBox = new TextBox();
            this.displayNameLabel = new Label();
            this.displayNameBox = new TextBox();
            this.limitLabel = new Label();
            this.limitBox = new TextBox();
            this.lockRadio = new RadioButton();
            this.unlockRadio = new RadioButton();
            this.hintLabel = new Label();
            this.permissionList = new CheckedListBox();
            this.list1 = new CheckedListBox();
            this.list2 = new CheckedListBox();
            this.addButton = new Button();
            this.saveButton = new Button();
            this.deleteButton = new Button();
            this.passwordButton = new Button();
            this.departmentButton = new Button();
            this.loginLimitButton = new Button();
            this.detailPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // accountList
            // 
            this.accountList.Columns.AddRange(new ColumnHeader[] { this.accountColumn, this.nameColumn });
            this.accountList.FullRowSelect = true;
            this.accountList.HideSelection = false;
            this.accountList.Location = new Point(12, 36);
            this.accountList.MultiSelect = false;
            this.accountList.Name = "accountList";
            this.accountList.Size = new Size(260, 520);
            this.accountList.TabIndex = 0;
            this.accountList.UseCompatibleStateImageBehavior = false;
            this.accountList.View = View.Details;
            this.accountList.SelectedIndexChanged += new EventHandler(this.LoadAccountDetails);
            this.accountColumn.Text = "账号";
            this.accountColumn.Width = 110;
            this.nameColumn.Text = "名称";
            this.nameColumn.Width = 140;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new Point(12, 12);
            this.statusLabel.Name = "statusLabel";
            // 
            // buttons under the list
            // 
            this.addButton.Location = new Point(12, 566);
            this.addButton.Name = "addButton";
            this.addButton.Size = new Size(80, 28);
            this.addButton.TabIndex = 1;
            this.addButton.Text = "新增";
            this.addButton.Click += new EventHandler(this.AddOperator);
            this.deleteButton.Location = new Point(102, 566);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new Size(80, 28);
            this.deleteButton.TabIndex = 2;
            this.deleteButton.Text = "删除";
            this.deleteButton.Click += new EventHandler(this.DeleteOperator);
            this.passwordButton.Location = new Point(12, 600);
            this.passwordButton.Name = "passwordButton";
            this.passwordButton.Size = new Size(80, 28);
            this.passwordButton.TabIndex = 3;
            this.passwordButton.Text = "修改密码";
            this.passwordButton.Click += new EventHandler(this.ChangePassword);
            this.departmentButton.Location = new Point(102, 600);
            this.departmentButton.Name = "departmentButton";
            this.departmentButton.Size = new Size(80, 28);
            this.departmentButton.TabIndex = 4;
            this.departmentButton.Text = "设置部门";
            this.departmentButton.Click += new EventHandler(this.EditDepartment);
            this.loginLimitButton.Location = new Point(192, 600);
            this.loginLimitButton.Name = "loginLimitButton";
            this.loginLimitButton.Size = new Size(80, 28);
            this.loginLimitButton.TabIndex = 5;
            this.loginLimitButton.Text = "登录限制";
            this.loginLimitButton.Click += new EventHandler(this.EditLoginLimit);
            // 
            // detailPanel
            // 
            this.accountLabel.AutoSize = true;
            this.accountLabel.Location = new Point(8, 12);
            this.accountLabel.Text = "账号：";
            this.accountBox.Location = new Point(90, 8);
            this.accountBox.Name = "accountBox";
            this.accountBox.Size = new Size(260, 25);
            this.accountBox.TabIndex = 0;
            this.contactLabel.AutoSize = true;
            this.contactLabel.Location = new Point(8, 46);
            this.contactLabel.Text = "联系方式：";
            this.contactBox.Location = new Point(90, 42);
            this.contactBox.Name = "contactBox";
            this.contactBox.Size = new Size(260, 25);
            this.contactBox.TabIndex = 1;
            this.displayNameLabel.AutoSize = true;
            this.displayNameLabel.Location = new Point(8, 80);
            this.displayNameLabel.Text = "名称：";
            this.displayNameBox.Location = new Point(90, 76);
            this.displayNameBox.Name = "displayNameBox";
            this.displayNameBox.Size = new Size(260, 25);
            this.displayNameBox.TabIndex = 2;
            this.limitLabel.AutoSize = true;
            this.limitLabel.Location = new Point(8, 114);
            this.limitLabel.Text = "限制：";
            this.limitBox.Location = new Point(90, 110);
            this.limitBox.Name = "limitBox";
            this.limitBox.Size = new Size(260, 25);
            this.limitBox.TabIndex = 3;
            this.lockRadio.AutoSize = true;
            this.lockRadio.Location = new Point(90, 144);
            this.lockRadio.Name = "lockRadio";
            this.lockRadio.TabIndex = 4;
            this.lockRadio.Text = "锁定";
            this.unlockRadio.AutoSize = true;
            this.unlockRadio.Checked = true;
            this.unlockRadio.Location = new Point(200, 144);
            this.unlockRadio.Name = "unlockRadio";
            this.unlockRadio.TabIndex = 5;
            this.unlockRadio.Text = "正常";
            this.hintLabel.AutoSize = true;
            this.hintLabel.ForeColor = Color.Red;
            this.hintLabel.Location = new Point(8, 176);
            this.hintLabel.Name = "hintLabel";
            this.hintLabel.Visible = false;
            this.permissionList.CheckOnClick = true;
            this.permissionList.FormattingEnabled = true;
            this.permissionList.IntegralHeight = false;
            this.permissionList.Location = new Point(90, 176);
            this.permissionList.Name = "permissionList";
            this.permissionList.Size = new Size(260, 300);
            this.permissionList.TabIndex = 6;
            this.list1.Name = "list1";
            this.list1.Visible = false;
            this.list2.Name = "list2";
            this.list2.Visible = false;
            this.saveButton.Location = new Point(90, 488);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(80, 28);
            this.saveButton.TabIndex = 7;
            this.saveButton.Text = "保存";
            this.saveButton.Click += new EventHandler(this.SaveOperator);
            this.detailPanel.Controls.Add(this.accountLabel);
            this.detailPanel.Controls.Add(this.accountBox);
            this.detailPanel.Controls.Add(this.contactLabel);
            this.detailPanel.Controls.Add(this.contactBox);
            this.detailPanel.Controls.Add(this.displayNameLabel);
            this.detailPanel.Controls.Add(this.displayNameBox);
            this.detailPanel.Controls.Add(this.limitLabel);
            this.detailPanel.Controls.Add(this.limitBox);
            this.detailPanel.Controls.Add(this.lockRadio);
            this.detailPanel.Controls.Add(this.unlockRadio);
            this.detailPanel.Controls.Add(this.hintLabel);
            this.detailPanel.Controls.Add(this.permissionList);
            this.detailPanel.Controls.Add(this.list1);
            this.detailPanel.Controls.Add(this.list2);
            this.detailPanel.Controls.Add(this.saveButton);
            this.detailPanel.Location = new Point(284, 36);
            this.detailPanel.Name = "detailPanel";
            this.detailPanel.Size = new Size(370, 560);
            this.detailPanel.TabIndex = 6;
            // 
            // AccountEdit
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.accountList);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.passwordButton);
            this.Controls.Add(this.departmentButton);
            this.Controls.Add(this.loginLimitButton);
            this.Controls.Add(this.detailPanel);
            this.Name = "AccountEdit";
            this.Size = new Size(667, 640);
            this.Load += new EventHandler(this.OnAccountEditLoad);
            this.detailPanel.ResumeLayout(false);
            this.detailPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
