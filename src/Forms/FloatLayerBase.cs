using System.Drawing;
using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 浮动层: a borderless window shown next to a control, closed when it loses focus.
    /// </summary>
    public class FloatLayerBase : Form
    {
        public FloatLayerBase()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        public BorderStyle BorderType { get; set; }

        public Border3DStyle Border3DStyle { get; set; }

        public ButtonBorderStyle BorderSingleStyle { get; set; }

        public Color BorderColor { get; set; }

        /// <summary>
        /// Shows the layer at (offsetX, offsetY) of the control's client area.
        /// </summary>
        public DialogResult ShowDialog(Control control, int offsetX, int offsetY)
        {
            Location = control.PointToScreen(new Point(offsetX, offsetY));
            return ShowDialog(control.FindForm());
        }

        protected override void OnDeactivate(System.EventArgs e)
        {
            base.OnDeactivate(e);
            if (Modal)
                DialogResult = DialogResult.Cancel;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderType == BorderStyle.FixedSingle)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, BorderColor, BorderSingleStyle);
            else if (BorderType == BorderStyle.Fixed3D)
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle);
        }
    }
}
