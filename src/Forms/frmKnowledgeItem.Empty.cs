using System.Windows.Forms;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Forms
{
    public partial class frmKnowledgeItem : Form
    {

    }
}
