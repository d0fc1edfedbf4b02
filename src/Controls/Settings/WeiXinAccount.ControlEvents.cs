using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;
using WeChat.Models;

namespace WeChat.Controls.Settings
{
    /// <summary>
    /// 微信账户
    /// </summary>
    public partial class WeiXinAccount : UserControl
    {
        #region 控件事件
        /// <summary>
        /// 显示选中账户的详细资料
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadAccountDetails(object sender, EventArgs e)
        {
            if (AccountList.SelectedItems.Count == 0)
                return;
            //取出ListView中选中的项
            var i = AccountList.SelectedItems[0];
            JObject j = i.Tag as JObject;
            if (j == null)
                return;
            // Every account object needs all these keys; a missing key gives null and ToString
            // throws.
            AccountId = j[GetResourceText(29090)].ToString();
            DisplayName = j[GetResourceText(34024)].ToString();
            WxNumber = j[GetResourceText(19226)].ToString();
            Alias = j[GetResourceText(166030)].ToString();
            ContactTag = j[GetResourceText(166056)].ToString();
            OperatorIndex = CheckInt(j[GetResourceText(5610)]);
            Level = CheckInt(j[GetResourceText(5968)]);
            // Cleared first so a failed operator lookup shows nothing rather than the previous
            // account's category.
            Category = string.Empty;
            var operatorItem = (OperatorItem)GetOperatorById(OperatorIndex);
            if (operatorItem != null)
                Category = (string)GetOperatorItemName(operatorItem);
            Status = j[GetResourceText(166122)].ToString();
            Group = j[GetResourceText(166080)].ToString();
            Email = j[GetResourceText(166100)].ToString();
            Phone = j[GetResourceText(40136)].ToString();
            this.AccountIdBox.Text = AccountId;
            this.DisplayNameBox.Text = DisplayName;
            this.WxNumberBox.Text = WxNumber;
            this.AliasBox.Text = Alias;
            this.TagBox.Text = ContactTag;
            this.GroupBox.Text = Group;
            this.EmailBox.Text = Email;
            this.CategoryBox.Text = Category;
            this.StatusBox.Text = Status;
            this.PhoneNumberBox.Text = Phone;
            ActionPanel.BringToFront();
        }


