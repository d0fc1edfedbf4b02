using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Forms
{
    /// <summary>
    /// 选择微信号: the chat account a report is built for. SelectAccount false asks for the
    /// account's owner only; CanSelectAllAccount adds an "all accounts" entry (accountid 0).
    /// </summary>
    public class frmReportSelectWuser : Form
    {
        private ComboBox accountComboBox;
        private Button okButton;
        private Button cancelButton;
        private List<UserItem> accounts;

        public bool SelectAccount = true;

        public bool CanSelectAllAccount;

        public int accountid;

        public string owner = string.Empty;

        public string ownername = string.Empty;

        public string nickname = string.Empty;

        public frmReportSelectWuser()
        {
            accountComboBox = new ComboBox();
            okButton = new Button();
            cancelButton = new Button();
            accountComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            accountComboBox.Location = new Point(12, 12);
            accountComboBox.Width = 200;
            okButton.Text = "确定";
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(56, 46);
            okButton.Click += new EventHandler(OnOkClick);
            cancelButton.Text = "取消";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(137, 46);
            Controls.AddRange(new Control[] { accountComboBox, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(224, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(OnSelectLoad);
        }

        private void OnSelectLoad(object sender, EventArgs e)
        {
            accounts = LocalDataManage.GetOwnerListByOperatorID(string.Empty);
            if (SelectAccount && CanSelectAllAccount)
            {
                accounts.Insert(0, new UserItem { id = 0, NickName = "全部" });
            }
            foreach (UserItem item in accounts)
            {
                accountComboBox.Items.Add(string.IsNullOrEmpty(item.CName) ? item.NickName : item.CName);
            }
            if (accountComboBox.Items.Count > 0)
            {
                accountComboBox.SelectedIndex = 0;
            }
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            if (accountComboBox.SelectedIndex < 0)
            {
                DialogResult = DialogResult.None;
                return;
            }
            UserItem item = accounts[accountComboBox.SelectedIndex];
            accountid = item.id;
            owner = item.Owner;
            ownername = string.IsNullOrEmpty(item.CName) ? item.NickName : item.CName;
            nickname = item.NickName;
        }
    }
}
