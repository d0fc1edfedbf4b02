namespace WeChat.Controls
{
    partial class ColorSelector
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
            this.sizeCombo = new System.Windows.Forms.ComboBox();
            this.currentColor = new System.Windows.Forms.Panel();
            this.colorPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // sizeCombo
            // 
            this.sizeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sizeCombo.Location = new System.Drawing.Point(4, 6);
            this.sizeCombo.Name = "sizeCombo";
            this.sizeCombo.Size = new System.Drawing.Size(48, 20);
            this.sizeCombo.TabIndex = 0;
            // 
            // currentColor
            // 
            this.currentColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.currentColor.Location = new System.Drawing.Point(58, 4);
            this.currentColor.Name = "currentColor";
            this.currentColor.Size = new System.Drawing.Size(24, 24);
            this.currentColor.TabIndex = 1;
            // 
            // colorPanel
            // 
            this.colorPanel.Location = new System.Drawing.Point(86, 2);
            this.colorPanel.Name = "colorPanel";
            this.colorPanel.Size = new System.Drawing.Size(84, 42);
            this.colorPanel.TabIndex = 2;
            // 
            // ColorSelector
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.colorPanel);
            this.Controls.Add(this.currentColor);
            this.Controls.Add(this.sizeCombo);
            this.Name = "ColorSelector";
            this.Size = new System.Drawing.Size(174, 44);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox sizeCombo;
        private System.Windows.Forms.Panel currentColor;
        private System.Windows.Forms.FlowLayoutPanel colorPanel;
    }
}
