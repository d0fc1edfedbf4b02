using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 僵尸粉: opened from the group-message list; no piece of it survives, so it is an empty window.
    /// </summary>
    public class frmBadFans : Form
    {
        public frmBadFans()
        {
            Size = new System.Drawing.Size(600, 400);
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
