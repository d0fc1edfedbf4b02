using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using WeChat.Code;

namespace WeChat.Forms
{
    public partial class frmMain
    {

        /// <summary>
        /// 显示并激活主窗体
        /// </summary>
        private void ActivateMainWindow()
        {
            // Returns early when the window is already shown, focused and has a visible child
            // form, so reactivating doesn't pull focus from that child.
            if (Visible && HasVisibleChildForm(this) && ContainsFocus)
            {
                return;
            }
            Visible = true;
            // If setting Visible did not take effect, nothing further is attempted.
            if (!Visible)
            {
                return;
            }
            // When the application is already active, the window state and foreground order are
            // left as they are.
            if (IsAppActive())
            {
                return;
            }
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Maximized;
            }
            Show();
            //设置前置
            try
            {
                // The window is found by its title, so this only works while the main title stays
                // exactly FullSiteID + "-" + UserName. A zero handle means no match. Any failure
                // is swallowed so Focus and Activate still run.
                var hWndM = WinAPI.FindWindow(null, Config.FullSiteID + "-" + Config.UserName);

                if (hWndM != 0)
                {
                    WinAPI.SetForegroundWindow(hWndM);
                }
            }
            catch { }
            if (!Focused)
            {
                Focus();
            }
            Activate();
        }

        private void OnConfirmRequested(object sender, EventArgs e)
        {
            LogoutAccount();
        }

