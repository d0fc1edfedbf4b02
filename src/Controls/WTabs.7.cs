/*
 * Static wrappers let WTabs reach its reply data, tree, dialogs and shared settings through
 * untyped arguments. Each one takes object parameters, casts them to the concrete Windows Forms,
 * ADO.NET, Json.NET or app type, and makes exactly one call. Reply data moves out of the typed
 * FastReplyData tables through row helpers (new row, set value, add, accept changes) and into
 * TreeNode helpers that build, colour and reorder the tree. Dialog helpers write and read the edit
 * forms' properties around a modal ShowDialog. Shared state is read through
 * SessionProvider.ResourceProvider and AppStateStore.SettingsProvider. Every wrapper is marked
 * NoInlining, so the JIT keeps it as a separate call and a bad cast throws InvalidCastException
 * inside the wrapper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace WeChat.Controls
{
    public partial class WTabs : UserControl
    {
        /// <summary>
        /// Forwards to SessionProvider.ResourceProvider and returns the result as object, so the
        /// caller must cast it to the type that provider returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSessionState()
        {
            return SessionProvider.ResourceProvider.GetSessionState();
        }
        /// <summary>
        /// Works the same way as GetSessionState and reads from the same static ResourceProvider,
        /// so both values come from one provider.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentUser()
        {
            return SessionProvider.ResourceProvider.GetCurrentUser();
        }
        /// <summary>
        /// Shows a plain OK box with no owner or caption. b must be a string or null; any other
        /// type throws InvalidCastException before the box appears.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object b)
        {
            return MessageBox.Show((string)b);
        }
        /// <summary>
        /// Json.NET returns a JObject for text like {"a":1}, a JArray for [1,2] and a JValue for a
        /// bare number or string. Malformed text throws a JsonReaderException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ParseJson(object b)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject((string)b);
        }
        /// <summary>
        /// Casts b to JObject, so it works only when ParseJson was given a JSON object. For {"a":1}
        /// and key "a" it returns a JValue holding 1. A missing key returns null rather than
        /// throwing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetJsonValue(object b, object c) => ((Newtonsoft.Json.Linq.JObject)b)[(string)c];
        /// <summary>
        /// Returns the replytype table of a FastReplyData set. The folder helpers below work on
        /// this table, and the reply helpers work on the one from GetReply.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReplyType(object b) => ((WeChat.DS.FastReplyData)b).replytype;
        /// <summary>
        /// Creates a detached row with the replytype schema. The row joins the table only when
        /// AddRow puts it into GetTableRows of that same table, and SetRowValue can fill it in
        /// between.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object NewReplyTypeRow(object b) => ((WeChat.DS.FastReplyData.replytypeDataTable)b).NewreplytypeRow();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CheckInt(object b)
        {
            return WeChat.Code.CheckData.Check_Int(b);
        }
        /// <summary>
        /// Writes d into column c of row b; an unknown column name throws ArgumentException. On a
        /// detached row the value stays with the row and goes into the table once AddRow adds it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object b, object c, object d) => ((System.Data.DataRow)b)[(string)c] = d;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CheckString(object b)
        {
            return WeChat.Code.CheckData.Check_String(b);
        }
        /// <summary>
        /// Returns a DataRowCollection, which is what AddRow expects. It derives from
        /// InternalDataCollectionBase, so GetCollectionCount and GetCollectionEnumerator also
        /// accept it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object b) => ((System.Data.DataTable)b).Rows;
        /// <summary>
        /// Adding a row that belongs to a different table throws ArgumentException. A freshly added
        /// row stays in the Added state until AcceptTableChanges runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRow(object b, object c) => ((System.Data.DataRowCollection)b).Add((System.Data.DataRow)c);
        /// <summary>
        /// Commits every pending edit: Added and Modified rows become Unchanged and Deleted rows
        /// are removed. Anything that needs GetTableChanges must read it before this call, because
        /// afterwards no changes remain.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AcceptTableChanges(object b) => ((System.Data.DataTable)b).AcceptChanges();
        /// <summary>
        /// Returns the reply table. It pairs with NewReplyRow and FindReplyById in the same way the
        /// replytype table pairs with NewReplyTypeRow and FindReplyTypeById.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReply(object b) => ((WeChat.DS.FastReplyData)b).reply;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object NewReplyRow(object b) => ((WeChat.DS.FastReplyData.replyDataTable)b).NewreplyRow();
        /// <summary>
        /// Stops the TreeView from repainting while nodes are added. It must be balanced by
        /// EndTreeUpdate, or the tree stays frozen on screen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginTreeUpdate(object b) => ((TreeView)b).BeginUpdate();
        /// <summary>
        /// c is a DataTable filter expression and d a sort; for example "id &gt; 2" with "id DESC"
        /// gives the matching rows with the highest id first. No match gives an empty DataRow
        /// array, and rows marked deleted are left out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SelectRows(object b, object c, object d) => ((System.Data.DataTable)b).Select((string)c, (string)d);
        /// <summary>
        /// Reads column c of row b as object. A database null comes back as DBNull.Value, not as
        /// null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object b, object c) => ((System.Data.DataRow)b)[(string)c];
        /// <summary>
        /// Name is the key that keyed TreeNodeCollection lookups use, and GetNodeName reads it
        /// back. Text, set through SetNodeText, is what the user sees.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeName(object b, object c) => ((TreeNode)b).Name = (string)c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeText(object b, object c) => ((TreeNode)b).Text = (string)c;
        /// <summary>
        /// Tag holds any object, and GetNodeTag returns it untyped, so the caller must cast it back
        /// to the type that was stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeTag(object b, object c) => ((TreeNode)b).Tag = c;
        /// <summary>
        /// Both image indexes point into the owning TreeView's ImageList. SelectedImageIndex is
        /// shown while the node is selected and ImageIndex otherwise, so giving both the same value
        /// keeps the icon steady.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedImageIndex(object b, int c) => ((TreeNode)b).SelectedImageIndex = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageIndex(object b, int c) => ((TreeNode)b).ImageIndex = c;
        /// <summary>
        /// Returns a node's child collection, which is the input for GetNodeCount, AddNode,
        /// GetNodeAt, InsertNode and GetNodeEnumerator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodes(object b) => ((TreeNode)b).Nodes;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetNodeCount(object b) => ((System.Windows.Forms.TreeNodeCollection)b).Count;
        /// <summary>
        /// Appends node c and returns its zero-based index; for example, it returns 3 when the
        /// collection already held three nodes. A node that already belongs to a tree throws
        /// ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddNode(object b, object c) => ((System.Windows.Forms.TreeNodeCollection)b).Add((TreeNode)c);
        /// <summary>
        /// Ends the repaint freeze started by BeginTreeUpdate, and the tree redraws once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndTreeUpdate(object b) => ((TreeView)b).EndUpdate();
        /// <summary>
        /// Expands every node that exists at the time of the call, at every level. Nodes added
        /// later start collapsed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExpandAllNodes(object b) => ((TreeView)b).ExpandAll();
        /// <summary>
        /// Indexes the collection by position; a value of c outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeAt(object b, int c) => ((TreeNodeCollection)b)[c];
        /// <summary>
        /// Setting SelectedNode raises the tree's BeforeSelect and AfterSelect events. Passing null
        /// clears the selection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedNode(object b, object c) => ((TreeView)b).SelectedNode = (TreeNode)c;
        /// <summary>
        /// Returns the first position of c in b under comparison d, or -1 if there is none. For
        /// example, "Hello" with "LL" gives 2 under OrdinalIgnoreCase and -1 under Ordinal, and an
        /// empty c gives 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object b, object c, StringComparison d) => ((string)b).IndexOf((string)c, d);
        /// <summary>
        /// The tooltip appears only when the owning TreeView has ShowNodeToolTips set to true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeToolTip(object b, object c) => ((TreeNode)b).ToolTipText = (string)c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertHtmlToText(object b)
        {
            return WeChat.Code.CheckData.HtmlToText((string)b);
        }
        /// <summary>
        /// Third value read from SessionProvider.ResourceProvider, alongside the session state and
        /// the current user, and returned as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppConfig()
        {
            return SessionProvider.ResourceProvider.GetAppConfig();
        }
        /// <summary>
        /// A null b throws NullReferenceException, so callers must pass a non-null string; for
        /// example, "abc" gives 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object b) => ((string)b).Length;
        /// <summary>
        /// Takes d characters starting at index c, so "abcdef", 1, 3 gives "bcd". If c + d runs
        /// past the end, it throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSubstring(object b, int c, int d) => ((string)b).Substring(c, d);
        /// <summary>
        /// Works the other way round from GetSubstring: "abcdef", 1, 3 drops "bcd" and returns
        /// "aef", with the same range rule. The input string is left unchanged because strings are
        /// immutable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RemoveSubstring(object b, int c, int d) => ((string)b).Remove(c, d);
        /// <summary>
        /// Returns null when nothing is selected, so callers that read Name, Tag or Parent from the
        /// result must check for null first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedNode(object b) => ((TreeView)b).SelectedNode;
        /// <summary>
        /// Accepts any ToolStripItem, so menu items and toolbar buttons are enabled or disabled
        /// through the same call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemEnabled(object b, bool c) => ((System.Windows.Forms.ToolStripItem)b).Enabled = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeName(object b) => ((TreeNode)b).Name;
        /// <summary>
        /// Compares with the current culture rather than ordinally, so some characters can match
        /// differently depending on culture. An empty c always matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object b, object c) => ((string)b).StartsWith((string)c);
        /// <summary>
        /// PrevNode and NextNode stay within the same sibling collection, returning null at the
        /// first and last sibling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPreviousNode(object b) => ((TreeNode)b).PrevNode;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNextNode(object b) => ((TreeNode)b).NextNode;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }
        /// <summary>
        /// Setting ForeColor or BackColor to Color.Empty makes the node fall back to the TreeView's
        /// own colours.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeForeColor(object b, Color c) => ((TreeNode)b).ForeColor = c;
        /// <summary>
        /// SystemColors.Highlight follows the user's Windows colour scheme, so the value is read on
        /// each call instead of being fixed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetHighlightColor()
        {
            return SystemColors.Highlight;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeBackColor(object b, Color c) => ((TreeNode)b).BackColor = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeTag(object b) => ((TreeNode)b).Tag;
        /// <summary>
        /// Looks up a row by primary key through the typed table. When no row matches it returns
        /// null, so the result needs a check before use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FindReplyById(object b, int id) => ((WeChat.DS.FastReplyData.replyDataTable)b).FindByid(id);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadReplayFile(object b)
        {
            return WeChat.Code.CheckData.GetReplayFile((string)b);
        }
        /// <summary>
        /// Runs the Action asynchronously on a thread-pool thread, calls c when it finishes and
        /// passes d as AsyncState. Exceptions from the action surface only through EndInvoke on the
        /// returned IAsyncResult, and code running there must not touch controls directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object BeginInvokeAction(object b, object c, object d) => ((Action)b).BeginInvoke((AsyncCallback)c, d);
        /// <summary>
        /// Invokes the handler synchronously with two strings. A null handler throws
        /// NullReferenceException, and when several handlers are subscribed each runs in
        /// subscription order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseFastReplay(object b, object c, object d) => ((FastReplayEventHandler)b)((string)c, (string)d);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCanSend(object b, bool value) => ((Forms.frmViewReplayImage)b).CanSend = value;
        /// <summary>
        /// Blocks until the form closes and returns its DialogResult. A form closed this way is
        /// hidden, not disposed, so it still has to be disposed afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialogForm(object b) => ((Form)b).ShowDialog();
        /// <summary>
        /// The calling thread must be STA, or a ThreadStateException is thrown. With this overload
        /// the data does not stay on the clipboard after the application exits.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClipboardData(object b)
        {
            Clipboard.SetDataObject(b);
        }
        /// <summary>
        /// Returns the node under the mouse in a NodeMouseClick event. On a right-click this can
        /// differ from GetSelectedNode, because a right-click does not change the selection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetClickedNode(object b) => ((TreeNodeMouseClickEventArgs)b).Node;
        /// <summary>
        /// The getters that use AppStateStore.SettingsProvider, a different provider from
        /// SessionProvider.ResourceProvider above, take no arguments and return object for the
        /// caller to cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConfigSection()
        {
            return AppStateStore.SettingsProvider.GetConfigSection();
        }
        /// <summary>
        /// With owner b the box is modal to that window. e, f and g choose the buttons, the icon
        /// and the initially focused button; for example, YesNo, Question and Button2 make Enter
        /// pick No.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageWithOwner(object b, object c, object d, MessageBoxButtons e, MessageBoxIcon f, MessageBoxDefaultButton g)
        {
            return MessageBox.Show((IWin32Window)b, (string)c, (string)d, e, f, g);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReplayFolder()
        {
            return AppStateStore.SettingsProvider.GetReplayFolder();
        }
        /// <summary>
        /// SetFolderPosition and GetFolderPosition write and read the same Postion property. A
        /// value set before ShowDialogWithOwner can therefore be read back after it returns,
        /// possibly changed by the dialog.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFolderPosition(object b, int value) => ((Forms.frmReplayFolderEdit)b).Postion = value;
        /// <summary>
        /// The form is modal to owner c, and the call returns the DialogResult, such as OK or
        /// Cancel, that was set when the form closed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialogWithOwner(object b, object c) => ((Form)b).ShowDialog((IWin32Window)c);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetFolderPosition(object b) => ((Forms.frmReplayFolderEdit)b).Postion;
        /// <summary>
        /// Returns null for a top-level node, whose collection is the TreeView's own Nodes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParentNode(object b) => ((TreeNode)b).Parent;
        /// <summary>
        /// Reads FolderName from frmReplayFolderEdit; SetFolderName further down writes the same
        /// property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFolderName(object b) => ((Forms.frmReplayFolderEdit)b).FolderName;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReplayState()
        {
            return AppStateStore.SettingsProvider.GetReplayState();
        }
        /// <summary>
        /// ReplayTitle, ReplayContent and ContentType are string properties of frmReplayEdit, and
        /// the matching setters further down write the same three.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReplayTitle(object b) => ((Forms.frmReplayEdit)b).ReplayTitle;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReplayContent(object b) => ((Forms.frmReplayEdit)b).ReplayContent;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetContentType(object b) => ((Forms.frmReplayEdit)b).ContentType;
        /// <summary>
        /// Uses the same primary-key lookup as FindReplyById, but on the replytype table, and also
        /// returns null when no row matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FindReplyTypeById(object b, int id) => ((WeChat.DS.FastReplyData.replytypeDataTable)b).FindByid(id);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReplayTypes()
        {
            return AppStateStore.SettingsProvider.GetReplayTypes();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFolderName(object b, object c) => ((Forms.frmReplayFolderEdit)b).FolderName = (string)c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFolderList()
        {
            return AppStateStore.SettingsProvider.GetFolderList();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetReplayTitle(object b, object c) => ((Forms.frmReplayEdit)b).ReplayTitle = (string)c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetReplayContent(object b, object c) => ((Forms.frmReplayEdit)b).ReplayContent = (string)c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContentType(object b, object c) => ((Forms.frmReplayEdit)b).ContentType = (string)c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReplayRoot()
        {
            return AppStateStore.SettingsProvider.GetReplayRoot();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReplyList()
        {
            return AppStateStore.SettingsProvider.GetReplyList();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReplyFolders()
        {
            return AppStateStore.SettingsProvider.GetReplyFolders();
        }
        /// <summary>
        /// Counts the rows of the typed table, including rows marked deleted that have not yet been
        /// removed by AcceptTableChanges.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetReplyTypeCount(object b) => ((WeChat.DS.FastReplyData.replytypeDataTable)b).Count;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetReplyCount(object b) => ((WeChat.DS.FastReplyData.replyDataTable)b).Count;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSendQueue()
        {
            return AppStateStore.SettingsProvider.GetSendQueue();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedReplay()
        {
            return AppStateStore.SettingsProvider.GetSelectedReplay();
        }
        /// <summary>
        /// The filter is made of description and pattern pairs separated by '|', for example
        /// "Text|*.txt|All|*.*". A badly formed string throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFileFilter(object b, object c) => ((System.Windows.Forms.FileDialog)b).Filter = (string)c;
        /// <summary>
        /// Returns OK when the user confirms a file and Cancel otherwise. GetFileName holds the
        /// chosen path only after OK.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowCommonDialog(object b) => ((System.Windows.Forms.CommonDialog)b).ShowDialog();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFileName(object b) => ((System.Windows.Forms.FileDialog)b).FileName;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetImportFolder()
        {
            return AppStateStore.SettingsProvider.GetImportFolder();
        }
        /// <summary>
        /// Sets the file name the dialog opens with. After OK, GetFileName returns the user's
        /// choice instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFileName(object b, object c) => ((System.Windows.Forms.FileDialog)b).FileName = (string)c;
        /// <summary>
        /// Returns a non-generic IEnumerator whose Current is object, so each item must be cast to
        /// TreeNode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeEnumerator(object b) => ((System.Windows.Forms.TreeNodeCollection)b).GetEnumerator();
        /// <summary>
        /// Returns the node's zero-based position among its siblings; for example, the third child
        /// gives 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetNodeIndex(object b) => ((TreeNode)b).Index;
        /// <summary>
        /// Returns a copy holding only the rows in state c, such as DataRowState.Added for new
        /// rows. When there are none it returns null, not an empty table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableChanges(object b, System.Data.DataRowState c) => ((System.Data.DataTable)b).GetChanges(c);
        /// <summary>
        /// Accepts the DataRowCollection from GetTableRows. On a result from GetTableChanges, check
        /// for null first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object b) => ((System.Data.InternalDataCollectionBase)b).Count;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object b) => ((System.Data.InternalDataCollectionBase)b).GetEnumerator();
        /// <summary>
        /// SetOrderItemId and SetOrderItemSeq write the id and seq fields of a Models.OrderItem;
        /// GetOrderItemCount counts a List of them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetOrderItemId(object b, int value) => ((Models.OrderItem)b).id = value;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetOrderItemSeq(object b, int value) => ((Models.OrderItem)b).seq = value;
        /// <summary>
        /// True if any table in the set has added, modified or deleted rows. After
        /// AcceptDataSetChanges it stays false until the next edit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasDataSetChanges(object b) => ((System.Data.DataSet)b).HasChanges();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AcceptDataSetChanges(object b) => ((System.Data.DataSet)b).AcceptChanges();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetOrderItemCount(object b) => ((System.Collections.Generic.List<WeChat.Models.OrderItem>)b).Count;
        /// <summary>
        /// Clone copies the node together with its whole subtree. Inserting the clone with
        /// InsertNode and then calling RemoveNode on the original moves the subtree, for example to
        /// index 0 under the same parent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CloneNode(object b) => ((TreeNode)b).Clone();
        /// <summary>
        /// Inserting at position c moves the nodes already at c and after it down by one place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InsertNode(object b, int c, object d) => ((TreeNodeCollection)b).Insert(c, (TreeNode)d);
        /// <summary>
        /// Detaches the node and its children from the tree. The node object remains usable and can
        /// be added again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveNode(object b) => ((TreeNode)b).Remove();
        /// <summary>
        /// Returns false when the control cannot take focus, for example when it is hidden or
        /// disabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object b) => ((System.Windows.Forms.Control)b).Focus();
        /// <summary>
        /// Passing true for c releases managed resources as well, following the standard
        /// Dispose(bool) pattern. The control must not be used afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeContainer(object b, bool c) => ((WTabs)b).Dispose(c);
        /// <summary>
        /// Passes the int to RuntimeTypeResolver.TypeHandleResolver. Give the resulting handle to
        /// ResolveType to get a Type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.RuntimeTypeHandle GetTypeHandleFromToken(int token)
        {
            return RuntimeTypeResolver.TypeHandleResolver.ResolveTypeHandle(token);
        }
        /// <summary>
        /// Type.GetTypeFromHandle turns the handle into a Type; a default, empty handle gives null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type ResolveType(System.RuntimeTypeHandle b)
        {
            return Type.GetTypeFromHandle(b);
        }
        /// <summary>
        /// SuspendControlLayout and SuspendLayoutUpdate make the same call. Layout stays suspended
        /// until ResumeLayout runs on the same control, and nested suspends need an equal number of
        /// resumes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object b) => ((Control)b).SuspendLayout();
        /// <summary>
        /// Marks the start of a batch of property settings, which the component applies together
        /// when EndInit is called on it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginInitialize(object b) => ((ISupportInitialize)b).BeginInit();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendLayoutUpdate(object b) => ((Control)b).SuspendLayout();
        /// <summary>
        /// Location is in pixels relative to the parent's client area. Size and TabIndex follow,
        /// and a lower TabIndex receives keyboard focus earlier among siblings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object b, Point c) => ((Control)b).Location = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object b, object c) => ((Control)b).Name = (string)c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object b, Size c) => ((Control)b).Size = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object b, int c) => ((Control)b).TabIndex = c;
        /// <summary>
        /// Adds handler c to the Paint event. Adding the same handler twice makes it run twice per
        /// repaint, because += does not check for duplicates.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddPaintHandler(object b, object c) => ((Control)b).Paint += (PaintEventHandler)c;
    }
}
