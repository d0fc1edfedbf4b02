using System;
using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// 知识分类: the name of a new category (under pid) or of category id; OK hands the name back.
    /// </summary>
    public partial class frmKnowledgeTypeEdit : Form
    {
        public long id;
        public long pid;
        public string name;

        public frmKnowledgeTypeEdit()
        {
            InitializeComponent();
        }

        private void frmKnowledgeTypeEdit_Load(object sender, EventArgs e)
        {
            this.txtName.Text = this.name;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.name = this.txtName.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
