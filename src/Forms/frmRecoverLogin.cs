using System;
using System.Linq;
using System.Windows.Forms;
using WeChat.Controls;

namespace WeChat.Forms
{
    /// <summary>
    /// 恢复登录: lists the chat accounts whose items are offline and signs the ticked ones back in
    /// through the main window's sign-in.
    /// </summary>
    public partial class frmRecoverLogin : Form
    {
        public frmRecoverLogin()
        {
            InitializeComponent();
            frmMain main = Application.OpenForms.OfType<frmMain>().FirstOrDefault();
            if (main != null)
            {
                foreach (WItem item in main.GetOfflineItems())
                {
                    accountList.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Closes the window without asking, when the operator session ends.
        /// </summary>
        public void ForceClose()
        {
            Close();
        }

        private void OnAccountListFormat(object sender, ListControlConvertEventArgs e)
        {
            WItem item = e.ListItem as WItem;
            if (item != null)
            {
                e.Value = item.ME == null ? item.Text : item.ME.ShowName;
            }
        }

        /// <summary>
        /// 登录选中的账号: one sign-in for each ticked account, as the account menu does.
        /// </summary>
        private void OnLoginClick(object sender, EventArgs e)
        {
            frmMain main = Application.OpenForms.OfType<frmMain>().FirstOrDefault();
            WItem[] chosen = accountList.CheckedItems.Cast<WItem>().ToArray();
            Close();
            if (main == null)
            {
                return;
            }
            foreach (WItem item in chosen)
            {
                main.ShowLogin(false);
            }
        }
    }
}
