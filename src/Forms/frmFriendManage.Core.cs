using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeChat.Models;
using WeChat.Services;

namespace WeChat.Forms
{
    public partial class frmFriendManage : Form
    {
        private const string AllCategoryTag = "全部";
        private const string UngroupedCategoryTag = "未分组";
        private const string SearchPlaceholder = "搜索";

        private IContainer components = null;
        private TreeView categoryTree;
        private ListView friendListView;
        private ComboBox categoryBox;
        private TextBox searchBox;
        private Label stateLabel;
        private ChatContext chatContext;
        private List<ListViewItem> pendingItems;
        private List<WXUser> filteredUsers;
        private List<string> groupedUserNames = new List<string>();
        private string searchText = string.Empty;
        internal string lastCategory = string.Empty;
        private bool sortAscending = true;

        public frmFriendManage(ChatContext context)
        {
            InitializeComponent();
            chatContext = context;
            foreach (WXUser user in chatContext.GetFriendList())
            {
                if (!string.IsNullOrEmpty(user.GroupID) && groupedUserNames.IndexOf(user.GroupID) == -1)
                    groupedUserNames.Add(user.GroupID);
            }
            categoryTree.Nodes.Add(new TreeNode(AllCategoryTag) { Tag = AllCategoryTag });
            categoryTree.Nodes.Add(new TreeNode(UngroupedCategoryTag) { Tag = UngroupedCategoryTag });
            categoryBox.Items.Add(UngroupedCategoryTag);
            foreach (string name in groupedUserNames)
            {
                categoryTree.Nodes.Add(new TreeNode(name) { Tag = name });
                categoryBox.Items.Add(name);
            }
            RefreshCategory(AllCategoryTag);
        }

        /// <summary>Selects the node with the given tag again, which refills the list.</summary>
        internal void RefreshCategory(string tag)
        {
            TreeNode node = categoryTree.Nodes.Cast<TreeNode>().FirstOrDefault(n => string.Compare(n.Tag as string, tag) == 0);
            if (node == null)
                return;
            lastCategory = tag;
            categoryTree.SelectedNode = node;
            OnCategorySelected(categoryTree, new TreeViewEventArgs(node));
        }

        private void SetState(string text)
        {
            stateLabel.Text = text;
        }

        private void InitializeComponent()
        {
            components = new Container();
            categoryTree = new TreeView { Dock = DockStyle.Left, Width = 160, HideSelection = false };
            friendListView = new ListView { Dock = DockStyle.Fill, CheckBoxes = true, FullRowSelect = true, View = View.Details };
            friendListView.Columns.Add("", 24);
            foreach (string col in new[] { "备注", "微信号", "类型", "昵称", "", "" })
                friendListView.Columns.Add(col, 100);
            searchBox = new TextBox { Text = SearchPlaceholder, ForeColor = Color.Gray, Width = 160, Left = 4, Top = 4 };
            categoryBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false, Width = 140, Left = 172, Top = 4 };
            Button btnAll = new Button { Text = "全选", Left = 320, Top = 3, Width = 50 };
            Button btnInverse = new Button { Text = "反选", Left = 372, Top = 3, Width = 50 };
            Button btnNone = new Button { Text = "不选", Left = 424, Top = 3, Width = 50 };
            Button btnApply = new Button { Text = "修改分类", Left = 476, Top = 3, Width = 80 };
            Panel top = new Panel { Dock = DockStyle.Top, Height = 30 };
            top.Controls.AddRange(new Control[] { searchBox, categoryBox, btnAll, btnInverse, btnNone, btnApply });
            stateLabel = new Label { Dock = DockStyle.Bottom, Height = 20 };
            categoryTree.BeforeSelect += OnCategoryBeforeSelect;
            categoryTree.AfterSelect += OnCategorySelected;
            friendListView.ColumnClick += OnColumnClick;
            friendListView.ItemChecked += OnFriendItemChecked;
            searchBox.TextChanged += OnSearchBoxTextChanged;
            searchBox.Leave += OnSearchBoxLeave;
            searchBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) OnSearchTextCommitted(s, e); };
            btnAll.Click += CheckAllItems;
            btnInverse.Click += ToggleAllChecks;
            btnNone.Click += UncheckAllItems;
            btnApply.Click += ApplyCategoryChanges;
            FormClosing += OnClosingSaveState;
            Controls.Add(friendListView);
            Controls.Add(categoryTree);
            Controls.Add(top);
            Controls.Add(stateLabel);
            ClientSize = new Size(860, 480);
            StartPosition = FormStartPosition.CenterScreen;
        }
    }

    /// <summary>Closure of ApplyCategoryChanges: moves the contacts in updatelist to category.</summary>
    internal class CategoryUpdateContext
    {
        public frmFriendManage owner;
        public string category;
        public List<WXUser> updatelist;

        public void ApplyUpdate()
        {
            foreach (WXUser user in updatelist)
                user.GroupID = category;
            owner.BeginInvoke(new Action(() => owner.RefreshCategory(owner.lastCategory)));
        }
    }
}
