/*
 * Creates the chat panel's controls, sets their layout, and wires their events to handlers.
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WeChat.Controls
{
	public partial class WChat : UserControl
    {
        /// <summary>
        /// Layout stays suspended until every property is set, so docking isn't recomputed per
        /// change.
        /// </summary>
        void InitializeComponent()
        {
            this.Components = new System.ComponentModel.Container();
            this.MainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.ToolbarPanel = new System.Windows.Forms.Panel();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.ContactNameLabel = new System.Windows.Forms.Label();
            this.inputBox = new System.Windows.Forms.RichTextBox();
            this.MessageContextMenu = new System.Windows.Forms.ContextMenuStrip(this.Components);
            this.CopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ForwardMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RecallMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HeaderPanel = new System.Windows.Forms.Panel();
            this.ProfilePicture = new System.Windows.Forms.PictureBox();
            this.AttachmentPicture = new System.Windows.Forms.PictureBox();
            this.TimeLabel = new System.Windows.Forms.Label();
            this.EmojiPicture = new System.Windows.Forms.PictureBox();
            this.ActionPicture = new System.Windows.Forms.PictureBox();
            this.ContactPicture = new System.Windows.Forms.PictureBox();
            this.InputPanel = new System.Windows.Forms.Panel();
            this.SendButton = new System.Windows.Forms.Button();
            this.SelectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainer)).BeginInit();
            this.MainSplitContainer.Panel1.SuspendLayout();
            this.MainSplitContainer.Panel2.SuspendLayout();
            this.MainSplitContainer.SuspendLayout();
            this.ToolbarPanel.SuspendLayout();
            this.MessageContextMenu.SuspendLayout();
            this.HeaderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProfilePicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AttachmentPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmojiPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactPicture)).BeginInit();
            this.InputPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainSplitContainer
            // 
            this.MainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.MainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.MainSplitContainer.Name = "MainSplitContainer";
            this.MainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // MainSplitContainer.Panel1
            // 
            this.MainSplitContainer.Panel1.BackColor = System.Drawing.Color.White;
            this.MainSplitContainer.Panel1.Controls.Add(this.ToolbarPanel);
            // 
            // MainSplitContainer.Panel2
            // 
            this.MainSplitContainer.Panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.MainSplitContainer.Panel2.Controls.Add(this.inputBox);
            this.MainSplitContainer.Panel2.Controls.Add(this.HeaderPanel);
            this.MainSplitContainer.Panel2.Controls.Add(this.InputPanel);
            this.MainSplitContainer.Size = new System.Drawing.Size(468, 425);
            this.MainSplitContainer.SplitterDistance = 285;
            this.MainSplitContainer.TabIndex = 0;
            // 
            // ToolbarPanel
            // 
            this.ToolbarPanel.BackColor = System.Drawing.Color.White;
            this.ToolbarPanel.Controls.Add(this.StatusLabel);
            this.ToolbarPanel.Controls.Add(this.ContactNameLabel);
            this.ToolbarPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ToolbarPanel.Location = new System.Drawing.Point(0, 0);
            this.ToolbarPanel.Name = "ToolbarPanel";
            this.ToolbarPanel.Size = new System.Drawing.Size(468, 37);
            this.ToolbarPanel.TabIndex = 0;
            // 
            // StatusLabel
            // 
            this.StatusLabel.BackColor = System.Drawing.Color.LightGray;
            this.StatusLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.StatusLabel.Location = new System.Drawing.Point(0, 36);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(468, 1);
            this.StatusLabel.TabIndex = 1;
            // 
            // ContactNameLabel
            // 
            this.ContactNameLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ContactNameLabel.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((134)));
            this.ContactNameLabel.Location = new System.Drawing.Point(0, 0);
            this.ContactNameLabel.Name = "ContactNameLabel";
            this.ContactNameLabel.Size = new System.Drawing.Size(468, 35);
            this.ContactNameLabel.TabIndex = 0;
            this.ContactNameLabel.Text = "示例联系人";
            this.ContactNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // inputBox
            // 
            this.inputBox.AllowDrop = true;
            this.inputBox.BackColor = System.Drawing.Color.White;
            this.inputBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.inputBox.ContextMenuStrip = this.MessageContextMenu;
            this.inputBox.DetectUrls = false;
            this.inputBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputBox.Location = new System.Drawing.Point(0, 31);
            this.inputBox.Name = "inputBox";
            this.inputBox.ShortcutsEnabled = false;
            this.inputBox.Size = new System.Drawing.Size(468, 75);
            this.inputBox.TabIndex = 1;
            this.inputBox.Text = "";
            this.inputBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnInputDragDrop);
            this.inputBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnInputDragEnter);
            this.inputBox.TextChanged += new System.EventHandler(this.OnInputTextChanged);
            this.inputBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnInputKeyDown);
            this.inputBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnInputKeyPress);
            this.inputBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnInputPreviewKeyDown);
            this.inputBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnInputValidating);
            // 
            // MessageContextMenu
            // 
            this.MessageContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopyMenuItem,
            this.ForwardMenuItem,
            this.DeleteMenuItem,
            this.RecallMenuItem,
            this.MenuSeparator,
            this.SelectAllMenuItem});
            this.MessageContextMenu.Name = "MessageContextMenu";
            this.MessageContextMenu.Size = new System.Drawing.Size(153, 142);
            this.MessageContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnMessageContextMenuOpening);
            // 
            // CopyMenuItem
            // 
            this.CopyMenuItem.Name = "CopyMenuItem";
            this.CopyMenuItem.Size = new System.Drawing.Size(152, 22);
            this.CopyMenuItem.Text = "Copy";
            this.CopyMenuItem.Click += new System.EventHandler(this.OnCopyMenuItemClick);
            // 
            // ForwardMenuItem
            // 
            this.ForwardMenuItem.Name = "ForwardMenuItem";
            this.ForwardMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ForwardMenuItem.Text = "Paste";
            this.ForwardMenuItem.Click += new System.EventHandler(this.OnForwardMenuItemClick);
            // 
            // DeleteMenuItem
            // 
            this.DeleteMenuItem.Name = "DeleteMenuItem";
            this.DeleteMenuItem.Size = new System.Drawing.Size(152, 22);
            this.DeleteMenuItem.Text = "Clear screen";
            this.DeleteMenuItem.Click += new System.EventHandler(this.OnDeleteMenuItemClick);
            // 
            // RecallMenuItem
            // 
            this.RecallMenuItem.Name = "RecallMenuItem";
            this.RecallMenuItem.Size = new System.Drawing.Size(152, 22);
            this.RecallMenuItem.Text = "自动回复";
            this.RecallMenuItem.Click += new System.EventHandler(this.OnRecallMenuItemClick);
            // 
            // HeaderPanel
            // 
            this.HeaderPanel.Controls.Add(this.ProfilePicture);
            this.HeaderPanel.Controls.Add(this.AttachmentPicture);
            this.HeaderPanel.Controls.Add(this.TimeLabel);
            this.HeaderPanel.Controls.Add(this.EmojiPicture);
            this.HeaderPanel.Controls.Add(this.ActionPicture);
            this.HeaderPanel.Controls.Add(this.ContactPicture);
            this.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.HeaderPanel.Margin = new System.Windows.Forms.Padding(0);
            this.HeaderPanel.Name = "HeaderPanel";
            this.HeaderPanel.Size = new System.Drawing.Size(468, 31);
            this.HeaderPanel.TabIndex = 3;
            // 
            // ProfilePicture
            // 
            this.ProfilePicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ProfilePicture.Enabled = false;
            this.ProfilePicture.Image = global::WeChat.Properties.Resources.add_mmuj4s6786q5;
            this.ProfilePicture.Location = new System.Drawing.Point(105, 0);
            this.ProfilePicture.Margin = new System.Windows.Forms.Padding(0);
            this.ProfilePicture.Name = "ProfilePicture";
            this.ProfilePicture.Size = new System.Drawing.Size(30, 30);
            this.ProfilePicture.TabIndex = 5;
            this.ProfilePicture.TabStop = false;
            this.ProfilePicture.Click += new System.EventHandler(this.OnProfilePictureClick);
            // 
            // AttachmentPicture
            // 
            this.AttachmentPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AttachmentPicture.Enabled = false;
            this.AttachmentPicture.Image = global::WeChat.Properties.Resources.chat_mmuj5vf8hh9u;
            this.AttachmentPicture.Location = new System.Drawing.Point(139, 0);
            this.AttachmentPicture.Margin = new System.Windows.Forms.Padding(0);
            this.AttachmentPicture.Name = "AttachmentPicture";
            this.AttachmentPicture.Size = new System.Drawing.Size(30, 30);
            this.AttachmentPicture.TabIndex = 4;
            this.AttachmentPicture.TabStop = false;
            this.AttachmentPicture.Click += new System.EventHandler(this.OnAttachmentPictureClick);
            // 
            // TimeLabel
            // 
            this.TimeLabel.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TimeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TimeLabel.Enabled = false;
            this.TimeLabel.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.TimeLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TimeLabel.Location = new System.Drawing.Point(404, 4);
            this.TimeLabel.Name = "TimeLabel";
            this.TimeLabel.Size = new System.Drawing.Size(61, 23);
            this.TimeLabel.TabIndex = 3;
            this.TimeLabel.Text = "View Chat Record";
            this.TimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TimeLabel.Click += new System.EventHandler(this.OnTimeLabelClick);
            this.TimeLabel.MouseLeave += new System.EventHandler(this.OnTimeLabelMouseLeave);
            this.TimeLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnTimeLabelMouseMove);
            // 
            // EmojiPicture
            // 
            this.EmojiPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EmojiPicture.Enabled = false;
            this.EmojiPicture.Image = global::WeChat.Properties.Resources.call_mmuj7bql1mg8;
            this.EmojiPicture.Location = new System.Drawing.Point(38, 0);
            this.EmojiPicture.Margin = new System.Windows.Forms.Padding(0);
            this.EmojiPicture.Name = "EmojiPicture";
            this.EmojiPicture.Size = new System.Drawing.Size(30, 30);
            this.EmojiPicture.TabIndex = 2;
            this.EmojiPicture.TabStop = false;
            this.EmojiPicture.Click += new System.EventHandler(this.OnEmojiPictureClick);
            // 
            // ActionPicture
            // 
            this.ActionPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ActionPicture.Enabled = false;
            this.ActionPicture.Image = global::WeChat.Properties.Resources.menu_mc75a28a617l;
            this.ActionPicture.Location = new System.Drawing.Point(71, 0);
            this.ActionPicture.Margin = new System.Windows.Forms.Padding(0);
            this.ActionPicture.Name = "ActionPicture";
            this.ActionPicture.Size = new System.Drawing.Size(30, 30);
            this.ActionPicture.TabIndex = 1;
            this.ActionPicture.TabStop = false;
            this.ActionPicture.Click += new System.EventHandler(this.OnScreenCaptureClick);
            // 
            // ContactPicture
            // 
            this.ContactPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ContactPicture.Enabled = false;
            this.ContactPicture.Image = global::WeChat.Properties.Resources.note;
            this.ContactPicture.Location = new System.Drawing.Point(4, 0);
            this.ContactPicture.Margin = new System.Windows.Forms.Padding(0);
            this.ContactPicture.Name = "ContactPicture";
            this.ContactPicture.Size = new System.Drawing.Size(30, 30);
            this.ContactPicture.TabIndex = 0;
            this.ContactPicture.TabStop = false;
            this.ContactPicture.Click += new System.EventHandler(this.ShowFaceLayer);
            // 
            // InputPanel
            // 
            this.InputPanel.Controls.Add(this.SendButton);
            this.InputPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.InputPanel.Location = new System.Drawing.Point(0, 106);
            this.InputPanel.Name = "InputPanel";
            this.InputPanel.Size = new System.Drawing.Size(468, 30);
            this.InputPanel.TabIndex = 2;
            // 
            // SendButton
            // 
            this.SendButton.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SendButton.Enabled = false;
            this.SendButton.Location = new System.Drawing.Point(393, 3);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(75, 25);
            this.SendButton.TabIndex = 0;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = true;
            this.SendButton.Click += new System.EventHandler(this.OnSendButtonClick);
            // 
            // SelectAllMenuItem
            // 
            this.SelectAllMenuItem.Name = "SelectAllMenuItem";
            this.SelectAllMenuItem.Size = new System.Drawing.Size(152, 22);
            this.SelectAllMenuItem.Text = "清空历史记录";
            this.SelectAllMenuItem.Click += new System.EventHandler(this.OnSelectAllMenuItemClick);
            // 
            // MenuSeparator
            // 
            this.MenuSeparator.Name = "MenuSeparator";
            this.MenuSeparator.Size = new System.Drawing.Size(149, 6);
            // 
            // WChat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MainSplitContainer);
            this.Name = "WChat";
            this.Size = new System.Drawing.Size(468, 425);
            this.Load += new System.EventHandler(this.OnWChatLoad);
            this.MainSplitContainer.Panel1.ResumeLayout(false);
            this.MainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainer)).EndInit();
            this.MainSplitContainer.ResumeLayout(false);
            this.ToolbarPanel.ResumeLayout(false);
            this.MessageContextMenu.ResumeLayout(false);
            this.HeaderPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ProfilePicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AttachmentPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmojiPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactPicture)).EndInit();
            this.InputPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
