using WeChat.Code;
using ScreenCapture;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WeChat.Controls
{
	////截屏控件     
	public partial class CaptureImageTool : Form
	{
		static CaptureImageTool()
		{
			headingFont = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			DefaultText = "在此输入文本";
		}

		/// <summary>
		/// 在选定区域内显示文本输入框
		/// </summary>
		private void BeginTextEdit()
		{
			Rectangle captureRect = GetCaptureRectangle();
			if (!captureRect.Contains(startPoint))
			{
				return;
			}

			Rectangle rect = ClampRectangle(GetSelectedRectangle(startPoint.X, startPoint.Y, endPoint.X, endPoint.Y));
			// Shrinks the box by one pixel on each side, so a selection of 100x40 at (10,10) gives
			// a text box of 98x38 at (11,11).
			rect.Inflate(-1, -1);
			this.textInput.Bounds = rect;
			this.textInput.Text = "";
			this.textInput.ForeColor = GetCurrentColor();
			this.textInput.Font = new Font(this.textInput.Font.FontFamily, GetCurrentFontSize());
			this.textInput.Visible = true;
			this.textInput.Focus();
		}

		/// <summary>
		/// 清除文本框
		/// </summary>
		private void ResetTextBox()
		{
			this.textInput.Visible = false;
			this.textInput.Text = string.Empty;
		}

		/// <summary>
		/// 绘制当前选中的图形
		/// </summary>
		/// <param name="endDot"></param>
		private void DrawCurrentShape(Point endDot)
		{
			Rectangle captureRect = GetCaptureRectangle();
			// A drag that starts outside the capture area draws nothing.
			if (!captureRect.Contains(startPoint))
			{
				return;
			}

			Color color = GetCurrentColor();
			switch (GetCurrentDrawStyle())
			{
				case DrawStyle.Rectangle:
					GetCanvas().Record(DrawOperation.Rectangle, color, ClampRectangle(GetSelectedRectangle(startPoint.X, startPoint.Y, endDot.X, endDot.Y)));
					break;
				case DrawStyle.Ellipse:
					GetCanvas().Record(DrawOperation.Ellipse, color, ClampRectangle(GetSelectedRectangle(startPoint.X, startPoint.Y, endDot.X, endDot.Y)));
					break;
				case DrawStyle.Arrow:
					Point[] temp = new Point[] { startPoint, endDot };
					GetCanvas().Record(DrawOperation.Arrow, color, temp);
					break;
				case DrawStyle.Text:
					// Shows the input box, then records an empty text annotation over the same
					// clamped area.
					this.BeginTextEdit();
					Rectangle textRect = ClampRectangle(GetSelectedRectangle(startPoint.X, startPoint.Y, endDot.X, endDot.Y));
					TextAnnotation textInfo = new TextAnnotation(string.Empty, GetTextFont(), textRect);
					GetCanvas().Record(DrawOperation.Text, color, textInfo);
					break;
				case DrawStyle.Line:
					// A line needs at least two collected points; with fewer nothing is drawn and
					// the points are kept.
					if (GetLinePoints().Count < 2)
					{
						break;
					}

					GetCanvas().Record(DrawOperation.Line, color, GetLinePoints().ToArray());
					// Emptied after drawing so the next line starts from new points.
					GetLinePoints().Clear();
					break;
			}
		}

		/// <summary>
		/// 限制鼠标的活动范围
		/// </summary>
		private void UpdateSelection(bool b)
		{
			Rectangle rect;
			// True confines the cursor to the whole form; false confines it to the capture area
			// only.
			if (b)
			{
				rect = this.Bounds;
			}
			else
			{
				rect = GetCaptureRectangle();
			}
			NativeDisplay.NativeRect nativeRect = new NativeDisplay.NativeRect(rect);
			NativeDisplay.ClipCursor(ref nativeRect);
		}

		private void OnFormClick(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CaptureImageTool));
			this.toolTip = new ToolTip(this.components);
			this.textInput = new TextBox();
			this.contextMenu = new ContextMenuStrip(this.components);
			this.saveMenuItem = new ToolStripMenuItem();
			this.copyMenuItem = new ToolStripMenuItem();
			this.separator1 = new ToolStripSeparator();
			this.colorMenuItem = new ToolStripMenuItem();
			this.fontMenuItem = new ToolStripMenuItem();
			this.separator2 = new ToolStripSeparator();
			this.clearMenuItem = new ToolStripMenuItem();
			this.colorSelector = new ColorSelector();
			this.drawTools = new DrawToolsControl();
			this.saveDialog = new SaveFileDialog();
			this.contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// textInput
			// 
			resources.ApplyResources(this.textInput, "textInput");
			this.textInput.BorderStyle = BorderStyle.None;
			this.textInput.Name = "textInput";
			this.toolTip.SetToolTip(this.textInput, resources.GetString("textInput.ToolTip"));
			// 
			// contextMenu
			// 
			resources.ApplyResources(this.contextMenu, "contextMenu");
			this.contextMenu.ImageScalingSize = new Size(20, 20);
			this.contextMenu.Items.AddRange(new ToolStripItem[] {
				this.saveMenuItem,
				this.copyMenuItem,
				this.separator1,
				this.colorMenuItem,
				this.fontMenuItem,
				this.separator2,
				this.clearMenuItem});
			this.contextMenu.Name = "contextMenu";
			this.toolTip.SetToolTip(this.contextMenu, resources.GetString("contextMenu.ToolTip"));
			// 
			// saveMenuItem
			// 
			resources.ApplyResources(this.saveMenuItem, "saveMenuItem");
			this.saveMenuItem.Name = "saveMenuItem";
			// 
			// copyMenuItem
			// 
			resources.ApplyResources(this.copyMenuItem, "copyMenuItem");
			this.copyMenuItem.Name = "copyMenuItem";
			// 
			// separator1
			// 
			resources.ApplyResources(this.separator1, "separator1");
			this.separator1.Name = "separator1";
			// 
			// colorMenuItem
			// 
			resources.ApplyResources(this.colorMenuItem, "colorMenuItem");
			this.colorMenuItem.Name = "colorMenuItem";
			// 
			// fontMenuItem
			// 
			resources.ApplyResources(this.fontMenuItem, "fontMenuItem");
			this.fontMenuItem.Name = "fontMenuItem";
			// 
			// separator2
			// 
			resources.ApplyResources(this.separator2, "separator2");
			this.separator2.Name = "separator2";
			// 
			// clearMenuItem
			// 
			resources.ApplyResources(this.clearMenuItem, "clearMenuItem");
			this.clearMenuItem.Name = "clearMenuItem";
			// 
			// colorSelector
			// 
			resources.ApplyResources(this.colorSelector, "colorSelector");
			this.colorSelector.BorderStyle = BorderStyle.FixedSingle;
			this.colorSelector.Name = "colorSelector";
			this.toolTip.SetToolTip(this.colorSelector, resources.GetString("colorSelector.ToolTip"));
			// 
			// drawTools
			// 
			resources.ApplyResources(this.drawTools, "drawTools");
			this.drawTools.BorderStyle = BorderStyle.FixedSingle;
			this.drawTools.CausesValidation = false;
			this.drawTools.Name = "drawTools";
			this.toolTip.SetToolTip(this.drawTools, resources.GetString("drawTools.ToolTip"));
			// 
			// saveDialog
			// 
			this.saveDialog.DefaultExt = "png";
			resources.ApplyResources(this.saveDialog, "saveDialog");
			this.saveDialog.FilterIndex = 0;
			// 
			// CaptureImageTool
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.textInput);
			this.Controls.Add(this.colorSelector);
			this.Controls.Add(this.drawTools);
			this.Name = "CaptureImageTool";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Click += new EventHandler(this.OnFormClick);
			this.contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
