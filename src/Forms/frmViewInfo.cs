using System.Windows.Forms;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Forms
{
    /// <summary>
    /// 查看资料: shows a contact's profile.
    /// </summary>
    public partial class frmViewInfo : Form
    {
        private WXUser friendUser;

        public frmViewInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 要查看的联系人
        /// </summary>
        public WXUser FriendUser
        {
            get { return friendUser; }
            set
            {
                friendUser = value;
                lvInfo.Items.Clear();
                if (value == null)
                    return;
                AddRow("昵称", CheckData.HtmlToText(value.NickName));
                AddRow("备注名", value.RemarkName);
                AddRow("备注", value.Remark);
                AddRow("微信号", value.Alias);
                AddRow("性别", value.Sex);
                AddRow("地区", value.Province + " " + value.City);
                AddRow("签名", value.Signature);
                AddRow("分组", value.Category);
                AddRow("标签", value.Tags);
            }
        }

        private void AddRow(string name, string value)
        {
            lvInfo.Items.Add(new ListViewItem(new string[] { name, value }));
        }
    }
}
