using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// The window's core: the entry fields the study window hands in and reads back; its
    /// first-commit pieces complete it.
    /// </summary>
    public partial class frmKnowledgeItemAdd : Form
    {
        public long typeid;
        public long id;
        public string question;
        public string answer;
        public string keywords;
        public int span1;
        public string answer1;
        public int span2;
        public string answer2;
        public int span3;
        public string answer3;

        public frmKnowledgeItemAdd()
        {
        }
    }
}
