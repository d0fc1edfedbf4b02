/*
 * Fills the form's shared fields UsersById, ChatOperatorNames and OwnerList in LoadData, then
 * queues RefreshView through BeginInvoke to rebuild the filters from them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Models;
using WeChat.Services;
using CefSharp;
using CefSharp.WinForms;
using WeChat.Controls;

namespace WeChat.Forms
{
    public partial class frmHistoryManager : Form
    {
        private void ShowLoading()
        {
            PopulateOperatorBox(true);
        }

        private void LoadData()
        {
            try
            {
                UsersById = new Dictionary<int, UserItem>();
                List<string> onlineAccountList = GlobalContext.GetAllOnlineUins();
                // Operator names are fetched only when OperatorId is empty; otherwise the field is
                // null, so readers must handle null.
                ChatOperatorNames = string.IsNullOrEmpty(OperatorId) ? GlobalHelper.GetChatOperatorsByDepartmentid(DepartmentId) : null;
                OwnerList = LocalDataManage.GetOwnerListByOperatorID(OperatorId);
                // Reached only if every earlier step succeeds; on an exception the error is
                // logged and the refresh is queued from the catch block.
                BeginInvoke(new Action(RefreshView));
            }
            catch (Exception ex)
            {
                LogHelper.Log("查询聊天记录出错" + ex.ToString());
                BeginInvoke(new Action(RefreshView));
            }
        }

        private void RefreshView()
        {
            ReloadFilterOptions();
        }
    }
}
