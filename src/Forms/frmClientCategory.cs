using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Forms
{
    /// <summary>
    /// 客户分类: the site's customer categories (dictionary kind 1) as the last sync stored them.
    /// </summary>
    public partial class frmClientCategory : Form
    {
        public frmClientCategory()
        {
            InitializeComponent();
        }

        private void frmClientCategory_Load(object sender, EventArgs e)
        {
            GlobalHelper.Categorys = CRMManage.GetCategorys(1);
            categoryListView.Items.Clear();
            foreach (KeyValuePair<int, DictionaryItem> category in GlobalHelper.Categorys)
            {
                ListViewItem item = new ListViewItem(category.Value.title);
                item.SubItems.Add(category.Value.remark);
                item.Tag = category.Key;
                categoryListView.Items.Add(item);
            }
        }
    }
}
