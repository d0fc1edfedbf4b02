/*
 * Drives the main window's tray behaviour: closing while logged in hides the window to the tray
 * with a balloon tip, and the tray icon or ShowMainWindow bring it back maximized and focused.
 * Every exit path goes through ExitApplication, which asks the user first and then runs the
 * shutdown steps. The menu handlers look up an existing window by its Name before creating a new
 * one, and a splitter-panel resize handler stretches every WItem in ContactPanel to the panel's
 * width.
 */
using System;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Model;
using WeChat.Controls;
using System.Drawing.Drawing2D;


namespace WeChat.Forms
{
    public partial class frmMain : Form
    {

        // Methods
        private void ShowMainWindow()
        {
            // Nothing to do when the window is already shown, has child controls and holds focus.
            if (this.Visible && HasChildControls(this) && this.ContainsFocus)
            {
                return;
            }
            this.Visible = true;
            // If setting Visible did not take effect, the rest of the restore is skipped.
            if (!this.Visible)
            {
                return;
            }
            if (IsApplicationActive())
            {
                return;
            }
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            this.Show();
            try
            {
                // FindWindow needs an exact title match, so the title is rebuilt from the same
                // helpers plus Config.FullSiteID and Config.UserName; a 0 handle means no match,
                // and any failure is swallowed so that focusing below still runs.
                int windowHandle = WinAPI.FindWindow(null, (string)FormatText(GetPrimaryData(), GetStateProvider(), Config.FullSiteID, Config.UserName));
                if (windowHandle != 0)
                {
                    WinAPI.SetForegroundWindow(windowHandle);
                }
            }
            catch
            {
            }
            if (!this.Focused)
            {
                this.Focus();
            }
            this.Activate();
        }

        private void ExitMenuItem_Click(object b, System.EventArgs c)
        {
            this.ExitApplication();
        }

