using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

using System.Web;

using CefSharp;
using CefSharp.WinForms;

using WeChat.Controls;
using WeChat.Code;
using WeChat.Code.JSBindObject;
using WeChat.Models;
using ContextMenus;

namespace WeChat.Forms
{
    public partial class frmHistoryManager : Form
    {

        #region 加载

        private void LoadHistoryView(object sender, System.EventArgs e)
        {
            try
            {
                SetFormIcon(this, GetSharedObjectThree());
                this.ProgressBar = new WeChat.Code.DummyProgressbar(this.statusProgressBar);
                SetPageStripPageSize(this.MainToolStrip, 50);
                SetPageStripPageSize(this.toolStrip, 50);

                HtmlView = new ChromiumWebBrowser("http://127.0.0.1:8888/");
                HtmlView.MenuHandler = new DisabledContextMenuHandler();
                HtmlView.Dock = DockStyle.Fill;
                this.browserPanel.Controls.Add(HtmlView);
                HtmlView.BringToFront();
                HtmlView.TitleChanged += new EventHandler<TitleChangedEventArgs>(OnBrowserTitleChanged);
                this.HtmlView.RegisterJsObject("winformCallbackObj", new JSHistoryBindObject(this));

                this.searchTextBox.LostFocus += new EventHandler(OnSearchTextLostFocus);
                this.MainToolStrip.PageChanging += new PageChangingEventHandler(OnPageChanging);

                this.pageComboBox.Items.Add(GetSharedObjectFour());
                if (!string.IsNullOrEmpty(WeChat.Code.Config.FriendCategory))
                {
                    // Categories are pipe-separated and URL-encoded. Empty segments are dropped.
                    string[] categories = WeChat.Code.Config.FriendCategory.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string category in categories)
                    {
                        this.pageComboBox.Items.Add(HttpUtility.UrlDecode(category));
                    }
                    // The first entry is selected only when categories exist.
                    this.pageComboBox.SelectedIndex = 0;
                }

                this.searchTextBox.Text = (string)GetSharedValueFour();
                this.searchTextBox.ForeColor = GetGrayColor();
                this.SearchTextBox.Text = (string)GetSharedValueFive();
                this.SearchTextBox.ForeColor = GetGrayColor();
                this.OperatorComboBox.SelectedIndex = 0;

                this.userComboBox.Items.Add(GetSharedObjectFour());
                this.userComboBox.SelectedIndex = 0;
                this.AccountComboBox.Items.Add(GetSharedObjectFour());
                this.AccountComboBox.SelectedIndex = 0;
                this.ContactKindComboBox.SelectedIndex = 0;
                this.timeComboBox.SelectedIndex = 0;

                //获取人群
                if (string.Compare(PublicClass.OperatorID, "admin") != 0)
                {
                    // Non-admin operators are limited to their own operator ID unless they hold
                    // Bit7, which clears it. Bit8 also limits them to their own department. The
                    // admin account leaves both fields at their prior values.
                    this.operatorId = PublicClass.OperatorID;
                    if (HasPermission(PublicClass.OperatorPermission, Permission.Bit7))
                    {
                        this.operatorId = string.Empty;
                    }
                    if (HasPermission(PublicClass.OperatorPermission, Permission.Bit8))
                    {
                        this.departmentId = PublicClass.DepartmentID.ToString();
                    }
                }

                bool accountVisible = string.IsNullOrEmpty(this.operatorId);
                this.AccountComboBox.Visible = accountVisible;
                this.selectionLabel.Visible = accountVisible;

                // The department picker shows only when neither an operator nor a department limit
                // applies. The account picker needs only the operator limit to be empty.
                bool departmentVisible = string.IsNullOrEmpty(this.departmentId) && string.IsNullOrEmpty(this.operatorId);
                this.DepartmentComboBox.Visible = departmentVisible;
                this.departmentLabel.Visible = departmentVisible;

                // The options menu is for the admin account or operators holding Bit3.
                this.optionsDropDown.Visible = PublicClass.OperatorID == "admin" || HasPermission(PublicClass.OperatorPermission, Permission.Bit3);
                SetPageStripPageSizeTip(this.MainToolStrip, GetSharedValueSix());
                SetRecordCountTip(this.MainToolStrip, GetSharedValueSeven());

                BeginDownload();

                for (int n = Application.OpenForms.Count - 1; n >= 0; n--)
                {
                    if (Application.OpenForms[n].Name == (string)BoxInt32(62544))
                    {
                        Application.OpenForms[n].Close();
                    }
                }
            }
            catch (Exception err)
            {
                // Failures are logged and not rethrown, so the form can stay open
                // half-initialised.
                LogMessage(BoxInt32(72608) + err.ToString());
            }
        }

