namespace WeChat.Controls
{
    partial class DrawToolsControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnRectangle = new System.Windows.Forms.CheckBox();
            this.btnEllipse = new System.Windows.Forms.CheckBox();
            this.btnArrow = new System.Windows.Forms.CheckBox();
            this.btnLine = new System.Windows.Forms.CheckBox();
            this.btnText = new System.Windows.Forms.CheckBox();
            this.btnRedo = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.chkHide = new System.Windows.Forms.CheckBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnRectangle
            // 
            this.btnRectangle.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnRectangle.Location = new System.Drawing.Point(2, 2);
            this.btnRectangle.Name = "btnRectangle";
            this.btnRectangle.Size = new System.Drawing.Size(40, 24);
            this.btnRectangle.TabIndex = 0;
            this.btnRectangle.Text = "矩形";
            this.btnRectangle.Click += new System.EventHandler(this.OnStyleClick);
            // 
            // btnEllipse
            // 
            this.btnEllipse.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnEllipse.Location = new System.Drawing.Point(44, 2);
            this.btnEllipse.Name = "btnEllipse";
            this.btnEllipse.Size = new System.Drawing.Size(40, 24);
            this.btnEllipse.TabIndex = 1;
            this.btnEllipse.Text = "椭圆";
            this.btnEllipse.Click += new System.EventHandler(this.OnStyleClick);
            // 
            // btnArrow
            // 
            this.btnArrow.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnArrow.Location = new System.Drawing.Point(86, 2);
            this.btnArrow.Name = "btnArrow";
            this.btnArrow.Size = new System.Drawing.Size(40, 24);
            this.btnArrow.TabIndex = 2;
            this.btnArrow.Text = "箭头";
            this.btnArrow.Click += new System.EventHandler(this.OnStyleClick);
            // 
            // btnLine
            // 
            this.btnLine.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnLine.Location = new System.Drawing.Point(128, 2);
            this.btnLine.Name = "btnLine";
            this.btnLine.Size = new System.Drawing.Size(40, 24);
            this.btnLine.TabIndex = 3;
            this.btnLine.Text = "画线";
            this.btnLine.Click += new System.EventHandler(this.OnStyleClick);
            // 
            // btnText
            // 
            this.btnText.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnText.Location = new System.Drawing.Point(170, 2);
            this.btnText.Name = "btnText";
            this.btnText.Size = new System.Drawing.Size(40, 24);
            this.btnText.TabIndex = 4;
            this.btnText.Text = "文字";
            this.btnText.Click += new System.EventHandler(this.OnStyleClick);
            // 
            // btnRedo
            // 
            this.btnRedo.Location = new System.Drawing.Point(212, 2);
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Size = new System.Drawing.Size(40, 24);
            this.btnRedo.TabIndex = 5;
            this.btnRedo.Text = "撤销";
            this.btnRedo.Click += new System.EventHandler(this.btnRedo_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(254, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(40, 24);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkHide
            // 
            this.chkHide.Location = new System.Drawing.Point(296, 2);
            this.chkHide.Name = "chkHide";
            this.chkHide.Size = new System.Drawing.Size(40, 24);
            this.chkHide.TabIndex = 7;
            this.chkHide.Text = "隐藏";
            this.chkHide.Click += new System.EventHandler(this.chkHide_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(338, 2);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(40, 24);
            this.btnExit.TabIndex = 8;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(380, 2);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(40, 24);
            this.btnAccept.TabIndex = 9;
            this.btnAccept.Text = "完成";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // DrawToolsControl
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.chkHide);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnRedo);
            this.Controls.Add(this.btnText);
            this.Controls.Add(this.btnLine);
            this.Controls.Add(this.btnArrow);
            this.Controls.Add(this.btnEllipse);
            this.Controls.Add(this.btnRectangle);
            this.Name = "DrawToolsControl";
            this.Size = new System.Drawing.Size(422, 28);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox btnRectangle;
        private System.Windows.Forms.CheckBox btnEllipse;
        private System.Windows.Forms.CheckBox btnArrow;
        private System.Windows.Forms.CheckBox btnLine;
        private System.Windows.Forms.CheckBox btnText;
        private System.Windows.Forms.Button btnRedo;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox chkHide;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnAccept;
    }
}
