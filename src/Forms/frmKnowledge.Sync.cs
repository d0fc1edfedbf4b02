using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Controls;
using WeChat.DS;
using WeChat.Models;
using Newtonsoft.Json.Linq;

namespace WeChat.Forms
{
    public partial class frmKnowledge : Form
    {
        private void SynchKnowledge()
        {
            string ticks = null;
            bool IsFirstSynch = false;
            try
            {
                // The cache is reloaded only when DoSynch is false. UpdateView below runs either
                // way, so a set DoSynch just redraws from the CacheDic already held.
                if (!((SynchKnowledgeData)this.Tag).DoSynch)
                {
                    ticks = OS9P72ifsM();
                    // IsFirstSynch is true only when ticks equals string 5846 exactly. The same
                    // string is the required header suffix in SubmitKnowledge.
                    IsFirstSynch = string.Compare(ticks, (string)LookupString(5846)) == 0;
                    if (IsFirstSynch)
                        ticks = mxaPFgG8P0();
                    ((SynchKnowledgeData)this.Tag).CacheDic = KnowledgeManage.GetKnowledgeDic();
                }
                // This runs only after any cache reload above has finished. If that reload throws,
                // control jumps to the catch and the view is not updated.
                this._Invoke(this, () => this.UpdateView());
            }
            catch (Exception err)
            {
                // Errors are logged and not rethrown, so the caller never sees a failed sync.
                LogHelper.Log((string)LookupString(56840) + err.ToString());
            }
        }

        private void LoadTypeList()
        {
            try
            {
                // The context carries the form and the fetched list, so BindTypeList needs nothing
                // else. If fetching the list throws, nothing is bound.
                LoadTypeListContext context = new LoadTypeListContext();
                context.owner = this;
                context.typelist = KnowledgeManage.GetKnowledgeTypeList();
                this._Invoke(this, new Action(context.BindTypeList));
            }
            catch (Exception err)
            {
                LogHelper.Log((string)LookupString(54078) + err.ToString());
            }
        }

        private void SubmitKnowledge()
        {
            try
            {
                SubmitContext context = new SubmitContext();
                context.owner = this;
                // These settings are applied only when the helper is first created. Later calls
                // reuse the same instance and keep them.
                if (httpHelper == null)
                {
                    httpHelper = new HttpHelper();
                    httpHelper.PostMode = 2;
                    httpHelper.HandleCookies = false;
                    httpHelper.KeepAlive = true;
                    httpHelper.Timeout = 60;
                }
                else
                {
                    // Key 5954 is posted with an empty value only on reuse. A freshly created
                    // helper never receives it.
                    httpHelper.AddPostKey((string)LookupString(5954), "");
                }
                httpHelper.AddPostKey((string)LookupString(5556), (string)LookupString(56890));
                string url = Config.ServerURL + (string)LookupString(56910) + Config.SiteID + (string)LookupString(49804) + PublicClass.OperatorID + (string)LookupString(49832) + PublicClass.SessionID;
                string rtn = httpHelper.GetUrl(url);
                // There are three outcomes. A transport error, or a missing or empty header, gives
                // false. A header that does not end with string 5846 also gives false. Only the
                // remaining case gives true.
                context.success = true;
                if (httpHelper.Error)
                    context.success = false;
                // This is reset before the check, so a failed request reaches ShowResult with an
                // empty header value and not one from an earlier call.
                context.headerValue = string.Empty;
                if (context.success)
                {
                    context.headerValue = httpHelper.WebResponse.Headers[(string)LookupString(10482)];
                    // IsNullOrEmpty is checked first because EndsWith on a null header would
                    // throw.
                    if (string.IsNullOrEmpty(context.headerValue) || !context.headerValue.EndsWith((string)LookupString(5846)))
                        context.success = false;
                }
                this._Invoke(this, new Action(context.ShowResult));
            }
            catch (Exception err)
            {
                LogHelper.Log((string)LookupString(56972) + err.ToString());
            }
        }

        /// <summary>
        /// These helpers take object and cast. An argument of the wrong type throws
        /// InvalidCastException at the call.
        /// </summary>
        internal static void SetFormIcon(object form, object icon) => ((Form)form).Icon = (Icon)icon;

