/*
 * Wraps single Windows Forms, data-binding and session calls in static methods that take and
 * return object, so callers pass controls untyped and each helper casts to the one type it needs.
 * A target of the wrong type throws InvalidCastException, and a null target throws
 * NullReferenceException when its member is used. Most helpers are one-line setters that configure
 * the window's toolbar, status strip, split container, grid, binding source, data set and paging
 * strip. The read helpers serve event handlers. A cell-formatting handler can go from the grid to
 * its columns, index them by the event's column index and read the bound property name, while a
 * binding handler reads and replaces ConvertEventArgs.Value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Controls;

namespace WeChat.Forms
{
	public partial class frmCRM : Form
	{
		/// <summary>
		/// Returns the live column collection, not a copy, so columns added through AddGridColumns
		/// show up in it.
		/// </summary>
		internal static object GetGridColumns(object grid)
		{
			return ((DataGridView)grid).Columns;
		}
		/// <summary>
		/// Index of the cell being formatted; pass it with the result of GetGridColumns to
		/// GetColumnAt to learn which column is painting.
		/// </summary>
		internal static int GetCellColumnIndex(object args)
		{
			return ((DataGridViewCellFormattingEventArgs)args).ColumnIndex;
		}
		/// <summary>
		/// Indexes the column collection directly, so an index outside the column count throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal static object GetColumnAt(object columns, int index)
		{
			return ((DataGridViewColumnCollection)columns)[index];
		}
		/// <summary>
		/// Yields the bound field name, letting a formatting handler choose its logic by data field
		/// instead of by column position.
		/// </summary>
		internal static object GetColumnDataPropertyName(object column)
		{
			return ((DataGridViewColumn)column).DataPropertyName;
		}
		/// <summary>
		/// In a Binding Format or Parse event this is the value being converted;
		/// SetConvertEventValue replaces it with the result.
		/// </summary>
		internal static object GetConvertEventValue(object args)
		{
			return ((ConvertEventArgs)args).Value;
		}
		/// <summary>
		/// Passes the session call's result on unchanged, typed as object so the caller casts it.
		/// </summary>
		internal static object ReadFirstValue()
		{
			return DataAccess.AppSession.F87q7DW1SA();
		}
		internal static object ReadSecondValue()
		{
			return DataAccess.AppSession.Lliha3uuA8();
		}
		internal static object ReadThirdValue()
		{
			return DataAccess.AppSession.J9oqPA3bRF();
		}
		/// <summary>
		/// Overwrites the value the binding will show or store, so whatever is assigned here is
		/// what the control or data source receives.
		/// </summary>
		internal static void SetConvertEventValue(object args, object value)
		{
			((ConvertEventArgs)args).Value = value;
		}
		/// <summary>
		/// Looks the id up through GlobalHelper and returns its result unchanged.
		/// </summary>
		internal static object GetCategoryTitleById(int id)
		{
			return GlobalHelper.GetCategoryTitle(id);
		}
		/// <summary>
		/// DateTime equality compares ticks only and ignores Kind, so a UTC value and a Local value
		/// with the same ticks count as equal.
		/// </summary>
		internal static bool AreDatesEqual(DateTime first, DateTime second)
		{
			return first == second;
		}
		internal static bool IsPanel2Collapsed(object splitContainer)
		{
			return ((SplitContainer)splitContainer).Panel2Collapsed;
		}
		internal static object GetSessionUser()
		{
			return TextResources.StringResources.ResourceText28();
		}
		internal static object GetSessionRole()
		{
			return TextResources.StringResources.ResourceText23();
		}
		/// <summary>
		/// Returns the resource accessor's result as object; SetToolStripItemImage casts it to
		/// Image.
		/// </summary>
		internal static object GetDefaultImageResource()
		{
			return WeChat.Properties.Resources.QXdYuOnVfM();
		}
		internal static object GetDefaultIconResource()
		{
			return WeChat.Properties.Resources.GetToggleDetailImage();
		}
		/// <summary>
		/// Throws InvalidCastException if the object passed is not an Image.
		/// </summary>
		internal static void SetToolStripItemImage(object item, object image)
		{
			((ToolStripItem)item).Image = (Image)image;
		}
		/// <summary>
		/// SplitContainer keeps at most one panel collapsed, so collapsing Panel2 here also clears
		/// Panel1Collapsed.
		/// </summary>
		internal static void SetPanel2Collapsed(object splitContainer, bool value)
		{
			((SplitContainer)splitContainer).Panel2Collapsed = value;
		}
		internal static bool IsPanel1Collapsed(object splitContainer)
		{
			return ((SplitContainer)splitContainer).Panel1Collapsed;
		}
		internal static void SetToolStripButtonChecked(object button, bool value)
		{
			((ToolStripButton)button).Checked = value;
		}
		/// <summary>
		/// Modal: blocks until the dialog closes and returns the DialogResult the dialog set, with
		/// owner kept in front of the caller's window.
		/// </summary>
		internal static DialogResult ShowFormDialog(object form, object owner)
		{
			return ((Form)form).ShowDialog((IWin32Window)owner);
		}
		internal static object GetCurrentOperator()
		{
			return TextResources.StringResources.ResourceText30();
		}
		internal static object GetRoleName()
		{
			return AppStateStore.SettingsProvider.vyWbd0MSD4();
		}
		internal static object GetCompanyName()
		{
			return TextResources.StringResources.ResourceText14();
		}
		/// <summary>
		/// Both text and caption are cast to string; the result reports which button the user
		/// pressed.
		/// </summary>
		internal static DialogResult ShowMessageBox(object owner, object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			return MessageBox.Show((IWin32Window)owner, (string)text, (string)caption, buttons, icon, defaultButton);
		}
		internal static object GetUserPermissions()
		{
			return TextResources.StringResources.ResourceText15();
		}
		/// <summary>
		/// Lists forms whose Owner is this form, which includes any form opened through
		/// ShowFormWithOwner.
		/// </summary>
		internal static object GetOwnedForms(object form)
		{
			return ((Form)form).OwnedForms;
		}
		internal static object GetControlName(object control)
		{
			return ((Control)control).Name;
		}
		internal static void BringControlToFront(object control)
		{
			((Control)control).BringToFront();
		}
		/// <summary>
		/// Returns false when the control cannot take input focus, for example while it is hidden
		/// or disabled.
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
		/// Modeless: returns at once, and the shown form stays above its owner and closes with it.
		/// </summary>
		internal static void ShowFormWithOwner(object form, object owner)
		{
			((Form)form).Show((IWin32Window)owner);
		}
		internal static Color GetBlackColor()
		{
			return Color.Black;
		}
		internal static void DisposeObject(object target)
		{
			((IDisposable)target).Dispose();
		}
		/// <summary>
		/// Form.Dispose(bool) is protected, so it can only be called here on an instance cast to
		/// frmCRM; true also releases managed components.
		/// </summary>
		internal static void DisposeForm(object form, bool disposing)
		{
			((frmCRM)form).Dispose(disposing);
		}
		/// <summary>
		/// Resolves an integer token through TypeHandleResolver; GetTypeFromHandle turns the handle
		/// into a Type.
		/// </summary>
		internal static RuntimeTypeHandle GetTypeHandleByToken(int token)
		{
			return RuntimeTypeResolver.TypeHandleResolver.gIHqUy1FBSsI7(token);
		}
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}
		/// <summary>
		/// Defers layout of the control until ResumeLayout is called, so many property changes
		/// cause one layout pass.
		/// </summary>
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}
		/// <summary>
		/// ISupportInitialize lets the component defer validation of its property values until
		/// EndInit.
		/// </summary>
		internal static void BeginComponentInit(object component)
		{
			((ISupportInitialize)component).BeginInit();
		}
		internal static object GetPanel2(object splitContainer)
		{
			return ((SplitContainer)splitContainer).Panel2;
		}
		/// <summary>
		/// Calls the same SuspendLayout as SuspendControlLayout.
		/// </summary>
		internal static void PauseControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}
		/// <summary>
		/// SystemColors.Control follows the user's Windows colour scheme, unlike the fixed colours
		/// returned by the other helpers.
		/// </summary>
		internal static Color GetControlSystemColor()
		{
			return SystemColors.Control;
		}
		internal static void SetToolStripBackColor(object toolStrip, Color value)
		{
			((ToolStrip)toolStrip).BackColor = value;
		}
		/// <summary>
		/// Item images are scaled to this size when their ImageScaling is SizeToFit.
		/// </summary>
		internal static void SetToolStripImageScalingSize(object toolStrip, Size value)
		{
			((ToolStrip)toolStrip).ImageScalingSize = value;
		}
		internal static object GetToolStripItems(object toolStrip)
		{
			return ((ToolStrip)toolStrip).Items;
		}
		/// <summary>
		/// Array covariance lets an array of a derived item type, such as ToolStripButton[], pass
		/// the cast; other arrays throw InvalidCastException.
		/// </summary>
		internal static void AddToolStripItems(object items, object range)
		{
			((ToolStripItemCollection)items).AddRange((ToolStripItem[])range);
		}
		internal static void SetControlLocation(object control, Point value)
		{
			((Control)control).Location = value;
		}
		internal static void SetStatusStripPadding(object statusStrip, Padding value)
		{
			((StatusStrip)statusStrip).Padding = value;
		}
		internal static void SetControlSize(object control, Size value)
		{
			((Control)control).Size = value;
		}
		internal static void SetControlTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}
		internal static void SetControlText(object control, object value)
		{
			((Control)control).Text = (string)value;
		}
		internal static void SetToolStripItemName(object item, object value)
		{
			((ToolStripItem)item).Name = (string)value;
		}
		internal static void SetToolStripItemSize(object item, Size value)
		{
			((ToolStripItem)item).Size = value;
		}
		/// <summary>
		/// A spring label takes whatever width is left over in a StatusStrip, pushing later items
		/// to the far edge.
		/// </summary>
		internal static void SetStatusLabelSpring(object label, bool value)
		{
			((ToolStripStatusLabel)label).Spring = value;
		}
		internal static void SetToolStripItemTextAlign(object item, ContentAlignment value)
		{
			((ToolStripItem)item).TextAlign = value;
		}
		internal static void SetToolStripGripStyle(object toolStrip, ToolStripGripStyle value)
		{
			((ToolStrip)toolStrip).GripStyle = value;
		}
		internal static void SetControlPadding(object control, Padding value)
		{
			((Control)control).Padding = value;
		}
		/// <summary>
		/// ResourceManager.GetObject returns null when no resource has that name, so callers
		/// receive null rather than an exception.
		/// </summary>
		internal static object GetResourceObject(object resources, object name)
		{
			return ((System.Resources.ResourceManager)resources).GetObject((string)name);
		}
		internal static Color GetMagentaColor()
		{
			return Color.Magenta;
		}
		/// <summary>
		/// Pixels of this colour in the item's image are drawn transparent; paired with
		/// Color.Magenta this hides magenta backgrounds.
		/// </summary>
		internal static void SetToolStripTransparentColor(object item, Color value)
		{
			((ToolStripItem)item).ImageTransparentColor = value;
		}
		/// <summary>
		/// Uses +=, so attaching the same handler twice makes it run twice per click.
		/// </summary>
		internal static void AddToolStripItemClickHandler(object item, object handler)
		{
			((ToolStripItem)item).Click += (EventHandler)handler;
		}
		internal static void SetToolStripComboBoxDropDownStyle(object comboBox, ComboBoxStyle value)
		{
			((ToolStripComboBox)comboBox).DropDownStyle = value;
		}
		/// <summary>
		/// Enter and Leave fire when focus moves into or out of the hosted control.
		/// </summary>
		internal static void AddControlHostEnterHandler(object host, object handler)
		{
			((ToolStripControlHost)host).Enter += (EventHandler)handler;
		}
		internal static void AddControlHostLeaveHandler(object host, object handler)
		{
			((ToolStripControlHost)host).Leave += (EventHandler)handler;
		}
		internal static void SetToolStripItemAlignment(object item, ToolStripItemAlignment value)
		{
			((ToolStripItem)item).Alignment = value;
		}
		internal static void SetSplitContainerDock(object splitContainer, DockStyle value)
		{
			((SplitContainer)splitContainer).Dock = value;
		}
		/// <summary>
		/// The fixed panel keeps its size when the container is resized, and the other panel
		/// absorbs the change.
		/// </summary>
		internal static void SetSplitContainerFixedPanel(object splitContainer, FixedPanel value)
		{
			((SplitContainer)splitContainer).FixedPanel = value;
		}
		internal static void SetControlMargin(object control, Padding value)
		{
			((Control)control).Margin = value;
		}
		internal static Color GetWhiteColor()
		{
			return Color.White;
		}
		internal static void SetControlBackColor(object control, Color value)
		{
			((Control)control).BackColor = value;
		}
		/// <summary>
		/// The container rejects distances its panel minimum sizes cannot accommodate, so the value
		/// must fit the current width.
		/// </summary>
		internal static void SetSplitterDistance(object splitContainer, int value)
		{
			((SplitContainer)splitContainer).SplitterDistance = value;
		}
		internal static void SetSplitterWidth(object splitContainer, int value)
		{
			((SplitContainer)splitContainer).SplitterWidth = value;
		}
		internal static void SetAllowUserToAddRows(object grid, bool value)
		{
			((DataGridView)grid).AllowUserToAddRows = value;
		}
		internal static void SetAllowUserToDeleteRows(object grid, bool value)
		{
			((DataGridView)grid).AllowUserToDeleteRows = value;
		}
		internal static void SetAllowUserToResizeRows(object grid, bool value)
		{
			((DataGridView)grid).AllowUserToResizeRows = value;
		}
		/// <summary>
		/// With false the grid creates no columns from its data source, so only columns added
		/// through AddGridColumns appear.
		/// </summary>
		internal static void SetAutoGenerateColumns(object grid, bool value)
		{
			((DataGridView)grid).AutoGenerateColumns = value;
		}
		internal static void SetGridBackgroundColor(object grid, Color value)
		{
			((DataGridView)grid).BackgroundColor = value;
		}
		internal static void SetGridBorderStyle(object grid, BorderStyle value)
		{
			((DataGridView)grid).BorderStyle = value;
		}
		internal static void SetGridColumnHeadersHeightSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode value)
		{
			((DataGridView)grid).ColumnHeadersHeightSizeMode = value;
		}
		/// <summary>
		/// Same array covariance rule as AddToolStripItems: a derived column array type such as
		/// DataGridViewTextBoxColumn[] also casts.
		/// </summary>
		internal static void AddGridColumns(object columns, object range)
		{
			((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])range);
		}
		internal static void SetGridDataSource(object grid, object value)
		{
			((DataGridView)grid).DataSource = value;
		}
		internal static void SetGridMultiSelect(object grid, bool value)
		{
			((DataGridView)grid).MultiSelect = value;
		}
		internal static void SetGridReadOnly(object grid, bool value)
		{
			((DataGridView)grid).ReadOnly = value;
		}
		internal static void SetGridRowHeadersVisible(object grid, bool value)
		{
			((DataGridView)grid).RowHeadersVisible = value;
		}
		/// <summary>
		/// Rows created after a change to this template take its settings; rows already in the grid
		/// keep theirs.
		/// </summary>
		internal static object GetGridRowTemplate(object grid)
		{
			return ((DataGridView)grid).RowTemplate;
		}
		internal static void SetGridRowHeight(object row, int value)
		{
			((DataGridViewRow)row).Height = value;
		}
		internal static void SetGridSelectionMode(object grid, DataGridViewSelectionMode value)
		{
			((DataGridView)grid).SelectionMode = value;
		}
		/// <summary>
		/// CellFormatting fires for every cell painted, so the handler runs often and should stay
		/// cheap.
		/// </summary>
		internal static void AddGridCellFormattingHandler(object grid, object handler)
		{
			((DataGridView)grid).CellFormatting += (DataGridViewCellFormattingEventHandler)handler;
		}
		internal static void AddGridDataErrorHandler(object grid, object handler)
		{
			((DataGridView)grid).DataError += (DataGridViewDataErrorEventHandler)handler;
		}
		internal static void SetGridColumnDataPropertyName(object column, object value)
		{
			((DataGridViewColumn)column).DataPropertyName = (string)value;
		}
		internal static void SetGridColumnHeaderText(object column, object value)
		{
			((DataGridViewColumn)column).HeaderText = (string)value;
		}
		internal static void SetGridColumnName(object column, object value)
		{
			((DataGridViewColumn)column).Name = (string)value;
		}
		/// <summary>
		/// DataGridViewBand is the base of both rows and columns, so this works on either.
		/// </summary>
		internal static void SetGridBandReadOnly(object band, bool value)
		{
			((DataGridViewBand)band).ReadOnly = value;
		}
		internal static void SetGridBandVisible(object band, bool value)
		{
			((DataGridViewBand)band).Visible = value;
		}
		/// <summary>
		/// DataMember names the list inside the BindingSource's DataSource that the source exposes,
		/// such as a table of a DataSet.
		/// </summary>
		internal static void SetBindingDataMember(object bindingSource, object value)
		{
			((BindingSource)bindingSource).DataMember = (string)value;
		}
		internal static void SetBindingDataSource(object bindingSource, object value)
		{
			((BindingSource)bindingSource).DataSource = value;
		}
		/// <summary>
		/// CurrentChanged fires when the current item changes, including after the data source or
		/// member is replaced.
		/// </summary>
		internal static void AddBindingCurrentChangedHandler(object bindingSource, object handler)
		{
			((BindingSource)bindingSource).CurrentChanged += (EventHandler)handler;
		}
		internal static void SetDataSetName(object dataSet, object value)
		{
			((DataSet)dataSet).DataSetName = (string)value;
		}
		/// <summary>
		/// Decides whether the schema is written when the data set is serialized.
		/// </summary>
		internal static void SetDataSetSchemaSerializationMode(object dataSet, SchemaSerializationMode value)
		{
			((DataSet)dataSet).SchemaSerializationMode = value;
		}
		internal static void SetControlFont(object control, object value)
		{
			((Control)control).Font = (Font)value;
		}
		/// <summary>
		/// Casts to MyToolStrip; any other strip type throws InvalidCastException.
		/// </summary>
		internal static void SetMyToolStripPageSize(object toolStrip, int value)
		{
			((MyToolStrip)toolStrip).PageSize = value;
		}
		internal static void AddMyToolStripPageChangingHandler(object toolStrip, object handler)
		{
			((MyToolStrip)toolStrip).PageChanging += (PageChangingEventHandler)handler;
		}
		/// <summary>
		/// Scaling uses the ratio of current to design dimensions: designed at 96 DPI and run at
		/// 120 DPI in Dpi mode, sizes grow by 1.25.
		/// </summary>
		internal static void SetContainerAutoScaleDimensions(object container, SizeF value)
		{
			((ContainerControl)container).AutoScaleDimensions = value;
		}
		internal static void SetContainerAutoScaleMode(object container, AutoScaleMode value)
		{
			((ContainerControl)container).AutoScaleMode = value;
		}
		/// <summary>
		/// ClientSize excludes the border and title bar, so the whole window ends up larger than
		/// this value.
		/// </summary>
		internal static void SetFormClientSize(object form, Size value)
		{
			((Form)form).ClientSize = value;
		}
		internal static object GetControlChildren(object control)
		{
			return ((Control)control).Controls;
		}
		internal static void SetFormMargin(object form, Padding value)
		{
			((Form)form).Margin = value;
		}
		internal static void SetControlName2(object control, object value)
		{
			((Control)control).Name = (string)value;
		}
		/// <summary>
		/// Takes effect only if set before the form is first shown.
		/// </summary>
		internal static void SetFormStartPosition(object form, FormStartPosition value)
		{
			((Form)form).StartPosition = value;
		}
	}
}
