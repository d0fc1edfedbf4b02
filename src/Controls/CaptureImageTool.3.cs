/*
 * Lets the user mark up a captured screen region: it places the colour picker next to the drawing
 * toolbar, positions and clears an inline text box, and turns a finished drag into a draw call on
 * the drawing surface. DrawShape and ConfigureTextEditor both read the shared startPoint and do
 * nothing when it lies outside the client rectangle. SetCanvasActive changes the window region.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Geometry;
using TextModels;

namespace WeChat.Controls
{
	public partial class CaptureImageTool : Form
	{
		private void ResetToolState()
		{
			drawTools.Visible = false;
			ResetDrawToolStyle(drawTools);
			UpdateColorPicker();
		}

		private void LayoutControls()
		{
			Rectangle rectangle = drawTools.Bounds;
			int x = 0;
			int y = 0;
			// Bottom docking puts the picker 2 px below the toolbar. Top and BottomUp put it
			// above: with the toolbar at Y=100 and a picker height of 30, y=68. Any other style
			// leaves it at (0,0).
			switch (drawTools.DrawToolsDockStyle)
			{
			case DrawToolsDockStyle.Bottom:
				x = rectangle.X;
				y = rectangle.Bottom + 2;
				break;
			case DrawToolsDockStyle.Top:
			case DrawToolsDockStyle.BottomUp:
				x = rectangle.X;
				y = rectangle.Y - colorSelector.Height - 2;
				break;
			}
			colorSelector.Location = new Point(x, y);
			if (!colorSelector.Visible)
			{
				colorSelector.Visible = true;
			}
		}

		private void UpdateColorPicker()
		{
			if (colorSelector.Visible)
			{
				colorSelector.Visible = false;
				ResetColorSelector(colorSelector);
			}
		}

		private void ConfigureTextEditor()
		{
			Rectangle rectangle = GetClientRect();
			if (!rectangle.Contains(startPoint))
			{
				return;
			}
			Rectangle rectangle2 = ClampRectangle(Rectangle.FromLTRB(startPoint.X, startPoint.Y, endPoint.X, endPoint.Y));
			// Shrinks the box by one pixel on each side, so a 50x20 box becomes 48x18 at X+1, Y+1.
			rectangle2.Inflate(-1, -1);
			textInput.SetBounds(rectangle2.X, rectangle2.Y, rectangle2.Width, rectangle2.Height);
			textInput.Text = "";
			textInput.ForeColor = GetDrawColor();
			textInput.Font = new Font(textInput.Font.FontFamily, (float)GetFontSize());
			textInput.Visible = true;
			textInput.Focus();
		}

		private void ClearTextEditor()
		{
			textInput.Visible = false;
			textInput.Text = String.Empty;
		}

		private void DrawShape(Point point)
		{
			Rectangle rect = GetClientRect();
			if (!rect.Contains(startPoint))
			{
				return;
			}
			Color mColor = GetDrawColor();
			switch (GetDrawStyle())
			{
			case DrawStyle.Rectangle:
				ApplyDrawStyle(GetDrawSurface(), DrawOperation.Rectangle, mColor, ClampRectangle(Rectangle.FromLTRB(startPoint.X, startPoint.Y, point.X, point.Y)));
				break;
			case DrawStyle.Ellipse:
				ApplyDrawStyle(GetDrawSurface(), DrawOperation.Ellipse, mColor, ClampRectangle(Rectangle.FromLTRB(startPoint.X, startPoint.Y, point.X, point.Y)));
				break;
			case DrawStyle.Arrow:
				ApplyDrawStyle(GetDrawSurface(), DrawOperation.Arrow, mColor, new Point[2]
				{
					startPoint,
					point
				});
				break;
			case DrawStyle.Line:
				// A line needs at least two collected points. Clearing the list after drawing
				// starts the next line empty.
				if (GetLinePoints().Count < 2)
				{
					return;
				}
				ApplyDrawStyle(GetDrawSurface(), DrawOperation.Line, mColor, GetLinePoints().ToArray());
				GetLinePoints().Clear();
				break;
			case DrawStyle.Text:
				{
					// Shows the editor, then records a text operation with an empty string and the
					// form's font.
					ConfigureTextEditor();
					Rectangle rect2 = ClampRectangle(Rectangle.FromLTRB(startPoint.X, startPoint.Y, point.X, point.Y));
					ITextControl textControl = new ITextControl(string.Empty, this.Font, rect2);
					ApplyDrawStyle(GetDrawSurface(), DrawOperation.Text, mColor, textControl);
					break;
				}
			default:
				return;
			}
		}

		private void SetCanvasActive(bool active)
		{
			// Active uses the form's screen bounds; inactive limits the region to the client
			// rectangle.
			Rectangle bounds = active ? GetScreenBounds(this) : GetClientRect();
			GdiNative.RegionBuilder region = new GdiNative.RegionBuilder(bounds);
			GdiNative.ApplyRegion(ref region);
		}

		private void OnToolEvent(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