        internal static void SetWindowState(object form, FormWindowState state) => ((Form)form).WindowState = state;

        internal static void SetPageSize(object toolStrip, int value) => ((MyToolStrip)toolStrip).PageSize = value;

        internal static void SetPageSizeTip(object toolStrip, object tip) => ((MyToolStrip)toolStrip).PageSizeTip = (string)tip;

        internal static void SetRecordCountTip(object toolStrip, object tip) => ((MyToolStrip)toolStrip).RecordCountTip = (string)tip;

        internal static void AddPageChangingHandler(object toolStrip, object handler) => ((MyToolStrip)toolStrip).PageChanging += (PageChangingEventHandler)handler;

        internal static void DisplaySelectAll(object toolStrip) => ((MyToolStrip)toolStrip).ShowSelectAll();

        internal static void AddSelectAllClickedHandler(object toolStrip, object handler) => ((MyToolStrip)toolStrip).SelectAllClicked += (EventHandler)handler;

        internal static void SetItemText(object item, object text) => ((ToolStripItem)item).Text = (string)text;

        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }

        internal static void SetItemForeColor(object item, Color color) => ((ToolStripItem)item).ForeColor = color;

        /// <summary>
        /// This returns object, so every caller casts the result to string.
        /// </summary>
        internal static object LookupString(int id)
        {
            return StringResources.StringTable.rLdcoQXjdLZ(id);
        }

        /// <summary>
        /// This uses a culture-sensitive comparison. It returns 0 only for equal strings, and null
        /// sorts before any non-null string.
        /// </summary>
        internal static int CompareStrings(object a, object b)
        {
            return string.Compare((string)a, (string)b);
        }

        internal static void SetItemVisible(object item, bool visible) => ((ToolStripItem)item).Visible = visible;

        internal static object ConcatStrings(object a, object b)
        {
            return string.Concat((string)a, (string)b);
        }

        internal static void LogError(object message)
        {
            LogHelper.Log((string)message);
        }

        internal static object GetGridRows(object grid) => ((DataGridView)grid).Rows;

        /// <summary>
        /// An index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetGridRow(object rows, int index) => ((DataGridViewRowCollection)rows)[index];

        internal static object GetRowCells(object row) => ((DataGridViewRow)row).Cells;

        internal static object GetCell(object cells, int index) => ((DataGridViewCellCollection)cells)[index];

        internal static void SetCellValue(object cell, object value) => ((DataGridViewCell)cell).Value = value;

        internal static int GetRowCount(object rows) => ((DataGridViewRowCollection)rows).Count;

        /// <summary>
        /// This starts the action on a thread-pool thread and returns the IAsyncResult at once. The
        /// callback runs when the action completes.
        /// </summary>
        internal static object BeginInvokeAction(object action, object callback, object state) => ((Action)action).BeginInvoke((AsyncCallback)callback, state);

        internal static void SetPostMode(object http, int value) => ((HttpHelper)http).PostMode = value;

        internal static void SetHandleCookies(object http, bool value) => ((HttpHelper)http).HandleCookies = value;

        internal static void SetKeepAlive(object http, bool value) => ((HttpHelper)http).KeepAlive = value;

        internal static void SetTimeout(object http, int value) => ((HttpHelper)http).Timeout = value;

        internal static void AddPostField(object http, object key, object value) => ((HttpHelper)http).AddPostKey((string)key, (string)value);

        internal static long GetTypeSyncTicks()
        {
            return KnowledgeManage.GetKnowledgeTypeSynchTick();
        }

        internal static object FetchUrl(object http, object url) => ((HttpHelper)http).GetUrl((string)url);

        internal static bool HasError(object http) => ((HttpHelper)http).Error;

        internal static object GetWebResponse(object http) => ((HttpHelper)http).WebResponse;

        internal static object GetResponseHeaders(object response) => ((WebResponse)response).Headers;

        /// <summary>
        /// This returns null when the header is absent. Repeated values come back joined by commas.
        /// </summary>
        internal static object GetHeaderValue(object headers, object name) => ((NameValueCollection)headers)[(string)name];

