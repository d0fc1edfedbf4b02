/*
 * Lets the user grab a region of the screen and mark it up, then hands back or saves the result.
 * On load the form covers the screen bounds and takes a screenshot as its background. Selection,
 * drawing-style and text-editor events update the overlay and repaint it. RenderCapture draws the
 * background and shapes together and crops the selection into capturedImage. Each exit path calls
 * the captureCompleted delegate exactly once, with the image or null, and then closes the window.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Enums;
using Geometry;
using Shapes;
using TextModels;
using WeChat.Forms;

namespace WeChat.Controls
{
	public partial class CaptureImageTool : Form
	{
        /// <summary>
        /// With a selection, the crop is rendered first so the delegate receives the freshly built
        /// capturedImage. Without one the delegate gets null. The window closes in both cases.
        /// </summary>
        private void RaiseCaptureCompleted(object sender, EventArgs e)
        {
            try
            {
                if (this.HasSelection())
                {
                    this.RenderCapture();
                    if (this.captureCompleted != null)
                    {
                        this.captureCompleted(this.capturedImage);
                    }
                }
                else if (this.captureCompleted != null)
                {
                    this.captureCompleted(null);
                }
                base.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Closing through this handler always reports null, so a listener learns that the capture
        /// ended without an image.
        /// </summary>
        private void OnFormClosed(object sender, EventArgs e)
        {
            try
            {
                if (this.captureCompleted != null)
                {
                    this.captureCompleted(null);
                }
                base.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// A current shape index above zero takes the shape path and keeps the region. Otherwise
        /// any existing region selection is cleared. Both branches invalidate so the overlay
        /// repaints.
        /// </summary>
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            if (GetShapeIndex(this.GetShapeLayer()) > 0)
            {
                IsShapeSelected(this.GetShapeLayer());
                base.Invalidate();
            }
            else if (this.HasSelection())
            {
                this.ResetSelection();
                base.Invalidate();
            }
        }
        private void OnFormLoad(object sender, EventArgs e)
        {
            // The owner is cast to frmMain below, so loading requires an owner of that type.
            if (base.Owner == null)
            {
                return;
            }
            this.ResetSelection();
            // The form is made transparent and its old background dropped before the grab, so the
            // screenshot shows the desktop rather than this window.
            base.Opacity = 0d;
            base.BackgroundImage = null;
            frmMain mainForm = (frmMain)base.Owner;
            // The owner is hidden only when GetHideParent returns true for drawTools. DoEvents
            // lets that change paint before CaptureScreen runs.
            mainForm.Opacity = GetHideParent(this.drawTools) ? 0 : 100;
            Application.DoEvents();
            // Bounds are set before the grab so the background lines up with form coordinates,
            // which RenderCapture uses when cropping.
            base.Bounds = GetScreenBounds(this);
            base.BackgroundImage = this.CaptureScreen();
            base.Invalidate();
            base.Cursor = this.SelectCursor;
            base.Opacity = 100d;
            base.KeyPreview = true;
        }
        private void RefreshCanvas(object sender, EventArgs e)
        {
            if (this.HasSelection())
            {
                this.ResetSelection();
            }
        }
        private void OnDrawStyleChanged(object sender, EventArgs e)
        {
            // Text applies font settings to the colour selector, and the shape styles reset it.
            // Both then re-lay out the controls and clear any active handle. None only updates the
            // colour picker, and other styles do nothing.
            switch (this.GetDrawStyle())
            {
                case DrawStyle.Text:
                    ApplyFontStyleChange(this.colorSelector);
                    break;
                default:
                    return;
                case DrawStyle.None:
                    this.UpdateColorPicker();
                    return;
                case DrawStyle.Rectangle:
                case DrawStyle.Ellipse:
                case DrawStyle.Arrow:
                case DrawStyle.Line:
                    ResetColorSelector(this.colorSelector);
                    break;
            }
            this.LayoutControls();
            if (this.GetHandleKind() != HandleKind.None)
            {
                this.SetHandleKind(HandleKind.None);
            }
        }
        private void ApplyTextProperties(object sender, EventArgs e)
        {
            if (!this.textInput.Visible)
            {
                return;
            }
            // The editor's text, font and colour are read before ClearTextEditor runs, so the
            // values survive it.
            string text = this.textInput.Text;
            Font font = this.textInput.Font;
            Color color = this.textInput.ForeColor;
            this.ClearTextEditor();
            if (GetShapeIndex(this.GetShapeLayer()) > 0)
            {
                // The shape index is one-based: a value of 3 selects position 2 of GetShapes(),
                // and 0 means no current shape.
                ColorSource shape = this.GetShapeLayer().GetShapes()[GetShapeIndex(this.GetShapeLayer()) - 1];
                if (GetShapeBounds(shape) == DrawOperation.Text)
                {
                    ITextControl textControl = GetShapeLabel(shape) as ITextControl;
                    // Only an inactive text shape is updated. Empty text takes the IsShapeSelected
                    // path. Non-empty text is stored with its colour and font and made read-only.
                    if (!IsTextActive(textControl))
                    {
                        if (IsNullOrEmptyText(text))
                        {
                            IsShapeSelected(this.GetShapeLayer());
                        }
                        else
                        {
                            SetShapeColor(shape, color);
                            SetTextFont(textControl, font);
                            SetTextValue(textControl, text);
                            SetTextReadOnly(textControl, true);
                        }
                    }
                }
            }
            base.Invalidate();
        }
        private void ApplyTextStyle(object sender, EventArgs e)
        {
            // Recolours the editor live only while text drawing is active and the editor is shown.
            if (this.GetDrawStyle() == DrawStyle.Text && this.textInput.Visible)
            {
                this.textInput.ForeColor = this.GetSelectedColor();
            }
        }
        private void OnSaveClick(object sender, EventArgs e)
        {
            // Saving does nothing without a selection or if the dialog is cancelled. The capture
            // is rendered only after a file name is confirmed.
            if (this.HasSelection() == false)
            {
                return;
            }
            SetFileDialogFilter(this.saveDialog, LoadResource(97458));
            SetFileDialogTitle(this.saveDialog, GetServiceInstance());
            if (this.saveDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            this.RenderCapture();
            string filePath = this.saveDialog.FileName;
            // The format comes from the text after the last dot, lower-cased: "Shot.PNG" gives
            // "png" and PNG format. A name with no dot makes the whole name the extension. Any
            // unrecognised extension falls back to JPEG.
            int num = filePath.LastIndexOf('.');
            string extension = filePath.Substring(num + 1, filePath.Length - num - 1);
            extension = extension.ToLower();
            ImageFormat imageFormat = ImageFormat.Jpeg;
            if (extension == "jpg" || extension == "jpeg")
            {
                imageFormat = ImageFormat.Jpeg;
            }
            else
            {
                if (extension == "png")
                {
                    imageFormat = ImageFormat.Png;
                }
                else
                {
                    if (extension == "gif")
                    {
                        imageFormat = ImageFormat.Gif;
                    }
                }
            }
            this.Image.Save(this.saveDialog.FileName, imageFormat);
            // The delegate gets null because the image went to a file rather than back to the
            // caller.
            if (this.captureCompleted != null)
            {
                this.captureCompleted(null);
            }
            this.Close();
        }
        private void RenderCapture()
        {
            // Draws the background and shapes onto a form-sized ARGB bitmap, then copies only the
            // selection into a bitmap of the selection's size. For a 300×200 selection at
            // (100,50), source pixels 100–399 by 50–249 land at (0,0) of the result. Only the
            // intermediate bitmap is disposed; the result is kept in capturedImage.
            using (Bitmap bitmap = new Bitmap(this.Width, this.Height, PixelFormat.Format32bppArgb))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.DrawImage(this.BackgroundImage, Point.Empty);
                this.DrawShapes(graphics);
                graphics.Flush();
                Rectangle selection = this.GetSelectionRectangle();
                Bitmap result = new Bitmap(selection.Width, this.GetSelectionRectangle().Height, PixelFormat.Format32bppArgb);
                using (Graphics resultGraphics = Graphics.FromImage(result))
                {
                    resultGraphics.DrawImage(bitmap, 0, 0, this.GetSelectionRectangle(), GraphicsUnit.Pixel);
                    resultGraphics.Flush();
                }
                this.capturedImage = result;
            }
        }
	}
}
