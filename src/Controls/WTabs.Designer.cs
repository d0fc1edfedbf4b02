using System.Windows.Forms;

namespace WeChat.Controls
{
    public partial class WTabs : System.Windows.Forms.UserControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WTabs));
            this.mainPanel = new System.Windows.Forms.Panel();
            this.placeholderPanel = new System.Windows.Forms.Panel();
            this.crmPanel = new System.Windows.Forms.Panel();
            this.detailPanel = new System.Windows.Forms.Panel();
            this.infoTextBox6 = new System.Windows.Forms.TextBox();
            this.infoTextBox3 = new System.Windows.Forms.TextBox();
            this.infoTextBox1 = new System.Windows.Forms.TextBox();
            this.infoTextBox2 = new System.Windows.Forms.TextBox();
            this.infoTextBox5 = new System.Windows.Forms.TextBox();
            this.infoTextBox4 = new System.Windows.Forms.TextBox();
            this.infoLabel6 = new System.Windows.Forms.Label();
            this.infoLabel5 = new System.Windows.Forms.Label();
            this.infoLabel4 = new System.Windows.Forms.Label();
            this.infoLabel3 = new System.Windows.Forms.Label();
            this.infoLabel1 = new System.Windows.Forms.Label();
            this.infoLabel2 = new System.Windows.Forms.Label();
            this.statusPictureBox = new System.Windows.Forms.PictureBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.avatarPictureBox = new System.Windows.Forms.PictureBox();
            this.treePanel = new System.Windows.Forms.Panel();
            this.folderTree = new System.Windows.Forms.TreeView();
            this.treeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewImageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.copyPathMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeImageList = new System.Windows.Forms.ImageList(this.components);
            this.treeToolStrip = new System.Windows.Forms.ToolStrip();
            this.addFolderButton = new System.Windows.Forms.ToolStripButton();
            this.addReplyButton = new System.Windows.Forms.ToolStripButton();
            this.editButton = new System.Windows.Forms.ToolStripButton();
            this.deleteSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.clearAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchBox = new System.Windows.Forms.ToolStripTextBox();
            this.moreDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.headerLineLabel = new System.Windows.Forms.Label();
            this.requestWorker = new System.ComponentModel.BackgroundWorker();
            this.moveUpButton = new System.Windows.Forms.ToolStripButton();
            this.moveDownButton = new System.Windows.Forms.ToolStripButton();
            this.crmMainTabInfo = new WeChat.Controls.CRM.CRMMainTabInfo();
            this.fourthTabButton = new WeChat.Controls.WTabButton();
            this.thirdTabButton = new WeChat.Controls.WTabButton();
            this.secondTabButton = new WeChat.Controls.WTabButton();
            this.firstTabButton = new WeChat.Controls.WTabButton();
            this.mainPanel.SuspendLayout();
            this.crmPanel.SuspendLayout();
            this.detailPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.avatarPictureBox)).BeginInit();
            this.treePanel.SuspendLayout();
            this.treeContextMenu.SuspendLayout();
            this.treeToolStrip.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.placeholderPanel);
            this.mainPanel.Controls.Add(this.crmPanel);
            this.mainPanel.Controls.Add(this.detailPanel);
            this.mainPanel.Controls.Add(this.treePanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 37);
            this.mainPanel.Name = GetStringResource(151068);
            this.mainPanel.Size = new System.Drawing.Size(1176, 729);
            this.mainPanel.TabIndex = 3;
            this.mainPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnTreePaint);
            // 
            // placeholderPanel
            // 
            this.placeholderPanel.Location = new System.Drawing.Point(398, 425);
            this.placeholderPanel.Name = GetStringResource(153716);
            this.placeholderPanel.Size = new System.Drawing.Size(221, 218);
            this.placeholderPanel.TabIndex = 4;
            // 
            // crmPanel
            // 
            this.crmPanel.Controls.Add(this.crmMainTabInfo);
            this.crmPanel.Location = new System.Drawing.Point(707, 6);
            this.crmPanel.Name = GetStringResource(153744);
            this.crmPanel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.crmPanel.Size = new System.Drawing.Size(370, 662);
            this.crmPanel.TabIndex = 3;
            // 
            // detailPanel
            // 
            this.detailPanel.Controls.Add(this.infoTextBox6);
            this.detailPanel.Controls.Add(this.infoTextBox3);
            this.detailPanel.Controls.Add(this.infoTextBox1);
            this.detailPanel.Controls.Add(this.infoTextBox2);
            this.detailPanel.Controls.Add(this.infoTextBox5);
            this.detailPanel.Controls.Add(this.infoTextBox4);
            this.detailPanel.Controls.Add(this.infoLabel6);
            this.detailPanel.Controls.Add(this.infoLabel5);
            this.detailPanel.Controls.Add(this.infoLabel4);
            this.detailPanel.Controls.Add(this.infoLabel3);
            this.detailPanel.Controls.Add(this.infoLabel1);
            this.detailPanel.Controls.Add(this.infoLabel2);
            this.detailPanel.Controls.Add(this.statusPictureBox);
            this.detailPanel.Controls.Add(this.nameLabel);
            this.detailPanel.Controls.Add(this.avatarPictureBox);
            this.detailPanel.Location = new System.Drawing.Point(376, 6);
            this.detailPanel.Name = GetStringResource(103508);
            this.detailPanel.Size = new System.Drawing.Size(312, 385);
            this.detailPanel.TabIndex = 1;
            // 
            // infoTextBox6
            // 
            this.infoTextBox6.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.infoTextBox6.BackColor = System.Drawing.Color.White;
            this.infoTextBox6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.infoTextBox6.Font = new System.Drawing.Font(GetStringResource(30556), 10F);
            this.infoTextBox6.Location = new System.Drawing.Point(86, 346);
            this.infoTextBox6.Name = GetStringResource(104074);
            this.infoTextBox6.ReadOnly = true;
            this.infoTextBox6.Size = new System.Drawing.Size(216, 18);
            this.infoTextBox6.TabIndex = 26;
            this.infoTextBox6.Text = GetStringResource(104098);
            // 
            // infoTextBox3
            // 
            this.infoTextBox3.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.infoTextBox3.BackColor = System.Drawing.Color.White;
            this.infoTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.infoTextBox3.Font = new System.Drawing.Font(GetStringResource(30556), 10F);
            this.infoTextBox3.Location = new System.Drawing.Point(86, 265);
            this.infoTextBox3.Name = GetStringResource(46760);
            this.infoTextBox3.ReadOnly = true;
            this.infoTextBox3.Size = new System.Drawing.Size(216, 18);
            this.infoTextBox3.TabIndex = 25;
            this.infoTextBox3.Text = GetStringResource(103590);
            // 
            // infoTextBox1
            // 
            this.infoTextBox1.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.infoTextBox1.BackColor = System.Drawing.Color.White;
            this.infoTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.infoTextBox1.Font = new System.Drawing.Font(GetStringResource(30556), 10F);
            this.infoTextBox1.Location = new System.Drawing.Point(86, 210);
            this.infoTextBox1.Name = GetStringResource(104106);
            this.infoTextBox1.ReadOnly = true;
            this.infoTextBox1.Size = new System.Drawing.Size(158, 18);
            this.infoTextBox1.TabIndex = 24;
            this.infoTextBox1.Text = GetStringResource(35220);
            // 
            // infoTextBox2
            // 
            this.infoTextBox2.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.infoTextBox2.BackColor = System.Drawing.Color.White;
            this.infoTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.infoTextBox2.Font = new System.Drawing.Font(GetStringResource(30556), 10F);
            this.infoTextBox2.Location = new System.Drawing.Point(86, 238);
            this.infoTextBox2.Name = GetStringResource(46652);
            this.infoTextBox2.ReadOnly = true;
            this.infoTextBox2.Size = new System.Drawing.Size(158, 18);
            this.infoTextBox2.TabIndex = 23;
            this.infoTextBox2.Text = GetStringResource(39112);
            // 
            // infoTextBox5
            // 
            this.infoTextBox5.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.infoTextBox5.BackColor = System.Drawing.Color.White;
            this.infoTextBox5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.infoTextBox5.Font = new System.Drawing.Font(GetStringResource(30556), 10F);
            this.infoTextBox5.Location = new System.Drawing.Point(86, 319);
            this.infoTextBox5.Name = GetStringResource(41676);
            this.infoTextBox5.ReadOnly = true;
            this.infoTextBox5.Size = new System.Drawing.Size(216, 18);
            this.infoTextBox5.TabIndex = 22;
            this.infoTextBox5.Text = GetStringResource(40152);
            // 
            // infoTextBox4
            // 
            this.infoTextBox4.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.infoTextBox4.BackColor = System.Drawing.Color.White;
            this.infoTextBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.infoTextBox4.Font = new System.Drawing.Font(GetStringResource(30556), 10F);
            this.infoTextBox4.Location = new System.Drawing.Point(86, 292);
            this.infoTextBox4.Name = GetStringResource(104130);
            this.infoTextBox4.ReadOnly = true;
            this.infoTextBox4.Size = new System.Drawing.Size(216, 18);
            this.infoTextBox4.TabIndex = 21;
            this.infoTextBox4.Text = GetStringResource(75118);
            // 
            // infoLabel6
            // 
            this.infoLabel6.AutoSize = true;
            this.infoLabel6.Font = new System.Drawing.Font(GetStringResource(30556), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((134)));
            this.infoLabel6.ForeColor = GetLabelForeColor();
            this.infoLabel6.Location = new System.Drawing.Point(6, 345);
            this.infoLabel6.Name = GetStringResource(103920);
            this.infoLabel6.Size = new System.Drawing.Size(68, 20);
            this.infoLabel6.TabIndex = 20;
            this.infoLabel6.Text = GetStringResource(78140);
            // 
            // infoLabel5
            // 
            this.infoLabel5.AutoSize = true;
            this.infoLabel5.Font = new System.Drawing.Font(GetStringResource(30556), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((134)));
            this.infoLabel5.ForeColor = GetLabelForeColor();
            this.infoLabel5.Location = new System.Drawing.Point(6, 318);
            this.infoLabel5.Name = GetStringResource(103604);
            this.infoLabel5.Size = new System.Drawing.Size(40, 20);
            this.infoLabel5.TabIndex = 19;
            this.infoLabel5.Text = GetStringResource(31428);
            // 
            // infoLabel4
            // 
            this.infoLabel4.AutoSize = true;
            this.infoLabel4.Font = new System.Drawing.Font(GetStringResource(30556), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((134)));
            this.infoLabel4.ForeColor = GetLabelForeColor();
            this.infoLabel4.Location = new System.Drawing.Point(6, 291);
            this.infoLabel4.Name = GetStringResource(103946);
            this.infoLabel4.Size = new System.Drawing.Size(68, 20);
            this.infoLabel4.TabIndex = 17;
            this.infoLabel4.Text = GetStringResource(103974);
            // 
            // infoLabel3
            // 
            this.infoLabel3.AutoSize = true;
            this.infoLabel3.Font = new System.Drawing.Font(GetStringResource(30556), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((134)));
            this.infoLabel3.ForeColor = GetLabelForeColor();
            this.infoLabel3.Location = new System.Drawing.Point(6, 264);
            this.infoLabel3.Name = GetStringResource(103626);
            this.infoLabel3.Size = new System.Drawing.Size(40, 20);
            this.infoLabel3.TabIndex = 16;
            this.infoLabel3.Text = GetStringResource(103644);
            // 
            // infoLabel1
            // 
            this.infoLabel1.AutoSize = true;
            this.infoLabel1.Font = new System.Drawing.Font(GetStringResource(30556), 10F);
            this.infoLabel1.Location = new System.Drawing.Point(6, 210);
            this.infoLabel1.Name = GetStringResource(103988);
            this.infoLabel1.Size = new System.Drawing.Size(40, 20);
            this.infoLabel1.TabIndex = 15;
            this.infoLabel1.Text = GetStringResource(104014);
            // 
            // infoLabel2
            // 
            this.infoLabel2.AutoSize = true;
            this.infoLabel2.Font = new System.Drawing.Font(GetStringResource(30556), 10F);
            this.infoLabel2.Location = new System.Drawing.Point(6, 237);
            this.infoLabel2.Name = GetStringResource(104024);
            this.infoLabel2.Size = new System.Drawing.Size(54, 20);
            this.infoLabel2.TabIndex = 14;
            this.infoLabel2.Text = GetStringResource(32016);
            // 
            // statusPictureBox
            // 
            this.statusPictureBox.Image = GetResourceImageTwo();
            this.statusPictureBox.Location = new System.Drawing.Point(83, 176);
            this.statusPictureBox.Name = GetStringResource(103654);
            this.statusPictureBox.Size = new System.Drawing.Size(20, 20);
            this.statusPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.statusPictureBox.TabIndex = 13;
            this.statusPictureBox.TabStop = false;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Font = new System.Drawing.Font(GetStringResource(30556), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((134)));
            this.nameLabel.Location = new System.Drawing.Point(108, 175);
            this.nameLabel.Name = GetStringResource(104044);
            this.nameLabel.Size = new System.Drawing.Size(42, 21);
            this.nameLabel.TabIndex = 12;
            this.nameLabel.Text = GetStringResource(103704);
            // 
            // avatarPictureBox
            // 
            this.avatarPictureBox.Image = GetResourceImageOne();
            this.avatarPictureBox.Location = new System.Drawing.Point(83, 8);
            this.avatarPictureBox.Name = GetStringResource(103712);
            this.avatarPictureBox.Size = new System.Drawing.Size(160, 160);
            this.avatarPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.avatarPictureBox.TabIndex = 7;
            this.avatarPictureBox.TabStop = false;
            // 
            // treePanel
            // 
            this.treePanel.Controls.Add(this.folderTree);
            this.treePanel.Controls.Add(this.treeToolStrip);
            this.treePanel.Location = new System.Drawing.Point(19, 6);
            this.treePanel.Name = GetStringResource(153768);
            this.treePanel.Size = new System.Drawing.Size(342, 385);
            this.treePanel.TabIndex = 0;
            // 
            // folderTree
            // 
            this.folderTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.folderTree.ContextMenuStrip = this.treeContextMenu;
            this.folderTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderTree.Font = new System.Drawing.Font(GetStringResource(30556), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((134)));
            this.folderTree.ImageIndex = 0;
            this.folderTree.ImageList = this.treeImageList;
            this.folderTree.Location = new System.Drawing.Point(0, 27);
            this.folderTree.Name = GetStringResource(153790);
            this.folderTree.SelectedImageIndex = 0;
            this.folderTree.ShowNodeToolTips = true;
            this.folderTree.Size = new System.Drawing.Size(342, 358);
            this.folderTree.TabIndex = 1;
            this.folderTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.HandleTreeItemDrag);
            this.folderTree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.HandleTreeBeforeSelect);
            this.folderTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.HandleTreeAfterSelect);
            this.folderTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.HandleFolderNodeClick);
            this.folderTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.HandleTreeDragEnter);
            this.folderTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.HandleTreeDragDrop);
            this.folderTree.Leave += new System.EventHandler(this.RefreshTreeNodeState);
            // 
            // treeContextMenu
            // 
            this.treeContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.treeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFileMenuItem,
            this.viewImageMenuItem,
            this.menuSeparator,
            this.copyPathMenuItem});
            this.treeContextMenu.Name = GetStringResource(153814);
            this.treeContextMenu.Size = new System.Drawing.Size(137, 76);
            this.treeContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.HandleContextMenuOpening);
            // 
            // openFileMenuItem
            // 
            this.openFileMenuItem.Name = GetStringResource(153834);
            this.openFileMenuItem.Size = new System.Drawing.Size(136, 22);
            this.openFileMenuItem.Text = GetStringResource(153854);
            this.openFileMenuItem.Click += new System.EventHandler(this.OpenReplayFile);
            // 
            // viewImageMenuItem
            // 
            this.viewImageMenuItem.Name = GetStringResource(153866);
            this.viewImageMenuItem.Size = new System.Drawing.Size(136, 22);
            this.viewImageMenuItem.Text = GetStringResource(153894);
            this.viewImageMenuItem.Click += new System.EventHandler(this.ShowReplayImage);
            // 
            // menuSeparator
            // 
            this.menuSeparator.Name = GetStringResource(63884);
            this.menuSeparator.Size = new System.Drawing.Size(133, 6);
            // 
            // copyPathMenuItem
            // 
            this.copyPathMenuItem.Name = GetStringResource(149264);
            this.copyPathMenuItem.Size = new System.Drawing.Size(136, 22);
            this.copyPathMenuItem.Text = GetStringResource(153908);
            this.copyPathMenuItem.Click += new System.EventHandler(this.CopyReplayFilePath);
            // 
            // treeImageList
            // 
            this.treeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(GetStringResource(153920))));
            // The tree's image stream is a missing resource: blank placeholders stand in for its seven images.
            while (this.treeImageList.Images.Count < 7) this.treeImageList.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.treeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.treeImageList.Images.SetKeyName(0, GetStringResource(57352));
            this.treeImageList.Images.SetKeyName(1, GetStringResource(153962));
            this.treeImageList.Images.SetKeyName(2, GetStringResource(153978));
            this.treeImageList.Images.SetKeyName(3, GetStringResource(55688));
            this.treeImageList.Images.SetKeyName(4, GetStringResource(154002));
            this.treeImageList.Images.SetKeyName(5, GetStringResource(154022));
            this.treeImageList.Images.SetKeyName(6, GetStringResource(154046));
            // 
            // treeToolStrip
            // 
            this.treeToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.treeToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.treeToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFolderButton,
            this.addReplyButton,
            this.editButton,
            this.moveUpButton,
            this.moveDownButton,
            this.deleteSplitButton,
            this.searchBox,
            this.moreDropDownButton});
            this.treeToolStrip.Location = new System.Drawing.Point(0, 0);
            this.treeToolStrip.Name = GetStringResource(154064);
            this.treeToolStrip.Size = new System.Drawing.Size(342, 27);
            this.treeToolStrip.TabIndex = 0;
            // 
            // addFolderButton
            // 
            this.addFolderButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addFolderButton.Image = ((System.Drawing.Image)(resources.GetObject(GetStringResource(154090))));
            this.addFolderButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addFolderButton.Name = GetStringResource(154130);
            this.addFolderButton.Size = new System.Drawing.Size(24, 24);
            this.addFolderButton.Text = GetStringResource(154158);
            this.addFolderButton.Click += new System.EventHandler(this.AddReplyFolder);
            // 
            // addReplyButton
            // 
            this.addReplyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addReplyButton.Image = ((System.Drawing.Image)(resources.GetObject(GetStringResource(55342))));
            this.addReplyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addReplyButton.Name = GetStringResource(55370);
            this.addReplyButton.Size = new System.Drawing.Size(24, 24);
            this.addReplyButton.Text = GetStringResource(154170);
            this.addReplyButton.Click += new System.EventHandler(this.AddReplyItem);
            // 
            // editButton
            // 
            this.editButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editButton.Image = ((System.Drawing.Image)(resources.GetObject(GetStringResource(55400))));
            this.editButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editButton.Name = GetStringResource(55430);
            this.editButton.Size = new System.Drawing.Size(24, 24);
            this.editButton.Text = GetStringResource(41010);
            this.editButton.Click += new System.EventHandler(this.EditReplyItem);
            // 
            // deleteSplitButton
            // 
            this.deleteSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearAllMenuItem});
            this.deleteSplitButton.Image = ((System.Drawing.Image)(resources.GetObject(GetStringResource(34728))));
            this.deleteSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteSplitButton.Name = GetStringResource(34756);
            this.deleteSplitButton.Size = new System.Drawing.Size(36, 24);
            this.deleteSplitButton.Text = GetStringResource(34772);
            this.deleteSplitButton.ButtonClick += new System.EventHandler(this.OnDeleteItemClick);
            this.deleteSplitButton.Click += new System.EventHandler(this.HandleLoad);
            // 
            // clearAllMenuItem
            // 
            this.clearAllMenuItem.Name = GetStringResource(154184);
            this.clearAllMenuItem.Size = new System.Drawing.Size(160, 22);
            this.clearAllMenuItem.Text = GetStringResource(154208);
            this.clearAllMenuItem.Click += new System.EventHandler(this.OnClearAllClick);
            // 
            // searchBox
            // 
            this.searchBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.searchBox.Name = GetStringResource(154226);
            this.searchBox.Size = new System.Drawing.Size(90, 27);
            this.searchBox.Enter += new System.EventHandler(this.OnSearchBoxEnter);
            this.searchBox.Leave += new System.EventHandler(this.OnSearchBoxLeave);
            this.searchBox.TextChanged += new System.EventHandler(this.OnReplyTabsLoad);
            // 
            // moreDropDownButton
            // 
            this.moreDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moreDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importMenuItem,
            this.exportMenuItem});
            this.moreDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject(GetStringResource(154250))));
            this.moreDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.moreDropDownButton.Name = GetStringResource(154314);
            this.moreDropDownButton.Size = new System.Drawing.Size(33, 24);
            this.moreDropDownButton.Text = GetStringResource(154366);
            // 
            // importMenuItem
            // 
            this.importMenuItem.Name = GetStringResource(55016);
            this.importMenuItem.Size = new System.Drawing.Size(136, 22);
            this.importMenuItem.Text = GetStringResource(154380);
            this.importMenuItem.Click += new System.EventHandler(this.OnImportClick);
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.Name = GetStringResource(55054);
            this.exportMenuItem.Size = new System.Drawing.Size(136, 22);
            this.exportMenuItem.Text = GetStringResource(154394);
            this.exportMenuItem.Click += new System.EventHandler(this.OnExportClick);
            // 
            // headerPanel
            // 
            this.headerPanel.Controls.Add(this.fourthTabButton);
            this.headerPanel.Controls.Add(this.thirdTabButton);
            this.headerPanel.Controls.Add(this.headerLineLabel);
            this.headerPanel.Controls.Add(this.secondTabButton);
            this.headerPanel.Controls.Add(this.firstTabButton);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = GetStringResource(30136);
            this.headerPanel.Size = new System.Drawing.Size(1176, 37);
            this.headerPanel.TabIndex = 2;
            // 
            // headerLineLabel
            // 
            this.headerLineLabel.BackColor = GetHeaderLineColor();
            this.headerLineLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.headerLineLabel.Location = new System.Drawing.Point(0, 36);
            this.headerLineLabel.Name = GetStringResource(32094);
            this.headerLineLabel.Size = new System.Drawing.Size(1176, 1);
            this.headerLineLabel.TabIndex = 2;
            // 
            // requestWorker
            // 
            this.requestWorker.WorkerSupportsCancellation = true;
            this.requestWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnRequestDoWork);
            this.requestWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnRequestCompleted);
            // 
            // moveUpButton
            // 
            this.moveUpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moveUpButton.Image = ((System.Drawing.Image)(resources.GetObject(GetStringResource(55448))));
            this.moveUpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.moveUpButton.Name = GetStringResource(55474);
            this.moveUpButton.Size = new System.Drawing.Size(24, 24);
            this.moveUpButton.Text = GetStringResource(44272);
            this.moveUpButton.Click += new System.EventHandler(this.OnMoveUpClick);
            // 
            // moveDownButton
            // 
            this.moveDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moveDownButton.Image = ((System.Drawing.Image)(resources.GetObject(GetStringResource(55488))));
            this.moveDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.moveDownButton.Name = GetStringResource(55518);
            this.moveDownButton.Size = new System.Drawing.Size(24, 24);
            this.moveDownButton.Text = GetStringResource(44250);
            this.moveDownButton.Click += new System.EventHandler(this.OnMoveDownClick);
            // 
            // crmMainTabInfo
            // 
            this.crmMainTabInfo.BackColor = System.Drawing.Color.White;
            this.crmMainTabInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crmMainTabInfo.Location = new System.Drawing.Point(0, 5);
            this.crmMainTabInfo.Margin = new System.Windows.Forms.Padding(4);
            SetCrmUser(this.crmMainTabInfo, null);
            this.crmMainTabInfo.Name = GetStringResource(40782);
            this.crmMainTabInfo.Size = new System.Drawing.Size(370, 657);
            this.crmMainTabInfo.TabIndex = 3;
            // 
            // fourthTabButton
            // 
            this.fourthTabButton.Cursor = GetTabButtonCursor();
            this.fourthTabButton.Location = new System.Drawing.Point(281, 4);
            this.fourthTabButton.Margin = new System.Windows.Forms.Padding(0);
            this.fourthTabButton.Name = GetStringResource(154408);
            this.fourthTabButton.Size = new System.Drawing.Size(80, 32);
            this.fourthTabButton.TabIndex = 4;
            SetTabSelected(this.fourthTabButton, false);
            this.fourthTabButton.Text = GetStringResource(154434);
            this.fourthTabButton.UseVisualStyleBackColor = false;
            this.fourthTabButton.Click += new System.EventHandler(this.OnFourthTabClick);
            // 
            // thirdTabButton
            // 
            this.thirdTabButton.Cursor = GetTabButtonCursor();
            this.thirdTabButton.Location = new System.Drawing.Point(192, 4);
            this.thirdTabButton.Margin = new System.Windows.Forms.Padding(0);
            this.thirdTabButton.Name = GetStringResource(154442);
            this.thirdTabButton.Size = new System.Drawing.Size(80, 32);
            this.thirdTabButton.TabIndex = 3;
            SetTabSelected(this.thirdTabButton, false);
            this.thirdTabButton.Text = GetStringResource(154456);
            this.thirdTabButton.UseVisualStyleBackColor = false;
            this.thirdTabButton.Click += new System.EventHandler(this.OnThirdTabClick);
            // 
            // secondTabButton
            // 
            this.secondTabButton.Cursor = GetTabButtonCursor();
            this.secondTabButton.Location = new System.Drawing.Point(104, 4);
            this.secondTabButton.Margin = new System.Windows.Forms.Padding(0);
            this.secondTabButton.Name = GetStringResource(154468);
            this.secondTabButton.Size = new System.Drawing.Size(80, 32);
            this.secondTabButton.TabIndex = 1;
            SetTabSelected(this.secondTabButton, false);
            this.secondTabButton.Text = GetStringResource(154434);
            this.secondTabButton.UseVisualStyleBackColor = false;
            this.secondTabButton.Click += new System.EventHandler(this.OnSecondTabClick);
            // 
            // firstTabButton
            // 
            this.firstTabButton.Cursor = GetTabButtonCursor();
            this.firstTabButton.Location = new System.Drawing.Point(6, 4);
            this.firstTabButton.Margin = new System.Windows.Forms.Padding(0);
            this.firstTabButton.Name = GetStringResource(154484);
            this.firstTabButton.Size = new System.Drawing.Size(88, 32);
            this.firstTabButton.TabIndex = 0;
            SetTabSelected(this.firstTabButton, false);
            this.firstTabButton.Text = GetStringResource(154504);
            this.firstTabButton.UseVisualStyleBackColor = false;
            this.firstTabButton.Click += new System.EventHandler(this.OnFirstTabClick);
            // 
            // WTabs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.headerPanel);
            this.Name = GetStringResource(154514);
            this.Size = new System.Drawing.Size(1176, 766);
            this.Load += new System.EventHandler(this.OnWTabsLoad);
            this.mainPanel.ResumeLayout(false);
            this.crmPanel.ResumeLayout(false);
            this.detailPanel.ResumeLayout(false);
            this.detailPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.avatarPictureBox)).EndInit();
            this.treePanel.ResumeLayout(false);
            this.treePanel.PerformLayout();
            this.treeContextMenu.ResumeLayout(false);
            this.treeToolStrip.ResumeLayout(false);
            this.treeToolStrip.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
