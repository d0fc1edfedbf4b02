using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using WeChat.Controls;
using WeChat.Models;

namespace WeChat.Forms
{
    public partial class frmMain : Form
    {
        #region 事件 

        #region 联系人 

        /// <summary>
        /// Marshals the dispatch onto the UI thread, and blocks the caller until it has run, so
        /// this may be called from background threads.
        /// </summary>
        private void OpenChat(string uin, WXUser contact)
        {
            #region 方法实现 

            ContactDispatch dispatch = new ContactDispatch();
            dispatch.Owner2 = this;
            dispatch.contact = contact;
            dispatch.uin = uin;

            this.Invoke(new Action(dispatch.OpenContactChat));

            #endregion
        }

        /// <summary>
        /// Items are keyed by their control Name, which holds the uin. Controls that are not WItem
        /// are skipped. Returns null when no item matches.
        /// </summary>
        private WItem FindItemByUin(string uin)
        {
            #region 查找联系人 

            WItem result = null;

            foreach (Control control in this.ItemPanel.Controls)
            {
                WItem item = control as WItem;

                if (item == null)
                {
                    continue;
                }

                // string.Compare with no options is culture-sensitive and case-sensitive.
                if (string.Compare(item.Name, uin) == 0)
                {
                    result = item;
                    break;
                }
            }

            #endregion

            #region 返回值

            return result;

            #endregion
        }

        private WItem GetSelectedItem()
        {
            #region 查找选中的联系人 

            WItem item = null;

            foreach (Control control in this.ItemPanel.Controls)
            {
                WItem candidate = control as WItem;

                if (candidate == null)
                {
                    continue;
                }

                if (IsItemSelected(candidate))
                {
                    item = candidate;
                    break;
                }
            }

            #endregion

            #region 返回值

            return item;

            #endregion
        }

