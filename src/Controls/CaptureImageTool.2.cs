/*
 * Sets up a borderless, topmost form sized to the screen, with a copy of the desktop painted as
 * its background, and wires the toolbar and text editor events. Selection state is shared between
 * two fields. selectionRect holds the raw rectangle, which may have negative width or height. The
 * normalized copy is stored through SetSelectedRectangle, and startPoint is the last pointer
 * position. UpdateCursorAt hit-tests the handle squares that BuildHandleRects builds from the
 * normalized selection and records a handle kind, which ApplyDrag then reads to decide which edges
 * follow the pointer. PositionToolbar places the drawing tools next to the selection, and
 * ResetSelection clears all of this state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Enums;

namespace WeChat.Controls
{
    /// <summary>
    /// 提供截屏功能。
    /// </summary>
    public partial class CaptureImageTool : Form
    {
        #region private method

        private void InitializeCapture()
        {
            // The form is set to opacity zero before it is resized and the screen is copied, and
            // opacity is restored only after the background image is assigned.
            SetFormOpacity(this, 0d);
            // User painting with optimized double buffering lets the full-screen background and
            // selection repaint without flicker.
            SetControlStyle(this, ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            // These child controls start hidden, and only PositionToolbar makes the toolbar
            // visible.
            SetControlVisible(this.drawTools, false);
            SetControlVisible(this.colorSelector, false);
            SetControlVisible(this.textInput, false);

            SetTopMost(this, true);
            SetShowInTaskbar(this, false);
            SetFormBorderStyle(this, FormBorderStyle.None);
            // The bounds must be set before CaptureScreen runs, because CaptureScreen copies as
            // many pixels as the form is wide and high.
            SetControlBounds(this, GetScreenBounds(this));
            SetControlBackgroundImage(this, CaptureScreen());
            SetFormOpacity(this, 100d);
            SetControlCursor(this, this.SelectCursor);

            // Each toolbar or editor event is routed to the handler named here, so changing what a
            // button does means changing the handler passed on that line.
            AttachLostFocus(this.textInput, new EventHandler(ApplyTextProperties));
            AttachColorChanged(this.colorSelector, new EventHandler(ApplyTextStyle));
            AttachButtonExitClick(this.drawTools, new EventHandler(OnFormClosed));
            AttachButtonAcceptClick(this.drawTools, new EventHandler(RaiseCaptureCompleted));
            AttachButtonSaveClick(this.drawTools, new EventHandler(OnSaveClick));
            AttachButtonRedoClick(this.drawTools, new EventHandler(OnSelectionChanged));
            AttachButtonDrawStyleClick(this.drawTools, new EventHandler(OnDrawStyleChanged));
            AttachCheckBoxHideClick(this.drawTools, new EventHandler(OnFormLoad));
        }

        /// <summary>
        /// The toolbar is right-aligned with the selection and tried below it, then above it, then
        /// inside its bottom edge. For example, on a 1080-pixel-high screen with a 40-pixel toolbar
        /// and a selection from y=500 to 1050: 1050+40+2 is 1092, which is past the screen bottom,
        /// so Top is chosen with y=500-42=458. If the selection spans y=0 to 1050 instead, BottomUp
        /// gives y=1008.
        /// </summary>
        private void PositionToolbar()
        {
            Rectangle selectedRectangle = GetSelectedRectangle();
            Rectangle screenRectnagle = GetScreenBounds(this);

            int x, y;
            DrawToolsDockStyle dockStyle;

            // The toolbar's right edge sits 2 pixels left of the selection's right edge.
            x = selectedRectangle.Right - GetHostWidth(this.drawTools) - 2;

            if (selectedRectangle.Bottom + GetHostHeight(this.drawTools) + 2 <= screenRectnagle.Bottom)
            {
                y = selectedRectangle.Bottom + 2;
                dockStyle = DrawToolsDockStyle.Bottom;
            }
            else if (selectedRectangle.Y - GetHostHeight(this.drawTools) - 2 >= screenRectnagle.Top)
            {
                y = selectedRectangle.Y - GetHostHeight(this.drawTools) - 2;
                dockStyle = DrawToolsDockStyle.Top;
            }
            else
            {
                y = selectedRectangle.Bottom - GetHostHeight(this.drawTools) - 2;
                dockStyle = DrawToolsDockStyle.BottomUp;
            }

            // The dock style is set before the location, so the tools know which side of the
            // selection they are on when shown.
            SetToolsDockStyle(this.drawTools, dockStyle);
            SetControlLocation(this.drawTools, new Point(x, y));
            SetControlVisible(this.drawTools, true);
        }

        /// <summary>
        /// The desktop window's device context is copied into a new 32-bit ARGB bitmap with
        /// SRCCOPY. The caller owns the returned bitmap.
        /// </summary>
        private Image CaptureScreen()
        {
            Rectangle rect = GetScreenBounds(this);

            IntPtr hwndSrc = IntPtr.Zero;

            Bitmap dstBmp = new Bitmap(rect.Width, rect.Height, PixelFormat.Format32bppArgb);

            using (Graphics dstDC = Graphics.FromImage(dstBmp))
            {
                // GetHdc locks the Graphics object until ReleaseHdc, so nothing may draw through
                // dstDC between these calls.
                IntPtr dstDCHdc = dstDC.GetHdc();
                hwndSrc = GdiNative.GetDesktopWindow();
                IntPtr hwnHMDC = GdiNative.GetWindowDC(hwndSrc);

                GdiNative.BitBlt(dstDCHdc, 0, 0, GetControlWidth(this),
                    GetControlHeight(this), hwnHMDC, 0, 0,
                    GdiNative.TernaryRasterOperations.SRCCOPY);

                // Both device contexts are released before the Graphics object is disposed, so no
                // GDI handle outlives this method.
                GdiNative.ReleaseDC(hwndSrc, hwnHMDC);
                dstDC.ReleaseHdc(dstDCHdc);
            }

            return dstBmp;
        }

        /// <summary>
        /// The raw rectangle from startPoint to endPoint is kept without normalizing, and only the
        /// returned copy is clamped, so the caller must store that copy itself.
        /// </summary>
        private Rectangle UpdateSelection(Point endPoint)
        {
            this.selectionRect = RectangleFromLtrb(startPoint.X, startPoint.Y, endPoint.X, endPoint.Y);

            return ClampRectangle(selectionRect);
        }

        /// <summary>
        /// Eight 5x5 squares are centered on the corners and edge midpoints of the normalized
        /// selection. For selection (100,50,200,80), the right-bottom handle is at (298,128) and
        /// the top-middle handle is at (198,48).
        /// </summary>
        private void BuildHandleRects()
        {
            Rectangle selected = GetSelectedRectangle();

            int cx, cy, rx, by;
            cx = selected.X;
            cy = selected.Y;

            rx = selected.Right;
            by = selected.Bottom;

            // Integer division places the midpoint handles up to half a pixel toward the top-left
            // on odd sizes.
            int hw = cx + (selected.Width / 2);
            int hh = cy + (selected.Height / 2);

            Dictionary<HandleKind, Rectangle> rectCollection = GetHandleRects();

            // Clearing first is required because Dictionary.Add throws on a key that already
            // exists.
            rectCollection.Clear();

            rectCollection.Add(HandleKind.ResizeLeftTop, new Rectangle(cx - 2, cy - 2, 5, 5));
            rectCollection.Add(HandleKind.ResizeRightTop, new Rectangle(rx - 2, cy - 2, 5, 5));
            rectCollection.Add(HandleKind.ResizeLeftBottom, new Rectangle(cx - 2, by - 2, 5, 5));
            rectCollection.Add(HandleKind.ResizeRightBottom, new Rectangle(rx - 2, by - 2, 5, 5));
            rectCollection.Add(HandleKind.ResizeTopMiddle, new Rectangle(hw - 2, cy - 2, 5, 5));
            rectCollection.Add(HandleKind.ResizeBottomMiddle, new Rectangle(hw - 2, by - 2, 5, 5));
            rectCollection.Add(HandleKind.ResizeLeftMiddle, new Rectangle(cx - 2, hh - 2, 5, 5));
            rectCollection.Add(HandleKind.ResizeRightMiddle, new Rectangle(rx - 2, hh - 2, 5, 5));
        }

        private void UpdateCursorAt(Point p)
        {
            SetHandleKind(HandleKind.Nothing);

            Dictionary<HandleKind, Rectangle>.KeyCollection keyCollection = GetHandleRects().Keys;

            Rectangle sizeRect;

            // The first handle square containing p wins, and the loop stops there.
            foreach (HandleKind i in keyCollection)
            {
                bool isContain = false;
                sizeRect = GetHandleRects()[i];
                isContain = sizeRect.Contains(p);

                if (isContain)
                {
                    SetHandleKind(i);

                    break;
                }
            }

            // Handles reach 2 pixels outside the selection, so they are tested before the
            // interior, and a point inside the selection but on no handle means Moving.
            if (GetHandleKind() == HandleKind.Nothing)
            {
                bool isInSelected = GetSelectedRectangle().Contains(p);

                if (isInSelected)
                {
                    SetHandleKind(HandleKind.Moving);
                }
            }

            switch (GetHandleKind())
            {
                case HandleKind.ResizeLeftMiddle:
                case HandleKind.ResizeRightMiddle:
                    SetControlCursor(this, GetSizeWECursor());
                    break;
                case HandleKind.ResizeTopMiddle:
                case HandleKind.ResizeBottomMiddle:
                    SetControlCursor(this, GetSizeNSCursor());
                    break;
                case HandleKind.ResizeRightTop:
                case HandleKind.ResizeLeftBottom:
                    SetControlCursor(this, GetSizeNESWCursor());
                    break;
                case HandleKind.ResizeLeftTop:
                case HandleKind.ResizeRightBottom:
                    SetControlCursor(this, GetSizeNWSECursor());
                    break;
                case HandleKind.Moving:
                    SetControlCursor(this, GetSizeAllCursor());
                    break;
                default:
                    SetControlCursor(this, this.SelectCursor);
                    break;
            }
        }

        /// <summary>
        /// Edges are taken from the raw selectionRect, not the clamped one. Dragging the left edge
        /// past the right one gives a negative width that ClampRectangle flips for display, while
        /// the active handle stays the same.
        /// </summary>
        private void ApplyDrag(Point p)
        {
            Rectangle rect = this.selectionRect;

            int left = rect.Left;
            int top = rect.Top;
            int right = rect.Right;
            int bottom = rect.Bottom;
            bool isMoving = false;

            switch (GetHandleKind())
            {
                case HandleKind.ResizeLeftTop:
                    left = p.X;
                    top = p.Y;
                    break;
                case HandleKind.ResizeTopMiddle:
                    top = p.Y;
                    break;
                case HandleKind.ResizeRightTop:
                    right = p.X;
                    top = p.Y;
                    break;
                case HandleKind.ResizeLeftMiddle:
                    left = p.X;
                    break;
                case HandleKind.ResizeRightMiddle:
                    right = p.X;
                    break;
                case HandleKind.ResizeLeftBottom:
                    left = p.X;
                    bottom = p.Y;
                    break;
                case HandleKind.ResizeBottomMiddle:
                    bottom = p.Y;
                    break;
                case HandleKind.ResizeRightBottom:
                    right = p.X;
                    bottom = p.Y;
                    break;
                case HandleKind.Moving:
                    // The offset is the movement since the previous call. For startPoint (10,10)
                    // and p (15,12), the rectangle shifts by (5,2).
                    rect.Offset(p.X - this.startPoint.X, p.Y - this.startPoint.Y);
                    isMoving = true;
                    break;
            }

            if (!isMoving)
            {
                rect.X = left;
                rect.Y = top;
                rect.Width = right - left;
                rect.Height = bottom - top;
            }

            // Updating startPoint on every call keeps each move offset relative to the previous
            // pointer position.
            this.startPoint = p;
            this.selectionRect = rect;

            SetSelectedRectangle(ClampRectangle(rect));
        }

        /// <summary>
        /// Normalizes so that X and Y are the smaller edges and the size is at least 1. For
        /// example, X=300 with width -100 becomes X=200 with width 100, and a zero-width drag
        /// becomes width 1.
        /// </summary>
        private Rectangle ClampRectangle(Rectangle rect)
        {
            Rectangle result = rect;

            int x = MinOf(result.X, result.Right);
            int y = MinOf(result.Y, result.Bottom);

            result.X = x;
            result.Y = y;
            result.Width = MaxOf(1, AbsoluteValue(result.Width));
            result.Height = MaxOf(1, AbsoluteValue(result.Height));

            return result;
        }

        private void ResetSelection()
        {
            this.selectionRect = Rectangle.Empty;

            SetSelectedRectangle(Rectangle.Empty);
            SetHandleKind(HandleKind.Nothing);

            // Tool state, any open text editor and the current shape's selection are cleared along
            // with the rectangle, and the invalidate then repaints the form without a selection.
            ResetToolState();

            if (IsControlVisible(this.textInput))
            {
                ClearTextEditor();
            }

            DeselectShape(GetCurrentShape());

            InvalidateControl(this);
        }

        #endregion
    }
}
