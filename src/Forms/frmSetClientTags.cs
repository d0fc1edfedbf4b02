using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Forms
{
    /// <summary>
    /// 设置客户标签: the site's tags to tick; the customer's tag ids go in and come back as one
    /// comma-separated text (SelectedTags, TagList and Tags are the same value).
    /// </summary>
    public partial class frmSetClientTags : Form
    {
        private string selectedTags = string.Empty;

        public frmSetClientTags()
        {
            InitializeComponent();
        }

        public string SelectedTags
        {
            get { return IsHandleCreated ? ReadTags() : selectedTags; }
            set { selectedTags = value ?? string.Empty; }
        }

        public string TagList
        {
            get { return SelectedTags; }
            set { SelectedTags = value; }
        }

        public string Tags
        {
            get { return SelectedTags; }
            set { SelectedTags = value; }
        }

        public void LoadTag(string tags)
        {
            SelectedTags = tags;
        }

        public object getTagInfo()
        {
            return SelectedTags;
        }

        private void frmSetClientTags_Load(object sender, EventArgs e)
        {
            if (GlobalHelper.Tags == null)
                GlobalHelper.Tags = CRMManage.GetTags();
            List<string> ids = new List<string>(selectedTags.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            tagsListBox.Items.Clear();
            foreach (KeyValuePair<int, TagItem> tag in GlobalHelper.Tags)
            {
                tagsListBox.Items.Add(new TagEntry(tag.Value), ids.Contains(tag.Key.ToString()));
            }
        }

        private string ReadTags()
        {
            List<string> ids = new List<string>();
            foreach (TagEntry entry in tagsListBox.CheckedItems)
                ids.Add(entry.Tag.id.ToString());
            return string.Join(",", ids.ToArray());
        }

        private class TagEntry
        {
            public readonly TagItem Tag;

            public TagEntry(TagItem tag)
            {
                Tag = tag;
            }

            public override string ToString()
            {
                return Tag.name;
            }
        }
    }
}
