/*
 * Static one-line helpers for the knowledge form. Each takes its arguments as object, casts them
 * to the concrete Windows Forms or model type, and performs a single read, write or call.
 * Knowledge getters paired with frmKnowledgeItem setters copy question, answer, keywords, id, type
 * id and the three span/answer pairs from a stored entry into the edit dialog, and the item
 * getters read them back. Other groups read grid event indexes and cell values, drive file
 * dialogs, find and raise open windows, and set layout properties on tool strips and split panels.
 * No state is kept, and every argument must have the type its cast names or an
 * InvalidCastException is thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Forms
{
    public partial class frmKnowledge : Form
    {
        internal static object GetCurrentSession()
        {
            return ControlTextHost.AppServiceHub.GetCurrentSession();
        }

        /// <summary>
        /// Text and caption are cast to string, so a null passes through but a non-string throws.
        /// The return is the button the user pressed, which the caller compares against the buttons
        /// set passed in.
        /// </summary>
        internal static DialogResult ShowMessage(object owner, object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show((IWin32Window)owner, (string)text, (string)caption, buttons, icon, defaultButton);
        }

        internal static object GetOperators()
        {
            return ControlTextHost.AppServiceHub.GetOperators();
        }

        /// <summary>
        /// The type id is a long on both frmKnowledgeItem and Knowledge, so it copies across
        /// without narrowing.
        /// </summary>
        internal static void SetItemTypeId(object item, long value)
        {
            ((frmKnowledgeItem)item).typeid = value;
        }

        internal static object GetItemQuestion(object item)
        {
            return ((frmKnowledgeItem)item).question;
        }

        internal static object GetItemAnswer(object item)
        {
            return ((frmKnowledgeItem)item).answer;
        }

        internal static long GetItemTypeId(object item)
        {
            return ((frmKnowledgeItem)item).typeid;
        }

        internal static object GetItemKeywords(object item)
        {
            return ((frmKnowledgeItem)item).keywords;
        }

        internal static int GetItemSpan1(object item)
        {
            return ((frmKnowledgeItem)item).span1;
        }

        internal static object GetItemAnswer1(object item)
        {
            return ((frmKnowledgeItem)item).answer1;
        }

        internal static int GetItemSpan2(object item)
        {
            return ((frmKnowledgeItem)item).span2;
        }

        internal static object GetItemAnswer2(object item)
        {
            return ((frmKnowledgeItem)item).answer2;
        }

        internal static int GetItemSpan3(object item)
        {
            return ((frmKnowledgeItem)item).span3;
        }

        internal static object GetItemAnswer3(object item)
        {
            return ((frmKnowledgeItem)item).answer3;
        }

        /// <summary>
        /// Pairs with SetItemTypeId. With the other Knowledge getters and item setters below, it
        /// moves one stored entry into the dialog field by field. Pairs must match by name and
        /// number, e.g. GetKnowledgeAnswer2 into SetItemAnswer2, or an answer lands under the wrong
        /// span.
        /// </summary>
        internal static long GetKnowledgeTypeId2(object knowledge)
        {
            return ((Knowledge)knowledge).typeid;
        }

        internal static object GetKnowledgeQuestion(object knowledge)
        {
            return ((Knowledge)knowledge).question;
        }

        /// <summary>
        /// The string cast lets null through unchanged, so an entry with no question gives the
        /// dialog a null question rather than an empty one. A value of any other type throws
        /// InvalidCastException.
        /// </summary>
        internal static void SetItemQuestion(object item, object value)
        {
            ((frmKnowledgeItem)item).question = (string)value;
        }

        internal static object GetKnowledgeAnswer(object knowledge)
        {
            return ((Knowledge)knowledge).answer;
        }

        internal static void SetItemAnswer(object item, object value)
        {
            ((frmKnowledgeItem)item).answer = (string)value;
        }

        internal static object GetKnowledgeKeywords(object knowledge)
        {
            return ((Knowledge)knowledge).keywords;
        }

        internal static void SetItemKeywords(object item, object value)
        {
            ((frmKnowledgeItem)item).keywords = (string)value;
        }

        internal static long GetKnowledgeId(object knowledge)
        {
            return ((Knowledge)knowledge).id;
        }

        internal static void SetItemId(object item, long value)
        {
            ((frmKnowledgeItem)item).id = value;
        }

        /// <summary>
        /// Spans are int, narrower than the long ids, and each of span1 to span3 travels with the
        /// answer of the same number.
        /// </summary>
        internal static int GetKnowledgeSpan1(object knowledge)
        {
            return ((Knowledge)knowledge).span1;
        }

        internal static void SetItemSpan1(object item, int value)
        {
            ((frmKnowledgeItem)item).span1 = value;
        }

        internal static object GetKnowledgeAnswer1(object knowledge)
        {
            return ((Knowledge)knowledge).answer1;
        }

        internal static void SetItemAnswer1(object item, object value)
        {
            ((frmKnowledgeItem)item).answer1 = (string)value;
        }

        internal static int GetKnowledgeSpan2(object knowledge)
        {
            return ((Knowledge)knowledge).span2;
        }

        internal static void SetItemSpan2(object item, int value)
        {
            ((frmKnowledgeItem)item).span2 = value;
        }

        internal static object GetKnowledgeAnswer2(object knowledge)
        {
            return ((Knowledge)knowledge).answer2;
        }

        internal static void SetItemAnswer2(object item, object value)
        {
            ((frmKnowledgeItem)item).answer2 = (string)value;
        }

        internal static int GetKnowledgeSpan3(object knowledge)
        {
            return ((Knowledge)knowledge).span3;
        }

        internal static void SetItemSpan3(object item, int value)
        {
            ((frmKnowledgeItem)item).span3 = value;
        }

        internal static object GetKnowledgeAnswer3(object knowledge)
        {
            return ((Knowledge)knowledge).answer3;
        }

        internal static void SetItemAnswer3(object item, object value)
        {
            ((frmKnowledgeItem)item).answer3 = (string)value;
        }

        internal static long GetItemId(object item)
        {
            return ((frmKnowledgeItem)item).id;
        }

        /// <summary>
        /// Value is the committed underlying value. While the cell is still being edited it can
        /// differ from what GetEditedCellValue returns.
        /// </summary>
        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        internal static int ValidateInt(object value)
        {
            return CheckData.Check_Int(value);
        }

        internal static object GetDataSource2()
        {
            return ControlTextHost.AppServiceHub.GetDataSource2();
        }

        /// <summary>
        /// Only a List&lt;long&gt; is accepted; any other list type, even a List&lt;int&gt;, fails
        /// the cast.
        /// </summary>
        internal static int GetListCount(object list)
        {
            return ((List<long>)list).Count;
        }

        internal static object GetDataSource1()
        {
            return ControlTextHost.AppServiceHub.GetDataSource1();
        }

        internal static int GetFormattingRowIndex(object e)
        {
            return ((DataGridViewCellFormattingEventArgs)e).RowIndex;
        }

        internal static object GetGridColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        internal static int GetFormattingColumnIndex(object e)
        {
            return ((DataGridViewCellFormattingEventArgs)e).ColumnIndex;
        }

        /// <summary>
        /// Columns are looked up by position, so the index must lie in 0 to Count-1. Combined with
        /// GetFormattingColumnIndex and GetColumnDataPropertyName, it tells which bound property a
        /// formatted cell shows.
        /// </summary>
        internal static object GetColumnAt(object columns, int index)
        {
            return ((DataGridViewColumnCollection)columns)[index];
        }

        internal static object GetColumnDataPropertyName(object column)
        {
            // DataPropertyName is the bound property's name and is empty for an unbound column.
            return ((DataGridViewColumn)column).DataPropertyName;
        }

        /// <summary>
        /// In a Binding Format or Parse handler this is the value before conversion.
        /// </summary>
        internal static object GetConvertedValue(object e)
        {
            return ((ConvertEventArgs)e).Value;
        }

        internal static object GetOperatorById(int id)
        {
            return GlobalHelper.GetOperator(id);
        }

        internal static object GetActiveData()
        {
            return ControlTextHost.AppServiceHub.GetActiveData();
        }

        /// <summary>
        /// Assigning Value inside a Format or Parse handler replaces what the binding displays or
        /// stores. The new value should already match the handler's DesiredType.
        /// </summary>
        internal static void SetConvertedValue(object e, object value)
        {
            ((ConvertEventArgs)e).Value = value;
        }

        internal static object GetOperatorName(object op)
        {
            return ((OperatorItem)op).name;
        }

        internal static object GetOperatorData()
        {
            return ControlTextHost.AppServiceHub.GetOperatorData();
        }

        internal static bool IsPictureContent(object content)
        {
            return CheckData.IsPicContent((string)content);
        }

        internal static bool IsFileContentValid(object content)
        {
            return CheckData.IsFileContent((string)content);
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        internal static object GetItemText(object item)
        {
            return ((ToolStripItem)item).Text;
        }

        /// <summary>
        /// A null string throws NullReferenceException here instead of yielding empty. Only
        /// whitespace at the two ends is removed, not inside.
        /// </summary>
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        internal static object GetTreeNodes(object tree)
        {
            return ((TreeView)tree).Nodes;
        }

        internal static int GetTreeNodeCount(object nodes)
        {
            return ((TreeNodeCollection)nodes).Count;
        }

        /// <summary>
        /// Only top-level nodes are reached through this collection; child nodes sit in each node's
        /// own Nodes.
        /// </summary>
        internal static object GetTreeNodeAt(object nodes, int index)
        {
            return ((TreeNodeCollection)nodes)[index];
        }

        /// <summary>
        /// Setting SelectedNode raises the tree's BeforeSelect and AfterSelect events as a user
        /// click would, and null clears the selection.
        /// </summary>
        internal static void SetSelectedNode(object tree, object node)
        {
            ((TreeView)tree).SelectedNode = (TreeNode)node;
        }

        internal static bool ValidateSqlString(object text)
        {
            return CheckData.ProcessSqlStr((string)text);
        }

        /// <summary>
        /// A null array throws ArgumentNullException, while null elements count as empty, e.g.
        /// {"a", null, "b"} gives "ab".
        /// </summary>
        internal static object JoinStrings(object parts)
        {
            return string.Concat((string[])parts);
        }

        internal static object GetSettingsValue()
        {
            return AppStateStore.SettingsProvider.GetSettingsValue();
        }

        /// <summary>
        /// The filter is description and pattern pairs separated by '|', such as
        /// "Text|*.txt|All|*.*". A string with an odd number of parts throws ArgumentException.
        /// </summary>
        internal static void SetFileFilter(object dialog, object filter)
        {
            ((FileDialog)dialog).Filter = (string)filter;
        }

        /// <summary>
        /// The cast is to CommonDialog, so any common dialog works here. The call blocks until the
        /// dialog closes, and the result is OK only when the user confirmed a choice.
        /// </summary>
        internal static DialogResult ShowFileDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        /// <summary>
        /// Only meaningful after ShowFileDialog returned OK; otherwise it still holds whatever
        /// SetFileName preset, or an empty string.
        /// </summary>
        internal static object GetFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }

        internal static void ImportSystemOnly(object form)
        {
            ((frmImportMode)form).OnlyImportSystem();
        }

        internal static object GetImportSource()
        {
            return ControlTextHost.AppServiceHub.GetImportSource();
        }

        internal static void SetFileName(object dialog, object fileName)
        {
            ((FileDialog)dialog).FileName = (string)fileName;
        }

        internal static object GetExportData()
        {
            return ControlTextHost.AppServiceHub.GetExportData();
        }

        /// <summary>
        /// Application.OpenForms is live, so forms opened or closed after this call shift its Count
        /// and indexes. A Count read just before indexing keeps GetOpenFormAt in range.
        /// </summary>
        internal static object GetOpenForms()
        {
            return Application.OpenForms;
        }

        internal static object GetOpenFormAt(object forms, int index)
        {
            return ((FormCollection)forms)[index];
        }

        internal static object GetControlName(object control)
        {
            return ((Control)control).Name;
        }

        /// <summary>
        /// String == compares by value and ordinal, and two nulls are equal while a null and "" are
        /// not.
        /// </summary>
        internal static bool AreStringsEqual(object left, object right)
        {
            return (string)left == (string)right;
        }

        internal static void BringControlToFront(object control)
        {
            ((Control)control).BringToFront();
        }

        /// <summary>
        /// Focus returns false when the control cannot take focus, for example when it is hidden or
        /// disabled.
        /// </summary>
        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        internal static void ActivateForm(object form)
        {
            ((Form)form).Activate();
        }

        /// <summary>
        /// FormCollection derives from ReadOnlyCollectionBase, so this also counts the result of
        /// GetOpenForms.
        /// </summary>
        internal static int GetReadOnlyCount(object collection)
        {
            return ((ReadOnlyCollectionBase)collection).Count;
        }

        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        /// <summary>
        /// Both indexes are -1 for header cells: RowIndex for a column header and ColumnIndex for a
        /// row header. A -1 check must precede any indexing into rows or columns.
        /// </summary>
        internal static int GetCellEventColumnIndex(object e)
        {
            return ((DataGridViewCellEventArgs)e).ColumnIndex;
        }

        internal static int GetCellEventRowIndex(object e)
        {
            return ((DataGridViewCellEventArgs)e).RowIndex;
        }

        /// <summary>
        /// EditedFormattedValue reflects an uncommitted edit. A check box just clicked shows its
        /// new state here before Value changes.
        /// </summary>
        internal static object GetEditedCellValue(object cell)
        {
            return ((DataGridViewCell)cell).EditedFormattedValue;
        }

        internal static object GetResourceStore()
        {
            return SessionProvider.ResourceProvider.GetResourceStore();
        }

        internal static object GetResourceManager()
        {
            return SessionProvider.ResourceProvider.GetResourceManager();
        }

        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        /// <summary>
        /// DisposeBase calls Form's own Dispose(bool) non-virtually. An override of Dispose in this
        /// class can therefore reach the base cleanup through it without calling itself again.
        /// </summary>
        internal static void DisposeForm(object form, bool disposing)
        {
            ((frmKnowledge)form).DisposeBase(disposing);
        }

        private void DisposeBase(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Two steps: the resolver maps a metadata token to a RuntimeTypeHandle, and ResolveType
        /// turns that handle into a Type.
        /// </summary>
        internal static RuntimeTypeHandle GetTypeHandle(int token)
        {
            return RuntimeTypeResolver.TypeHandleResolver.GetTypeHandle(token);
        }

        internal static Type ResolveType(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Layout stays suspended until ResumeLayout is called as many times as SuspendLayout.
        /// Every call here needs a matching resume, or the control never lays out its children.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// BeginInit must be matched by EndInit. Property values set in between are applied
        /// together when EndInit runs.
        /// </summary>
        internal static void BeginInitialize(object target)
        {
            ((ISupportInitialize)target).BeginInit();
        }

        /// <summary>
        /// Panel1 and Panel2 are fixed parts of the SplitContainer. They are filled with child
        /// controls, never replaced.
        /// </summary>
        internal static object GetSplitPanel1(object container)
        {
            return ((SplitContainer)container).Panel1;
        }

        internal static object GetSplitPanel2(object container)
        {
            return ((SplitContainer)container).Panel2;
        }

        internal static void SuspendLayoutNow(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        internal static void SetToolStripBackColor(object strip, Color color)
        {
            ((ToolStrip)strip).BackColor = color;
        }

        /// <summary>
        /// Item images are scaled to this size when their ImageScaling is SizeToFit.
        /// </summary>
        internal static void SetToolStripImageScalingSize(object strip, Size size)
        {
            ((ToolStrip)strip).ImageScalingSize = size;
        }

        internal static object GetToolStripItems(object strip)
        {
            return ((ToolStrip)strip).Items;
        }

        /// <summary>
        /// AddRange appends the items in array order, which sets their order on the strip.
        /// </summary>
        internal static void AddToolStripItems(object items, object newItems)
        {
            ((ToolStripItemCollection)items).AddRange((ToolStripItem[])newItems);
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// Padding is the space kept between the strip's edge and its items.
        /// </summary>
        internal static void SetStatusStripPadding(object strip, Padding padding)
        {
            ((StatusStrip)strip).Padding = padding;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static void SetToolStripItemName(object item, object name)
        {
            ((ToolStripItem)item).Name = (string)name;
        }

        internal static void SetToolStripItemSize(object item, Size size)
        {
            ((ToolStripItem)item).Size = size;
        }

        /// <summary>
        /// A label with Spring set takes whatever width the StatusStrip has left over after its
        /// other items, so it grows and shrinks with the window.
        /// </summary>
        internal static void SetStatusLabelSpring(object label, bool spring)
        {
            ((ToolStripStatusLabel)label).Spring = spring;
        }

        internal static void SetToolStripItemTextAlign(object item, ContentAlignment alignment)
        {
            ((ToolStripItem)item).TextAlign = alignment;
        }

        /// <summary>
        /// GetObject returns null when no resource has that name. SetToolStripItemImage then casts
        /// the result to Image, so a non-image resource throws there.
        /// </summary>
        internal static object GetResourceObject(object resources, object name)
        {
            return ((ResourceManager)resources).GetObject((string)name);
        }

        internal static void SetToolStripItemImage(object item, object image)
        {
            ((ToolStripItem)item).Image = (Image)image;
        }

        internal static Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        /// <summary>
        /// Pixels of this color in the item's image are drawn transparent, which is why it is
        /// paired with GetMagentaColor.
        /// </summary>
        internal static void SetToolStripItemImageTransparentColor(object item, Color color)
        {
            ((ToolStripItem)item).ImageTransparentColor = color;
        }

        /// <summary>
        /// Each call adds another subscriber, so adding the same handler twice makes one click run
        /// it twice.
        /// </summary>
        internal static void AddItemClickHandler(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        /// <summary>
        /// The display style decides whether the item draws its text, its image, both, or neither.
        /// </summary>
        internal static void SetToolStripItemDisplayStyle(object item, ToolStripItemDisplayStyle style)
        {
            ((ToolStripItem)item).DisplayStyle = style;
        }
    }
}