        internal static bool IsEmptyString(object value)
        {
            return string.IsNullOrEmpty((string)value);
        }

        /// <summary>
        /// The comparison is culture-sensitive, and a null value throws. Test it with IsEmptyString
        /// first.
        /// </summary>
        internal static bool EndsWithSuffix(object value, object suffix) => ((string)value).EndsWith((string)suffix);

        internal static int GetTypeCount(object list) => ((List<KnowledgeType>)list).Count;

        internal static long GetKnowledgeSyncTicks()
        {
            return KnowledgeManage.GetKnowledgeSynchTick();
        }

        internal static int GetKnowledgeCount(object list) => ((List<Knowledge>)list).Count;

        internal static long GetTypeId(object type) => ((KnowledgeType)type).id;

        internal static object GetTypeName(object type) => ((KnowledgeType)type).name;

        internal static void SetItemEnabled(object item, bool enabled) => ((ToolStripItem)item).Enabled = enabled;

        internal static object GetKnowledgeTable(object data) => ((KnowledgeData)data).Knowledge;

        internal static void ClearTable(object table) => ((DataTable)table).Clear();

        internal static void SetCurrentPageIndex(object toolStrip, int value) => ((MyToolStrip)toolStrip).CurrentPageIndex = value;

        internal static void SetRecordCount(object toolStrip, int value) => ((MyToolStrip)toolStrip).RecordCount = value;

        internal static int GetCurrentPageIndex(object toolStrip) => ((MyToolStrip)toolStrip).CurrentPageIndex;

        internal static int GetPageSize(object toolStrip) => ((MyToolStrip)toolStrip).PageSize;

        internal static object GetBindingCurrent(object binding) => ((BindingSource)binding).Current;

        internal static object GetDataRow(object rowView) => ((DataRowView)rowView).Row;

        internal static object GetSelectedNode(object tree) => ((TreeView)tree).SelectedNode;

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void SetNodeForeColor(object node, Color color) => ((TreeNode)node).ForeColor = color;

        internal static Color GetHighlightColor()
        {
            return SystemColors.Highlight;
        }

        internal static void SetNodeBackColor(object node, Color color) => ((TreeNode)node).BackColor = color;

        internal static object GetNodeTag(object node) => ((TreeNode)node).Tag;

        internal static long ToLongValue(object value)
        {
            return CheckData.Check_Long(value);
        }

        internal static void SetTypePid(object form, long value) => ((frmKnowledgeTypeEdit)form).pid = value;

        internal static DialogResult ShowEditDialog(object form, object owner) => ((Form)form).ShowDialog((IWin32Window)owner);

        internal static object GetEditName(object form) => ((frmKnowledgeTypeEdit)form).name;

        /// <summary>
        /// The explicit conversion wraps the string in a JValue of string type.
        /// </summary>
        internal static object ToJsonString(object value)
        {
            return (JToken)(string)value;
        }

        internal static void AddJsonProperty(object json, object name, object value) => ((JObject)json).Add((string)name, (JToken)value);

        internal static long GetTypePid(object form) => ((frmKnowledgeTypeEdit)form).pid;

        /// <summary>
        /// Both numeric overloads produce an integer JValue, so the property is written as a JSON
        /// number, not as text.
        /// </summary>
        internal static object ToJsonLong(long value)
        {
            return (JToken)value;
        }

        internal static object ToJsonInt(int value)
        {
            return (JToken)value;
        }

        internal static void SetTypeId(object form, long value) => ((frmKnowledgeTypeEdit)form).id = value;

        internal static object GetNodeText(object node) => ((TreeNode)node).Text;

        internal static void SetTypeName(object form, object name) => ((frmKnowledgeTypeEdit)form).name = (string)name;

        private sealed partial class SubmitContext
        {
            /// <summary>
            /// The fields are filled before ShowResult is handed to _Invoke. When submission
            /// throws, the context is never passed on.
            /// </summary>
            public frmKnowledge owner;
            public string headerValue;
            public bool success;
        }

        private sealed partial class LoadTypeListContext
        {
            public frmKnowledge owner;
            public List<KnowledgeType> typelist;
        }
    }
}
