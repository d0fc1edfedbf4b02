using System;
using System.Drawing;
using System.Windows.Forms;
using WeChat.Models;

namespace WeChat.Controls
{
    /// <summary>
    /// 左侧账号项: one signed-in chat account (or the "all chats" entry), drawn as icon and name.
    /// The item has no child controls, so clicks and the context menu always come from the item
    /// itself.
    /// </summary>
    public class WItem : UserControl
    {
        private WXUser me;
        private bool isOnline;
        private bool isSelected;
        private bool robotMode;

        /// <summary>
        /// 点击选中
        /// </summary>
        public event EventHandler OnSelected;

        public WItem()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.BackColor = Color.WhiteSmoke;
            this.Margin = new Padding(0);
            this.Size = new Size(200, 50);
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// 账号
        /// </summary>
        public WXUser ME
        {
            get { return me; }
            set
            {
                me = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 是否在线
        /// </summary>
        public bool IsOnline
        {
            get { return isOnline; }
            set
            {
                isOnline = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 机器人模式
        /// </summary>
        public bool RobotMode
        {
            // The chat pane's 自动回复 switches the user's mode too.
            get { return me != null ? me.RobotMode : robotMode; }
            set
            {
                robotMode = value;
                // The account's incoming messages read the mode from its user.
                if (me != null)
                {
                    me.RobotMode = value;
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // A right click selects the item too, so that its menu acts on this item.
            if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
                return;
            this.IsSelected = true;
            if (OnSelected != null)
                OnSelected(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (isSelected)
            {
                using (SolidBrush brush = new SolidBrush(Color.Gainsboro))
                {
                    g.FillRectangle(brush, this.ClientRectangle);
                }
            }

            // An account is dimmed while offline; the "all chats" item has no account and shows
            // Text instead of the alias or nickname.
            bool dimmed = me != null && !isOnline;
            int iconSize = 36;
            Rectangle iconRect = new Rectangle(8, (this.Height - iconSize) / 2, iconSize, iconSize);
            if (me != null && me.Icon != null)
            {
                if (dimmed)
                {
                    using (Bitmap icon = new Bitmap(me.Icon, iconRect.Size))
                    {
                        ControlPaint.DrawImageDisabled(g, icon, iconRect.X, iconRect.Y, this.BackColor);
                    }
                }
                else
                {
                    g.DrawImage(me.Icon, iconRect);
                }
            }

            string name = me == null ? this.Text : me.ShowName;
            Rectangle textRect = new Rectangle(iconRect.Right + 8, 0, Math.Max(0, this.Width - iconRect.Right - 12), this.Height);
            TextRenderer.DrawText(g, name, this.Font, textRect, dimmed ? SystemColors.GrayText : this.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
        }
    }
}
