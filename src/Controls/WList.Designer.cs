/*
 * Filters contacts as the user types in the search box and loads contact and recent-conversation
 * data for the list. Each loader fetches its data from chatContext on the calling thread, stores
 * it in a small state object and posts that object's Apply to the interface thread with
 * BeginInvoke. Exceptions are caught and written to the debug output.
 */
namespace WeChat.Controls
{
    using System;

    public partial class WList : System.Windows.Forms.UserControl
    {
        private void OnSearchTextChanged(object sender, EventArgs e)
        {
            try
            {
                // The search list is hidden and its keyword cleared when the text is empty, equals
                // the GetAppState value, or no chatContext exists yet.
                if (CompareStrings(this.searchBox.Text, GetAppState()) == 0
                    || string.IsNullOrEmpty(this.searchBox.Text.ToString())
                    || this.chatContext == null)
                {
                    this.searchList.SearhKeyWord = string.Empty;
                    this.searchList.Visible = false;
                    return;
                }
                // Existing items are cleared first so results for earlier text do not remain.
                ClearListItems(GetListItems(this.searchList));
                this.searchList.LoadRead(this.chatContext.Search_Contact_All_Format(this.searchBox.Text.ToString()));
                this.searchList.SearhKeyWord = this.searchBox.Text.ToString();
                this.searchList.Visible = true;
                this.searchList.BringToFront();
            }
            catch (Exception exception)
            {
                WeChat.Code.MyConsole.Write("按键事件异常:未捕获的异常:\r\n异常信息:" + exception.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.headerPanel = new System.Windows.Forms.Panel();
            this.separatorLabel = new System.Windows.Forms.Label();
            this.listPanel = new System.Windows.Forms.Panel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.tabBarPanel = new System.Windows.Forms.Panel();
            this.searchBox = new System.Windows.Forms.TextBox();
            this.contactTabButton = new WeChat.Controls.WTabButton();
            this.chatTabButton = new WeChat.Controls.WTabButton();
            this.headerPanel.SuspendLayout();
            this.listPanel.SuspendLayout();
            this.tabBarPanel.SuspendLayout();
            this.SuspendLayout();

            this.headerPanel.Controls.Add(this.separatorLabel);
            this.headerPanel.Controls.Add(this.contactTabButton);
            this.headerPanel.Controls.Add(this.chatTabButton);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "panel1";
            this.headerPanel.Size = new System.Drawing.Size(200, 37);
            this.headerPanel.TabIndex = 0;

            this.separatorLabel.BackColor = System.Drawing.Color.FromArgb(0xef, 0xef, 0xef);
            this.separatorLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.separatorLabel.Location = new System.Drawing.Point(0, 36);
            this.separatorLabel.Name = "wLabel1";
            this.separatorLabel.Size = new System.Drawing.Size(200, 1);
            this.separatorLabel.TabIndex = 2;

            this.listPanel.Controls.Add(this.contentPanel);
            this.listPanel.Controls.Add(this.tabBarPanel);
            this.listPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPanel.Location = new System.Drawing.Point(0, 37);
            this.listPanel.Name = "panel2";
            this.listPanel.Size = new System.Drawing.Size(200, 441);
            this.listPanel.TabIndex = 1;

            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 23);
            this.contentPanel.Margin = new System.Windows.Forms.Padding(0);
            this.contentPanel.Name = "panelPlane";
            this.contentPanel.Size = new System.Drawing.Size(200, 418);
            this.contentPanel.TabIndex = 0;

            this.tabBarPanel.Controls.Add(this.searchBox);
            this.tabBarPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabBarPanel.Location = new System.Drawing.Point(0, 0);
            this.tabBarPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tabBarPanel.Name = "wPanlSearch";
            this.tabBarPanel.Size = new System.Drawing.Size(200, 23);
            this.tabBarPanel.TabIndex = 1;

            this.searchBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchBox.Location = new System.Drawing.Point(0, 0);
            this.searchBox.Name = "wTextSearch";
            this.searchBox.Size = new System.Drawing.Size(200, 21);
            this.searchBox.TabIndex = 100;
            this.searchBox.TextChanged += new System.EventHandler(this.OnSearchTextChanged);
            this.searchBox.Enter += new System.EventHandler(this.OnSearchBoxEnter);
            this.searchBox.Leave += new System.EventHandler(this.OnSearchBoxLeave);
            this.searchBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnSearchBoxMouseDown);

            this.contactTabButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.contactTabButton.Location = new System.Drawing.Point(103, 4);
            this.contactTabButton.Margin = new System.Windows.Forms.Padding(0);
            this.contactTabButton.Name = "wTabButton4";
            this.contactTabButton.Size = new System.Drawing.Size(77, 32);
            this.contactTabButton.TabIndex = 1;
            SetTabSelected(this.contactTabButton, false);
            SetTabText(this.contactTabButton, "");
            this.contactTabButton.Click += new System.EventHandler(this.OnContactTabClick);

            this.chatTabButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.chatTabButton.Location = new System.Drawing.Point(19, 4);
            this.chatTabButton.Margin = new System.Windows.Forms.Padding(0);
            this.chatTabButton.Name = "wTabButton3";
            this.chatTabButton.Size = new System.Drawing.Size(77, 32);
            this.chatTabButton.TabIndex = 1;
            SetTabSelected(this.chatTabButton, false);
            SetTabText(this.chatTabButton, "");
            this.chatTabButton.Click += new System.EventHandler(this.OnChatTabClick);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.listPanel);
            this.Controls.Add(this.headerPanel);
            this.Name = "WList";
            this.Size = new System.Drawing.Size(200, 478);
            this.headerPanel.ResumeLayout(false);
            this.listPanel.ResumeLayout(false);
            this.tabBarPanel.ResumeLayout(false);
            this.tabBarPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private void LoadContacts()
        {
            try
            {
                // BeginInvoke only queues Apply and returns, so an exception thrown inside Apply
                // is not caught by this handler.
                WList.ContactLoadState state = new WList.ContactLoadState();
                state.owner = this;
                state.contactFormat = this.chatContext.Get_Contact_All_Format(false);
                state.latest = this.chatContext.GetLatestContacts();
                this.BeginInvoke(new Action(state.Apply));
            }
            catch (Exception ex)
            {
                WeChat.Code.MyConsole.Write("加载通讯录异常:" + ex.ToString());
            }
        }

        private void RefreshLatestContacts()
        {
            try
            {
                // This works like LoadContacts but fetches only the latest contacts.
                WList.SearchLoadState state = new WList.SearchLoadState();
                state.owner = this;
                state.latest = this.chatContext.GetLatestContacts();
                this.BeginInvoke(new Action(state.Apply));
            }
            catch (Exception ex)
            {
                WeChat.Code.MyConsole.Write("刷新通讯录2异常:" + ex.ToString());
            }
        }
    }
}
