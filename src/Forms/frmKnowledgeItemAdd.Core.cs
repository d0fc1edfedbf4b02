using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Forms
{
    /// <summary>
    /// The window's core: the entry fields the study window hands in and reads back, the controls,
    /// the constructor, Load and the OK action; the .Designer and .3 pieces complete it. The
    /// question, keywords and category sit on top, the answer and the three delayed answers (each
    /// with its delay, 0-20 s) on the four tabs.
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

        private System.ComponentModel.IContainer components = null;
        private frmFace faceLayer;
        private List<KnowledgeType> typeList = new List<KnowledgeType>();
        private ComboBox typeCombo;
        private TextBox questionTextBox;
        private TextBox keywordsTextBox;
        private TabControl sourceTabs;
        private TabPage answerTab;
        private TabPage answer1Tab;
        private TabPage answer2Tab;
        private TabPage answer3Tab;
        private TextBox titleTextBox;
        private TextBox nameTextBox;
        private TextBox urlTextBox;
        private TextBox pathTextBox;
        private RadioButton imageRadio;
        private RadioButton gifRadio;
        private RadioButton videoRadio;
        private RadioButton linkRadio;
        private RadioButton mailRadio;
        private RadioButton noteRadio;
        private RadioButton wordRadio;
        private RadioButton excelRadio;
        private RadioButton textRadio;
        private RadioButton docRadio;
        private RadioButton pdfRadio;
        private RadioButton otherRadio;
        private LinkLabel addLinkLabel;
        private LinkLabel uploadLinkLabel;
        private LinkLabel sourceLinkLabel;
        private LinkLabel source2LinkLabel;
        private Button faceButton;
        private Button showFaceButton;
        private Button faceMenuButton;
        private Button faceIconButton;
        private NumericUpDown span1UpDown;
        private NumericUpDown span2UpDown;
        private NumericUpDown span3UpDown;
        private Button okButton;
        private Button cancelButton;

        public frmKnowledgeItemAdd()
        {
            InitializeComponent();
        }

        private void frmKnowledgeItemAdd_Load(object sender, EventArgs e)
        {
            SetControlText(questionTextBox, this.question);
            SetControlText(keywordsTextBox, this.keywords);
            SetControlText(titleTextBox, this.answer);
            SetControlText(nameTextBox, this.answer1);
            SetNumericValue(span1UpDown, ToDecimal(Math.Max(0, Math.Min(this.span1, 20))));
            SetControlText(urlTextBox, this.answer2);
            SetNumericValue(span2UpDown, ToDecimal(Math.Max(0, Math.Min(this.span2, 20))));
            SetControlText(pathTextBox, this.answer3);
            SetNumericValue(span3UpDown, ToDecimal(Math.Max(0, Math.Min(this.span3, 20))));
            BeginInvokeAction(new Action(LoadTypeList), null, null);
        }

        /// <summary>
        /// OK: an empty question is refused; otherwise the boxes go back into the public fields
        /// and the dialog closes with OK.
        /// </summary>
        private void HandleAction()
        {
            string text = (string)TrimText(GetControlText(questionTextBox));
            if (IsEmptyText(text))
            {
                ShowMessage(GetCachedList());
                FocusControl(questionTextBox);
                return;
            }
            this.question = text;
            this.keywords = (string)TrimText(GetControlText(keywordsTextBox));
            this.typeid = typeCombo.SelectedIndex >= 0 && typeCombo.SelectedIndex < typeList.Count ? typeList[typeCombo.SelectedIndex].id : 0L;
            this.answer = (string)GetControlText(titleTextBox);
            this.answer1 = (string)GetControlText(nameTextBox);
            this.span1 = ToInt(GetNumericValue(span1UpDown));
            this.answer2 = (string)GetControlText(urlTextBox);
            this.span2 = ToInt(GetNumericValue(span2UpDown));
            this.answer3 = (string)GetControlText(pathTextBox);
            this.span3 = ToInt(GetNumericValue(span3UpDown));
            SetDialogResult(this, DialogResult.OK);
        }

        /// <summary>
        /// The answer box of the tab shown.
        /// </summary>
        private TextBox ActiveAnswerBox()
        {
            switch (GetTabSelectedIndex(sourceTabs))
            {
                case 1: return nameTextBox;
                case 2: return urlTextBox;
                case 3: return pathTextBox;
                default: return titleTextBox;
            }
        }

        private void InitializeComponent()
        {
            this.typeCombo = new ComboBox();
            this.questionTextBox = new TextBox();
            this.keywordsTextBox = new TextBox();
            this.sourceTabs = new TabControl();
            this.answerTab = new TabPage();
            this.answer1Tab = new TabPage();
            this.answer2Tab = new TabPage();
            this.answer3Tab = new TabPage();
            this.titleTextBox = new TextBox();
            this.nameTextBox = new TextBox();
            this.urlTextBox = new TextBox();
            this.pathTextBox = new TextBox();
            this.imageRadio = new RadioButton();
            this.gifRadio = new RadioButton();
            this.videoRadio = new RadioButton();
            this.linkRadio = new RadioButton();
            this.mailRadio = new RadioButton();
            this.noteRadio = new RadioButton();
            this.wordRadio = new RadioButton();
            this.excelRadio = new RadioButton();
            this.textRadio = new RadioButton();
            this.docRadio = new RadioButton();
            this.pdfRadio = new RadioButton();
            this.otherRadio = new RadioButton();
            this.addLinkLabel = new LinkLabel();
            this.uploadLinkLabel = new LinkLabel();
            this.sourceLinkLabel = new LinkLabel();
            this.source2LinkLabel = new LinkLabel();
            this.faceButton = new Button();
            this.showFaceButton = new Button();
            this.faceMenuButton = new Button();
            this.faceIconButton = new Button();
            this.span1UpDown = new NumericUpDown();
            this.span2UpDown = new NumericUpDown();
            this.span3UpDown = new NumericUpDown();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.sourceTabs.SuspendLayout();
            this.SuspendLayout();
            //
            // typeCombo
            //
            this.typeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.typeCombo.Location = new System.Drawing.Point(12, 12);
            this.typeCombo.Name = "typeCombo";
            this.typeCombo.Size = new System.Drawing.Size(200, 20);
            this.typeCombo.TabIndex = 0;
            //
            // questionTextBox
            //
            this.questionTextBox.Location = new System.Drawing.Point(12, 40);
            this.questionTextBox.Name = "questionTextBox";
            this.questionTextBox.Size = new System.Drawing.Size(476, 21);
            this.questionTextBox.TabIndex = 1;
            //
            // keywordsTextBox
            //
            this.keywordsTextBox.Location = new System.Drawing.Point(12, 68);
            this.keywordsTextBox.Name = "keywordsTextBox";
            this.keywordsTextBox.Size = new System.Drawing.Size(476, 21);
            this.keywordsTextBox.TabIndex = 2;
            //
            // sourceTabs
            //
            this.sourceTabs.Controls.Add(this.answerTab);
            this.sourceTabs.Controls.Add(this.answer1Tab);
            this.sourceTabs.Controls.Add(this.answer2Tab);
            this.sourceTabs.Controls.Add(this.answer3Tab);
            this.sourceTabs.Location = new System.Drawing.Point(12, 98);
            this.sourceTabs.Name = "sourceTabs";
            this.sourceTabs.SelectedIndex = 0;
            this.sourceTabs.Size = new System.Drawing.Size(476, 250);
            this.sourceTabs.TabIndex = 3;
            LayoutTab(this.answerTab, "answerTab", this.titleTextBox, "titleTextBox", this.imageRadio, this.gifRadio, this.videoRadio, this.addLinkLabel, new LinkLabelLinkClickedEventHandler(this.OnAddLinkClicked), this.faceButton, new EventHandler(this.OnFaceButtonClick), null);
            LayoutTab(this.answer1Tab, "answer1Tab", this.nameTextBox, "nameTextBox", this.linkRadio, this.mailRadio, this.noteRadio, this.uploadLinkLabel, new LinkLabelLinkClickedEventHandler(this.OnUploadLinkClicked), this.showFaceButton, new EventHandler(this.OnShowFaceClick), this.span1UpDown);
            LayoutTab(this.answer2Tab, "answer2Tab", this.urlTextBox, "urlTextBox", this.wordRadio, this.excelRadio, this.textRadio, this.sourceLinkLabel, new LinkLabelLinkClickedEventHandler(this.OnSourceLinkClicked), this.faceMenuButton, new EventHandler(this.OnFaceMenuClick), this.span2UpDown);
            LayoutTab(this.answer3Tab, "answer3Tab", this.pathTextBox, "pathTextBox", this.docRadio, this.pdfRadio, this.otherRadio, this.source2LinkLabel, new LinkLabelLinkClickedEventHandler(this.OnSourceLinkClicked), this.faceIconButton, new EventHandler(this.OnFaceIconClick), this.span3UpDown);
            //
            // okButton
            //
            this.okButton.Location = new System.Drawing.Point(332, 358);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.OnOkClick);
            //
            // cancelButton
            //
            this.cancelButton.Location = new System.Drawing.Point(413, 358);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.OnCancelClick);
            //
            // frmKnowledgeItemAdd
            //
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 392);
            this.Controls.Add(this.typeCombo);
            this.Controls.Add(this.questionTextBox);
            this.Controls.Add(this.keywordsTextBox);
            this.Controls.Add(this.sourceTabs);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKnowledgeItemAdd";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.frmKnowledgeItemAdd_Load);
            this.sourceTabs.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One answer tab: the answer box, the three content-type radios (the first checked), the
        /// link that picks a file, the emoji button and, on the delayed tabs, the delay (0-20 s).
        /// </summary>
        private static void LayoutTab(TabPage page, string name, TextBox box, string boxName, RadioButton first, RadioButton second, RadioButton third, LinkLabel link, LinkLabelLinkClickedEventHandler linkHandler, Button face, EventHandler faceHandler, NumericUpDown span)
        {
            page.Location = new System.Drawing.Point(4, 22);
            page.Name = name;
            page.Padding = new Padding(3);
            page.Size = new System.Drawing.Size(468, 224);
            page.UseVisualStyleBackColor = true;
            box.Multiline = true;
            box.ScrollBars = ScrollBars.Vertical;
            box.Location = new System.Drawing.Point(6, 36);
            box.Name = boxName;
            box.Size = new System.Drawing.Size(456, 182);
            box.TabIndex = 0;
            RadioButton[] radios = { first, second, third };
            for (int i = 0; i < radios.Length; i++)
            {
                radios[i].AutoSize = false;
                radios[i].Location = new System.Drawing.Point(6 + i * 70, 8);
                radios[i].Size = new System.Drawing.Size(64, 20);
                radios[i].TabIndex = 1 + i;
                radios[i].UseVisualStyleBackColor = true;
                page.Controls.Add(radios[i]);
            }
            first.Checked = true;
            link.Location = new System.Drawing.Point(216, 10);
            link.Size = new System.Drawing.Size(60, 16);
            link.TabIndex = 4;
            link.TabStop = true;
            link.LinkClicked += linkHandler;
            face.Location = new System.Drawing.Point(282, 6);
            face.Size = new System.Drawing.Size(26, 24);
            face.TabIndex = 5;
            face.UseVisualStyleBackColor = true;
            face.Click += faceHandler;
            page.Controls.Add(box);
            page.Controls.Add(link);
            page.Controls.Add(face);
            if (span != null)
            {
                span.Location = new System.Drawing.Point(402, 8);
                span.Maximum = 20;
                span.Size = new System.Drawing.Size(60, 21);
                span.TabIndex = 6;
                page.Controls.Add(span);
            }
        }

        /// <summary>
        /// Carries the form and the content type the tab's radios chose to the file pick.
        /// </summary>
        private sealed class ItemDraft
        {
            public frmKnowledgeItemAdd ownerForm;
            public string contenttype;
        }

        /// <summary>
        /// The picked file that passed the size checks; PutFileInAnswerBox runs off the UI thread.
        /// </summary>
        private sealed class ItemUpload
        {
            public ItemDraft itemDraft;
            public System.IO.FileInfo fi;
            public string file;

            /// <summary>
            /// Puts the chosen file into the answer box of the tab shown. The content marker
            /// that tells a picture or file reply (CheckData.IsPicContent/IsFileContent) is a
            /// hidden string, so the box gets the bare path.
            /// </summary>
            public void PutFileInAnswerBox()
            {
                try
                {
                    frmKnowledgeItemAdd owner = itemDraft.ownerForm;
                    owner.Invoke(new Action(delegate
                    {
                        SetControlText(owner.ActiveAnswerBox(), file);
                    }));
                }
                catch (Exception ex)
                {
                    LogHelper.Log(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Hands the fetched categories to the UI thread: ShowTypeList fills the category box
        /// and selects the entry's category (else the first).
        /// </summary>
        private sealed class AddContext
        {
            public frmKnowledgeItemAdd owner;
            public List<KnowledgeType> typelist;

            public void ShowTypeList()
            {
                owner.typeList = typelist ?? new List<KnowledgeType>();
                owner.typeCombo.Items.Clear();
                int selected = owner.typeList.Count > 0 ? 0 : -1;
                for (int i = 0; i < owner.typeList.Count; i++)
                {
                    owner.typeCombo.Items.Add(owner.typeList[i].name ?? string.Empty);
                    if (owner.typeList[i].id == owner.typeid)
                        selected = i;
                }
                owner.typeCombo.SelectedIndex = selected;
            }
        }
    }
}
