using System;
using ScreenCapture;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using HistoryBuffer;
using Localization;

namespace WeChat.Controls;

public partial class CaptureImageTool : Form
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void RaiseMouseEnter(object b, object c)
	{
		((CaptureImageTool)b).BaseMouseEnter((EventArgs)c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetCursor(object b, object c)
	{
		((Control)b).Cursor = (Cursor)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void RaiseMouseDown(object b, object c)
	{
		((CaptureImageTool)b).BaseMouseDown((MouseEventArgs)c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool GetVisible(object b)
	{
		return ((Control)b).Visible;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Point GetMouseLocation(object b)
	{
		return ((MouseEventArgs)b).Location;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static MouseButtons GetMouseButton(object b)
	{
		return ((MouseEventArgs)b).Button;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetText(object b)
	{
		return ((Control)b).Text;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetFont(object b)
	{
		return ((Control)b).Font;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Color GetForeColor(object b)
	{
		return ((Control)b).ForeColor;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int GetSurfaceValue(object b)
	{
		return ((EntryBuffer)b).Count();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static DrawOperation GetPalette(object b)
	{
		return ((HistoryEntry)b).Key();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetThemeObject(object b)
	{
		return ((HistoryEntry)b).Tag();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool IsLabelEnabled(object b)
	{
		return ((TextAnnotation)b).IsEnabled();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool IsTextEmpty(object b)
	{
		return string.IsNullOrEmpty((string)b);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool IsSurfaceActive(object b)
	{
		return ((EntryBuffer)b).TryRemoveLast();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetThemeColor(object b, Color c)
	{
		((HistoryEntry)b).SetColor(c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetLabelFont(object b, object c)
	{
		((TextAnnotation)b).SetFont((Font)c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetLabelText(object b, object c)
	{
		((TextAnnotation)b).Text = (string)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetLabelFlag(object b, bool c)
	{
		((TextAnnotation)b).SetFlag(c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void RaiseMouseMove(object b, object c)
	{
		((CaptureImageTool)b).BaseMouseMove((MouseEventArgs)c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void RaiseKeyDown(object b, object c)
	{
		((CaptureImageTool)b).BaseKeyDown((KeyEventArgs)c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Keys GetKeyData(object b)
	{
		return ((KeyEventArgs)b).KeyData;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void RaiseCaptureCompleted(object b, object c)
	{
		((CaptureImageCompletedHandler)b).Invoke((Image)c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void CloseWindow(object b)
	{
		((Form)b).Close();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void RaiseMouseUp(object b, object c)
	{
		((CaptureImageTool)b).BaseMouseUp((MouseEventArgs)c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ResetSurface(object b)
	{
		((EntryBuffer)b).Clear2();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void RaiseMouseDoubleClick(object b, object c)
	{
		((CaptureImageTool)b).BaseMouseDoubleClick((MouseEventArgs)c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void RaisePaint(object b, object c)
	{
		((CaptureImageTool)b).BasePaint((PaintEventArgs)c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool AreRectanglesEqual(Rectangle b, Rectangle c)
	{
		return b == c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetGraphics(object b)
	{
		return ((PaintEventArgs)b).Graphics;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetSmoothingMode(object b, SmoothingMode c)
	{
		((Graphics)b).SmoothingMode = c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Color GetNormalBackColor(object b)
	{
		return ((CaptureImageToolColorTable)b).BackColorNormal;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Color MakeColorWithAlpha(int b, Color c)
	{
		return Color.FromArgb(b, c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void FillRegion(object b, object c, Rectangle d)
	{
		((Graphics)b).FillRectangle((Brush)c, d);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void DisposeObject(object b)
	{
		((IDisposable)b).Dispose();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Color GetBorderColor(object b)
	{
		return ((CaptureImageToolColorTable)b).BorderColor;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void DrawBorder(object b, object c, Rectangle d)
	{
		((Graphics)b).DrawRectangle((Pen)c, d);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Color GetPressedBackColor(object b)
	{
		return ((CaptureImageToolColorTable)b).BackColorPressed;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void RaiseClosing(object b, object c)
	{
		((CaptureImageTool)b).BaseClosing((System.ComponentModel.CancelEventArgs)c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ClearRegionCache(object b)
	{
		((System.Collections.Generic.Dictionary<HandlePosition, Rectangle>)b).Clear();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void DisposeSurface(object b)
	{
		((EntryBuffer)b).Dispose();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ClearPoints(object b)
	{
		((System.Collections.Generic.List<Point>)b).Clear();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetResource(int b)
	{
		return StringResources.StringTable.GetString(b);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object FormatText(object b, object c, object d)
	{
		return string.Format((string)b, c, d);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Size MeasureTextSize(object b, object c)
	{
		return TextRenderer.MeasureText((string)b, (Font)c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Rectangle GetScreenBounds(object b)
	{
		return Screen.GetBounds((Control)b);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetBlackBrush()
	{
		return Brushes.Black;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Color GetWhiteColor()
	{
		return Color.White;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void DrawTextLabel(object b, object c, object d, Rectangle e, Color f)
	{
		TextRenderer.DrawText((IDeviceContext)b, (string)c, (Font)d, e, f);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Rectangle CreateRectangle(int b, int c, int d, int e)
	{
		return Rectangle.FromLTRB(b, c, d, e);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void DrawEllipseShape(object b, object c, Rectangle d)
	{
		((Graphics)b).DrawEllipse((Pen)c, d);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetEndCap(object b, LineCap c)
	{
		((Pen)b).EndCap = c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetCustomEndCap(object b, object c)
	{
		((Pen)b).CustomEndCap = (CustomLineCap)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void DrawLineSegment(object b, object c, Point d, Point e)
	{
		((Graphics)b).DrawLine((Pen)c, d, e);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetDashStyle(object b, DashStyle c)
	{
		((Pen)b).DashStyle = c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetDashCap(object b, DashCap c)
	{
		((Pen)b).DashCap = c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void InitializeArrayData(object b, RuntimeFieldHandle c)
	{
		RuntimeHelpers.InitializeArray((Array)b, c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetDashPattern(object b, object c)
	{
		((Pen)b).DashPattern = (float[])c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int GetPointCount(object b)
	{
		return ((System.Collections.Generic.List<Point>)b).Count;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object ToPointArray(object b)
	{
		return ((System.Collections.Generic.List<Point>)b).ToArray();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void DrawPolyline(object b, object c, object d)
	{
		((Graphics)b).DrawLines((Pen)c, (Point[])d);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Color GetAccentColor(object b)
	{
		return ((HistoryEntry)b).Color();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetLabelText(object b)
	{
		return ((TextAnnotation)b).Text;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Rectangle GetLabelBounds(object b)
	{
		return ((TextAnnotation)b).GetBounds();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetLabelTag(object b)
	{
		return ((TextAnnotation)b).GetTag();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static RectangleF ToRectangleF(Rectangle b)
	{
		return b;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void DrawTextString(object b, object c, object d, object e, RectangleF f)
	{
		((Graphics)b).DrawString((string)c, (Font)d, (Brush)e, f);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int GetControlWidth(object b)
	{
		return ((Control)b).Width;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int GetControlHeight2(object b)
	{
		return ((Control)b).Height;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object CreateGraphicsFromImage(object b)
	{
		return Graphics.FromImage((Image)b);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetInterpolationMode(object b, InterpolationMode c)
	{
		((Graphics)b).InterpolationMode = c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetBackgroundImage(object b)
	{
		return ((Control)b).BackgroundImage;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void DrawImageAt(object b, object c, Point d)
	{
		((Graphics)b).DrawImage((Image)c, d);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void FlushGraphics(object b)
	{
		((Graphics)b).Flush();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void DrawImageScaled(object b, object c, int d, int e, Rectangle f, GraphicsUnit g)
	{
		((Graphics)b).DrawImage((Image)c, d, e, f, g);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void DisposeGraphics(object b)
	{
		((Graphics)b).Dispose();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetForeColor(object b, Color c)
	{
		((Control)b).ForeColor = c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ResetColorSelector(object b)
	{
		((ColorSelector)b).Reset();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ApplyFontStyle(object b)
	{
		((ColorSelector)b).ChangeToFontStyle();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetFileFilter(object b, object c)
	{
		((FileDialog)b).Filter = (string)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object CreateDialogObject()
	{
		return ResourceStrings.Text009();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetDialogTitle(object b, object c)
	{
		((FileDialog)b).Title = (string)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static DialogResult ShowDialogResult(object b)
	{
		return ((CommonDialog)b).ShowDialog();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetFileName(object b)
	{
		return ((FileDialog)b).FileName;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int FindLastCharIndex(object b, char c)
	{
		return ((string)b).LastIndexOf(c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int GetTextLength(object b)
	{
		return ((string)b).Length;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetSubstring(object b, int c, int d)
	{
		return ((string)b).Substring(c, d);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object ToLowerText(object b)
	{
		return ((string)b).ToLower();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetJpegFormat()
	{
		return System.Drawing.Imaging.ImageFormat.Jpeg;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool AreStringsEqual(object b, object c)
	{
		return (string)b == (string)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetPngFormat()
	{
		return System.Drawing.Imaging.ImageFormat.Png;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetGifFormat()
	{
		return System.Drawing.Imaging.ImageFormat.Gif;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SaveImageToFile(object b, object c, object d)
	{
		((Image)b).Save((string)c, (System.Drawing.Imaging.ImageFormat)d);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetOwner(object b)
	{
		return ((Form)b).Owner;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetWindowOpacity(object b, double c)
	{
		((Form)b).Opacity = c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetBackgroundImage(object b, object c)
	{
		((Control)b).BackgroundImage = (Image)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool GetHideParent(object b)
	{
		return ((DrawToolsControl)b).HideParent;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetFormOpacity(object b, double c)
	{
		((Form)b).Opacity = c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ProcessPendingEvents()
	{
		Application.DoEvents();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetBounds(object b, Rectangle c)
	{
		((Control)b).Bounds = c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetKeyPreview(object b, bool c)
	{
		((Form)b).KeyPreview = c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ApplyControlStyle(object b, ControlStyles c, bool d)
	{
		((CaptureImageTool)b).SetStyle(c, d);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetVisible(object b, bool c)
	{
		((Control)b).Visible = c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetTopMost(object b, bool c)
	{
		((Form)b).TopMost = c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetShowInTaskbar(object b, bool c)
	{
		((Form)b).ShowInTaskbar = c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetBorderStyle(object b, FormBorderStyle c)
	{
		((Form)b).FormBorderStyle = c;
	}

	private void BaseMouseEnter(EventArgs e)
	{
		base.OnMouseEnter(e);
	}

	private void BaseMouseDown(MouseEventArgs e)
	{
		base.OnMouseDown(e);
	}

	private void BaseMouseMove(MouseEventArgs e)
	{
		base.OnMouseMove(e);
	}

	private void BaseKeyDown(KeyEventArgs e)
	{
		base.OnKeyDown(e);
	}

	private void BaseMouseUp(MouseEventArgs e)
	{
		base.OnMouseUp(e);
	}

	private void BaseMouseDoubleClick(MouseEventArgs e)
	{
		base.OnMouseDoubleClick(e);
	}

	private void BasePaint(PaintEventArgs e)
	{
		base.OnPaint(e);
	}

	private void BaseClosing(System.ComponentModel.CancelEventArgs e)
	{
		base.OnClosing(e);
	}
}