        /// <summary>
        /// Each online item is marked offline here on the UI thread. Its refresh work then runs on
        /// the thread pool through the delegate's BeginInvoke, so this loop never waits for it.
        /// </summary>
        private void RefreshItems()
        {
            #region 刷新联系人 

            try
            {
                foreach (Control control in this.ItemPanel.Controls)
                {
                    ItemApply apply = new ItemApply();
                    apply.Owner2 = this;
                    apply.Item = control as WItem;

                    // The item whose name equals this localized string is never refreshed.
                    if (apply.Item != null && IsItemOnline(apply.Item) && string.Compare(apply.Item.Name, (string)GetLocalizedString(8378)) != 0)
                    {
                        SetItemOnline(apply.Item, false);
                        new Action(apply.SignOutAccount).BeginInvoke(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the rest of the loop. Items handled before it stay marked
                // offline.
                LogMessage(GetLocalizedString(62306) + ex.ToString());
            }

            #endregion
        }

        #endregion

        #region Post 

        /// <summary>
        /// Returns true only when the reply parses as a JSON object whose status field equals the
        /// expected value. Transport errors, unparsable replies and other status values are logged
        /// and give false.
        /// </summary>
        private bool SendRequest(string uin)
        {
            #region 进行POST请求

            var retObj_12 = false;

            #region 方法变量 

            HttpHelper http = null;
            string url = null;
            object json_result = null;
            JObject jso = null;
            bool result = false;

            #endregion

            #region 方法实现 

            try
            {
                http = new HttpHelper();

                AddHttpPostKey(http, GetLocalizedString(5556), GetLocalizedString(62346));
                AddHttpPostKey(http, GetLocalizedString(5594), Config.SiteID);
                AddHttpPostKey(http, GetLocalizedString(5610), PublicClass.OperatorID);
                AddHttpPostKey(http, GetLocalizedString(5634), PublicClass.SessionID);
                AddHttpPostKey(http, GetLocalizedString(19226), uin);

                url = Config.ServerURL + GetLocalizedString(10904);

                json_result = GetHttpUrl(http, url);

                if (!HttpHasError(http))
                {
                    jso = JsonConvert.DeserializeObject(json_result as string) as JObject;

                    if (jso == null)
                    {
                        LogMessage(GetLocalizedString(62450));
                    }
                    else if (string.Compare(jso[(string)GetLocalizedString(10482)].ToString(), (string)GetLocalizedString(5846)) == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        LogMessage((string)GetLocalizedString(62404) + json_result);
                    }
                }
                else
                {
                    LogMessage((string)GetLocalizedString(62366) + GetHttpErrorMsg(http));
                }
            }
            catch (Exception ex)
            {
                LogMessage(GetLocalizedString(62366) + ex.ToString());
            }

            #endregion

            retObj_12 = result;

            #endregion

            #region 返回值

            return retObj_12;

            #endregion
        }

        #endregion

        #region 闪烁提醒 

        private void ShowNotification(string title)
        {
            #region 闪烁提醒 

            #region 方法参数

            var __fn_title = title;

            #endregion

            #region 方法变量 

            int milliseconds = 1000;
            string titleCaption = null;
            bool isTipShown = false;
            string soundFile = null;

            #endregion

            #region 方法实现 
            try
            {
                titleCaption = (string)GetMessageSource() + GetLocalizedString(826) + ReadSettingFourteen();

                if (GetMsgNoticeTip())
                {
                    isTipShown = true;

                    this.trayIcon.ShowBalloonTip(milliseconds, titleCaption, __fn_title, ToolTipIcon.Info);
                }

                soundFile = string.Empty;

                if (GetMsgNoticeSound())
                {
                    // Path.Combine returns the configured name unchanged if it is already rooted;
                    // otherwise the name resolves against the executable's folder.
                    soundFile = Path.Combine(Application.StartupPath, GetMsgNoticeSoundFile());

                    // A missing sound file is skipped silently.
                    if (File.Exists(soundFile))
                    {
                        PlaySoundFile(soundFile);
                    }
                }

                // Bringing the window forward takes precedence. Flashing is used only when the
                // balloon was shown and pop-up is off.
                if (GetMsgNoticePop())
                {
                    ActivateMainWindow();
                }
                else if (isTipShown)
                {
                    WinAPI.FlashWindow(this.Handle, true);
                }
            }
            catch (Exception ex)
            {
                LogMessage(GetLocalizedString(62504) + ex.ToString());
            }

            #endregion

            #endregion
        }

        #endregion 

        #region 检测窗口是否处于激活状态 

        /// <summary>
        /// Only the first open form whose Name matches one of the three names is checked. Returns
        /// false when none is open.
        /// </summary>
        private bool IsAppActive()
        {
            #region 方法变量 

            int index = -1;
            bool isActive = false;
            string formName = null;

            #endregion

            #region 方法实现 

            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                formName = Application.OpenForms[i].Name;

                if (formName == GetLocalizedString(62544) || formName == GetLocalizedString(62574) || formName == GetLocalizedString(62612))
                {
                    index = i;
                    break;
                }
            }

            if (index != -1)
            {
                // GetActiveWindow sees only windows on the calling thread's message queue, so call
                // this from the UI thread.
                isActive = WinAPI.GetActiveWindow() == Application.OpenForms[index].Handle;
            }
            else
            {
                isActive = false;
            }

            #endregion

            #region 返回值

            return isActive;

            #endregion
        }

        #endregion

        #region 判断某个窗口或其子窗口是否可见 

        /// <summary>
        /// Returns true if the form or any form it owns, at any depth, is visible. A hidden form
        /// that owns no forms gives false.
        /// </summary>
        private bool HasVisibleChildForm(Form fm)
        {
            #region 方法变量 

            bool result = false;
            Form[] children = null;

            #endregion

            #region 方法实现 

            if (fm.Visible)
            {
                return true;
            }

            children = fm.OwnedForms;

            if (children.Length != 0)
            {
                #region 如果子窗口中任意一个可见则为可见 

                for (int i = 0; i < children.Length; i++)
                {
                    result = HasVisibleChildForm(children[i]);
                    if (result)
                    {
                        break;
                    }
                }

                #endregion
            }

            #endregion

            #region 返回值

            return result;

            #endregion
        }

        #endregion 

        #region 打开聊天窗口 

        private void OpenChatWindow(string uin)
        {
            #region 方法实现 

            UinRefresh refresh = new UinRefresh();
            refresh.Owner2 = this;
            refresh.uin = uin;

            this.Invoke(new Action(refresh.SelectAndActivate));

            #endregion
        }

        #endregion 

        #region 处理新消息 

        private void ProcessIncoming(string uin)
        {
            #region 实现代码 

            MessageSubmit submit = new MessageSubmit();
            submit.Owner2 = this;
            submit.uin = uin;

            // The request runs synchronously on the calling thread before the UI work, and only
            // when status is 0. Its result is not checked.
            if (PublicClass.CurrentStatus == 0)
            {
                SendRequest(submit.uin);
            }

            this.Invoke(new Action(submit.MarkOnline));

            #endregion
        }

        #endregion 

        #endregion
    }
}
