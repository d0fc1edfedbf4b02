using System;
using System.Drawing;
using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 表情选择: a float layer of faces; a click raises OnSelectFace with the face's text and hides
    /// the layer.
    /// </summary>
    public class frmFace : FloatLayerBase
    {
        private static readonly string[] Faces = new string[]
        {
            "😀", "😁", "😂", "😃", "😄", "😅", "😆", "😉", "😊", "😋", "😎", "😍",
            "😘", "😗", "😙", "😚", "🙂", "🤗", "🤔", "😐", "😑", "😶", "🙄", "😏",
            "😣", "😥", "😮", "😯", "😪", "😫", "😴", "😌", "😛", "😜", "😝", "😒",
            "😓", "😔", "😕", "🙃", "😲", "🙁", "😖", "😞", "😟", "😤", "😢", "😭",
            "😦", "😧", "😨", "😩", "😬", "😰", "😱", "😳", "😵", "😡", "😠", "😷",
            "👍", "👎", "👏", "🙏", "💪", "👌", "✌", "🌹", "❤", "💔", "🎉", "☕"
        };

        private FlowLayoutPanel facePanel;

        /// <summary>
        /// 选择表情
        /// </summary>
        public event SelctChatFaceHandler OnSelectFace;

        /// <summary>
        /// 打开表情层的控件
        /// </summary>
        public object OwnerControl { get; set; }

        public frmFace()
        {
            this.facePanel = new FlowLayoutPanel();
            this.facePanel.Dock = DockStyle.Fill;
            this.facePanel.Padding = new Padding(4);
            this.facePanel.AutoScroll = true;
            foreach (string face in Faces)
            {
                Label item = new Label();
                item.Text = face;
                item.Size = new Size(36, 36);
                item.TextAlign = ContentAlignment.MiddleCenter;
                item.Font = new Font(this.Font.FontFamily, 14F);
                item.Cursor = Cursors.Hand;
                item.Click += new EventHandler(this.OnFaceClick);
                this.facePanel.Controls.Add(item);
            }
            this.Controls.Add(this.facePanel);
        }

        private void OnFaceClick(object sender, EventArgs e)
        {
            this.Hide();
            if (OnSelectFace != null)
                OnSelectFace(((Label)sender).Text);
        }
    }
}
