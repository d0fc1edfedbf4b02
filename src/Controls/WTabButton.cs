using System;
using System.Drawing;
using System.Windows.Forms;

namespace WeChat.Controls
{
    /// <summary>
    /// 选项卡按钮: a flat tab caption; the selected tab is drawn bold with a line under it.
    /// </summary>
    public class WTabButton : Control
    {
        private string tabText = string.Empty;
        private bool tabSelected;

        public WTabButton()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string TabText
        {
            get { return tabText; }
            set
            {
                tabText = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool TabSelected
        {
            get { return tabSelected; }
            set
            {
                tabSelected = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 设计器设置的按钮样式 (不影响绘制)
        /// </summary>
        public bool UseVisualStyleBackColor { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font font = new Font(this.Font, tabSelected ? FontStyle.Bold : FontStyle.Regular))
            {
                TextRenderer.DrawText(e.Graphics, tabText, font, this.ClientRectangle, this.ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
            if (tabSelected)
            {
                using (SolidBrush brush = new SolidBrush(Color.SeaGreen))
                {
                    e.Graphics.FillRectangle(brush, 0, this.Height - 3, this.Width, 3);
                }
            }
        }
    }
}
