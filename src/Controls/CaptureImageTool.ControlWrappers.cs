using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace WeChat.Controls
{
    public partial class CaptureImageTool : Form
    {
        internal static void AddLostFocusHandler(object b, object c)
        {
            ((Control)b).LostFocus += (EventHandler)c;
        }

        internal static void AddColorChangedHandler(object b, object c)
        {
            ((ColorSelector)b).ColorChanged += (EventHandler)c;
        }

        internal static void AddButtonExitClickHandler(object b, object c)
        {
            ((DrawToolsControl)b).ButtonExitClick += (EventHandler)c;
        }

        internal static void AddButtonAcceptClickHandler(object b, object c)
        {
            ((DrawToolsControl)b).ButtonAcceptClick += (EventHandler)c;
        }

        internal static void AddButtonSaveClickHandler(object b, object c)
        {
            ((DrawToolsControl)b).ButtonSaveClick += (EventHandler)c;
        }

        internal static void AddButtonRedoClickHandler(object b, object c)
        {
            ((DrawToolsControl)b).ButtonRedoClick += (EventHandler)c;
        }

        internal static void AddButtonDrawStyleClickHandler(object b, object c)
        {
            ((DrawToolsControl)b).ButtonDrawStyleClick += (EventHandler)c;
        }

        internal static void AddCheckBoxHideClickHandler(object b, object c)
        {
            ((DrawToolsControl)b).CheckBoxHideClick += (EventHandler)c;
        }

        internal static IntPtr GetGraphicsHdc(object b)
        {
            // While this device context is held, the Graphics object must not be used for drawing.
            // Every call needs a matching ReleaseGraphicsHdc on the same Graphics, even when the
            // native work in between fails.
            return ((Graphics)b).GetHdc();
        }

        internal static void ReleaseGraphicsHdc(object b, IntPtr c)
        {
            ((Graphics)b).ReleaseHdc(c);
        }

        internal static object GetResizeNwseCursor()
        {
            return Cursors.SizeNWSE;
        }

        internal static object GetResizeNeswCursor()
        {
            return Cursors.SizeNESW;
        }

        internal static object GetResizeNsCursor()
        {
            return Cursors.SizeNS;
        }

        internal static object GetResizeWeCursor()
        {
            return Cursors.SizeWE;
        }

        internal static object GetMoveAllCursor()
        {
            return Cursors.SizeAll;
        }

        internal static int MinOf(int b, int c)
        {
            return Math.Min(b, c);
        }

        internal static int AbsoluteValue(int b)
        {
            // Math.Abs throws OverflowException for int.MinValue, because its positive counterpart
            // does not fit in an int.
            return Math.Abs(b);
        }

        internal static int MaxOf(int b, int c)
        {
            return Math.Max(b, c);
        }

        internal static int GetControlWidth2(object b)
        {
            return ((Control)b).Width;
        }

        internal static int GetControlHeight(object b)
        {
            return ((Control)b).Height;
        }

        internal static void SetDrawToolsDock(object b, DrawToolsDockStyle value)
        {
            ((DrawToolsControl)b).DrawToolsDockStyle = value;
        }

        internal static void SetControlLocation(object b, Point c)
        {
            ((Control)b).Location = c;
        }

        internal static void ResetDrawingStyle(object b)
        {
            ((DrawToolsControl)b).ResetDrawStyle();
        }

        internal static Rectangle GetControlBounds(object b)
        {
            // Rectangle is a struct, so this returns a copy in the parent's client coordinates.
            // Editing the copy does not move the control; pass it back through SetControlBounds.
            return ((Control)b).Bounds;
        }

        internal static DrawToolsDockStyle GetDrawToolsDock(object b)
        {
            return ((DrawToolsControl)b).DrawToolsDockStyle;
        }

        internal static void SetControlBounds(object b, Rectangle c)
        {
            ((Control)b).Bounds = c;
        }

        internal static void SetControlText(object b, object c)
        {
            ((Control)b).Text = (string)c;
        }

        internal static object GetFontFamily(object b)
        {
            return ((Font)b).FontFamily;
        }

        internal static bool FocusControl(object b)
        {
            // Returns false when the control cannot take focus, for example while it is hidden or
            // disabled.
            return ((Control)b).Focus();
        }

        internal static void ApplyColorTarget(object b, ScreenCapture.DrawOperation c, Color d, object e)
        {
            ((HistoryBuffer.EntryBuffer)b).Record(c, d, e);
        }

        internal static object GetControlFont(object b)
        {
            // Returns the parent's font when none was set on this control.
            return ((Control)b).Font;
        }

        /// <summary>
        /// Passing true releases managed resources as well. False is meant for finalizer use, where
        /// other managed objects may already be gone.
        /// </summary>
        internal static void DisposeFormInstance(object b, bool c)
        {
            ((CaptureImageTool)b).Dispose(c);
        }

        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return Metadata.TokenResolver.GetTypeHandle(token);
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle b)
        {
            return Type.GetTypeFromHandle(b);
        }

        /// <summary>
        /// Layout suspension nests as a count. Layout resumes only after as many ResumeLayout calls
        /// as SuspendLayout calls.
        /// </summary>
        internal static void SuspendControlLayout(object b)
        {
            ((Control)b).SuspendLayout();
        }

        internal static void BeginControlLayoutSuspend(object b)
        {
            ((Control)b).SuspendLayout();
        }

        /// <summary>
        /// Only resources keyed with the given name plus a dot, such as "name.Text", are applied,
        /// so the name must match the keys stored for the form.
        /// </summary>
        internal static void ApplyResourcesToControl(object b, object c, object d)
        {
            ((ComponentResourceManager)b).ApplyResources(c, (string)d);
        }

        internal static void SetTextBoxBorderStyle(object b, BorderStyle c)
        {
            ((TextBoxBase)b).BorderStyle = c;
        }

        internal static void SetControlName(object b, object c)
        {
            ((Control)b).Name = (string)c;
        }

        internal static object GetResourceString(object b, object c)
        {
            // GetString returns null for an unknown key, and throws
            // MissingManifestResourceException when no resource set can be found.
            return ((ResourceManager)b).GetString((string)c);
        }

        internal static void SetToolStripImageScalingSize(object b, Size c)
        {
            ((ToolStrip)b).ImageScalingSize = c;
        }

        internal static object GetToolStripItems(object b)
        {
            return ((ToolStrip)b).Items;
        }

        internal static void AddToolStripItemsRange(object b, object c)
        {
            ((ToolStripItemCollection)b).AddRange((ToolStripItem[])c);
        }

        internal static void SetToolStripItemName(object b, object c)
        {
            ((ToolStripItem)b).Name = (string)c;
        }

        internal static void SetUserControlBorderStyle(object b, BorderStyle c)
        {
            ((UserControl)b).BorderStyle = c;
        }

        internal static void SetDrawToolsHideParent(object b, bool value)
        {
            ((DrawToolsControl)b).HideParent = value;
        }

        internal static void SetFileDialogDefaultExt(object b, object c)
        {
            ((FileDialog)b).DefaultExt = (string)c;
        }

        /// <summary>
        /// FilterIndex is one-based, so 1 selects the first filter pair.
        /// </summary>
        internal static void SetFileDialogFilterIndex(object b, int c)
        {
            ((FileDialog)b).FilterIndex = c;
        }

        internal static void SetContainerAutoScaleMode(object b, AutoScaleMode c)
        {
            ((ContainerControl)b).AutoScaleMode = c;
        }

        internal static object GetControlCollection(object b)
        {
            return ((Control)b).Controls;
        }

        /// <summary>
        /// A control that already has a parent is removed from it when added here.
        /// </summary>
        internal static void AddControlToCollection(object b, object c)
        {
            ((Control.ControlCollection)b).Add((Control)c);
        }

        internal static void SetControlIdentifier(object b, object c)
        {
            ((Control)b).Name = (string)c;
        }

        internal static void AddFormLoadHandler(object b, object c)
        {
            ((Form)b).Load += (EventHandler)c;
        }

        /// <summary>
        /// Passing true runs any pending layout at once; false only lowers the suspend count.
        /// </summary>
        internal static void ResumeControlLayout(object b, bool c)
        {
            ((Control)b).ResumeLayout(c);
        }

        internal static void ResumeLayoutWithFlag(object b, bool c)
        {
            ((Control)b).ResumeLayout(c);
        }

        internal static void PerformControlLayout(object b)
        {
            ((Control)b).PerformLayout();
        }

        internal static object GetDefaultResourceProvider()
        {
            return Localization.ResourceStrings.Text186();
        }
    }
}
