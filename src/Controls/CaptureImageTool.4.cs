/*
 * Builds the capture form's text box, color selector, draw tools, context menu and save dialog
 * from localized resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WeChat.Controls
{
    /// <summary>
    /// 截图窗体
    /// </summary>
    public partial class CaptureImageTool : Form
    {
        static CaptureImageTool()
        {
            headerFont = new Font(
                "微軟正黑體", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            captionText = (string)GetSharedInstance();
        }

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CaptureImageTool));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.textInput = new System.Windows.Forms.TextBox();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firstSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secondSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.fontMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorSelector = new WeChat.Controls.ColorSelector();
            this.drawTools = new WeChat.Controls.DrawToolsControl();
            this.saveDialog = new System.Windows.Forms.SaveFileDialog();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // textInput
            // 
            resources.ApplyResources(this.textInput, "txtMinSize");
            this.textInput.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textInput.Name = "txtMinSize";
            this.toolTip.SetToolTip(this.textInput, resources.GetString((string)LoadResource(109664)));
            // 
            // contextMenu
            // 
            resources.ApplyResources(this.contextMenu, "menMenuSet");
            this.contextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyMenuItem,
            this.cutMenuItem,
            this.firstSeparator,
            this.pasteMenuItem,
            this.colorMenuItem,
            this.secondSeparator,
            this.fontMenuItem});
            this.contextMenu.Name = "menMenuSet";
            this.toolTip.SetToolTip(this.contextMenu, resources.GetString("menMenuSet.ToolTip"));
            // 
            // copyMenuItem
            // 
            resources.ApplyResources(this.copyMenuItem, "tsmiCut");
            this.copyMenuItem.Name = "tsmiCut";
            // 
            // cutMenuItem
            // 
            resources.ApplyResources(this.cutMenuItem, "tsmiSave");
            this.cutMenuItem.Name = "tsmiSave";
            // 
            // firstSeparator
            // 
            resources.ApplyResources(this.firstSeparator, "toolStripSeparator1");
            this.firstSeparator.Name = "toolStripSeparator1";
            // 
            // pasteMenuItem
            // 
            resources.ApplyResources(this.pasteMenuItem, "tsmiClose");
            this.pasteMenuItem.Name = "tsmiClose";
            // 
            // colorMenuItem
            // 
            resources.ApplyResources(this.colorMenuItem, "tsmiReturn");
            this.colorMenuItem.Name = "tsmiReturn";
            // 
            // secondSeparator
            // 
            resources.ApplyResources(this.secondSeparator, "toolStripSeparator2");
            this.secondSeparator.Name = "toolStripSeparator2";
            // 
            // fontMenuItem
            // 
            resources.ApplyResources(this.fontMenuItem, "tsmiTop");
            this.fontMenuItem.Name = "tsmiTop";
            // 
            // colorSelector
            // 
            resources.ApplyResources(this.colorSelector, "conSet");
            this.colorSelector.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorSelector.Name = "conSet";
            this.toolTip.SetToolTip(this.colorSelector, resources.GetString("conSet.ToolTip"));
            // 
            // drawTools
            // 
            resources.ApplyResources(this.drawTools, "drawToolsControl1");
            this.drawTools.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            SetHideParent(this.drawTools, false);
            this.drawTools.Name = "drawToolsControl1";
            this.toolTip.SetToolTip(this.drawTools, resources.GetString("drawToolsControl1.ToolTip"));
            // 
            // saveDialog
            // 
            this.saveDialog.DefaultExt = (string)LoadResource(109614);
            resources.ApplyResources(this.saveDialog, (string)LoadResource(110102));
            this.saveDialog.FilterIndex = 0;
            // 
            // CaptureImageTool
            // 
            resources.ApplyResources(this, (string)LoadResource(110134));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.textInput);
            this.Controls.Add(this.colorSelector);
            this.Controls.Add(this.drawTools);
            this.Name = "CaptureImageTool";
            this.toolTip.SetToolTip(this, resources.GetString((string)LoadResource(110184)));
            this.Load += new System.EventHandler(this.OnToolEvent);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
