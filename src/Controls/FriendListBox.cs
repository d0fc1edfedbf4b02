/*
 * Shows contacts (WXUser) and group headers (ListGroupItem) in one owner-drawn ListBox, with each
 * group's contacts placed directly after its header. OnMeasureItem makes contact rows 50 pixels
 * tall and header rows 20, and OnPaint draws every row that is visible. OnMouseMove and
 * OnMouseLeave keep MouseMoveIndex on the hovered row. OnClick reads that index together with
 * SelectedIndex and either raises FriendSelected for a contact or collapses or expands a group by
 * removing or reinserting the contact rows after its header. A 200 ms timer repaints the control
 * continuously, so the hover and selection highlights stay current between mouse events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WeChat.Models;
using System.Drawing;
using System.Drawing.Imaging;
using WeChat.Properties;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using WeChat.Controls;

namespace FriendList
{
    internal class FriendListBox : ListBox
    {
        public Boolean IsInitialized = false;
        public Boolean IsCreated = true;

        /// <summary>
        /// Holds -1 when the pointer is over no row. OnPaint reads it to draw the hover tint, and
        /// OnClick ignores any click made while it is -1.
        /// </summary>
        private int MouseMoveIndex = -1; //鼠标停留的行标志

        private System.Windows.Forms.Timer timer;
        private System.ComponentModel.IContainer components;

        //选择好友的事件
        public event FriendSelectedEventHandler FriendSelected;

        //初始化
        public FriendListBox()
        {
            // Set the DrawMode property so you can add items with different heights. This will raise the
            // MeasureItem event every time an item is added, allowing an event handler to supply the height.
            this.DrawMode = DrawMode.OwnerDrawVariable;
            this.BorderStyle = BorderStyle.None;

            //双缓冲
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Applies the styles set above. Because UserPaint is on, rows are drawn by the OnPaint
            // override below rather than through DrawItem.
            this.UpdateStyles();
            this.Cursor = Cursors.Hand;

            InitializeTimer();//启动提示
        }

        /// <summary>
        /// 启动计时器
        /// </summary>
        void InitializeTimer()
        {
            this.components = new System.ComponentModel.Container();
            timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // The timer belongs to the components container and starts at once. It fires every 200
            // ms, so timer_Tick repaints about five times a second even when nothing has changed.
            timer.Enabled = true;
            timer.Interval = 200;
            timer.Tick += new System.EventHandler(timer_Tick);
            this.ResumeLayout(false);
        }

        void timer_Tick(object sender, System.EventArgs e)
        {
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// 重绘外观
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect;//空间矩形
            Boolean isSelected;//当前选项选中状态
            Boolean isMouseMove;//当前选项是否鼠标停留
            Rectangle rtMove;//可见区域
            WXUser user;
            ListGroupItem listGroup;

            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            // GetItemRectangle returns each row's bounds in client coordinates, already shifted by
            // scrolling. Rows that do not meet the client area are skipped, so only visible rows
            // are drawn.
            for (int i = 0; i < this.Items.Count; i++)
            {
                user = this.Items[i] as WXUser;
                rect = this.GetItemRectangle(i);
                rtMove = this.ClientRectangle;

                //不在可见区域内则跳过
                if (!rtMove.IntersectsWith(rect))
                    continue;

                //判断是否为好友列表
                if (user != null)
                {//wechat
                    isMouseMove = (this.MouseMoveIndex == i);
                    isSelected = (this.SelectedIndex == i);

                    #region 绘制鼠标停留状态
                    if (isMouseMove)
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(20, 37, 37, 37))) e.Graphics.FillRectangle(brush, rect);
                    }
                    #endregion

                    #region 绘制选择框
                    // The selection fill is drawn after the hover tint, so on a row that is both
                    // hovered and selected the opaque LightGray covers the tint.
                    if (isSelected)
                    {
                        e.Graphics.FillRectangle(Brushes.LightGray, rect);
                    }
                    #endregion

                    //坐标线
                    using (Pen pen = new Pen(Color.FromArgb(50, Color.Black))) e.Graphics.DrawLine(pen, new Point(rect.X, rect.Y + 50), new Point(rect.X + this.Width, rect.Y + 50));

                    #region 　绘制头像
                    // Offsets fit the 50-pixel contact row. The check image is 20 pixels square at
                    // y+16. The 34-pixel avatar at y+8 leaves 8 pixels below it (8+34+8=50). The
                    // name starts at x+80, just past the avatar's right edge at x+72.
                    using (Font font = new Font(Resources.Fontmicrosoftyaheiui, 10.0f))
                    {
                        e.Graphics.DrawImage(user.IsChecked ? Resources.update_group_blue : Resources.updata_group_gry, new Rectangle(rect.X + 8, rect.Y + 16, 20, 20));
                        if (user.Icon != null)
                        {
                            e.Graphics.DrawImage(user.Icon, new Rectangle(rect.X + 38, rect.Y + 8, 34, 34));
                        }
                        // The display name is passed through HtmlToText before it is drawn.
                        e.Graphics.DrawString(WeChat.Code.CheckData.HtmlToText(user.ShowName), font, Brushes.Black, new PointF(rect.X + 80, rect.Y + 16));
                    }
                    #endregion
                }
                #region 绘制分组
                else
                {
                    // Rows that are neither a WXUser nor a ListGroupItem are skipped and not
                    // drawn.
                    listGroup = this.Items[i] as ListGroupItem;
                    if (listGroup == null)
                        continue;

                    if (this.MouseMoveIndex == i)
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(20, 37, 37, 37))) e.Graphics.FillRectangle(brush, rect);
                    }

                    using (Font font = new Font(Resources.Fontmicrosoftyaheiui, 10.0f))
                    {
                        // The arrow image depends on Collapsed. It is 9 pixels square at y+6,
                        // which centres it in the 20-pixel header row.
                        e.Graphics.DrawImage(listGroup.Collapsed ? Resources.right : Resources.down, new Rectangle(rect.X + 7, rect.Y + 6, 9, 9));
                        e.Graphics.DrawString(listGroup.ToString(), font, Brushes.Black, new PointF(rect.X + 20, rect.Y + 1));
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// 绘制提示矩形大小
        /// </summary>
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            // An index of -1 (no item yet) also gets 50. Otherwise contacts get 50 and headers 20,
            // and OnPaint's offsets assume these heights.
            if (e.Index > -1)
            {
                //判断是否为好友列表，是则设置大小
                if (this.Items[e.Index] is WXUser)
                {
                    e.ItemHeight = 50;
                }
                else
                {
                    e.ItemHeight = 20;//否则为组，小一点
                }
            }
            else
                e.ItemHeight = 50;//构造时
        }

        /// <summary>
        /// 鼠标移动时判断鼠标停留的行
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Scans every row and takes the first whose rectangle contains the pointer. It
            // repaints only when a row is found. When none is found the index is reset without a
            // repaint, and the timer redraws the control later.
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (this.GetItemRectangle(i).Contains(e.Location))
                { //如果鼠标所在的行在列表行中
                    this.MouseMoveIndex = i;
                    this.Invalidate(); //重绘外观
                    return;
                }
            }
            //当选择不到行时标志为-1
            this.MouseMoveIndex = -1;
        }

        /// <summary>
        /// 双击事件
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            this.Invalidate(); //重绘外观
        }

        public void CheckGroupItem(ListGroupItem group)
        {
            if (group == null)
                return;
        }

        protected override void OnClick(EventArgs e)
        {
            WXUser user = null;
            ListGroupItem group;
            int nextindex, temp;
            WXUser nextuser;

            try
            {
                base.OnClick(e);
                this.Invalidate(); //重绘外观
                // A click is ignored when no row is selected or the pointer is not over a row.
                if (this.SelectedIndex == -1 || this.MouseMoveIndex == -1)
                    return;

                user = this.Items[this.SelectedIndex] as WXUser;
                if (user != null) //选择好友，则执行操作
                {
                    // Passes the contact's current IsChecked. This control never changes IsChecked
                    // itself.
                    if (FriendSelected != null)
                        FriendSelected(user, user.IsChecked);
                }
                else //选择组，则折叠或展开组内好友
                {
                    group = this.Items[this.SelectedIndex] as ListGroupItem;
                    if (group == null)
                        return;

                    // Toggles the header's state. Collapsing removes the contact rows after the
                    // header, and expanding puts the group's own Items back in their place.
                    group.Collapsed = !group.Collapsed;
                    if (group.Collapsed)
                    {
                        //移除组后面的好友
                        nextindex = this.SelectedIndex + 1;
                        // Each removal moves later rows up, so nextindex stays fixed. For example,
                        // with a header at 0, contacts at 1–3 and another header at 4, index 1 is
                        // removed three times. The next header then sits at 1 and stops the loop.
                        while (nextindex < this.Items.Count)
                        {
                            nextuser = this.Items[nextindex] as WXUser;
                            if (nextuser == null)
                                break;
                            this.Items.Remove(this.Items[nextindex]);
                        }
                    }
                    else
                    {
                        //从当前索引处添加组内好友
                        temp = group.Items.Count - 1;
                        // Inserting from last to first, each at the position right after the
                        // header, restores the original order. For items A, B, C: C is inserted
                        // first, then B before it, then A before B.
                        while (temp >= 0)
                        {
                            this.Items.Insert(this.SelectedIndex + 1, group.Items[temp]);
                            temp--;
                        }
                    }
                }
            }
            catch (System.Exception err)
            {
                // Exceptions are only logged. A failure during removal or insertion leaves the
                // list partly changed.
                WeChat.Code.LogHelper.Log("OnClick:" + err.ToString());
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Clears the hover row so no tint remains after the pointer leaves the control.
            this.MouseMoveIndex = -1;
            this.Invalidate(); //重绘外观
        }

        //单击后触发，改变选中行时执行
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // Repaints so the selection fill moves to the newly selected row at once.
            this.Invalidate();
        }

    }
}
