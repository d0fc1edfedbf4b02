using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using HistoryBuffer;
using ScreenCapture;
using WeChat.Forms;

namespace WeChat.Controls
{
    /// <summary>
    /// The screenshot tool's core: its fields and accessors, the start-up wiring, the screen grab,
    /// the pointer, key and paint overrides and the toolbar handlers. The form covers the screen
    /// with a copy of it; a drag selects an area, the toolbar marks it up, and accept hands the
    /// cropped image to the CaptureImageCompleted listener (null when the tool exits).
    /// </summary>
    public partial class CaptureImageTool : Form
    {
        private static readonly Font headingFont;
        private static readonly string DefaultText;

        private IContainer components;
        private ToolTip toolTip;
        private TextBox textInput;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem saveMenuItem;
        private ToolStripMenuItem copyMenuItem;
        private ToolStripSeparator separator1;
        private ToolStripMenuItem colorMenuItem;
        private ToolStripMenuItem fontMenuItem;
        private ToolStripSeparator separator2;
        private ToolStripMenuItem clearMenuItem;
        private ColorSelector colorSelector;
        private DrawToolsControl drawTools;
        private SaveFileDialog saveDialog;

        private Rectangle selectionRect;
        private Rectangle selectRectangle;
        private Point startPoint;
        private Point endPoint;
        private Image capturedImage;
        private CaptureImageCompletedHandler captureCompleted;
        private HandlePosition handlePosition;
        private readonly Dictionary<HandlePosition, Rectangle> handleRectangles = new Dictionary<HandlePosition, Rectangle>();
        private readonly List<Point> linePoints = new List<Point>();
        private readonly EntryBuffer canvas = new EntryBuffer();
        private readonly CaptureImageToolColorTable colorTable = new CaptureImageToolColorTable();
        private bool selecting;
        private bool drawing;

        public CaptureImageTool()
        {
            InitializeComponent();
            InitializeCapture();
        }

        public event CaptureImageCompletedHandler CaptureImageCompleted
        {
            add { captureCompleted += value; }
            remove { captureCompleted -= value; }
        }

        /// <summary>
        /// 截取的图片
        /// </summary>
        public Image Image
        {
            get { return capturedImage; }
        }

        public Cursor SelectCursor
        {
            get { return Cursors.Cross; }
        }

        private Rectangle GetSelectRectangle() => selectRectangle;
        private void SetSelectRectangle(Rectangle value) => selectRectangle = value;
        private Rectangle GetCaptureRectangle() => GetSelectRectangle();
        private Rectangle GetSelectedRectangle(int left, int top, int right, int bottom) => Rectangle.FromLTRB(left, top, right, bottom);
        private HandlePosition GetHandlePosition() => handlePosition;
        private void SetHandlePosition(HandlePosition value) => handlePosition = value;
        private Dictionary<HandlePosition, Rectangle> GetHandleRectangles() => handleRectangles;
        private List<Point> GetLinePoints() => linePoints;
        private EntryBuffer GetCanvas() => canvas;
        private List<HistoryEntry> GetDrawItems() => canvas.Entries();
        private Color GetCurrentColor() => colorSelector.SelectedColor;
        private int GetCurrentFontSize() => colorSelector.FontSize;
        private DrawStyle GetCurrentDrawStyle() => drawTools.DrawStyle;
        private Font GetTextFont() => new Font(textInput.Font.FontFamily, GetCurrentFontSize());
        private bool HasSelection() => !GetSelectRectangle().IsEmpty;

