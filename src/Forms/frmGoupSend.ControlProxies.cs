/*
 * Static pass-through helpers for the group-send form: each takes its target as object, casts it
 * to one concrete Windows Forms, data-set or app type, and performs a single read, write, call or
 * event subscription. Grid event handlers use the readers to find the clicked or formatted cell,
 * its column's bound property name and its value. The data helpers load a group send by id, read
 * its send, success and fail counts, and stop it. The setters build the toolbar, status bar, split
 * panels, grid columns and bindings, and every cast is unchecked, so a wrong argument type throws
 * InvalidCastException at the call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.DS;
using WeChat.Models;

namespace WeChat.Forms
{
    public partial class frmGoupSend : Form
    {
        /// <summary>
        /// Both cell-event readers cast to DataGridViewCellEventArgs; a click on a header reports
        /// -1 for the row or column, so a caller must check the index before using it to reach a
        /// row or column.
        /// </summary>
        internal static int CellEventColumnIndex(object e) => ((DataGridViewCellEventArgs)e).ColumnIndex;

        internal static int CellEventRowIndex(object e) => ((DataGridViewCellEventArgs)e).RowIndex;

        /// <summary>
        /// EditedFormattedValue is the value as currently shown, including an uncommitted edit such
        /// as a checkbox just ticked, whereas GetCellValue below returns the committed underlying
        /// Value.
        /// </summary>
        internal static object GetEditedFormattedCellValue(object cell) => ((DataGridViewCell)cell).EditedFormattedValue;

        internal static object GetCellValue(object cell) => ((DataGridViewCell)cell).Value;

        /// <summary>
        /// Conversion of the raw cell value to a long is left entirely to CheckData.Check_Long.
        /// </summary>
        internal static long CheckLongValue(object value)
        {
            return CheckData.Check_Long(value);
        }

        internal static int GetIdCount(object ids) => ((List<long>)ids).Count;

        /// <summary>
        /// The owner is cast to IWin32Window so the box centres on and blocks that window; text and
        /// caption must be strings or the cast throws.
        /// </summary>
        internal static DialogResult ShowMessage(object owner, object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show((IWin32Window)owner, (string)text, (string)caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Returned together with GetOpenFormAt, GetCollectionCount and GetControlName, this lets a
        /// caller walk the open forms by index from 0 to Count-1 and match one by name.
        /// </summary>
        internal static object GetOpenForms()
        {
            return Application.OpenForms;
        }

        /// <summary>
        /// FormCollection derives from ReadOnlyCollectionBase, which is why GetCollectionCount can
        /// give its count.
        /// </summary>
        internal static object GetOpenFormAt(object forms, int index) => ((FormCollection)forms)[index];

        internal static object GetControlName(object control) => ((Control)control).Name;

        /// <summary>
        /// The string overload of == compares contents, so two equal names from different instances
        /// match; two nulls compare equal, and a null against any string compares unequal.
        /// </summary>
        internal static bool IsSameText(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// Focus returns false when the control cannot take focus, for example while it is hidden
        /// or disabled.
        /// </summary>
        internal static bool FocusControl(object control) => ((Control)control).Focus();

        internal static void ActivateForm(object form) => ((Form)form).Activate();

        internal static int GetCollectionCount(object collection) => ((ReadOnlyCollectionBase)collection).Count;

        internal static void ShowControl(object control) => ((Control)control).Show();

        /// <summary>
        /// Formatting arguments carry their own row and column indexes, read separately from the
        /// cell-click arguments above.
        /// </summary>
        internal static int GetFormattingRowIndex(object e) => ((DataGridViewCellFormattingEventArgs)e).RowIndex;

        internal static object GetGridColumns(object grid) => ((DataGridView)grid).Columns;

        internal static int GetFormattingColumnIndex(object e) => ((DataGridViewCellFormattingEventArgs)e).ColumnIndex;

        internal static object GetGridColumnAt(object columns, int index) => ((DataGridViewColumnCollection)columns)[index];

        /// <summary>
        /// Reading the column's DataPropertyName lets a formatting handler pick the bound field by
        /// name rather than by position, so reordering columns does not change which field it
        /// formats.
        /// </summary>
        internal static object GetColumnDataPropertyName(object column) => ((DataGridViewColumn)column).DataPropertyName;

        /// <summary>
        /// The result of SendGroupMsgHelper.GetGroupSend is passed through untyped; the count and
        /// id readers below cast it to GroupSendData, and a null result makes them throw
        /// NullReferenceException.
        /// </summary>
        internal static object LoadGroupSend(int id)
        {
            return SendGroupMsgHelper.GetGroupSend(id);
        }

        internal static int GetSendNumber(object sendData) => ((GroupSendData)sendData).sendnumber;

        internal static int GetUserCount(object users) => ((List<WXUser>)users).Count;

        /// <summary>
        /// string.Concat treats null elements as empty text, but a null array argument throws
        /// ArgumentNullException.
        /// </summary>
        internal static object ConcatObjects(object values)
        {
            return string.Concat((object[])values);
        }

        /// <summary>
        /// Whatever is placed in ConvertEventArgs.Value is what the binding displays or writes
        /// back, replacing the original value.
        /// </summary>
        internal static void SetConvertValue(object e, object value) => ((ConvertEventArgs)e).Value = value;

        internal static int GetGroupSendId(object sendData) => ((GroupSendData)sendData).id;

        /// <summary>
        /// The typed table's FindByid looks the row up by primary key and yields null when no row
        /// has that id.
        /// </summary>
        internal static object FindMsgById(object table, int id) => ((GroupMsgsData.MsgsDataDataTable)table).FindByid(id);

        /// <summary>
        /// Null arguments are joined as empty text, so a missing middle part gives just first
        /// followed by third.
        /// </summary>
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat(first, second, third);
        }

        internal static int GetSuccessCount(object sendData) => ((GroupSendData)sendData).success;

        internal static int GetFailCount(object sendData) => ((GroupSendData)sendData).fail;

        internal static void SetHttpTimeout(object http, int value) => ((HttpHelper)http).Timeout = value;

        internal static object ConcatStrings(object values)
        {
            return string.Concat((string[])values);
        }

        /// <summary>
        /// The Error flag is read after a request to decide whether the response can be used.
        /// </summary>
        internal static bool GetHttpError(object http) => ((HttpHelper)http).Error;

        internal static object StopGroupSend(int id)
        {
            return SendGroupMsgHelper.Stop(id);
        }

        /// <summary>
        /// Dispose(true) also releases the form's managed components; Dispose(false) releases only
        /// unmanaged resources.
        /// </summary>
        internal static void DisposeForm(object form, bool disposing) => ((frmGoupSend)form).Dispose(disposing);

        /// <summary>
        /// SuspendLayout batches size, dock and location changes until ResumeLayout runs on the
        /// same control, avoiding a relayout after every setter.
        /// </summary>
        internal static void SuspendControlLayout(object control) => ((Control)control).SuspendLayout();

        /// <summary>
        /// BeginInit defers validation in components such as the grid, binding source and data set
        /// until EndInit, so properties can be set in any order.
        /// </summary>
        internal static void BeginComponentInit(object component) => ((ISupportInitialize)component).BeginInit();

        internal static object GetSplitPanel1(object splitContainer) => ((SplitContainer)splitContainer).Panel1;

        internal static object GetSplitPanel2(object splitContainer) => ((SplitContainer)splitContainer).Panel2;

        internal static void SuspendPanelLayout(object panel) => ((Control)panel).SuspendLayout();

        /// <summary>
        /// SystemColors.Control follows the user's Windows colour scheme instead of a fixed colour.
        /// </summary>
        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        internal static void SetToolStripBackColor(object toolStrip, Color color) => ((ToolStrip)toolStrip).BackColor = color;

        /// <summary>
        /// ImageScalingSize is the size that item images are scaled to when an item's ImageScaling
        /// is SizeToFit.
        /// </summary>
        internal static void SetToolStripImageSize(object toolStrip, Size size) => ((ToolStrip)toolStrip).ImageScalingSize = size;

        internal static object GetToolStripItems(object toolStrip) => ((ToolStrip)toolStrip).Items;

        /// <summary>
        /// Items appear in the order of the array, so its order fixes their positions along the
        /// strip.
        /// </summary>
        internal static void AddToolStripItems(object items, object newItems) => ((ToolStripItemCollection)items).AddRange((ToolStripItem[])newItems);

        internal static void SetControlLocation(object control, Point location) => ((Control)control).Location = location;

        internal static void SetControlName(object control, object name) => ((Control)control).Name = (string)name;

        internal static void SetStatusStripPadding(object statusStrip, Padding padding) => ((StatusStrip)statusStrip).Padding = padding;

        internal static void SetControlSize(object control, Size size) => ((Control)control).Size = size;

        internal static void SetControlTabIndex(object control, int tabIndex) => ((Control)control).TabIndex = tabIndex;

        internal static void SetControlText(object control, object text) => ((Control)control).Text = (string)text;

        internal static void SetToolStripItemName(object item, object name) => ((ToolStripItem)item).Name = (string)name;

        internal static void SetToolStripItemSize(object item, Size size) => ((ToolStripItem)item).Size = size;

        /// <summary>
        /// A spring label stretches to take the status bar's leftover width, pushing later items to
        /// the far end.
        /// </summary>
        internal static void SetStatusLabelSpring(object label, bool spring) => ((ToolStripStatusLabel)label).Spring = spring;

        internal static void SetToolStripItemTextAlign(object item, ContentAlignment alignment) => ((ToolStripItem)item).TextAlign = alignment;

        internal static void SetToolStripItemVisible(object item, bool visible) => ((ToolStripItem)item).Visible = visible;

        /// <summary>
        /// ResourceManager.GetObject yields null when no resource has that name, and a null image
        /// simply leaves the item without one.
        /// </summary>
        internal static object GetResourceObject(object resourceManager, object name) => ((ResourceManager)resourceManager).GetObject((string)name);

        internal static void SetToolStripItemImage(object item, object image) => ((ToolStripItem)item).Image = (Image)image;

        internal static void SetToolStripItemImageScaling(object item, ToolStripItemImageScaling scaling) => ((ToolStripItem)item).ImageScaling = scaling;

        internal static Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        /// <summary>
        /// Pixels of this colour, here magenta, are drawn transparent in the item's image.
        /// </summary>
        internal static void SetToolStripItemTransparentColor(object item, Color color) => ((ToolStripItem)item).ImageTransparentColor = color;

        internal static void AddToolStripItemClickHandler(object item, object handler) => ((ToolStripItem)item).Click += (EventHandler)handler;

        internal static object GetEmbeddedResourceOne()
        {
            return WeChat.Properties.Resources.RHpCTqqIY();
        }

        internal static object GetEmbeddedResourceTwo()
        {
            return WeChat.Properties.Resources.RbkYDv9xVS();
        }

        internal static void SetControlBackColor(object control, Color color) => ((Control)control).BackColor = color;

        internal static void SetSplitContainerDock(object splitContainer, DockStyle dock) => ((SplitContainer)splitContainer).Dock = dock;

        /// <summary>
        /// The fixed panel keeps its size when the container is resized, and the other panel
        /// absorbs the change.
        /// </summary>
        internal static void SetSplitContainerFixedPanel(object splitContainer, FixedPanel fixedPanel) => ((SplitContainer)splitContainer).FixedPanel = fixedPanel;

        internal static void SetControlMargin(object control, Padding margin) => ((Control)control).Margin = margin;

        /// <summary>
        /// SplitterDistance must fall within the range the panel minimum sizes allow, otherwise
        /// setting it throws an exception.
        /// </summary>
        internal static void SetSplitterDistance(object splitContainer, int distance) => ((SplitContainer)splitContainer).SplitterDistance = distance;

        internal static void SetSplitterWidth(object splitContainer, int width) => ((SplitContainer)splitContainer).SplitterWidth = width;

        internal static void SetGridAllowAddRows(object grid, bool allow) => ((DataGridView)grid).AllowUserToAddRows = allow;

        internal static void SetGridAllowDeleteRows(object grid, bool allow) => ((DataGridView)grid).AllowUserToDeleteRows = allow;

        internal static void SetGridAllowResizeRows(object grid, bool allow) => ((DataGridView)grid).AllowUserToResizeRows = allow;

        /// <summary>
        /// With auto generation off, only columns added through AddGridColumns are shown, each tied
        /// to data by its DataPropertyName.
        /// </summary>
        internal static void SetGridAutoGenerateColumns(object grid, bool autoGenerate) => ((DataGridView)grid).AutoGenerateColumns = autoGenerate;

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void SetGridBackgroundColor(object grid, Color color) => ((DataGridView)grid).BackgroundColor = color;

        internal static void SetGridBorderStyle(object grid, BorderStyle borderStyle) => ((DataGridView)grid).BorderStyle = borderStyle;

        internal static void SetGridColumnHeadersHeightMode(object grid, DataGridViewColumnHeadersHeightSizeMode mode) => ((DataGridView)grid).ColumnHeadersHeightSizeMode = mode;

        internal static void AddGridColumns(object columns, object newColumns) => ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])newColumns);

        internal static void SetGridDataSource(object grid, object dataSource) => ((DataGridView)grid).DataSource = dataSource;

        internal static void SetGridMultiSelect(object grid, bool multiSelect) => ((DataGridView)grid).MultiSelect = multiSelect;

        internal static void SetGridReadOnly(object grid, bool readOnly) => ((DataGridView)grid).ReadOnly = readOnly;

        internal static void SetGridRowHeadersVisible(object grid, bool visible) => ((DataGridView)grid).RowHeadersVisible = visible;

        internal static object GetGridRowTemplate(object grid) => ((DataGridView)grid).RowTemplate;

        /// <summary>
        /// Height is set on the row template, so it applies to rows the grid creates afterwards,
        /// not to existing ones.
        /// </summary>
        internal static void SetGridRowHeight(object row, int height) => ((DataGridViewRow)row).Height = height;

        internal static void SetGridSelectionMode(object grid, DataGridViewSelectionMode mode) => ((DataGridView)grid).SelectionMode = mode;

        internal static void AddGridCellClickHandler(object grid, object handler) => ((DataGridView)grid).CellClick += (DataGridViewCellEventHandler)handler;

        internal static void AddGridCellFormattingHandler(object grid, object handler) => ((DataGridView)grid).CellFormatting += (DataGridViewCellFormattingEventHandler)handler;

        /// <summary>
        /// Handling DataError stops the grid from showing its default error dialog when a cell
        /// value cannot be formatted or parsed.
        /// </summary>
        internal static void AddGridDataErrorHandler(object grid, object handler) => ((DataGridView)grid).DataError += (DataGridViewDataErrorEventHandler)handler;

        internal static void SetColumnDataPropertyName(object column, object name) => ((DataGridViewColumn)column).DataPropertyName = (string)name;

        internal static void SetColumnHeaderText(object column, object text) => ((DataGridViewColumn)column).HeaderText = (string)text;

        internal static void SetColumnName(object column, object name) => ((DataGridViewColumn)column).Name = (string)name;

        /// <summary>
        /// DataGridViewColumn is a band, so these band setters are used on columns.
        /// </summary>
        internal static void SetBandReadOnly(object band, bool readOnly) => ((DataGridViewBand)band).ReadOnly = readOnly;

        internal static void SetBandResizable(object band, DataGridViewTriState resizable) => ((DataGridViewBand)band).Resizable = resizable;

        internal static void SetColumnSortMode(object column, DataGridViewColumnSortMode sortMode) => ((DataGridViewColumn)column).SortMode = sortMode;

        internal static void SetColumnWidth(object column, int width) => ((DataGridViewColumn)column).Width = width;

        internal static void SetBandVisible(object band, bool visible) => ((DataGridViewBand)band).Visible = visible;

        /// <summary>
        /// DataMember names the table inside DataSource that the binding exposes.
        /// </summary>
        internal static void SetBindingDataMember(object bindingSource, object dataMember) => ((BindingSource)bindingSource).DataMember = (string)dataMember;

        internal static void SetBindingDataSource(object bindingSource, object dataSource) => ((BindingSource)bindingSource).DataSource = dataSource;

        /// <summary>
        /// CurrentChanged fires whenever the binding's current item changes, including after the
        /// data source or member is replaced.
        /// </summary>
        internal static void AddBindingCurrentChangedHandler(object bindingSource, object handler) => ((BindingSource)bindingSource).CurrentChanged += (EventHandler)handler;

        internal static void SetDataSetName(object dataSet, object name) => ((DataSet)dataSet).DataSetName = (string)name;

        /// <summary>
        /// The schema serialization mode decides whether the typed schema is written out with the
        /// data set or left out when it is serialized.
        /// </summary>
        internal static void SetDataSetSchemaMode(object dataSet, SchemaSerializationMode mode) => ((DataSet)dataSet).SchemaSerializationMode = mode;

        internal static void SetControlFont(object control, object font) => ((Control)control).Font = (Font)font;
    }
}
