using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 群工具: hosts the group tools (add group members as friends, create groups).
    /// </summary>
    public partial class frmGroupTools : Form
    {
        public frmGroupTools()
        {
        }
    }
}