        private void InitializeCapture()
        {
            SetFormOpacity(this, 0d);
            ApplyControlStyle(this, ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            SetVisible(this.drawTools, false);
            SetVisible(this.colorSelector, false);
            SetVisible(this.textInput, false);
            SetTopMost(this, true);
            SetShowInTaskbar(this, false);
            SetBorderStyle(this, FormBorderStyle.None);
            SetBounds(this, GetScreenBounds(this));
            SetBackgroundImage(this, CaptureScreen());
            SetFormOpacity(this, 100d);
            SetCursor(this, this.SelectCursor);
            AddLostFocusHandler(this.textInput, new EventHandler(ApplyTextProperties));
            AddColorChangedHandler(this.colorSelector, new EventHandler(ApplyTextStyle));
            AddButtonExitClickHandler(this.drawTools, new EventHandler(OnFormClosed));
            AddButtonAcceptClickHandler(this.drawTools, new EventHandler(AcceptCapture));
            AddButtonSaveClickHandler(this.drawTools, new EventHandler(OnSaveClick));
            AddButtonRedoClickHandler(this.drawTools, new EventHandler(OnSelectionChanged));
            AddButtonDrawStyleClickHandler(this.drawTools, new EventHandler(OnDrawStyleChanged));
            AddCheckBoxHideClickHandler(this.drawTools, new EventHandler(OnFormLoad));
        }

        /// <summary>
        /// Copies the screen into a new 32-bit bitmap of the screen's size. The program's
        /// NativeDisplay BitBlt from the desktop window's device context exists only on Windows, so
        /// the copy is taken with Graphics.CopyFromScreen, which Mono does on X11 as well.
        /// </summary>
        private Image CaptureScreen()
        {
            Rectangle rect = GetScreenBounds(this);
            Bitmap dstBmp = new Bitmap(rect.Width, rect.Height, PixelFormat.Format32bppArgb);
            using (Graphics dstDC = Graphics.FromImage(dstBmp))
            {
                dstDC.CopyFromScreen(rect.Location, Point.Empty, rect.Size, CopyPixelOperation.SourceCopy);
            }
            return dstBmp;
        }

        /// <summary>
        /// With a selection, the crop is rendered and handed on; without one the listener gets
        /// null. The window closes in both cases.
        /// </summary>
        private void AcceptCapture(object sender, EventArgs e)
        {
            if (HasSelection())
            {
                RenderCapture();
                if (captureCompleted != null)
                {
                    RaiseCaptureCompleted(captureCompleted, capturedImage);
                }
            }
            else if (captureCompleted != null)
            {
                RaiseCaptureCompleted(captureCompleted, null);
            }
            CloseWindow(this);
        }

        private void OnFormClosed(object sender, EventArgs e)
        {
            if (captureCompleted != null)
            {
                RaiseCaptureCompleted(captureCompleted, null);
            }
            CloseWindow(this);
        }

        /// <summary>
        /// Undo: removes the last mark; with none left, clears the selection.
        /// </summary>
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            if (GetSurfaceValue(GetCanvas()) > 0)
            {
                IsSurfaceActive(GetCanvas());
                Invalidate();
            }
            else if (HasSelection())
            {
                ResetState();
                Invalidate();
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            if (Owner == null)
            {
                return;
            }
            ResetState();
            Opacity = 0d;
            BackgroundImage = null;
            frmMain mainForm = (frmMain)GetOwner(this);
            mainForm.Opacity = GetHideParent(this.drawTools) ? 0 : 100;
            ProcessPendingEvents();
            Bounds = GetScreenBounds(this);
            BackgroundImage = CaptureScreen();
            Invalidate();
            Cursor = SelectCursor;
            Opacity = 100d;
            KeyPreview = true;
        }

        private void OnDrawStyleChanged(object sender, EventArgs e)
        {
            switch (GetCurrentDrawStyle())
            {
                case DrawStyle.Text:
                    ApplyFontStyle(this.colorSelector);
                    break;
                default:
                    return;
                case DrawStyle.None:
                    UpdatePaletteVisibility();
                    return;
                case DrawStyle.Rectangle:
                case DrawStyle.Ellipse:
                case DrawStyle.Arrow:
                case DrawStyle.Line:
                    ResetColorSelector(this.colorSelector);
                    break;
            }
            PositionColorSelector();
            if (GetHandlePosition() != HandlePosition.NULL)
            {
                SetHandlePosition(HandlePosition.NULL);
            }
        }

        /// <summary>
        /// Fixes the text typed into the editor into the last text mark; an empty text removes
        /// that mark.
        /// </summary>
        private void ApplyTextProperties(object sender, EventArgs e)
        {
            if (!this.textInput.Visible)
            {
                return;
            }
            string text = this.textInput.Text;
            Font font = this.textInput.Font;
            Color color = this.textInput.ForeColor;
            ResetTextBox();
            if (GetSurfaceValue(GetCanvas()) > 0)
            {
                HistoryEntry shape = GetCanvas().Entries()[GetSurfaceValue(GetCanvas()) - 1];
                if (GetPalette(shape) == DrawOperation.Text)
                {
                    TextAnnotation textControl = GetThemeObject(shape) as TextAnnotation;
                    if (!IsLabelEnabled(textControl))
                    {
                        if (IsTextEmpty(text))
                        {
                            IsSurfaceActive(GetCanvas());
                        }
                        else
                        {
                            SetThemeColor(shape, color);
                            SetLabelFont(textControl, font);
                            SetLabelText(textControl, text);
                            SetLabelFlag(textControl, true);
                        }
                    }
                }
            }
            Invalidate();
        }

        private void ApplyTextStyle(object sender, EventArgs e)
        {
            if (GetCurrentDrawStyle() == DrawStyle.Text && this.textInput.Visible)
            {
                this.textInput.ForeColor = GetCurrentColor();
            }
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            if (!HasSelection())
            {
                return;
            }
            SetDialogTitle(this.saveDialog, CreateDialogObject());
            if (ShowDialogResult(this.saveDialog) != DialogResult.OK)
            {
                return;
            }
            RenderCapture();
            string filePath = (string)GetFileName(this.saveDialog);
            int num = FindLastCharIndex(filePath, '.');
            string extension = (string)ToLowerText(GetSubstring(filePath, num + 1, GetTextLength(filePath) - num - 1));
            object imageFormat = GetJpegFormat();
            if (AreStringsEqual(extension, "png"))
            {
                imageFormat = GetPngFormat();
            }
            else if (AreStringsEqual(extension, "gif"))
            {
                imageFormat = GetGifFormat();
            }
            SaveImageToFile(this.Image, filePath, imageFormat);
            if (captureCompleted != null)
            {
                RaiseCaptureCompleted(captureCompleted, null);
            }
            CloseWindow(this);
        }

        /// <summary>
        /// Draws the background and the marks onto a form-sized bitmap and keeps the selection's
        /// part of it in capturedImage.
        /// </summary>
        private void RenderCapture()
        {
            using (Bitmap bitmap = new Bitmap(GetControlWidth(this), GetControlHeight2(this), PixelFormat.Format32bppArgb))
            {
                Graphics graphics = (Graphics)CreateGraphicsFromImage(bitmap);
                SetInterpolationMode(graphics, InterpolationMode.HighQualityBicubic);
                SetSmoothingMode(graphics, SmoothingMode.AntiAlias);
                DrawImageAt(graphics, GetBackgroundImage(this), Point.Empty);
                DrawShapes(graphics);
                FlushGraphics(graphics);
                DisposeGraphics(graphics);
                Rectangle selection = GetSelectRectangle();
                Bitmap result = new Bitmap(selection.Width, selection.Height, PixelFormat.Format32bppArgb);
                Graphics resultGraphics = (Graphics)CreateGraphicsFromImage(result);
                DrawImageScaled(resultGraphics, bitmap, 0, 0, selection, GraphicsUnit.Pixel);
                FlushGraphics(resultGraphics);
                DisposeGraphics(resultGraphics);
                capturedImage = result;
            }
        }

        /// <summary>
        /// Draws every recorded mark: rectangles, ellipses, arrows, lines and fixed texts.
        /// </summary>
        private void DrawShapes(Graphics g)
        {
            foreach (HistoryEntry entry in GetCanvas().Entries())
            {
                using (Pen pen = new Pen(entry.Color(), 2f))
                {
                    switch (GetPalette(entry))
                    {
                        case DrawOperation.Rectangle:
                            DrawBorder(g, pen, (Rectangle)GetThemeObject(entry));
                            break;
                        case DrawOperation.Ellipse:
                            DrawEllipseShape(g, pen, (Rectangle)GetThemeObject(entry));
                            break;
                        case DrawOperation.Arrow:
                            Point[] points = (Point[])GetThemeObject(entry);
                            SetCustomEndCap(pen, new AdjustableArrowCap(4f, 4f));
                            DrawLineSegment(g, pen, points[0], points[1]);
                            break;
                        case DrawOperation.Line:
                            DrawPolyline(g, pen, GetThemeObject(entry));
                            break;
                        case DrawOperation.Text:
                            TextAnnotation text = (TextAnnotation)GetThemeObject(entry);
                            if (IsLabelEnabled(text))
                            {
                                using (Brush brush = new SolidBrush(entry.Color()))
                                {
                                    DrawTextString(g, GetLabelText(text), GetLabelTag(text), brush, ToRectangleF(GetLabelBounds(text)));
                                }
                            }
                            break;
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            RaisePaint(this, e);
            Graphics g = (Graphics)GetGraphics(e);
            SetSmoothingMode(g, SmoothingMode.AntiAlias);
            Rectangle selection = GetSelectRectangle();
            Rectangle client = ClientRectangle;
            using (Brush dim = new SolidBrush(MakeColorWithAlpha(120, GetNormalBackColor(colorTable))))
            {
                if (selection.IsEmpty)
                {
                    FillRegion(g, dim, client);
                    return;
                }
                FillRegion(g, dim, CreateRectangle(0, 0, client.Width, selection.Top));
                FillRegion(g, dim, CreateRectangle(0, selection.Bottom, client.Width, client.Height - selection.Bottom));
                FillRegion(g, dim, CreateRectangle(0, selection.Top, selection.Left, selection.Height));
                FillRegion(g, dim, CreateRectangle(selection.Right, selection.Top, client.Width - selection.Right, selection.Height));
            }
            DrawShapes(g);
            if (drawing)
            {
                DrawPreview(g);
            }
            using (Pen border = new Pen(GetBorderColor(colorTable)))
            {
                DrawBorder(g, border, selection);
            }
            using (Brush handle = new SolidBrush(GetPressedBackColor(colorTable)))
            {
                foreach (Rectangle rect in GetHandleRectangles().Values)
                {
                    FillRegion(g, handle, rect);
                }
            }
            string size = (string)FormatText("{0} x {1}", selection.Width, selection.Height);
            Size textSize = MeasureTextSize(size, headingFont);
            Rectangle label = CreateRectangle(selection.X, Math.Max(0, selection.Y - textSize.Height - 2), textSize.Width + 16, textSize.Height);
            FillRegion(g, GetBlackBrush(), label);
            DrawTextLabel(g, size, headingFont, label, GetWhiteColor());
        }

        /// <summary>
        /// The mark being dragged, before the pointer is released.
        /// </summary>
        private void DrawPreview(Graphics g)
        {
            using (Pen pen = new Pen(GetCurrentColor(), 2f))
            {
                Rectangle rect = ClampRectangle(GetSelectedRectangle(startPoint.X, startPoint.Y, endPoint.X, endPoint.Y));
                switch (GetCurrentDrawStyle())
                {
                    case DrawStyle.Rectangle:
                    case DrawStyle.Text:
                        DrawBorder(g, pen, rect);
                        break;
                    case DrawStyle.Ellipse:
                        DrawEllipseShape(g, pen, rect);
                        break;
                    case DrawStyle.Arrow:
                        SetCustomEndCap(pen, new AdjustableArrowCap(4f, 4f));
                        DrawLineSegment(g, pen, startPoint, endPoint);
                        break;
                    case DrawStyle.Line:
                        if (GetPointCount(GetLinePoints()) > 1)
                        {
                            DrawPolyline(g, pen, ToPointArray(GetLinePoints()));
                        }
                        break;
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            RaiseMouseDown(this, e);
            if (GetMouseButton(e) != MouseButtons.Left)
            {
                return;
            }
            Point location = GetMouseLocation(e);
            startPoint = location;
            endPoint = location;
            if (GetCurrentDrawStyle() == DrawStyle.None || !HasSelection())
            {
                if (!HasSelection())
                {
                    selecting = true;
                    selectionRect = new Rectangle(location, Size.Empty);
                }
                else
                {
                    UpdateCursor(location);
                    selectionRect = GetSelectRectangle();
                    if (GetHandlePosition() != HandlePosition.NULL)
                    {
                        UpdateToolBarVisibility();
                    }
                }
                return;
            }
            if (GetCaptureRectangle().Contains(location))
            {
                ApplyTextProperties(this, EventArgs.Empty);
                drawing = true;
                UpdateSelection(false);
                if (GetCurrentDrawStyle() == DrawStyle.Line)
                {
                    ClearPoints(GetLinePoints());
                    GetLinePoints().Add(location);
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            RaiseMouseMove(this, e);
            Point location = GetMouseLocation(e);
            if (GetMouseButton(e) != MouseButtons.Left)
            {
                if (HasSelection() && GetCurrentDrawStyle() == DrawStyle.None)
                {
                    UpdateCursor(location);
                }
                return;
            }
            if (selecting)
            {
                selectionRect = GetSelectedRectangle(startPoint.X, startPoint.Y, location.X, location.Y);
                SetSelectRectangle(ClampRectangle(selectionRect));
                CreateHandleRectangles();
            }
            else if (drawing)
            {
                endPoint = location;
                if (GetCurrentDrawStyle() == DrawStyle.Line)
                {
                    GetLinePoints().Add(location);
                }
            }
            else if (GetHandlePosition() != HandlePosition.NULL)
            {
                ResizeSelection(location);
                CreateHandleRectangles();
            }
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            RaiseMouseUp(this, e);
            Point location = GetMouseLocation(e);
            if (GetMouseButton(e) == MouseButtons.Right)
            {
                if (HasSelection())
                {
                    ResetState();
                }
                else
                {
                    OnFormClosed(this, EventArgs.Empty);
                }
                return;
            }
            if (GetMouseButton(e) != MouseButtons.Left)
            {
                return;
            }
            if (drawing)
            {
                drawing = false;
                endPoint = location;
                UpdateSelection(true);
                DrawCurrentShape(location);
            }
            else if (selecting || GetHandlePosition() != HandlePosition.NULL)
            {
                selecting = false;
                if (HasSelection())
                {
                    CreateHandleRectangles();
                    PositionToolBar();
                }
            }
            Invalidate();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            RaiseMouseDoubleClick(this, e);
            if (GetCurrentDrawStyle() == DrawStyle.None && GetCaptureRectangle().Contains(GetMouseLocation(e)))
            {
                AcceptCapture(this, EventArgs.Empty);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            RaiseKeyDown(this, e);
            if (GetKeyData(e) == Keys.Escape)
            {
                OnFormClosed(this, EventArgs.Empty);
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            RaiseClosing(this, e);
            UpdateSelection(true);
        }
    }
}
