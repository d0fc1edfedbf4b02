using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WeChat.Controls
{
    public partial class CaptureImageTool : Form
    {
        /// <summary>
        /// Each handle is a 5x5 square centred on a corner or edge midpoint. Example: left=100
        /// covers x 98 to 102.
        /// </summary>
        private void CreateHandleRectangles()
        {
            Rectangle rectangle = GetSelectRectangle();
            int left = rectangle.X;
            int top = rectangle.Y;
            int centerX = left + rectangle.Width / 2;
            int centerY = top + rectangle.Height / 2;
            int right = rectangle.Right;
            int bottom = rectangle.Bottom;
            Dictionary<HandlePosition, Rectangle> handles = GetHandleRectangles();
            handles.Clear();
            handles.Add(HandlePosition.LeftTop, new Rectangle(left - 2, top - 2, 5, 5));
            handles.Add(HandlePosition.RightTop, new Rectangle(right - 2, top - 2, 5, 5));
            handles.Add(HandlePosition.LeftBottom, new Rectangle(left - 2, bottom - 2, 5, 5));
            handles.Add(HandlePosition.RightBottom, new Rectangle(right - 2, bottom - 2, 5, 5));
            handles.Add(HandlePosition.TopMiddle, new Rectangle(centerX - 2, top - 2, 5, 5));
            handles.Add(HandlePosition.BottomMiddle, new Rectangle(centerX - 2, bottom - 2, 5, 5));
            handles.Add(HandlePosition.LeftMiddle, new Rectangle(left - 2, centerY - 2, 5, 5));
            handles.Add(HandlePosition.RightMiddle, new Rectangle(right - 2, centerY - 2, 5, 5));
        }

        private void UpdateCursor(Point e)
        {
            // Clears the previous hit first, so a pointer outside everything ends as NULL and gets
            // SelectCursor.
            SetHandlePosition(HandlePosition.NULL);
            foreach (HandlePosition key in GetHandleRectangles().Keys)
            {
                if (GetHandleRectangles()[key].Contains(e))
                {
                    SetHandlePosition(key);
                    break;
                }
            }
            // Handles are tested before the body, so a handle square that overlaps the selection
            // wins over a move.
            if (GetHandlePosition() == HandlePosition.NULL && GetSelectRectangle().Contains(e))
            {
                SetHandlePosition(HandlePosition.CenterMiddle);
            }
            switch (GetHandlePosition())
            {
                case HandlePosition.TopMiddle:
                case HandlePosition.BottomMiddle:
                    Cursor = Cursors.SizeNS;
                    break;
                case HandlePosition.LeftMiddle:
                case HandlePosition.RightMiddle:
                    Cursor = Cursors.SizeWE;
                    break;
                case HandlePosition.LeftTop:
                case HandlePosition.RightBottom:
                    Cursor = Cursors.SizeNWSE;
                    break;
                case HandlePosition.RightTop:
                case HandlePosition.LeftBottom:
                    Cursor = Cursors.SizeNESW;
                    break;
                case HandlePosition.CenterMiddle:
                    Cursor = Cursors.SizeAll;
                    break;
                default:
                    Cursor = SelectCursor;
                    break;
            }
        }

        /// <summary>
        /// Resizes or moves the selection from the drag point. selectionRect keeps the raw edges,
        /// so dragging past the opposite edge gives a negative size. Only the normalized copy from
        /// ClampRectangle becomes the select rectangle.
        /// </summary>
        private void ResizeSelection(Point e)
        {
            Rectangle r = selectionRect;
            int left = r.Left;
            int top = r.Top;
            int right = r.Right;
            int bottom = r.Bottom;
            bool moved = false;
            switch (GetHandlePosition())
            {
                case HandlePosition.LeftTop:
                    left = e.X;
                    top = e.Y;
                    break;
                case HandlePosition.RightTop:
                    right = e.X;
                    top = e.Y;
                    break;
                case HandlePosition.LeftBottom:
                    left = e.X;
                    bottom = e.Y;
                    break;
                case HandlePosition.RightBottom:
                    right = e.X;
                    bottom = e.Y;
                    break;
                case HandlePosition.LeftMiddle:
                    left = e.X;
                    break;
                case HandlePosition.RightMiddle:
                    right = e.X;
                    break;
                case HandlePosition.TopMiddle:
                    top = e.Y;
                    break;
                case HandlePosition.BottomMiddle:
                    bottom = e.Y;
                    break;
                case HandlePosition.CenterMiddle:
                    r.Offset(e.X - startPoint.X, e.Y - startPoint.Y);
                    moved = true;
                    break;
            }
            if (!moved)
            {
                r.X = left;
                r.Y = top;
                r.Width = right - left;
                r.Height = bottom - top;
            }
            // startPoint advances on every call, so a move offsets by the delta since the previous
            // mouse event, not since the drag began.
            startPoint = e;
            selectionRect = r;
            SetSelectRectangle(ClampRectangle(r));
        }

        /// <summary>
        /// Normalizes a rectangle with negative size. Example: X=250, Width=-50 gives X=200,
        /// Width=50. A zero size becomes 1, so the result is never empty.
        /// </summary>
        private Rectangle ClampRectangle(Rectangle h)
        {
            Rectangle result = h;
            int x = Math.Min(result.X, result.Right);
            int y = Math.Min(result.Y, result.Bottom);
            result.X = x;
            result.Y = y;
            result.Width = Math.Max(1, Math.Abs(result.Width));
            result.Height = Math.Max(1, Math.Abs(result.Height));
            return result;
        }

        /// <summary>
        /// Clears both the raw and the normalized selection so the next drag starts from nothing.
        /// Hiding the toolbar also hides the palette.
        /// </summary>
        private void ResetState()
        {
            selectionRect = Rectangle.Empty;
            SetSelectRectangle(Rectangle.Empty);
            SetHandlePosition(HandlePosition.NULL);
            UpdateToolBarVisibility();
            if (textInput.Visible)
            {
                ResetTextBox();
            }
            GetDrawItems().Clear();
            Invalidate();
        }

        /// <summary>
        /// Right-aligns the toolbar with the selection, 2px in. It goes below if it fits in the
        /// client area, otherwise above. If neither fits, it goes inside the selection's bottom
        /// edge as BottomUp.
        /// </summary>
        private void PositionToolBar()
        {
            Rectangle selection = GetSelectRectangle();
            Rectangle client = ClientRectangle;
            int x = selection.Right - drawTools.Width - 2;
            int y = 0;
            DrawToolsDockStyle dockStyle = DrawToolsDockStyle.None;
            if (selection.Bottom + drawTools.Height + 2 <= client.Bottom)
            {
                y = selection.Bottom + 2;
                dockStyle = DrawToolsDockStyle.Bottom;
            }
            else if (selection.Y - drawTools.Height - 2 >= client.Top)
            {
                y = selection.Y - drawTools.Height - 2;
                dockStyle = DrawToolsDockStyle.Top;
            }
            else
            {
                y = selection.Bottom - drawTools.Height - 2;
                dockStyle = DrawToolsDockStyle.BottomUp;
            }
            drawTools.DrawToolsDockStyle = dockStyle;
            drawTools.Location = new Point(x, y);
            drawTools.Visible = true;
        }

        private void UpdateToolBarVisibility()
        {
            drawTools.Visible = false;
            drawTools.ResetDrawStyle();
            UpdatePaletteVisibility();
        }

        /// <summary>
        /// The palette sits 2px below a Bottom-docked toolbar and 2px above it for Top and
        /// BottomUp. Any other dock style leaves it at the origin.
        /// </summary>
        private void PositionColorSelector()
        {
            int x = 0;
            int y = 0;
            Rectangle toolBounds = drawTools.Bounds;
            switch (drawTools.DrawToolsDockStyle)
            {
                case DrawToolsDockStyle.Bottom:
                    x = toolBounds.X;
                    y = toolBounds.Bottom + 2;
                    break;
                case DrawToolsDockStyle.Top:
                case DrawToolsDockStyle.BottomUp:
                    x = toolBounds.X;
                    y = toolBounds.Y - colorSelector.Height - 2;
                    break;
            }
            colorSelector.Location = new Point(x, y);
            colorSelector.Visible = true;
        }

        private void UpdatePaletteVisibility()
        {
            // Reset runs only when the palette was showing.
            if (colorSelector.Visible)
            {
                colorSelector.Visible = false;
                colorSelector.Reset();
            }
        }
    }
}
