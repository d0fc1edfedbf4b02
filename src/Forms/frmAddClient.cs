/*
 * Checks and collects the customer dialog's inputs into record objects when Save is clicked, and
 * passes tag choices to and from a frmSetClientTags sub-dialog. OnSaveClicked requires a non-blank
 * txtIdNumber and copies the basic fields into BasicInfo. It then builds Consume, FriendCircle and
 * Demand, each only when its checked container holds typed text. Finally it sets DialogResult to
 * OK so the caller's ShowDialog sees a confirmed save. Both OnSetTagsClicked and the save path
 * read B1S69JHp4R, and the sub-dialog's result goes to YTS6GOYYne.
 */
using System;
using System.Windows.Forms;
using WeChat;
using WeChat.Models;
namespace WeChat.Forms
{
    public partial class frmAddClient : Form
    {
        private void OnSaveClicked(object b, EventArgs c)
        {
            // A whitespace-only entry counts as blank. In that case the dialog stays open with
            // focus on the field, and nothing in BasicInfo is changed.
            bool flag = string.IsNullOrEmpty(this.txtIdNumber.Text.Trim());
            if (flag)
            {
                this.txtIdNumber.Focus();
                return;
            }
            SetRemarkName(this.BasicInfo, this.txtIdNumber.Text.Trim());
            SetNickname(this.BasicInfo, this.txtNote.Text.Trim());
            SetWxNum(this.BasicInfo, this.txtAddress.Text.Trim());
            // Both owner values depend on the converted SelectedValue. If it is null or empty,
            // OwnerUin and WxOwner are both set to "", so a displayed owner name is never stored
            // without its value.
            string text = (string)ToStringValue(this.WxOwnerComboBox.SelectedValue);
            SetOwnerUin(this.BasicInfo, string.IsNullOrEmpty(text) ? "" : text);
            SetWxOwner(this.BasicInfo, string.IsNullOrEmpty(text) ? "" : this.WxOwnerComboBox.Text);
            // Sex stores the raw SelectedIndex, so it is -1 when nothing is selected and depends
            // on the item order of OwnerComboBox.
            SetSex(this.BasicInfo, this.OwnerComboBox.SelectedIndex);
            // Index 0 of these combo boxes is treated as no choice and stored as "". Any other
            // index stores the displayed text; for example, index 2 stores the third item's text.
            SetAge(this.BasicInfo, this.TagComboBox.SelectedIndex == 0 ? "" : this.TagComboBox.Text);
            SetMarried(this.BasicInfo, "");
            SetBirthday(this.BasicInfo, this.BirthdayPicker.Value);
            SetMobile(this.BasicInfo, this.txtCompany.Text.Trim());
            SetQq(this.BasicInfo, this.txtEmail.Text.Trim());
            SetJob(this.BasicInfo, this.txtName.Text.Trim());
            SetEducation(this.BasicInfo, this.CategoryComboBox.SelectedIndex == 0 ? "" : this.CategoryComboBox.Text);
            SetIncome(this.BasicInfo, this.ConsumeComboBox.SelectedIndex == 0 ? "" : this.ConsumeComboBox.Text);
            SetAddress(this.BasicInfo, this.txtContactPhone.Text.Trim());
            SetCreator(this.BasicInfo, ToInt(this.OperatorComboBox.SelectedValue));
            SetCategory(this.BasicInfo, ToInt(this.ManagerComboBox.SelectedValue) == 0 ? 0 : ToInt(this.ManagerComboBox.SelectedValue));
            SetRemark(this.BasicInfo, this.txtNickname.Text.Trim());
            SetTags(this.BasicInfo, B1S69JHp4R());
            bool flag2 = false;
            // Only direct children of the tab are examined, because Controls is not recursive, so
            // a TextBox inside a panel or group box does not count. The first non-blank box ends
            // the scan.
            foreach (Control control in this.tabPersonal.Controls)
            {
                TextBox textBox = control as TextBox;
                bool flag3 = textBox != null && !string.IsNullOrEmpty(textBox.Text.Trim());
                if (flag3)
                {
                    flag2 = true;
                    break;
                }
            }
            if (flag2)
            {
                // A new ConsumeItem replaces the field only in this case. When the scan finds no
                // text, Consume keeps whatever value it already had.
                this.Consume = new ConsumeItem();
                SetStandard(this.Consume, this.txtStoreName.Text.Trim());
                SetHabit(this.Consume, this.gilsGBrP8P.Text.Trim());
                SetConsumeExtra(this.Consume, this.txtReceipt.Text.Trim());
                SetConsumeItemZjgmhzp(this.Consume, this.txtPayer.Text.Trim());
                SetConsumeItemHfpppqx(this.Consume, this.txtDiscount.Text.Trim());
                SetConsumeItemZjgmhfp(this.Consume, this.txtAmount.Text.Trim());
                SetConsumeItemCyppqx(this.Consume, this.txtPaymentMethod.Text.Trim());
                SetConsumeItemZjgmyf(this.Consume, this.txtConsumeRemark.Text.Trim());
                SetConsumeItemSpppqx(this.Consume, this.txtOrderNo.Text.Trim());
                SetConsumeItemZjgmsp(this.Consume, this.txtProductName.Text.Trim());
                SetConsumeItemZhfx(this.Consume, this.txtPurchaseAmount.Text.Trim());
            }
            bool flag4 = false;
            // The same direct-children scan, here over jvIshg1yux, decides whether FriendCircle is
            // replaced. Otherwise FriendCircle keeps its earlier value.
            foreach (Control control2 in this.jvIshg1yux.Controls)
            {
                TextBox textBox2 = control2 as TextBox;
                bool flag5 = textBox2 != null && !string.IsNullOrEmpty(textBox2.Text.Trim());
                if (flag5)
                {
                    flag4 = true;
                    break;
                }
            }
            if (flag4)
            {
                this.FriendCircle = new FriendCircleItem();
                SetFriendCirclePyqxh(this.FriendCircle, this.txtCircleContent.Text.Trim());
                SetFriendCirclePyqhysj(this.FriendCircle, this.txtCircleAuthor.Text.Trim());
                SetFriendCircleGrhxfx(this.FriendCircle, this.txtCircleLink.Text.Trim());
                SetFriendCircleCustom1(this.FriendCircle, this.txtCircleSource.Text.Trim());
                SetFriendCircleCustom2(this.FriendCircle, this.txtCircleTitle.Text.Trim());
                SetFriendCircleCustom3(this.FriendCircle, this.txtCircleNote.Text.Trim());
            }
            bool flag6 = false;
            // The text boxes directly on tabFriendCircle decide whether Demand is replaced.
            foreach (Control control3 in this.tabFriendCircle.Controls)
            {
                TextBox textBox3 = control3 as TextBox;
                bool flag7 = textBox3 != null && !string.IsNullOrEmpty(textBox3.Text.Trim());
                if (flag7)
                {
                    flag6 = true;
                    break;
                }
            }
            if (flag6)
            {
                this.Demand = new DemandItem();
                SetDemandItemXjdxq(this.Demand, this.txtDemandNote.Text.Trim());
                SetDemandItemQzxq(this.Demand, this.txtDemandRemark.Text.Trim());
                SetDemandItemCustom1(this.Demand, this.txtDemandDetail.Text.Trim());
                SetDemandItemCustom2(this.Demand, this.txtDemandBudget.Text.Trim());
                SetDemandItemCustom3(this.Demand, this.txtDemandTitle.Text.Trim());
            }
            // Assigning DialogResult on a modal form closes it and makes ShowDialog return OK. The
            // early return for a blank txtIdNumber never reaches this line.
            base.DialogResult = DialogResult.OK;
        }
        private void OnSetTagsClicked(object b, EventArgs c)
        {
            using (frmSetClientTags frmSetClientTags = new frmSetClientTags())
            {
                SetClientTagsSelection(frmSetClientTags, B1S69JHp4R());
                // ShowDialog(this) blocks until the sub-dialog closes. YTS6GOYYne is called only on
                // OK, so cancelling or closing the sub-dialog passes nothing back.
                bool flag = frmSetClientTags.ShowDialog(this) == DialogResult.OK;
                bool flag2 = flag;
                if (flag2)
                {
                    YTS6GOYYne((string)GetSelectedTags(frmSetClientTags));
                }
            }
        }
        /// <summary>
        /// Disposes the designer's components container, when it exists and disposing is true,
        /// before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            bool flag = disposing && this.components != null;
            bool flag2 = flag;
            if (flag2)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