        /// <summary>
        /// 确认后删除选中的账户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteAccount(object sender, EventArgs e)
        {
            var context = new DeleteContext();
            context.owner = this;
            if (AccountList.SelectedItems.Count == 0)
                return;
            //取出ListView中选中的项
            context.lvi = AccountList.SelectedItems[0];
            JObject j = context.lvi.Tag as JObject;
            if (j == null)
                return;
            Level = CheckInt(j[GetResourceText(5968)]);
            string caption = (string)GetOperatorsList();
            string text = (string)GetCurrentUserId();
            // Button2 is the default, so Enter chooses No and only an explicit Yes deletes.
            if (MessageBox.Show(this, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            // BeginInvoke runs context.PostDelete on a thread-pool thread and returns at once; with no
            // callback, its completion and any exception go unobserved here.
            new Action(context.PostDelete).BeginInvoke(null, null);
        }


        /// <summary>
        /// 按查询字符串刷新账户列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshAccountList(object sender, EventArgs e)
        {
            if (Accounts == null)
                return;
            //查询字符串
            string search = SearchBox.Text.Trim();
            // A search text that CompareStrings ranks equal to GetCurrentSessionValue is treated
            // as empty, so every account is listed.
            if (CompareStrings(search, GetCurrentSessionValue()) == 0)
                search = string.Empty;
            OperatorItem operatorItem = null;
            AccountList.Items.Clear();
            // Each element must be a JObject or the cast throws. The loop overwrites the shared
            // fields, so afterwards they hold the last account's values.
            foreach (JObject item in Accounts)
            {
                AccountId = item[GetResourceText(29090)].ToString();
                DisplayName = item[GetResourceText(34024)].ToString();
                WxNumber = item[GetResourceText(19226)].ToString();
                Alias = item[GetResourceText(166030)].ToString();
                ContactTag = item[GetResourceText(166056)].ToString();
                OperatorIndex = CheckInt(item[GetResourceText(5610)]);
                operatorItem = (OperatorItem)GetOperatorById(OperatorIndex);
                if (operatorItem == null)
                    Category = (string)GetResourceText(166158);
                else
                    Category = (string)GetOperatorItemName(operatorItem);
                // IndexOf here is case-sensitive and culture-sensitive, so "abc" does not match
                // "xABCx". Alias and display name are never searched, only id, WeChat number, tag
                // and category.
                if (!string.IsNullOrEmpty(search)
                    && AccountId.IndexOf(search) == -1
                    && WxNumber.IndexOf(search) == -1
                    && ContactTag.IndexOf(search) == -1
                    && Category.IndexOf(search) == -1)
                    continue;
                var listItem = new ListViewItem();
                listItem.Text = AccountId;
                listItem.Tag = item;
                listItem.SubItems.AddRange(new string[] { Alias, DisplayName, WxNumber, ContactTag, Category });
                AccountList.Items.Add(listItem);
            }
            // With no matches nothing is selected and the details are left as they were.
            if (AccountList.Items.Count > 0)
            {
                AccountList.Items[0].Selected = true;
                AccountList.Focus();
                ShowSelectedAccount();
            }
        }


        /// <summary>
        /// 显示结果面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResetResultPanel(object sender, EventArgs e)
        {
            ResultPanel.BringToFront();
        }


        /// <summary>
        /// 保存账户资料
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveAccountDetails(object sender, EventArgs e)
        {
            var context = new SaveContext();
            context.owner = this;
            // Fields are checked in this order and focus goes to the first empty one; whitespace
            // alone counts as empty.
            if (string.IsNullOrEmpty(PhoneBox.Text.Trim()))
            {
                PhoneBox.Focus();
                return;
            }
            if (string.IsNullOrEmpty(RemarkBox.Text.Trim()))
            {
                RemarkBox.Focus();
                return;
            }
            if (string.IsNullOrEmpty(TitleBox.Text.Trim()))
            {
                TitleBox.Focus();
                return;
            }
            if (string.IsNullOrEmpty(NameBox.Text.Trim()))
            {
                NameBox.Focus();
                return;
            }
            if (string.IsNullOrEmpty(IdBox.Text.Trim()))
            {
                IdBox.Focus();
                return;
            }
            // A value CheckInt turns into 0 counts as no role chosen; the list is opened instead.
            if (RoleCombo.SelectedValue == null || CheckInt(RoleCombo.SelectedValue.ToString()) == 0)
            {
                RoleCombo.DroppedDown = true;
                return;
            }
            // The keys must match the ones LoadAccountDetails reads. JObject.Add throws if two
            // resource ids yield the same name.
            context.jObject = new JObject();
            // Level is whatever LoadAccountDetails or DeleteAccount last read, not a field on this
            // form.
            context.jObject.Add((string)GetResourceText(5968), Level);
            context.jObject.Add((string)GetResourceText(29090), PhoneBox.Text.Trim());
            context.jObject.Add((string)GetResourceText(34024), TitleBox.Text.Trim());
            context.jObject.Add((string)GetResourceText(19226), NameBox.Text.Trim());
            context.jObject.Add((string)GetResourceText(166030), RemarkBox.Text.Trim());
            context.jObject.Add((string)GetResourceText(166056), IdBox.Text.Trim());
            context.jObject.Add((string)GetResourceText(166122), MobileBox.Text.Trim());
            context.jObject.Add((string)GetResourceText(40136), CityBox.Text.Trim());
            context.jObject.Add((string)GetResourceText(166080), GroupEditBox.Text.Trim());
            // Formatted with the resource format string under the current culture.
            context.jObject.Add((string)GetResourceText(166100), BirthdayPicker.Value.ToString((string)GetResourceText(30112)));
            context.jObject.Add((string)GetResourceText(5610), RoleCombo.SelectedValue.ToString());
            // Runs context.PostSave the same way, with nothing waiting on its completion or exceptions.
            new Action(context.PostSave).BeginInvoke(null, null);
        }


        /// <summary>
        /// 显示结果面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleResultPanelReset(object sender, EventArgs e)
        {
            ResultPanel.BringToFront();
        }
        #endregion

    }
}
