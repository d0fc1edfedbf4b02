using System.Drawing;
using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 浮动层基类: a borderless pop-up shown beside a control, closed when it loses focus.
    /// </summary>
    public class FloatLayerBase : Form
    {
        private BorderStyle borderType = BorderStyle.None;
        private Border3DStyle border3DStyle = Border3DStyle.RaisedInner;
        private ButtonBorderStyle borderSingleStyle = ButtonBorderStyle.Solid;
        private Color borderColor = Color.DarkGray;
        private bool activated;

        public FloatLayerBase()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = Color.White;
        }

        /// <summary>
        /// 边框类型
        /// </summary>
        public BorderStyle BorderType
        {
            get { return borderType; }
            set { borderType = value; Invalidate(); }
        }

        /// <summary>
        /// 3D边框样式
        /// </summary>
        public Border3DStyle Border3DStyle
        {
            get { return border3DStyle; }
            set { border3DStyle = value; Invalidate(); }
        }

        /// <summary>
        /// 单线边框样式
        /// </summary>
        public ButtonBorderStyle BorderSingleStyle
        {
            get { return borderSingleStyle; }
            set { borderSingleStyle = value; Invalidate(); }
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>
        /// 在控件的相对位置显示
        /// </summary>
        public void Show(Control control, int offsetX, int offsetY)
        {
            this.Location = ScreenPoint(control, offsetX, offsetY);
            if (this.Visible)
                this.Activate();
            else
                this.Show(control.FindForm());
        }

        /// <summary>
        /// 在控件的相对位置模态显示
        /// </summary>
        public DialogResult ShowDialog(Control control, int offsetX, int offsetY)
        {
            this.Location = ScreenPoint(control, offsetX, offsetY);
            return this.ShowDialog(control.FindForm());
        }

        private static Point ScreenPoint(Control control, int offsetX, int offsetY)
        {
            Point p = control.PointToScreen(Point.Empty);
            return new Point(p.X + offsetX, p.Y + offsetY);
        }

        protected override void OnActivated(System.EventArgs e)
        {
            base.OnActivated(e);
            activated = true;
        }

        protected override void OnDeactivate(System.EventArgs e)
        {
            base.OnDeactivate(e);
            if (!activated)
                return;
            activated = false;
            if (this.Modal)
                this.DialogResult = DialogResult.Cancel;
            else
                this.Hide();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderType == BorderStyle.FixedSingle)
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, borderColor, borderSingleStyle);
            else if (borderType == BorderStyle.Fixed3D)
                ControlPaint.DrawBorder3D(e.Graphics, this.ClientRectangle, border3DStyle);
        }
    }
}
