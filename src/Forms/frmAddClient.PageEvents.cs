using System;
using System.ComponentModel;
using System.Windows.Forms;
using WeChat.Models;

namespace WeChat.Forms
{
    public partial class frmAddClient : Form
    {
        //------------------------------------------------------------------------------
        #region 页面事件

        /// <summary>
        /// 设置标签事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEditTagsClicked(object sender, EventArgs e)
        {
            using (frmSetClientTags frm = new frmSetClientTags())
            {
                frm.TagList = GetTagList();

                // Cancelling the dialog leaves the current tags untouched; only OK replaces them.
                if (frm.ShowDialog(this) != DialogResult.OK) return;

                SetClientTags(frm.TagList);
            }
        }

        /// <summary>
        /// 保存信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSaveClicked(object sender, EventArgs e)
        {
            //检验备注名
            if (string.IsNullOrEmpty(TagTextBox.Text.Trim()))
            {
                // Without a remark name, focus returns to the field and DialogResult stays unset,
                // so the form stays open and nothing in BasicInfo is written.
                TagTextBox.Focus();
                return;
            }

            //基本信息
            BasicInfo.remarkname = TagTextBox.Text.Trim();
            BasicInfo.nickname = AliasTextBox.Text.Trim();
            BasicInfo.wxnum = EmailTextBox.Text.Trim();

            string ownerUin = Convert.ToString(DistrictComboBox.SelectedValue);
            // A null selection converts to an empty string, so owner id and owner name are either
            // both set or both blank.
            BasicInfo.owneruin = string.IsNullOrEmpty(ownerUin) ? "" : ownerUin;
            BasicInfo.wxowner = string.IsNullOrEmpty(ownerUin) ? "" : DistrictComboBox.Text;
            // The raw index is stored, so with no selection this is -1.
            BasicInfo.sex = CityComboBox.SelectedIndex;
            // Index 0 counts as no choice and is stored as an empty string, not as the item text.
            BasicInfo.age = ProvinceComboBox.SelectedIndex == 0 ? "" : ProvinceComboBox.Text;
            BasicInfo.married = "";

            //设置出生日期
            BasicInfo.birthday = BirthDatePicker.Value;

            BasicInfo.mobile = WeChatIdTextBox.Text.Trim();
            BasicInfo.qq = NicknameTextBox.Text.Trim();
            BasicInfo.job = NameTextBox.Text.Trim();

            //下拉项目
            BasicInfo.education = IndustryComboBox.SelectedIndex == 0 ? "" : IndustryComboBox.Text;
            BasicInfo.income = JobTitleComboBox.SelectedIndex == 0 ? "" : JobTitleComboBox.Text;
            BasicInfo.address = PhoneTextBox.Text.Trim();
            // A null SelectedValue converts to 0.
            BasicInfo.creator = Convert.ToInt32(GroupComboBox.SelectedValue);
            BasicInfo.category = Convert.ToInt32(GenderComboBox.SelectedValue) == 0 ? 0 : Convert.ToInt32(GenderComboBox.SelectedValue);
            BasicInfo.remark = NoteTextBox.Text.Trim();
            BasicInfo.tags = GetTagList();

            //消费信息
            bool hasConsume = false;
            foreach (Control item in FriendCircleTab.Controls)
            {
                TextBox tbxItem = item as TextBox;
                // Only TextBoxes directly on the tab page count; other controls and nested boxes
                // are ignored.
                if (tbxItem == null) continue;

                if (!string.IsNullOrEmpty(tbxItem.Text.Trim()))
                {
                    hasConsume = true;
                    // One non-blank box is enough to build the section.
                    break;
                }
            }

            if (hasConsume)
            {
                // A new object is built only when text was found; otherwise Consume keeps whatever
                // it held before.
                Consume = new ConsumeItem();
                Consume.standard = ConsumeTitleTextBox.Text.Trim();
                Consume.habit = ConsumeTypeTextBox.Text.Trim();
                Consume.hzpppqx = ShopAddressTextBox.Text.Trim();
                Consume.zjgmhzp = StoreNameTextBox.Text.Trim();
                Consume.hfpppqx = ConsumeDateTextBox.Text.Trim();
                Consume.zjgmhfp = QuantityTextBox.Text.Trim();
                Consume.cyppqx = PaymentMethodTextBox.Text.Trim();
                Consume.zjgmyf = PriceTextBox.Text.Trim();
                Consume.spppqx = ProductCodeTextBox.Text.Trim();
                Consume.zjgmsp = ProductNameTextBox.Text.Trim();
                Consume.zhfx = OrderNumberTextBox.Text.Trim();
            }

            //朋友圈信息
            bool hasFriendCircle = false;
            foreach (Control item in DemandTab.Controls)
            {
                TextBox tbxItem = item as TextBox;
                if (tbxItem == null) continue;

                if (!string.IsNullOrEmpty(tbxItem.Text.Trim()))
                {
                    hasFriendCircle = true;
                    break;
                }
            }

            if (hasFriendCircle)
            {
                // As above, FriendCircle is replaced only when the scanned tab has text.
                FriendCircle = new FriendCircleItem();
                FriendCircle.pyqxh = CircleTimeTextBox.Text.Trim();
                FriendCircle.pyqhysj = CirclePostTextBox.Text.Trim();
                FriendCircle.grhxfx = CircleLocationTextBox.Text.Trim();
                FriendCircle.custom1 = CircleImageTextBox.Text.Trim();
                FriendCircle.custom2 = CircleContentTextBox.Text.Trim();
                FriendCircle.custom3 = CircleNoteTextBox.Text.Trim();
            }

            //需求
            bool hasDemand = false;
            foreach (Control item in ConsumeTab.Controls)
            {
                TextBox tbxItem = item as TextBox;
                if (tbxItem == null) continue;

                if (!string.IsNullOrEmpty(tbxItem.Text.Trim()))
                {
                    hasDemand = true;
                    break;
                }
            }

            if (hasDemand)
            {
                // Demand is likewise left as it was when the scanned tab is blank.
                Demand = new DemandItem();
                Demand.xjdxq = DemandDeadlineTextBox.Text.Trim();
                Demand.qzxq = DemandDescriptionTextBox.Text.Trim();
                Demand.custom1 = DemandBudgetTextBox.Text.Trim();
                Demand.custom2 = DemandTypeTextBox.Text.Trim();
                Demand.custom3 = DemandTitleTextBox.Text.Trim();
            }

            //对話框返回OK
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
