using System;
using System.Windows.Forms;

namespace WeChat.Forms
{
    /// <summary>
    /// The entry editor's fields, constructor and handlers: the question and keywords on top, the
    /// answer and the three delayed answers (each with its delay, 0-20 s) on the four tabs. OK
    /// copies the boxes back into the public fields the knowledge window reads.
    /// </summary>
    public partial class frmKnowledgeItem : Form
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

        private System.ComponentModel.IContainer components = null;
        private Label descriptionLabel;
        private TextBox pathTextBox;
        private TextBox serverTextBox;
        private Label hintLabel;
        private TextBox ignoreTextBox;
        private Button testButton;
        private Button cancelButton;
        private Label statusLabel;
        private LinkLabel helpLinkLabel;
        private RadioButton wanRadio;
        private RadioButton detectRadio;
        private Button removeButton;
        private TabControl settingsTabs;
        private TabPage advancedTab;
        private TabPage generalTab;
        private Label infoLabel;
        private NumericUpDown timeoutUpDown;
        private Label versionLabel;
        private TextBox excludeTextBox;
        private Button refreshButton;
        private RadioButton proxyRadio;
        private LinkLabel docsLinkLabel;
        private RadioButton keepLocalRadio;
        private TabPage networkTab;
        private Label limitLabel;
        private NumericUpDown pageSizeUpDown;
        private Label noteLabel;
        private TextBox logTextBox;
        private Button okButton;
        private RadioButton onlineRadio;
        private LinkLabel logLinkLabel;
        private RadioButton manualRadio;
        private TabPage storageTab;
        private Label pathLabel;
        private NumericUpDown retryCountUpDown;
        private Label titleLabel;
        private TextBox commentTextBox;
        private Button applyButton;
        private RadioButton prefixRadio;
        private LinkLabel moreLinkLabel;
        private RadioButton fastRadio;
        private RadioButton slowRadio;
        private RadioButton lanRadio;
        private RadioButton keepRemoteRadio;
        private RadioButton containsRadio;

        public frmKnowledgeItem()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmKnowledgeItem_Load(object sender, EventArgs e)
        {
            this.pathTextBox.Text = this.question;
            this.serverTextBox.Text = this.keywords;
            this.ignoreTextBox.Text = this.answer;
            this.excludeTextBox.Text = this.answer1;
            this.timeoutUpDown.Value = Math.Max(0, Math.Min(this.span1, 20));
            this.logTextBox.Text = this.answer2;
            this.pageSizeUpDown.Value = Math.Max(0, Math.Min(this.span2, 20));
            this.commentTextBox.Text = this.answer3;
            this.retryCountUpDown.Value = Math.Max(0, Math.Min(this.span3, 20));
        }

        /// <summary>
        /// OK.
        /// </summary>
        private void testButton_Click(object sender, EventArgs e)
        {
            this.question = this.pathTextBox.Text.Trim();
            this.keywords = this.serverTextBox.Text.Trim();
            this.answer = this.ignoreTextBox.Text;
            this.answer1 = this.excludeTextBox.Text;
            this.span1 = (int)this.timeoutUpDown.Value;
            this.answer2 = this.logTextBox.Text;
            this.span2 = (int)this.pageSizeUpDown.Value;
            this.answer3 = this.commentTextBox.Text;
            this.span3 = (int)this.retryCountUpDown.Value;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// A link on a tab puts the path of a chosen file into that tab's answer.
        /// </summary>
        private static void ChooseFile(TextBox box)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    box.Text = ofd.FileName;
                }
            }
        }

        private void helpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ChooseFile(this.ignoreTextBox);
        }

        private void docsLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ChooseFile(this.excludeTextBox);
        }

        private void logLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ChooseFile(this.logTextBox);
        }

        private void moreLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ChooseFile(this.commentTextBox);
        }

        // The tab buttons and the content-kind radios: no copy says what they do beyond what the
        // boxes already hold, so they change nothing.
        private void removeButton_Click(object sender, EventArgs e)
        {
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
        }

        private void okButton_Click(object sender, EventArgs e)
        {
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
        }

        private void wanRadio_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void detectRadio_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void proxyRadio_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void keepLocalRadio_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void onlineRadio_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void manualRadio_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void prefixRadio_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void fastRadio_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void modeRadio_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
