using System;
using System.Windows.Forms;
using WeChat.Models;
using WeChat.Services;

namespace WeChat.Forms
{
    /// <summary>
    /// 查看名片: the contact card of a card message (type 42), with a friend request to it.
    /// </summary>
    public partial class frmViewProfile : Form
    {
        /// <summary>
        /// 当前账号的uin
        /// </summary>
        public string uin;

        /// <summary>
        /// 名片消息
        /// </summary>
        public WXMsg Msg;

        /// <summary>
        /// 当前账号
        /// </summary>
        public WXUser meUser;

        public frmViewProfile()
        {
            InitializeComponent();
        }

        private void frmViewProfile_Load(object sender, EventArgs e)
        {
            RecommendMsg card = Msg == null ? null : Msg.RecommendInfo;
            if (card == null)
                return;
            lblNickName.Text = card.NickName;
            lblAlias.Text = card.Alias;
            lblArea.Text = (card.Province + " " + card.City).Trim();
            lblSignature.Text = card.Signature;
            ChatContext context = GlobalContext.GetChatContext(uin);
            btnAdd.Enabled = context == null || context.GetContactInAll(card.UserName) == null;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ChatService service = ChatService.GetChatService(uin);
            if (service == null || Msg == null || Msg.RecommendInfo == null)
                return;
            string err = string.Empty;
            if (service.WxAddUser(Msg.RecommendInfo.UserName, txtGreeting.Text, ref err))
            {
                btnAdd.Enabled = false;
                DialogResult = DialogResult.OK;
            }
            else
            {
                lblStatus.Text = err;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
