using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;
using WeChat.Code;
using System.Runtime.InteropServices;
using System.IO;

namespace WeChat.Controls
{
    public partial class WChat : UserControl
    {
        #region Implementation
        /// <summary>
        /// Every helper here casts its object arguments to the named type. A wrong type throws
        /// InvalidCastException, and a null target throws NullReferenceException.
        /// </summary>
        static void SetTag(object b, object c) => ((Control)b).Tag = c;
        static void SetLabelBorderStyle(object b, BorderStyle c) => ((Label)b).BorderStyle = c;
        static void InvokeViewHistoryMsg(object b, object c) => ((ViewHistoryMsgEventHandler)b).Invoke(c);
        static object GetDragData(object b) => ((DragEventArgs)b).Data;
        static bool HasDragDataFormat(object b, object c) => ((IDataObject)b).GetDataPresent((string)c);
        static void SetDragEffect(object b, DragDropEffects c) => ((DragEventArgs)b).Effect = c;
        static object GetArrowCursor() => Cursors.Arrow;
        static void SetControlCursor(object b, object c) => ((Control)b).Cursor = (Cursor)c;
        static object GetIBeamCursor() => Cursors.IBeam;
        /// <summary>
        /// Returns null when no data of that format is present.
        /// </summary>
        static object GetDataByFormat(object b, object c) => ((IDataObject)b).GetData((string)c);
        /// <summary>
        /// Throws IndexOutOfRangeException when c is outside the array's bounds.
        /// </summary>
        static object GetArrayItem(object b, int c) => ((Array)b).GetValue(c);
        static bool IsControlKeyDown(object b) => ((KeyEventArgs)b).Control;
        static bool IsAltKeyDown(object b) => ((KeyEventArgs)b).Alt;
        static bool IsShiftKeyDown(object b) => ((KeyEventArgs)b).Shift;
        static Keys GetKeyCode(object b) => ((KeyEventArgs)b).KeyCode;
        static void SetKeyHandled(object b, bool c) => ((KeyEventArgs)b).Handled = c;
        static void ClickButton(object b) => ((Button)b).PerformClick();
        static void SelectAllText(object b) => ((TextBoxBase)b).SelectAll();
        static object GetSelectedText(object b) => ((TextBoxBase)b).SelectedText;
        /// <summary>
        /// The clipboard helpers need an STA thread. SetText also rejects a null or empty string.
        /// </summary>
        static void ClearClipboard() => Clipboard.Clear();
        static void SetClipboardText(object b) => Clipboard.SetText((string)b);
        static object GetClipboardData() => Clipboard.GetDataObject();
        static object GetCacheVoiceDir() => Config.CacheVoiceDir;
        static Guid CreateGuid() => Guid.NewGuid();
        static DialogResult ShowFormDialog(object b) => ((Form)b).ShowDialog();
        static object LoadDefaultValue() => DataModule.SettingsProvider.nlvqsDqKY5();
        /// <summary>
        /// This helper does not dispose the Graphics it returns; the caller owns it and must
        /// dispose it after reading the DPI.
        /// </summary>
        static object CreateGraphicsFromHandle(IntPtr b) => Graphics.FromHwnd(b);
        /// <summary>
        /// Dots per inch of the device. 96 is the unscaled baseline, so 144 means a scale of 1.5.
        /// </summary>
        static float GetDpiX(object b) => ((Graphics)b).DpiX;
        static float GetDpiY(object b) => ((Graphics)b).DpiY;
        static RichTextBoxSelectionTypes GetSelectionType(object b) => ((RichTextBox)b).SelectionType;
        static object GetSelectedRtf(object b) => ((RichTextBox)b).SelectedRtf;
        /// <summary>
        /// Uses the current culture's comparison. Returns -1 when the text is absent and 0 for an
        /// empty search string.
        /// </summary>
        static int FindSubstringIndex(object b, object c) => ((string)b).IndexOf((string)c);
        /// <summary>
        /// Rounds toward positive infinity, so 2.1 gives 3 and -2.1 gives -2.
        /// </summary>
        static double RoundUpValue(double b) => Math.Ceiling(b);
        /// <summary>
        /// Returns a new string and leaves the original unchanged. Throws
        /// ArgumentOutOfRangeException when c plus d runs past the end.
        /// </summary>
        static object RemoveStringRange(object b, int c, int d) => ((string)b).Remove(c, d);
        static char GetCharAt(object b, int c) => ((string)b)[c];
        static object AppendChar(object b, char c) => ((StringBuilder)b).Append(c);
        static int GetBuilderLength(object b) => ((StringBuilder)b).Length;
        /// <summary>
        /// Throws FormatException on bad text and OverflowException above 255. With
        /// NumberStyles.HexNumber, "1F" gives 31.
        /// </summary>
        static byte ParseByte(object b, NumberStyles c) => byte.Parse((string)b, c);
        static object RemoveBuilderRange(object b, int c, int d) => ((StringBuilder)b).Remove(c, d);
        /// <summary>
        /// The returned image keeps reading from the stream, so the stream must stay open until the
        /// image is saved or disposed. Closing it first can make later drawing or saving fail.
        /// </summary>
        static object LoadImageFromStream(object b) => Image.FromStream((Stream)b);
        static object ResizeImageTo(object b, int destWidth, int destHeight) => global::WeChat.Code.CImageLibrary.ResizeImage((Image)b, destWidth, destHeight);
        static void SaveImageToFile(object b, object c) => ((Image)b).Save((string)c);
        static void CloseStream(object b) => ((Stream)b).Close();
        static int GetTextLength(object b) => ((TextBoxBase)b).TextLength;
        /// <summary>
        /// Copies the items, so later changes to the list do not reach the array.
        /// </summary>
        static object ListToArray(object b) => ((List<string>)b).ToArray();
        static bool IsPreviewControlDown(object b) => ((PreviewKeyDownEventArgs)b).Control;
        /// <summary>
        /// Setting true sends the key to KeyDown instead of letting it act as a navigation key.
        /// </summary>
        static void SetPreviewIsInputKey(object b, bool c) => ((PreviewKeyDownEventArgs)b).IsInputKey = c;
        static void CutText(object b) => ((TextBoxBase)b).Cut();
        static void CopyText(object b) => ((TextBoxBase)b).Copy();
        static void PasteText(object b) => ((TextBoxBase)b).Paste();
        /// <summary>
        /// SendKeys treats characters such as +, ^, %, ~ and braces as key codes, so literal ones
        /// must be wrapped in braces.
        /// </summary>
        static void SendKeystrokes(object b) => SendKeys.Send((string)b);
        static int GetSelectionLength(object b) => ((TextBoxBase)b).SelectionLength;
        static void SetItemEnabled(object b, bool c) => ((ToolStripItem)b).Enabled = c;
        static void DisposeContainer(object b, bool c) => ((WChat)b).Dispose(c);
        /// <summary>
        /// Must be matched by EndInit once setup is done.
        /// </summary>
        static void StartInitializing(object b) => ((ISupportInitialize)b).BeginInit();
        /// <summary>
        /// Layout stays suspended until a matching ResumeLayout call, and calls nest.
        /// </summary>
        static void SuspendControlLayout(object b) => ((Control)b).SuspendLayout();
        static object GetSplitPanel2(object b) => ((SplitContainer)b).Panel2;
        static void PauseControlLayout(object b) => ((Control)b).SuspendLayout();
        static void SetSplitDock(object b, DockStyle c) => ((SplitContainer)b).Dock = c;
        static void SetSplitFixedPanel(object b, FixedPanel c) => ((SplitContainer)b).FixedPanel = c;
        static void SetControlLocation(object b, Point c) => ((Control)b).Location = c;
        static void SetControlName(object b, object c) => ((Control)b).Name = (string)c;
        static void SetSplitOrientation(object b, Orientation c) => ((SplitContainer)b).Orientation = c;
        static Color GetWhiteColor() => Color.White;
        static void SetControlBackColor(object b, Color c) => ((Control)b).BackColor = c;
        static Color GetWhiteSmokeColor() => Color.WhiteSmoke;
        static void SetControlSize(object b, Size c) => ((Control)b).Size = c;
        /// <summary>
        /// The distance is checked against the container's current size and panel minimum sizes, so
        /// set it after Size and Orientation or an out-of-range value throws.
        /// </summary>
        static void SetSplitterDistance(object b, int c) => ((SplitContainer)b).SplitterDistance = c;
        static void SetControlTabIndex(object b, int c) => ((Control)b).TabIndex = c;
        static Color GetLightGrayColor() => Color.LightGray;
        static void SetControlFont(object b, object c) => ((Control)b).Font = (Font)c;
        static void SetLabelTextAlign(object b, ContentAlignment c) => ((Label)b).TextAlign = c;
        static void SetControlAllowDrop(object b, bool c) => ((Control)b).AllowDrop = c;
        static void SetTextBoxBorderStyle(object b, BorderStyle c) => ((TextBoxBase)b).BorderStyle = c;
        static void SetControlContextMenuStrip(object b, object c) => ((Control)b).ContextMenuStrip = (ContextMenuStrip)c;
        static void SetRichTextDetectUrls(object b, bool c) => ((RichTextBox)b).DetectUrls = c;
        /// <summary>
        /// With shortcuts off, the box ignores its built-in Ctrl key combinations, so those keys do
        /// nothing unless a KeyDown handler acts on them.
        /// </summary>
        static void SetTextBoxShortcutsEnabled(object b, bool c) => ((TextBoxBase)b).ShortcutsEnabled = c;
        /// <summary>
        /// Handlers are only added here, so calling an Add helper twice with the same handler makes
        /// it run twice per event.
        /// </summary>
        static void AddRichTextDragDropHandler(object b, object c) => ((RichTextBox)b).DragDrop += (DragEventHandler)c;
        static void AddRichTextDragEnterHandler(object b, object c) => ((RichTextBox)b).DragEnter += (DragEventHandler)c;
        static void AddControlTextChangedHandler(object b, object c) => ((Control)b).TextChanged += (EventHandler)c;
        static void AddControlKeyDownHandler(object b, object c) => ((Control)b).KeyDown += (KeyEventHandler)c;
        static void AddControlKeyPressHandler(object b, object c) => ((Control)b).KeyPress += (KeyPressEventHandler)c;
        static void AddControlPreviewKeyDownHandler(object b, object c) => ((Control)b).PreviewKeyDown += (PreviewKeyDownEventHandler)c;
        static void AddControlValidatingHandler(object b, object c) => ((Control)b).Validating += (CancelEventHandler)c;
        static object GetToolStripItems(object b) => ((ToolStrip)b).Items;
        static void AddToolStripItemRange(object b, object c) => ((ToolStripItemCollection)b).AddRange((ToolStripItem[])c);
        /// <summary>
        /// A handler can set Cancel to keep the menu from opening.
        /// </summary>
        static void AddToolStripOpeningHandler(object b, object c) => ((ToolStripDropDown)b).Opening += (CancelEventHandler)c;
        static void SetToolStripItemName(object b, object c) => ((ToolStripItem)b).Name = (string)c;
        static void SetToolStripItemSize(object b, Size c) => ((ToolStripItem)b).Size = c;
        static void SetToolStripItemText(object b, object c) => ((ToolStripItem)b).Text = (string)c;
        static void AddToolStripItemClickHandler(object b, object c) => ((ToolStripItem)b).Click += (EventHandler)c;
        static void SetControlMargin(object b, Padding c) => ((Control)b).Margin = c;
        static object GetHandCursor() => Cursors.Hand;
        static object LoadFirstResource() => global::WeChat.Properties.Resources.cwCviqKvyq();
        static void SetPictureBoxImage(object b, object c) => ((PictureBox)b).Image = (Image)c;
        static void SetPictureBoxTabIndex(object b, int c) => ((PictureBox)b).TabIndex = c;
        static void SetPictureBoxTabStop(object b, bool c) => ((PictureBox)b).TabStop = c;
        static void AddControlClickHandler(object b, object c) => ((Control)b).Click += (EventHandler)c;
        static object LoadSecondResource() => global::WeChat.Properties.Resources.WpWc392jKY();
        static void SetControlAnchor(object b, AnchorStyles c) => ((Control)b).Anchor = c;
        static Color GetInactiveCaptionTextColor() => SystemColors.InactiveCaptionText;
        static void SetControlForeColor(object b, Color c) => ((Control)b).ForeColor = c;
        static void SetLabelImageAlign(object b, ContentAlignment c) => ((Label)b).ImageAlign = c;
        static void AddControlMouseLeaveHandler(object b, object c) => ((Control)b).MouseLeave += (EventHandler)c;
        static void AddControlMouseMoveHandler(object b, object c) => ((Control)b).MouseMove += (MouseEventHandler)c;
        static object LoadThirdResource() => global::WeChat.Properties.Resources.Djpc4DoKGW();
        static object LoadFourthResource() => global::WeChat.Properties.Resources.HEec59bGQv();
        static object LoadFifthResource() => global::WeChat.Properties.Resources.RcxNuSO0n();
        static void SetButtonUseVisualStyleBackColor(object b, bool c) => ((ButtonBase)b).UseVisualStyleBackColor = c;
        /// <summary>
        /// Auto-scaling compares these design-time dimensions with the runtime ones. With 96 by 96
        /// at design time and 144 dpi at run time, sizes grow by 1.5.
        /// </summary>
        static void SetContainerAutoScaleDimensions(object b, SizeF c) => ((ContainerControl)b).AutoScaleDimensions = c;
        static void SetContainerAutoScaleMode(object b, AutoScaleMode c) => ((ContainerControl)b).AutoScaleMode = c;
        static object GetControlCollection2(object b) => ((Control)b).Controls;
        #endregion
    }
}