        void OnBrowserTitleChanged(object sender, TitleChangedEventArgs e)
        {
            TitleChangeState state = new TitleChangeState();
            state.sender = sender;
            try
            {
                // CefSharp raises TitleChanged off the UI thread, so the work is queued onto the
                // form's thread. BeginInvoke throws if the window handle is missing, which is
                // logged here.
                this.BeginInvoke(new Action(state.Run));
            }
            catch (Exception err)
            {
                LogMessage(BoxInt32(72686) + err.ToString());
            }
        }

        #endregion

        private void ValidateDateRange(object sender, EventArgs e)
        {
            // If the end is before the start, the end moves to the last second of the start day. A
            // start at 10:00 gives an end of 23:59:59 that same day.
            if (this.endDatePicker.Value < this.startDatePicker.Value)
            {
                DateTime start = this.startDatePicker.Value;
                this.endDatePicker.Value = new DateTime(start.Year, start.Month, start.Day, 23, 59, 59);
            }
        }

        private void SyncDateRange(object sender, EventArgs e)
        {
            // This applies the same rule to the sync range, using the GetPickerValue accessors.
            if (GetPickerValue(rangeEndPicker) < GetPickerValue(rangeStartPicker))
            {
                DateTime start = GetPickerValue(rangeStartPicker);
                SetPickerValue(rangeEndPicker, new DateTime(start.Year, start.Month, start.Day, 23, 59, 59));
            }
        }

        private void BeginDownload()
        {
            // The download button stays disabled and the wait cursor shows while the sync runs.
            Downloading = true;
            this.Cursor = Cursors.WaitCursor;
            this.statusLabel.Text = (string)GetStatusMessage();
            this.statusProgressBar.Visible = true;
            this.downloadButton.Enabled = false;
            StartHistorySync(GetPickerValue(rangeStartPicker), GetPickerValue(rangeEndPicker), BoxInt32(62574));
        }

        //初始化 
        private void LoadFilterOptions()
        {
            try
            {
                // DataSource must be cleared before Items.Clear, because WinForms refuses to edit
                // Items on a bound ComboBox.
                this.userComboBox.ComboBox.DataSource = null;
                this.userComboBox.ComboBox.Items.Clear();

                List<KeyValuePair<int, string>> user = new List<KeyValuePair<int, string>>();
                // Key 0 is the leading catch-all entry, placed ahead of the real users.
                KeyValuePair<int, string> userall = new KeyValuePair<int, string>(0, (string)GetSharedObjectFour());
                user.Add(userall);
                this.ContactsById.Clear();
                if (this.UserList != null && this.UserList.Count > 0)
                {
                    string name = string.Empty;
                    foreach (var item in this.UserList)
                    {
                        string cname = (string)GetUserCName(item);
                        // The name comes from cname, or the nickname when cname is empty. Users
                        // with neither are left out of the list.
                        name = string.IsNullOrEmpty(cname) ? (string)GetUserNickName(item) : cname;
                        if (string.IsNullOrEmpty(name))
                        {
                            continue;
                        }
                        // ContactsById is cleared above, so it is rebuilt on each call. A repeated
                        // Id keeps only its first entry.
                        if (!(this.ContactsById.ContainsKey(item.id)))
                        {
                            user.Add(new KeyValuePair<int, string>(item.id, name));
                            this.ContactsById.Add(item.id, item);
                        }
                    }
                }
                // DisplayMember and ValueMember are set before DataSource, so the list binds with
                // them already in place.
                this.userComboBox.ComboBox.DisplayMember = (string)BoxInt32(33622);
                this.userComboBox.ComboBox.ValueMember = (string)BoxInt32(16126);
                this.userComboBox.ComboBox.DataSource = user;

                this.pageComboBox.SelectedIndex = 0;

                this.DepartmentComboBox.ComboBox.DataSource = null;
                this.DepartmentComboBox.ComboBox.Items.Clear();

                List<KeyValuePair<int, string>> department = new List<KeyValuePair<int, string>>();
                KeyValuePair<int, string> departmentall = new KeyValuePair<int, string>(0, (string)GetSharedObjectFour());
                department.Add(departmentall);
                //获取部门
                foreach (var item in GlobalHelper.AllDepartments)
                {
                    department.Add(new KeyValuePair<int, string>(item.Key, item.Value));
                }
                this.DepartmentComboBox.ComboBox.DisplayMember = (string)BoxInt32(33622);
                this.DepartmentComboBox.ComboBox.ValueMember = (string)BoxInt32(16126);
                this.DepartmentComboBox.ComboBox.DataSource = department;

                BuildUserList(false);
                // This is subscribed only after the department list is bound, so filling the list
                // does not raise it.
                this.DepartmentComboBox.ComboBox.SelectedValueChanged -= new EventHandler(OnDepartmentChanged);
                this.DepartmentComboBox.ComboBox.SelectedValueChanged += new EventHandler(OnDepartmentChanged);
                RefreshHistory();
            }
            catch (Exception err)
            {
                LogMessage(BoxInt32(72784) + err.ToString());
            }
        }
    }
}
