using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Forms
{
    public partial class frmKnowledge : Form
    {
    #region defined
    #endregion

        internal static object GetLocalStore()
        {
            return DataModule.SettingsProvider.oaXqfGrhdn();
        }

        internal static object GetRemoteStore()
        {
            return Messages.ResourceStrings.LocalizedString25556();
        }

        /// <summary>
        /// A null owner shows the box without an owner window, and a caption or text that is not a
        /// string throws InvalidCastException.
        /// </summary>
        internal static DialogResult ShowMessage(object owner, object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show((IWin32Window)owner, (string)text, (string)caption, buttons, icon, defaultButton);
        }

        internal static object GetKnowledgeSource()
        {
            return Messages.ResourceStrings.LocalizedString25574();
        }

        /// <summary>
        /// Every item accessor throws NullReferenceException for a null item and
        /// InvalidCastException for anything that is not the expected type.
        /// </summary>
        internal static void SetItemTypeId(object item, long value) => ((frmKnowledgeItem)item).typeid = value;

        internal static object GetItemQuestion(object item) => ((frmKnowledgeItem)item).question;

        internal static object GetItemAnswer(object item) => ((frmKnowledgeItem)item).answer;

        internal static long GetItemTypeId(object item) => ((frmKnowledgeItem)item).typeid;

        internal static object GetItemKeywords(object item) => ((frmKnowledgeItem)item).keywords;

        internal static int GetItemSpan1(object item) => ((frmKnowledgeItem)item).span1;

        internal static object GetItemAnswer1(object item) => ((frmKnowledgeItem)item).answer1;

        internal static int GetItemSpan2(object item) => ((frmKnowledgeItem)item).span2;

        internal static object GetItemAnswer2(object item) => ((frmKnowledgeItem)item).answer2;

        internal static int GetItemSpan3(object item) => ((frmKnowledgeItem)item).span3;

        internal static object GetItemAnswer3(object item) => ((frmKnowledgeItem)item).answer3;

        internal static long GetKnowledgeTypeId(object knowledge) => ((Knowledge)knowledge).typeid;

        internal static object GetKnowledgeQuestion(object knowledge) => ((Knowledge)knowledge).question;

        /// <summary>
        /// Casting a non-string value throws InvalidCastException; null passes through. The other
        /// string setters behave the same way.
        /// </summary>
        internal static void SetItemQuestion(object item, object value) => ((frmKnowledgeItem)item).question = (string)value;

        internal static object GetKnowledgeAnswer(object knowledge) => ((Knowledge)knowledge).answer;

        internal static void SetItemAnswer(object item, object value) => ((frmKnowledgeItem)item).answer = (string)value;

        internal static object GetKnowledgeKeywords(object knowledge) => ((Knowledge)knowledge).keywords;

        internal static void SetItemKeywords(object item, object value) => ((frmKnowledgeItem)item).keywords = (string)value;

        internal static long GetKnowledgeId(object knowledge) => ((Knowledge)knowledge).id;

        internal static void SetItemId(object item, long value) => ((frmKnowledgeItem)item).id = value;

        /// <summary>
        /// Span1 through Span3 pair with Answer1 through Answer3, giving the delay for each of the
        /// up to three extra answers.
        /// </summary>
        internal static int GetKnowledgeSpan1(object knowledge) => ((Knowledge)knowledge).span1;

        internal static void SetItemSpan1(object item, int value) => ((frmKnowledgeItem)item).span1 = value;

        internal static object GetKnowledgeAnswer1(object knowledge) => ((Knowledge)knowledge).answer1;

        internal static void SetItemAnswer1(object item, object value) => ((frmKnowledgeItem)item).answer1 = (string)value;

        internal static int GetKnowledgeSpan2(object knowledge) => ((Knowledge)knowledge).span2;

        internal static void SetItemSpan2(object item, int value) => ((frmKnowledgeItem)item).span2 = value;

        internal static object GetKnowledgeAnswer2(object knowledge) => ((Knowledge)knowledge).answer2;

        internal static void SetItemAnswer2(object item, object value) => ((frmKnowledgeItem)item).answer2 = (string)value;

        internal static int GetKnowledgeSpan3(object knowledge) => ((Knowledge)knowledge).span3;

        internal static void SetItemSpan3(object item, int value) => ((frmKnowledgeItem)item).span3 = value;

        internal static object GetKnowledgeAnswer3(object knowledge) => ((Knowledge)knowledge).answer3;

        internal static void SetItemAnswer3(object item, object value) => ((frmKnowledgeItem)item).answer3 = (string)value;

        internal static long GetItemId(object item) => ((frmKnowledgeItem)item).id;

        /// <summary>
        /// Returns the committed value, which can still be null for a new or empty cell.
        /// </summary>
        internal static object GetCellValue(object cell) => ((DataGridViewCell)cell).Value;

        internal static int IsValidInt(object value)
        {
            return CheckData.Check_Int(value);
        }

        internal static object GetKnowledgeCache()
        {
            return Messages.ResourceStrings.LocalizedString25628();
        }

        /// <summary>
        /// Works only on a List&lt;long&gt;; any other list type throws InvalidCastException.
        /// </summary>
        internal static int GetListCount(object list) => ((List<long>)list).Count;

        internal static object GetFormState()
        {
            return Messages.ResourceStrings.LocalizedString25766();
        }

        internal static int GetFormattingRowIndex(object e) => ((DataGridViewCellFormattingEventArgs)e).RowIndex;

        internal static object GetGridColumns(object grid) => ((DataGridView)grid).Columns;

        internal static int GetFormattingColumnIndex(object e) => ((DataGridViewCellFormattingEventArgs)e).ColumnIndex;

        internal static object GetGridColumnAt(object columns, int index) => ((DataGridViewColumnCollection)columns)[index];

        internal static object GetColumnDataProperty(object column) => ((DataGridViewColumn)column).DataPropertyName;

        internal static object GetConvertedValue(object e) => ((ConvertEventArgs)e).Value;

        internal static object GetOperatorById(int id)
        {
            return GlobalHelper.GetOperator(id);
        }

        internal static object GetOperatorSource()
        {
            return Messages.ResourceStrings.LocalizedString25042();
        }

        /// <summary>
        /// In a Format or Parse handler, the value set here replaces what the binding displays or
        /// stores.
        /// </summary>
        internal static void SetConvertedValue(object e, object value) => ((ConvertEventArgs)e).Value = value;

        internal static object GetOperatorName(object op) => ((OperatorItem)op).name;

        internal static object GetTreeSource()
        {
            return Messages.ResourceStrings.LocalizedString25022();
        }

        internal static bool IsPictureContent(object content)
        {
            return CheckData.IsPicContent((string)content);
        }

        internal static bool IsFileContent(object content)
        {
            return CheckData.IsFileContent((string)content);
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        internal static object GetToolItemText(object item) => ((ToolStripItem)item).Text;

        /// <summary>
        /// A null text passes the cast but throws when trimmed, so callers must pass a string.
        /// </summary>
        internal static object TrimText(object text) => ((string)text).Trim();

        internal static object GetTreeNodes(object tree) => ((TreeView)tree).Nodes;

        internal static int GetTreeNodeCount(object nodes) => ((TreeNodeCollection)nodes).Count;

        internal static object GetTreeNodeAt(object nodes, int index) => ((TreeNodeCollection)nodes)[index];

        internal static void SetSelectedTreeNode(object tree, object node) => ((TreeView)tree).SelectedNode = (TreeNode)node;

        internal static bool CheckSqlString(object text)
        {
            return CheckData.ProcessSqlStr((string)text);
        }

        /// <summary>
        /// Null elements of the array count as empty, so {"a", null, "b"} gives "ab"; a null array
        /// throws instead.
        /// </summary>
        internal static object ConcatStrings(object parts)
        {
            return string.Concat((string[])parts);
        }

        internal static object GetAppSettings()
        {
            return DataModule.SettingsProvider.xFkQD4nsTF();
        }

        internal static void SetFileFilter(object dialog, object filter) => ((FileDialog)dialog).Filter = (string)filter;

        /// <summary>
        /// FileName is only meaningful after this returns DialogResult.OK.
        /// </summary>
        internal static DialogResult ShowFileDialog(object dialog) => ((CommonDialog)dialog).ShowDialog();

        internal static object GetSelectedFileName(object dialog) => ((FileDialog)dialog).FileName;

        internal static void ApplyOnlyImportSystem(object form) => ((frmImportMode)form).OnlyImportSystem();

        internal static object GetImportSource()
        {
            return Messages.ResourceStrings.LocalizedString25260();
        }

        /// <summary>
        /// Sets the name the dialog proposes before it is shown.
        /// </summary>
        internal static void SetSelectedFileName(object dialog, object fileName) => ((FileDialog)dialog).FileName = (string)fileName;

        internal static object GetDataTable()
        {
            return Messages.ResourceStrings.LocalizedString25360();
        }

        /// <summary>
        /// The collection is live: it shrinks and grows as forms close and open, so an index taken
        /// earlier may no longer point at the same form.
        /// </summary>
        internal static object GetOpenForms()
        {
            return Application.OpenForms;
        }

        internal static object GetOpenFormAt(object forms, int index) => ((FormCollection)forms)[index];

        internal static object GetControlName(object control) => ((Control)control).Name;

        /// <summary>
        /// Uses string equality, which is ordinal and case-sensitive and is true when both sides
        /// are null, so "Abc" and "abc" differ.
        /// </summary>
        internal static bool AreStringsEqual(object left, object right)
        {
            return (string)left == (string)right;
        }

        internal static void BringControlToFront(object control) => ((Control)control).BringToFront();

        /// <summary>
        /// Returns false when the control cannot take focus, for example while it is hidden or
        /// disabled.
        /// </summary>
        internal static bool FocusControl(object control) => ((Control)control).Focus();

        internal static void ActivateForm(object form) => ((Form)form).Activate();

        /// <summary>
        /// Application.OpenForms derives from ReadOnlyCollectionBase, so this count works for it.
        /// </summary>
        internal static int GetReadOnlyCount(object collection) => ((System.Collections.ReadOnlyCollectionBase)collection).Count;

        internal static void ShowControl(object control) => ((Control)control).Show();

        /// <summary>
        /// The row or column index is -1 when a header is clicked, so check it before indexing rows
        /// or columns.
        /// </summary>
        internal static int GetCellEventColumnIndex(object e) => ((DataGridViewCellEventArgs)e).ColumnIndex;

        internal static int GetCellEventRowIndex(object e) => ((DataGridViewCellEventArgs)e).RowIndex;

        /// <summary>
        /// Reads the pending value while the cell is still being edited, whereas the committed
        /// Value can lag behind until the edit ends.
        /// </summary>
        internal static object GetEditedCellValue(object cell) => ((DataGridViewCell)cell).EditedFormattedValue;

        internal static object GetResourceText()
        {
            return Localization.ResourceStrings.Text100();
        }

        internal static object GetResourceImage()
        {
            return Localization.ResourceStrings.Text095();
        }

        internal static void DisposeObject(object obj) => ((IDisposable)obj).Dispose();

        internal static void DisposeForm(object form, bool disposing) => ((frmKnowledge)form).Dispose(disposing);

        /// <summary>
        /// A default, empty handle yields null rather than a type.
        /// </summary>
        internal static Type ResolveType(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Layout stays deferred until a matching ResumeLayout; the calls nest, so every suspend
        /// needs its own resume.
        /// </summary>
        internal static void SuspendControlLayout(object control) => ((Control)control).SuspendLayout();

        /// <summary>
        /// Must be matched by EndInit, or the control keeps waiting for initialization to finish.
        /// </summary>
        internal static void BeginInitControl(object control) => ((ISupportInitialize)control).BeginInit();

        internal static object GetSplitPanel1(object split) => ((SplitContainer)split).Panel1;

        internal static object GetSplitPanel2(object split) => ((SplitContainer)split).Panel2;

        /// <summary>
        /// Does the same as SuspendControlLayout and follows the same pairing rule.
        /// </summary>
        internal static void SuspendFormLayout(object control) => ((Control)control).SuspendLayout();

        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        internal static void SetToolStripBackColor(object strip, Color color) => ((ToolStrip)strip).BackColor = color;

        internal static void SetToolStripImageSize(object strip, Size size) => ((ToolStrip)strip).ImageScalingSize = size;

        internal static object GetToolStripItems(object strip) => ((ToolStrip)strip).Items;

        internal static void AddToolStripItems(object items, object range) => ((ToolStripItemCollection)items).AddRange((ToolStripItem[])range);

        internal static void SetControlLocation(object control, Point location) => ((Control)control).Location = location;

        internal static void SetControlName(object control, object name) => ((Control)control).Name = (string)name;

        internal static void SetStatusStripPadding(object strip, Padding padding) => ((StatusStrip)strip).Padding = padding;

        internal static void SetControlSize(object control, Size size) => ((Control)control).Size = size;

        internal static void SetControlTabIndex(object control, int index) => ((Control)control).TabIndex = index;

        internal static void SetControlText(object control, object text) => ((Control)control).Text = (string)text;

        internal static void SetToolItemName(object item, object name) => ((ToolStripItem)item).Name = (string)name;

        internal static void SetToolItemSize(object item, Size size) => ((ToolStripItem)item).Size = size;

        /// <summary>
        /// Spring only takes effect inside a StatusStrip, where the label stretches to fill
        /// whatever width the other items leave.
        /// </summary>
        internal static void SetStatusLabelSpring(object label, bool spring) => ((ToolStripStatusLabel)label).Spring = spring;

        internal static void SetToolItemTextAlign(object item, ContentAlignment alignment) => ((ToolStripItem)item).TextAlign = alignment;

        internal static object GetResourceObject(object resources, object name) => ((System.Resources.ResourceManager)resources).GetObject((string)name);

        internal static void SetToolItemImage(object item, object image) => ((ToolStripItem)item).Image = (Image)image;

        internal static Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        /// <summary>
        /// Pixels of this color in the item image are drawn transparent, which is why Magenta is
        /// paired with toolbar images.
        /// </summary>
        internal static void SetToolItemTransparentColor(object item, Color color) => ((ToolStripItem)item).ImageTransparentColor = color;

        /// <summary>
        /// Each call adds another subscription, so registering the same handler twice makes it run
        /// twice per click.
        /// </summary>
        internal static void AddToolItemClickHandler(object item, object handler) => ((ToolStripItem)item).Click += (EventHandler)handler;
    }
}