        /// <summary>
        /// 注销
        /// </summary>
        private void LogoutAccount()
        {
            try
            {
                string msg = "确定注销当前账号吗?";
                // Button2 makes No the default, so pressing Enter does not log out.
                DialogResult dr = MessageBox.Show(this, msg, Config.ProductName, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                if (dr != DialogResult.Yes)
                {
                    return;
                }

                StopGlobalThreadCheck();
                RefreshItems();
                RefreshSessionState(false);
                // Runs on a thread-pool thread without EndInvoke; an exception thrown there does
                // not reach the catch below.
                new Action(FetchServerData).BeginInvoke(null, null);
            }
            catch (Exception Ex)
            {
                LogMessage("退出登录异常：" + Ex.ToString());
            }
        }

        void OnMainFormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // On a forced system exit the tray and logout prompts are skipped and the
                // application exits directly.
                if (!SysShutDown)//非系统强制退出
                {
                    if (!Config.CloseToTray)
                    {
                        LogoutAccount();
                        // A "No" to the logout question keeps the window open.
                        e.Cancel = !SysShutDown;
                    }
                    else if (Visible)
                    {
                        // Minimizing before hiding means the tray restore path brings the window
                        // back maximized.
                        WindowState = FormWindowState.Minimized;
                        Visible = false;//隐藏窗体
                        // The close is cancelled only while the window is visible; a close on an
                        // already hidden window goes ahead.
                        e.Cancel = true;//取消直接退出事件
                        trayIcon.ShowBalloonTip(2000, "", Text, ToolTipIcon.None);
                    }
                }
                else {
                    // Under Mono, Application.Exit closes this form again: it must not come back here.
                    FormClosing -= OnMainFormClosing;
                    Application.Exit();
                    JitHelper.ReleaseMem();//Jit优化
                }

            }
            catch (Exception Ex)
            {
                LogMessage("退出窗口异常：" + Ex.ToString());
            }
        }

        /// <summary>
        /// 托盘菜单
        /// </summary>
        private void OnTrayButtonClick(object sender, EventArgs e)
        {
            trayMenuButton.PerformClick();
        }

        private void OnConfirmMenuClick(object sender, EventArgs e)
        {
            LogoutAccount();
        }

        /// <summary>
        /// 托盘显示
        /// </summary>
        private void OnTrayIconMouseUp(object sender, MouseEventArgs e)
        {
            // Right clicks are ignored here and only restore the window with other buttons.
            if (e.Button == MouseButtons.Right)
            {
                return;
            }
            if (Visible)
            {
                return;
            }
            Visible = true;
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Maximized;
            }
            Show();
            Activate();
        }

        /// <summary>
        /// 设置
        /// </summary>
        private void OnSettingsClick(object sender, EventArgs e)
        {
            // Settings is shown with this form as owner, so only owned forms are searched. The
            // other menus open unowned forms and search Application.OpenForms instead. A form is
            // matched by its Name against a localized string, so if those differ, a second copy
            // opens.
            foreach (var item in this.OwnedForms)
            {
                if (item.Name == GetLocalizedString(62740))
                {
                    item.BringToFront();
                    item.Activate();
                    item.Focus();
                    return;
                }
            }

            frmSettings frmSeting = new frmSettings();
            frmSeting.Show(this);
        }
        /// <summary>
        /// 登入记录
        /// </summary>
        private void OnHistoryClick(object sender, EventArgs e)
        {
            foreach (Form item in Application.OpenForms)
            {
                if (item.Name == GetLocalizedString(62574))
                {
                    item.BringToFront();
                    item.Activate();
                    item.Focus();
                    return;
                }
            }

            frmHistoryManager frmSeting = new frmHistoryManager();
            frmSeting.Show();
        }
        /// <summary>
        /// 报表
        /// </summary>
        private void OnReportClick(object sender, EventArgs e)
        {
            foreach (Form item in Application.OpenForms)
            {
                if (item.Name == GetLocalizedString(62612))
                {
                    item.BringToFront();
                    item.Activate();
                    item.Focus();
                    return;
                }
            }

            frmReport frmSeting = new frmReport();
            frmSeting.Show();
        }



        /// <summary>
        /// 版权信息
        /// </summary>
        private void OnAboutClick(object sender, EventArgs e)
        {
            // Shown modally, so no single-instance check is needed.
            frmAbout frmAbout = new frmAbout();
            frmAbout.ShowDialog(this);
        }

        /// <summary>
        /// 是否显示垂直滚动条
        /// </summary>
        internal static bool IsTaskbarHidden(Control control)
        {
            if (!control.IsHandleCreated)
            {
                return false;
            }
            // Index -16 is GWL_STYLE; 0x200000 is the WS_VSCROLL bit. A control without a handle
            // returns false.
            return (GetWindowLong(control.Handle, -16) & 0x200000) != 0;
        }

        /// <summary>
        /// 是否显示水平滚动条
        /// </summary>
        internal static bool IsNoActivateStyle(Control control)
        {
            if (!control.IsHandleCreated)
            {
                return false;
            }
            // 0x100000 is the WS_HSCROLL style bit.
            return (GetWindowLong(control.Handle, -16) & 0x100000) != 0;
        }


        /// <summary>
        /// 面板大小改变,同步会话宽度
        /// </summary>
        void OnSplitterPanelResized(object sender, EventArgs e)
        {
            try
            {
                SplitterPanel panel = sender as SplitterPanel;
                if (panel == null) return;

                // Only WItem children are resized to the panel width; other controls keep their
                // size.
                foreach (Control item in ItemPanel.Controls)
                {
                    WeChat.Controls.WItem wItem = item as WeChat.Controls.WItem;
                    if (wItem is null) continue;
                    wItem.Width = panel.Width;
                }
            }
            catch (Exception ex) {
                LogMessage("主页面点击打开页面异常" + ex.ToString());
            }
        }

        /// <summary>
        /// 发送讯息窗体
        /// </summary>
        private void OnGroupSendClick(object sender, EventArgs e)
        {
            foreach (Form item in Application.OpenForms)
            {
                if (item.Name == GetLocalizedString(51582))
                {
                    item.BringToFront();
                    item.Activate();
                    item.Focus();
                    return;
                }
            }

            frmGoupSend frmSend = new frmGoupSend();
            frmSend.Show();
        }
    }

}
