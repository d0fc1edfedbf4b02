/*
 * Static helpers for the capture window's drawing, layout, event wiring, text and file-saving
 * steps. Each helper takes its operands as object, casts them to one fixed Windows Forms, GDI+ or
 * application type, and forwards a single call. A wrong argument type throws InvalidCastException,
 * and a null target throws NullReferenceException at the forwarded member access. The helpers keep
 * no state of their own, so any call order comes from their callers. They include the pen, brush,
 * text, dialog, cursor and window-setting steps that region selection, annotation and the accept
 * and save actions are built from.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Enums;
using Geometry;
using RuntimeTypeResolver;
using SessionProvider;
using Shapes;
using Shapes2;
using StringTable;
using TextModels;

// 命名空间
namespace WeChat.Controls
{
    public partial class CaptureImageTool : Form
    {
        /// <summary>
        /// Draws only the outline; the pen width straddles the rectangle edge, so a wide pen
        /// reaches outside rect.
        /// </summary>
        internal static void DrawPenRectangle(object graphics, object pen, Rectangle rect)
        {
            ((Graphics)graphics).DrawRectangle((Pen)pen, rect);
        }

        /// <summary>
        /// Reads the color table's pressed-state back color without changing the table.
        /// </summary>
        internal static Color GetPressedBackColor(object colorTable)
        {
            return ((CaptureImageToolColorTable)colorTable).BackColorPressed;
        }

        /// <summary>
        /// Casts to CaptureImageTool because OnClosing is protected and is reachable only from
        /// inside this class.
        /// </summary>
        internal static void RaiseClosing(object form, object e)
        {
            ((CaptureImageTool)form).OnClosing((CancelEventArgs)e);
        }

        /// <summary>
        /// Empties the rectangle map keyed by HandleKind; the dictionary object itself stays
        /// usable.
        /// </summary>
        internal static void ClearRegions(object regions)
        {
            ((Dictionary<HandleKind, Rectangle>)regions).Clear();
        }

        internal static void DisposeResource(object shape)
        {
            ((IShapeItem)shape).Dispose();
        }

        internal static void ClearPoints(object points)
        {
            ((List<Point>)points).Clear();
        }

        /// <summary>
        /// Returns the StringLookup entry for the integer id, typed as object for callers that cast
        /// it to string.
        /// </summary>
        internal static object LoadResource(int id)
        {
            return StringLookup.GetString(id);
        }

        /// <summary>
        /// Uses only placeholders {0} and {1}; a format that names {2} or higher throws
        /// FormatException.
        /// </summary>
        internal static object FormatText(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        /// <summary>
        /// TextRenderer measures with GDI, so the size matches DrawTextLine rather than
        /// DrawTextInRect, which draws with GDI+ and can lay text out slightly differently.
        /// </summary>
        internal static Size MeasureTextSize(object text, object font)
        {
            return TextRenderer.MeasureText((string)text, (Font)font);
        }

        /// <summary>
        /// Returns the full bounds, taskbar included, of the screen holding the largest part of the
        /// control.
        /// </summary>
        internal static Rectangle GetScreenBounds(object control)
        {
            return Screen.GetBounds((Control)control);
        }

        /// <summary>
        /// Returns the shared system brush, which must not be disposed by callers.
        /// </summary>
        internal static object GetBlackBrush()
        {
            return Brushes.Black;
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void DrawTextLine(object deviceContext, object text, object font, Rectangle bounds, Color foreColor)
        {
            TextRenderer.DrawText((IDeviceContext)deviceContext, (string)text, (Font)font, bounds, foreColor);
        }

        /// <summary>
        /// Converts edges to a size, for example left 10, top 20, right 110, bottom 70 gives X 10,
        /// Y 20, Width 100, Height 50; right smaller than left gives a negative width.
        /// </summary>
        internal static Rectangle RectangleFromLtrb(int left, int top, int right, int bottom)
        {
            return Rectangle.FromLTRB(left, top, right, bottom);
        }

        internal static void DrawEllipseOutline(object graphics, object pen, Rectangle rect)
        {
            ((Graphics)graphics).DrawEllipse((Pen)pen, rect);
        }

        /// <summary>
        /// Sets one of the predefined line caps, which replaces any custom cap set earlier.
        /// </summary>
        internal static void SetPenEndCap(object pen, LineCap cap)
        {
            ((Pen)pen).EndCap = cap;
        }

        /// <summary>
        /// Assigning a custom cap also switches the pen's EndCap to LineCap.Custom, so this must
        /// come after any SetPenEndCap call that should not be overridden.
        /// </summary>
        internal static void SetPenCustomEndCap(object pen, object cap)
        {
            ((Pen)pen).CustomEndCap = (CustomLineCap)cap;
        }

        internal static void DrawLinePoints(object graphics, object pen, Point start, Point end)
        {
            ((Graphics)graphics).DrawLine((Pen)pen, start, end);
        }

        /// <summary>
        /// Selects a predefined dash style; a pattern from SetPenDashPattern sets the style to
        /// Custom, so the later of the two calls wins.
        /// </summary>
        internal static void SetPenDashStyle(object pen, DashStyle style)
        {
            ((Pen)pen).DashStyle = style;
        }

        internal static void SetPenDashCap(object pen, DashCap cap)
        {
            ((Pen)pen).DashCap = cap;
        }

        /// <summary>
        /// Fills the array with the initial data bound to the field handle; the array's length and
        /// element type must match that data.
        /// </summary>
        internal static void InitializeArrayFromHandle(object array, RuntimeFieldHandle handle)
        {
            RuntimeHelpers.InitializeArray((Array)array, handle);
        }

        /// <summary>
        /// Each float is a dash or gap length in multiples of the pen width, and setting it changes
        /// DashStyle to Custom.
        /// </summary>
        internal static void SetPenDashPattern(object pen, object pattern)
        {
            ((Pen)pen).DashPattern = (float[])pattern;
        }

        internal static int GetPointCount(object points)
        {
            return ((List<Point>)points).Count;
        }

        /// <summary>
        /// ToArray returns a new array, so clearing the list afterwards with ClearPoints does not
        /// affect an array already taken.
        /// </summary>
        internal static object ToPointArray(object points)
        {
            return ((List<Point>)points).ToArray();
        }

        /// <summary>
        /// Draws connected segments through the points in order, so the count from GetPointCount
        /// decides how many segments result.
        /// </summary>
        internal static void DrawPolyline(object graphics, object pen, object points)
        {
            ((Graphics)graphics).DrawLines((Pen)pen, (Point[])points);
        }

        internal static Color ReadSourceColor(object source)
        {
            return ((ColorSource)source).GetColor();
        }

        internal static object GetElementText(object element)
        {
            return ((ITextControl)element).Text;
        }

        internal static Rectangle GetElementBounds(object element)
        {
            return ((ITextControl)element).GetBounds();
        }

        internal static object GetElementValue(object element)
        {
            return ((ITextControl)element).GetValue();
        }

        /// <summary>
        /// The conversion is exact because every int coordinate fits in a float.
        /// </summary>
        internal static RectangleF ToRectangleF(Rectangle rect)
        {
            return (RectangleF)rect;
        }

        /// <summary>
        /// Draws with GDI+, wrapping text inside the layout rectangle and clipping whatever falls
        /// outside it.
        /// </summary>
        internal static void DrawTextInRect(object graphics, object text, object font, object brush, RectangleF layout)
        {
            ((Graphics)graphics).DrawString((string)text, (Font)font, (Brush)brush, layout);
        }

        internal static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        internal static int GetControlHeight(object control)
        {
            return ((Control)control).Height;
        }

        /// <summary>
        /// GDI+ cannot create a Graphics for an image with an indexed pixel format and throws an
        /// exception in that case.
        /// </summary>
        internal static object CreateGraphicsFromImage(object image)
        {
            return Graphics.FromImage((Image)image);
        }

        /// <summary>
        /// The interpolation mode only affects images drawn after it is set, so it must come before
        /// DrawImageAt or DrawImageScaled.
        /// </summary>
        internal static void SetInterpolationMode(object graphics, InterpolationMode mode)
        {
            ((Graphics)graphics).InterpolationMode = mode;
        }

        internal static object GetBackgroundImage(object control)
        {
            return ((Control)control).BackgroundImage;
        }

        /// <summary>
        /// Draws the image at its own size with its top-left corner at location.
        /// </summary>
        internal static void DrawImageAt(object graphics, object image, Point location)
        {
            ((Graphics)graphics).DrawImage((Image)image, location);
        }

        /// <summary>
        /// Asks GDI+ to run pending operations now without waiting for them to finish.
        /// </summary>
        internal static void FlushGraphics(object graphics)
        {
            ((Graphics)graphics).Flush();
        }

        /// <summary>
        /// Copies only the source part of the image, measured in unit, to x, y on the target.
        /// </summary>
        internal static void DrawImageScaled(object graphics, object image, int x, int y, Rectangle source, GraphicsUnit unit)
        {
            ((Graphics)graphics).DrawImage((Image)image, x, y, source, unit);
        }

        /// <summary>
        /// Releases the GDI+ object; a Graphics from CreateGraphicsFromImage should be disposed
        /// before the image is saved or drawn elsewhere.
        /// </summary>
        internal static void DisposeGraphics(object graphics)
        {
            ((Graphics)graphics).Dispose();
        }

        internal static void SetForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static void ResetColorSelector(object selector)
        {
            ((ColorSelector)selector).Reset();
        }

        internal static void ApplyFontStyleChange(object selector)
        {
            ((ColorSelector)selector).ChangeToFontStyle();
        }

        internal static void SetFileDialogFilter(object dialog, object filter)
        {
            ((FileDialog)dialog).Filter = (string)filter;
        }

        internal static object GetServiceInstance()
        {
            return ResourceProvider.GetInstance();
        }

        internal static void SetFileDialogTitle(object dialog, object title)
        {
            ((FileDialog)dialog).Title = (string)title;
        }

        /// <summary>
        /// Blocks until the user closes the dialog and returns OK or Cancel.
        /// </summary>
        internal static DialogResult ShowCommonDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        internal static object GetSelectedFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }

        /// <summary>
        /// Returns -1 when the character is absent, which GetSubstring cannot accept as a start
        /// index.
        /// </summary>
        internal static int FindLastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// With "shot.PNG", the last '.' index is 4 and the length is 8, so a start of 4 and a
        /// length of 4 give ".PNG", and ToLowerCase then gives ".png".
        /// </summary>
        internal static object GetSubstring(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        /// <summary>
        /// ToLower uses the current culture, so results can differ from invariant lowering for some
        /// characters.
        /// </summary>
        internal static object ToLowerCase(object text)
        {
            return ((string)text).ToLower();
        }

        internal static object GetJpegFormat()
        {
            return ImageFormat.Jpeg;
        }

        /// <summary>
        /// Uses ordinal, case-sensitive comparison; two null strings compare equal.
        /// </summary>
        internal static bool AreStringsEqual(object left, object right)
        {
            return (string)left == (string)right;
        }

        internal static object GetPngFormat()
        {
            return ImageFormat.Png;
        }

        internal static object GetGifFormat()
        {
            return ImageFormat.Gif;
        }

        /// <summary>
        /// Writes the image in the given format, replacing any existing file of that name.
        /// </summary>
        internal static void SaveImageToFile(object image, object fileName, object format)
        {
            ((Image)image).Save((string)fileName, (ImageFormat)format);
        }

        /// <summary>
        /// Returns null for a form that has no owner.
        /// </summary>
        internal static object GetOwnerForm(object form)
        {
            return ((Form)form).Owner;
        }

        /// <summary>
        /// Form.Opacity clamps its value to the range 0.0 to 1.0.
        /// </summary>
        internal static void SetFormOpacity(object form, double opacity)
        {
            ((Form)form).Opacity = opacity;
        }

        internal static void SetControlBackgroundImage(object control, object image)
        {
            ((Control)control).BackgroundImage = (Image)image;
        }

        internal static bool GetHideParent(object tools)
        {
            return ((DrawToolsControl)tools).HideParent;
        }

        /// <summary>
        /// Does the same as SetFormOpacity.
        /// </summary>
        internal static void SetWindowOpacity(object form, double opacity)
        {
            ((Form)form).Opacity = opacity;
        }

        /// <summary>
        /// Pumps queued window messages, so event handlers, including clicks on this form, can run
        /// before it returns.
        /// </summary>
        internal static void ProcessPendingEvents()
        {
            Application.DoEvents();
        }

        internal static void SetControlBounds(object control, Rectangle bounds)
        {
            ((Control)control).Bounds = bounds;
        }

        internal static void SetKeyPreview(object form, bool value)
        {
            ((Form)form).KeyPreview = value;
        }

        /// <summary>
        /// Casts to CaptureImageTool because SetStyle is protected and reachable only from inside
        /// this class.
        /// </summary>
        internal static void SetControlStyle(object control, ControlStyles styles, bool value)
        {
            ((CaptureImageTool)control).SetStyle(styles, value);
        }

        internal static void SetControlVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        internal static void SetTopMost(object form, bool value)
        {
            ((Form)form).TopMost = value;
        }

        /// <summary>
        /// Changing ShowInTaskbar on a form whose window already exists makes Windows Forms
        /// recreate the window handle.
        /// </summary>
        internal static void SetShowInTaskbar(object form, bool value)
        {
            ((Form)form).ShowInTaskbar = value;
        }

        internal static void SetFormBorderStyle(object form, FormBorderStyle style)
        {
            ((Form)form).FormBorderStyle = style;
        }

        /// <summary>
        /// Each call adds one more subscription, so attaching the same handler twice makes it run
        /// twice per event; this holds for all the Attach helpers below.
        /// </summary>
        internal static void AttachLostFocus(object control, object handler)
        {
            ((Control)control).LostFocus += (EventHandler)handler;
        }

        internal static void AttachColorChanged(object selector, object handler)
        {
            ((ColorSelector)selector).ColorChanged += (EventHandler)handler;
        }

        internal static void AttachButtonExitClick(object tools, object handler)
        {
            ((DrawToolsControl)tools).ButtonExitClick += (EventHandler)handler;
        }

        internal static void AttachButtonAcceptClick(object tools, object handler)
        {
            ((DrawToolsControl)tools).ButtonAcceptClick += (EventHandler)handler;
        }

        internal static void AttachButtonSaveClick(object tools, object handler)
        {
            ((DrawToolsControl)tools).ButtonSaveClick += (EventHandler)handler;
        }

        internal static void AttachButtonRedoClick(object tools, object handler)
        {
            ((DrawToolsControl)tools).ButtonRedoClick += (EventHandler)handler;
        }

        internal static void AttachButtonDrawStyleClick(object tools, object handler)
        {
            ((DrawToolsControl)tools).ButtonDrawStyleClick += (EventHandler)handler;
        }

        internal static void AttachCheckBoxHideClick(object tools, object handler)
        {
            ((DrawToolsControl)tools).CheckBoxHideClick += (EventHandler)handler;
        }

        /// <summary>
        /// Locks the Graphics while the device context is out; ReleaseGraphicsHdc must be called
        /// with the same handle before the Graphics is used again.
        /// </summary>
        internal static IntPtr GetGraphicsHdc(object graphics)
        {
            return ((Graphics)graphics).GetHdc();
        }

        internal static void ReleaseGraphicsHdc(object graphics, IntPtr hdc)
        {
            ((Graphics)graphics).ReleaseHdc(hdc);
        }

        internal static object GetSizeNWSECursor()
        {
            return Cursors.SizeNWSE;
        }

        internal static object GetSizeNESWCursor()
        {
            return Cursors.SizeNESW;
        }

        internal static object GetSizeNSCursor()
        {
            return Cursors.SizeNS;
        }

        internal static object GetSizeWECursor()
        {
            return Cursors.SizeWE;
        }

        internal static object GetSizeAllCursor()
        {
            return Cursors.SizeAll;
        }

        internal static int MinOf(int left, int right)
        {
            return Math.Min(left, right);
        }

        /// <summary>
        /// Math.Abs throws OverflowException for int.MinValue, whose positive value does not fit in
        /// an int.
        /// </summary>
        internal static int AbsoluteValue(int value)
        {
            return Math.Abs(value);
        }

        /// <summary>
        /// With MinOf, this lets callers build a rectangle from two corners given in any order, for
        /// example x values 50 and 20 give left 20 and right 50.
        /// </summary>
        internal static int MaxOf(int left, int right)
        {
            return Math.Max(left, right);
        }

        /// <summary>
        /// Does the same as GetControlWidth.
        /// </summary>
        internal static int GetHostWidth(object control)
        {
            return ((Control)control).Width;
        }

        internal static int GetHostHeight(object control)
        {
            return ((Control)control).Height;
        }

        internal static void SetToolsDockStyle(object tools, DrawToolsDockStyle value)
        {
            ((DrawToolsControl)tools).DrawToolsDockStyle = value;
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void ResetDrawToolStyle(object tools)
        {
            ((DrawToolsControl)tools).ResetDrawStyle();
        }

        internal static Rectangle GetControlBounds(object control)
        {
            return ((Control)control).Bounds;
        }

        internal static DrawToolsDockStyle GetToolsDockStyle(object tools)
        {
            return ((DrawToolsControl)tools).DrawToolsDockStyle;
        }

        /// <summary>
        /// Does the same as SetControlBounds.
        /// </summary>
        internal static void ApplyControlBounds(object control, Rectangle bounds)
        {
            ((Control)control).Bounds = bounds;
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static object GetFontFamily(object font)
        {
            return ((Font)font).FontFamily;
        }

        /// <summary>
        /// Returns false when the control cannot take focus, for example while it is hidden or
        /// disabled.
        /// </summary>
        internal static bool TryFocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        /// <summary>
        /// Forwards the operation, color and extra argument to the shape, which decides how to
        /// apply them.
        /// </summary>
        internal static void ApplyDrawStyle(object shape, DrawOperation operation, Color color, object argument)
        {
            ((IShapeItem)shape).ApplyStyle(operation, color, argument);
        }

        internal static object GetControlFont2(object control)
        {
            return ((Control)control).Font;
        }

        /// <summary>
        /// Casts to CaptureImageTool because Dispose(bool) is protected; passing true also releases
        /// managed resources.
        /// </summary>
        internal static void DisposeForm(object form, bool disposing)
        {
            ((CaptureImageTool)form).Dispose(disposing);
        }

        /// <summary>
        /// Returns the TypeHandleResolver result for the token, which ToSystemType turns into a
        /// Type.
        /// </summary>
        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return TypeHandleResolver.Resolve(token);
        }

        internal static Type ToSystemType(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Does the same as SuspendControlLayout; each suspend needs a matching ResumeLayout before
        /// layout runs again.
        /// </summary>
        internal static void BeginLayoutSuspend(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Sets the properties of value from resources named after objectName, using the current UI
        /// culture.
        /// </summary>
        internal static void ApplyLocalizedResources(object resources, object value, object objectName)
        {
            ((ComponentResourceManager)resources).ApplyResources(value, (string)objectName);
        }

        internal static void SetTextBoxBorderStyle(object textBox, BorderStyle style)
        {
            ((TextBoxBase)textBox).BorderStyle = style;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }
    }
}
