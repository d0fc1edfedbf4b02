using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// The window's core; its first-commit pieces complete it.
    /// </summary>
    public partial class frmKnowledgeStudy : Form
    {
        public frmKnowledgeStudy()
        {
        }
    }
}