        private void ExitApplication()
        {
            try
            {
                string str = Msg.GetLanguageValue("System.Exit.Message");
                string str2 = Msg.GetLanguageValue("System.Label.About");
                // Button2 (No) is the default, so pressing Enter cancels the exit; any answer
                // other than Yes leaves everything running.
                if (MessageBox.Show(this, str, str2, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return;
                }
                // Shutdown order: stop the global thread check, refresh contact items, call
                // LoadSessionState(false), then start RunStartupSequence.
                StopGlobalThreadCheck();
                this.RefreshContactItems();
                this.LoadSessionState(false);
                // Delegate BeginInvoke runs RunStartupSequence on a thread-pool thread, so this
                // handler returns to the UI loop at once; no callback is given and EndInvoke is
                // never called.
                new Action(this.RunStartupSequence).BeginInvoke(null, null);
            }
            catch (Exception exception2)
            {
                LogMessage("退出异常:" + exception2.ToString());
            }
        }

        private void frmMain_FormClosing(object b, FormClosingEventArgs c)
        {
            try
            {
                // During a system shutdown the close goes ahead with no prompt and no hiding.
                if (this.SysShutDown)
                {
                    Application.ExitThread();
                    Application.Exit();
                    return;
                }
                // When not logged in, the close is cancelled here and the exit prompt is
                // shown.
                if (!ApplicationBase.IsLogin)
                {
                    c.Cancel = true;
                    this.ExitApplication();
                    return;
                }
                // Logged in and visible: the close is cancelled and the window is minimized,
                // hidden and announced by a 2000 ms balloon tip. If the window is already hidden,
                // the close is not cancelled.
                if (this.Visible)
                {
                    this.WindowState = FormWindowState.Minimized;
                    this.Visible = false;
                    c.Cancel = true;
                    this.trayIcon.ShowBalloonTip(2000, "", this.Text, ToolTipIcon.None);
                }
            }
            catch (Exception exception)
            {
                LogMessage("关闭异常:" + exception.ToString());
            }
        }

        private void TrayMenuItem_Click(object b, System.EventArgs c)
        {
            this.trayToolButton.PerformClick();
        }

        private void TrayExitMenuItem_Click(object b, System.EventArgs c)
        {
            this.ExitApplication();
        }

        private void trayIcon_MouseClick(object b, MouseEventArgs c)
        {
            // Right clicks are left to the tray's context menu; only other buttons restore the
            // window.
            if (c.Button == MouseButtons.Right)
            {
                return;
            }
            if (this.Visible)
            {
                return;
            }
            this.Visible = true;
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            this.Show();
            this.Activate();
        }

        private void SettingsMenuItem_Click(object b, System.EventArgs c)
        {
            // Settings is shown with this form as its owner (below), so OwnedForms is enough to
            // find an existing instance by Name.
            for (int num = 0; num < this.OwnedForms.Length; num++)
            {
                if (this.OwnedForms[num].Name == "frmSettings")
                {
                    this.OwnedForms[num].BringToFront();
                    this.OwnedForms[num].Show();
                    this.OwnedForms[num].Activate();
                    return;
                }
            }
            frmSettings settings = new frmSettings();
            settings.Show(this);
        }

        private void HistoryMenuItem_Click(object b, System.EventArgs c)
        {
            // If a frmHistoryManager is open, it is brought forward and no new one is created.
            for (int num = 0; num < Application.OpenForms.Count; num++)
            {
                if (Application.OpenForms[num] is frmHistoryManager)
                {
                    Application.OpenForms[num].BringToFront();
                    Application.OpenForms[num].Show();
                    Application.OpenForms[num].Activate();
                    return;
                }
            }
            frmHistoryManager historyManager = new frmHistoryManager();
            historyManager.Show();
        }

        private void AboutMenuItem_Click(object b, System.EventArgs c)
        {
            frmAbout about = new frmAbout();
            about.ShowDialog(this);
        }

        private void ReportMenuItem_Click(object b, System.EventArgs c)
        {
            // As in HistoryMenuItem_Click, an open frmReport is brought forward instead of
            // opening another report.
            for (int num = 0; num < Application.OpenForms.Count; num++)
            {
                if (Application.OpenForms[num] is frmReport)
                {
                    Application.OpenForms[num].BringToFront();
                    Application.OpenForms[num].Show();
                    Application.OpenForms[num].Activate();
                    return;
                }
            }
            frmReport report = new frmReport();
            report.Show();
        }

        internal static bool HasVerticalScrollBar(object b)
        {
            Control control = (Control)b;
            if (!control.IsHandleCreated)
            {
                return false;
            }
            // Tests bit 0x200000 of the value JerKG1R4xp returns for the handle with -16. Without
            // a created handle the result is always false.
            return (JerKG1R4xp(control.Handle, -16) & 0x200000) != 0;
        }

        internal static bool HasHorizontalScrollBar(object b)
        {
            Control control = (Control)b;
            if (!control.IsHandleCreated)
            {
                return false;
            }
            // Same check as HasVerticalScrollBar, but tests bit 0x100000.
            return (JerKG1R4xp(control.Handle, -16) & 0x100000) != 0;
        }

        private void SplitterPanel_Resize(object b, System.EventArgs c)
        {
            try
            {
                // Resize events from anything other than a SplitterPanel are ignored.
                SplitterPanel sender = b as SplitterPanel;
                if (sender == null)
                {
                    return;
                }
                foreach (Control current in this.ContactPanel.Controls)
                {
                    WItem item = current as WItem;
                    if (item != null)
                    {
                        // Each item takes the panel's full width, for example 260 px when the
                        // panel is 260 px wide. Other control types in ContactPanel are left
                        // unchanged.
                        item.Width = sender.Width;
                    }
                }
            }
            catch (Exception exception)
            {
                LogMessage("抖动消息异常:" + exception.ToString());
            }
        }

        private void GroupSendMenuItem_Click(object b, System.EventArgs c)
        {
            // As with the other menu handlers, an open frmGoupSend takes priority over creating
            // another group-send window.
            for (int num = 0; num < Application.OpenForms.Count; num++)
            {
                if (Application.OpenForms[num] is frmGoupSend)
                {
                    Application.OpenForms[num].BringToFront();
                    Application.OpenForms[num].Show();
                    Application.OpenForms[num].Activate();
                    return;
                }
            }
            frmGoupSend groupSend = new frmGoupSend();
            groupSend.Show();
        }
    }
}
