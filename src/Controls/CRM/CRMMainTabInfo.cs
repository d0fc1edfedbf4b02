/*
 * Validates the edited customer form, compares each field with the stored records, and sends only
 * the changed values to the server on a background call. The flow goes form controls, then fresh
 * model objects, then one Hashtable of changed fields per section, then one JObject per section,
 * then a single EditCustInfo call. It reads the stored records held in the basicInfoItem,
 * consumeItem, friendCircleItem, demandItem and customerItem fields. The comparison relies on
 * those fields holding the record as last loaded, so they must be populated before the update
 * handler runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web;
using WeChat.Code;
using WeChat.Models;
using System.Collections;
using Newtonsoft.Json.Linq;

namespace WeChat.Controls.CRM
{
    public partial class CRMMainTabInfo : UserControl
    {


        /// <summary>
        /// Update handler for the form. It returns early, with no server call, when the remark name
        /// is blank, when no basic record is loaded, or when nothing differs from the stored data.
        /// Otherwise it shows a saving message in every status label, disables the four action
        /// buttons, and hands the four update objects plus the customer header to
        /// WeChatWebAPISendPost.EditCustInfo on a thread-pool thread.
        /// </summary>
        private void SubmitCustomerUpdate(object sender, EventArgs e)
        {
            // Any exception thrown on the UI thread while building the payload, such as a null
            // customerItem or a duplicate key in a Hashtable, is caught below and only logged, so
            // the user gets no prompt.
            try
            {
                // Clears earlier status text so that messages from a previous attempt do not stay
                // next to a new validation prompt.
                EnStatusLabel.Text = "";
                EnValueLabel.Text = "";
                EnValueResLabel.Text = "";
                EnResultPrompt.Text = "";
                // The remark name is the only required field. A value of only spaces counts as
                // empty because it is trimmed first.
                if (string.IsNullOrEmpty(remarkNameTxtBox.Text.Trim()))
                {
                    remarkNameTxtBox.Focus();
                    // Switches back to the page that holds the remark name box, so that the
                    // focused control and the prompt are visible to the user.
                    if (tabControlInfo.SelectedTab != TabPageInfo)
                    {
                        tabControlInfo.SelectedTab = TabPageInfo;
                    }
                    EnResultPrompt.Text = GetSharedContext();
                    return;
                }
                // With no stored basic record there is no Id to send and nothing to compare
                // against, so the handler stops without a message.
                if (basicInfoItem == null)
                {
                    return;
                }
                EnStatusLabel.Text = "";
                EnValueLabel.Text = "";
                EnValueResLabel.Text = "";
                EnResultPrompt.Text = "";
                if (string.IsNullOrEmpty(remarkNameTxtBox.Text.Trim()))
                {
                    remarkNameTxtBox.Focus();
                    EnResultPrompt.Text = GetSharedContext();
                    if (tabControlInfo.SelectedTab != TabPageInfo)
                    {
                        tabControlInfo.SelectedTab = TabPageInfo;
                    }
                    return;
                }

                // Fresh model objects collect the edited values. Only the Ids are copied from the
                // stored records. When a section has no stored record, its Id keeps the default
                // value of a new instance.
                BasicInfoItem nbasicInfo = new BasicInfoItem();
                nbasicInfo.Id = basicInfoItem.Id;
                ConsumeItem nconsume = new ConsumeItem();
                if (consumeItem != null)
                {
                    nconsume.Id = consumeItem.Id;
                }
                FriendCircleItem nfriendCircle = new FriendCircleItem();
                if (friendCircleItem != null)
                {
                    nfriendCircle.Id = friendCircleItem.Id;
                }
                DemandItem ndemand = new DemandItem();
                if (demandItem != null)
                {
                    ndemand.Id = demandItem.Id;
                }


                nbasicInfo.RemarkName = remarkNameTxtBox.Text.Trim();
                nbasicInfo.Nickname = nick_nameTextBox.Text.Trim();
                nbasicInfo.WxNum = wechatTxtBox.Text.Trim();
                // Convert.ToString turns a null SelectedValue into an empty string. When no owner
                // is selected, both OwnerUin and WxOwner become empty, even if the combo box still
                // shows some text.
                string ownerUin = Convert.ToString(ownerComboBox.SelectedValue);
                nbasicInfo.OwnerUin = (string.IsNullOrEmpty(ownerUin) ? "" : ownerUin);
                nbasicInfo.WxOwner = (string.IsNullOrEmpty(ownerUin) ? "" : ownerComboBox.Text);
                // Sex is stored as the combo box index, not as its text, so the order of the items
                // in the combo box is part of the stored data.
                nbasicInfo.Sex = SexComboBox.SelectedIndex;
                // Index 0 is treated as "not chosen" and stored as an empty string. For example,
                // index 0 gives "", and index 3 gives the text of the fourth entry. Education and
                // Income below follow the same rule.
                nbasicInfo.Age = ageComboBox.SelectedIndex == 0 ? "" : ageComboBox.Text;
                nbasicInfo.Married = "";
                nbasicInfo.Birthday = this.cliBirthdateTimePicker.Value;
                nbasicInfo.Mobile = this.custPhonetxt.Text.Trim();
                nbasicInfo.QQ = this.OICQTxtBox.Text.Trim();
                nbasicInfo.Job = this.jobTxtBox.Text.Trim();
                nbasicInfo.Education = educationComboBox.SelectedIndex == 0 ? "" : educationComboBox.Text;
                nbasicInfo.Income = incomeComboBox.SelectedIndex == 0 ? "" : incomeComboBox.Text;
                nbasicInfo.Address = this.addressTxtBox.Text.Trim();
                // Convert.ToInt32 turns a null SelectedValue into 0, so a combo box with nothing
                // selected stores 0 and does not throw.
                nbasicInfo.Creator = Convert.ToInt32(creatorComboBox.SelectedValue);
                nbasicInfo.Category = Convert.ToInt32(categoryComboBox.SelectedValue) == 0 ? 0 : Convert.ToInt32(categoryComboBox.SelectedValue);
                nbasicInfo.Remark = this.OtherRemarktxt.Text.Trim();
                // Tags are compared below as a single string, so the order GetSelectedTags
                // produces matters. The same tags in a different order count as a change.
                nbasicInfo.Tags = GetSelectedTags();
                nbasicInfo.LastEditor = Convert.ToInt32(PublicClass.OperatorID);
                // LastEditor and LastEditTime are never compared or added to htbasic, so they do
                // not reach the payload from this handler.
                nbasicInfo.LastEditTime = DateTime.Now;
                nconsume.Standard = this.consumeStandardTxtBox.Text.Trim();
                nconsume.Habit = this.consumeHabitTxtBox.Text.Trim();
                nconsume.DetailOne = this.consumeDetailOneTxtBox.Text.Trim();
                nconsume.DetailTwo = this.consumeDetailTwoTxtBox.Text.Trim();
                nconsume.DetailThree = this.consumeDetailThreeTxtBox.Text.Trim();
                nconsume.DetailFour = this.consumeDetailFourTxtBox.Text.Trim();
                nconsume.DetailFive = this.consumeDetailFiveTxtBox.Text.Trim();
                nconsume.DetailSix = this.consumeDetailSixTxtBox.Text.Trim();
                nconsume.DetailSeven = this.consumeDetailSevenTxtBox.Text.Trim();
                nconsume.DetailEight = this.consumeDetailEightTxtBox.Text.Trim();
                nconsume.DetailNine = this.consumeDetailNineTxtBox.Text.Trim();

                //人脉圈
                nfriendCircle.DetailOne = this.friendDetailOneTxtBox.Text.Trim();
                nfriendCircle.DetailTwo = this.friendDetailTwoTxtBox.Text.Trim();
                nfriendCircle.DetailThree = this.friendDetailThreeTxtBox.Text.Trim();
                nfriendCircle.Custom1 = this.friendCustom1TxtBox.Text.Trim();
                nfriendCircle.Custom2 = this.friendCustom2TxtBox.Text.Trim();
                nfriendCircle.Custom3 = this.friendCustom3TxtBox.Text.Trim();

                //需求
                ndemand.DetailOne = this.demandDetailOneTxtBox.Text.Trim();
                ndemand.DetailTwo = this.demandDetailTwoTxtBox.Text.Trim();
                ndemand.Custom1 = this.demandCustom1TxtBox.Text.Trim();
                ndemand.Custom2 = this.demandCustom2TxtBox.Text.Trim();
                ndemand.Custom3 = this.demandCustom3TxtBox.Text.Trim();

                // Collects only the changed basic fields, keyed by localized field names. When the
                // stored Id is 0, every field in the list is included, which is how a new record
                // sends its full data.
                Hashtable htbasic = new Hashtable();
                // string.Compare treats null as equal to null but smaller than any string. For
                // example, a stored null remark name and a new "" count as a change and are sent.
                if (basicInfoItem.Id == 0 || string.Compare(basicInfoItem.RemarkName, nbasicInfo.RemarkName) != 0)
                {
                    // Hashtable.Add throws ArgumentException on a duplicate key, so every
                    // localized name used within one table must be distinct. If two ever resolved
                    // to the same text, the catch block would log the error and nothing would be
                    // sent.
                    htbasic.Add(GetLocalizedString(34684), nbasicInfo.RemarkName);
                }
                if (basicInfoItem.Id == 0 || string.Compare(basicInfoItem.Nickname, nbasicInfo.Nickname) != 0)
                {
                    htbasic.Add(GetLocalizedString(29672), nbasicInfo.Nickname);
                }
                if (basicInfoItem.Id == 0 || string.Compare(basicInfoItem.WxNum, nbasicInfo.WxNum) != 0)
                {
                    htbasic.Add(GetLocalizedString(39680), nbasicInfo.WxNum);
                }
                if (basicInfoItem.Id == 0 || string.Compare(basicInfoItem.OwnerUin, nbasicInfo.OwnerUin) != 0)
                {
                    htbasic.Add(GetLocalizedString(39854), nbasicInfo.OwnerUin);
                }
                if (basicInfoItem.Id == 0 || string.Compare(basicInfoItem.WxOwner, nbasicInfo.WxOwner) != 0)
                {
                    htbasic.Add(GetLocalizedString(39768), nbasicInfo.WxOwner);
                }
                if (basicInfoItem.Id == 0 || basicInfoItem.Sex != nbasicInfo.Sex)
                {
                    htbasic.Add(GetLocalizedString(34620), nbasicInfo.Sex);
                }
                if (basicInfoItem.Id == 0 || string.Compare(basicInfoItem.Age, nbasicInfo.Age) != 0)
                {
                    htbasic.Add(GetLocalizedString(40038), nbasicInfo.Age);
                }
                // DateTime inequality compares the full value including time, so the birthday
                // counts as changed whenever the picker's Value differs from the stored one in any
                // part.
                if (basicInfoItem.Id == 0 || basicInfoItem.Birthday != nbasicInfo.Birthday)
                {
                    htbasic.Add(GetLocalizedString(38706), nbasicInfo.Birthday);
                }
                if (basicInfoItem.Id == 0 || string.Compare(basicInfoItem.Mobile, nbasicInfo.Mobile) != 0)
                {
                    htbasic.Add(GetLocalizedString(40478), nbasicInfo.Mobile);
                }
                if (basicInfoItem.Id == 0 || string.Compare(basicInfoItem.QQ, nbasicInfo.QQ) != 0)
                {
                    htbasic.Add(GetLocalizedString(40570), nbasicInfo.QQ);
                }
                if (basicInfoItem.Id == 0 || string.Compare(basicInfoItem.Job, nbasicInfo.Job) != 0)
                {
                    htbasic.Add(GetLocalizedString(40200), nbasicInfo.Job);
                }
                if (basicInfoItem.Id == 0 || string.Compare(basicInfoItem.Education, nbasicInfo.Education) != 0)
                {
                    htbasic.Add(GetLocalizedString(40278), nbasicInfo.Education);
                }
                if (basicInfoItem.Id == 0 || string.Compare(basicInfoItem.Income, nbasicInfo.Income) != 0)
                {
                    htbasic.Add(GetLocalizedString(40384), nbasicInfo.Income);
                }
                if (basicInfoItem.Id == 0 || string.Compare(basicInfoItem.Address, nbasicInfo.Address) != 0)
                {
                    htbasic.Add(GetLocalizedString(39944), nbasicInfo.Address);
                }
                if (basicInfoItem.Id == 0 || basicInfoItem.Creator != nbasicInfo.Creator)
                {
                    htbasic.Add(GetLocalizedString(40820), nbasicInfo.Creator);
                }
                if (basicInfoItem.Id == 0 || basicInfoItem.Category != nbasicInfo.Category)
                {
                    htbasic.Add(GetLocalizedString(38686), nbasicInfo.Category);
                }
                if (basicInfoItem.Id == 0 || string.Compare(basicInfoItem.Remark, nbasicInfo.Remark) != 0)
                {
                    htbasic.Add(GetLocalizedString(40718), nbasicInfo.Remark);
                }
                if (basicInfoItem.Id == 0 || string.Compare(basicInfoItem.Tags, nbasicInfo.Tags) != 0)
                {
                    htbasic.Add(GetLocalizedString(40644), nbasicInfo.Tags);
                }

                // Consumption fields are compared only when a stored record exists. With no stored
                // record, all eleven fields are added even if empty, so this section is always
                // sent in that case.
                Hashtable hconsume = new Hashtable();
                if (consumeItem != null)
                {
                    if (string.Compare(consumeItem.Standard, nconsume.Standard) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179228), nconsume.Standard);
                    }
                    if (string.Compare(consumeItem.Habit, nconsume.Habit) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179248), nconsume.Habit);
                    }
                    if (string.Compare(consumeItem.DetailOne, nconsume.DetailOne) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179262), nconsume.DetailOne);
                    }
                    if (string.Compare(consumeItem.DetailTwo, nconsume.DetailTwo) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179280), nconsume.DetailTwo);
                    }
                    if (string.Compare(consumeItem.DetailThree, nconsume.DetailThree) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179298), nconsume.DetailThree);
                    }
                    if (string.Compare(consumeItem.DetailFour, nconsume.DetailFour) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179316), nconsume.DetailFour);
                    }
                    if (string.Compare(consumeItem.DetailFive, nconsume.DetailFive) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179334), nconsume.DetailFive);
                    }
                    if (string.Compare(consumeItem.DetailSix, nconsume.DetailSix) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179350), nconsume.DetailSix);
                    }
                    if (string.Compare(consumeItem.DetailSeven, nconsume.DetailSeven) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179366), nconsume.DetailSeven);
                    }
                    if (string.Compare(consumeItem.DetailEight, nconsume.DetailEight) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179382), nconsume.DetailEight);
                    }
                    if (string.Compare(consumeItem.DetailNine, nconsume.DetailNine) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179398), nconsume.DetailNine);
                    }
                }
                else
                {
                    hconsume.Add(GetLocalizedString(179228), nconsume.Standard);
                    hconsume.Add(GetLocalizedString(179248), nconsume.Habit);
                    hconsume.Add(GetLocalizedString(179262), nconsume.DetailOne);
                    hconsume.Add(GetLocalizedString(179280), nconsume.DetailTwo);
                    hconsume.Add(GetLocalizedString(179298), nconsume.DetailThree);
                    hconsume.Add(GetLocalizedString(179316), nconsume.DetailFour);
                    hconsume.Add(GetLocalizedString(179334), nconsume.DetailFive);
                    hconsume.Add(GetLocalizedString(179350), nconsume.DetailSix);
                    hconsume.Add(GetLocalizedString(179366), nconsume.DetailSeven);
                    hconsume.Add(GetLocalizedString(179382), nconsume.DetailEight);
                    hconsume.Add(GetLocalizedString(179398), nconsume.DetailNine);
                }
                // Same rule for the social-circle section: only changed fields when a record is
                // loaded, and all six fields otherwise.
                Hashtable hfriendcircle = new Hashtable();
                if (friendCircleItem != null)
                {
                    if (string.Compare(friendCircleItem.DetailOne, nfriendCircle.DetailOne) != 0)
                    {
                        hfriendcircle.Add(GetLocalizedString(179410), nfriendCircle.DetailOne);
                    }
                    if (string.Compare(friendCircleItem.DetailTwo, nfriendCircle.DetailTwo) != 0)
                    {
                        hfriendcircle.Add(GetLocalizedString(179424), nfriendCircle.DetailTwo);
                    }
                    if (string.Compare(friendCircleItem.DetailThree, nfriendCircle.DetailThree) != 0)
                    {
                        hfriendcircle.Add(GetLocalizedString(179442), nfriendCircle.DetailThree);
                    }
                    if (string.Compare(friendCircleItem.Custom1, nfriendCircle.Custom1) != 0)
                    {
                        hfriendcircle.Add(GetLocalizedString(179458), nfriendCircle.Custom1);
                    }
                    if (string.Compare(friendCircleItem.Custom2, nfriendCircle.Custom2) != 0)
                    {
                        hfriendcircle.Add(GetLocalizedString(179476), nfriendCircle.Custom2);
                    }
                    if (string.Compare(friendCircleItem.Custom3, nfriendCircle.Custom3) != 0)
                    {
                        hfriendcircle.Add(GetLocalizedString(179494), nfriendCircle.Custom3);
                    }
                }
                else
                {
                    hfriendcircle.Add(GetLocalizedString(179410), nfriendCircle.DetailOne);
                    hfriendcircle.Add(GetLocalizedString(179424), nfriendCircle.DetailTwo);
                    hfriendcircle.Add(GetLocalizedString(179442), nfriendCircle.DetailThree);
                    hfriendcircle.Add(GetLocalizedString(179458), nfriendCircle.Custom1);
                    hfriendcircle.Add(GetLocalizedString(179476), nfriendCircle.Custom2);
                    hfriendcircle.Add(GetLocalizedString(179494), nfriendCircle.Custom3);
                }

                // The demand section reuses the localized keys of the social-circle custom fields
                // for Custom1 to Custom3. This is allowed because each section has its own
                // Hashtable and its own JObject, so the keys cannot collide.
                Hashtable hndemand = new Hashtable();
                if (demandItem != null)
                {
                    if (string.Compare(demandItem.DetailOne, ndemand.DetailOne) != 0)
                    {
                        hndemand.Add(GetLocalizedString(179512), ndemand.DetailOne);
                    }
                    if (string.Compare(demandItem.DetailTwo, ndemand.DetailTwo) != 0)
                    {
                        hndemand.Add(GetLocalizedString(179526), ndemand.DetailTwo);
                    }
                    if (string.Compare(demandItem.Custom1, ndemand.Custom1) != 0)
                    {
                        hndemand.Add(GetLocalizedString(179458), ndemand.Custom1);
                    }
                    if (string.Compare(demandItem.Custom2, ndemand.Custom2) != 0)
                    {
                        hndemand.Add(GetLocalizedString(179476), ndemand.Custom2);
                    }
                    if (string.Compare(demandItem.Custom3, ndemand.Custom3) != 0)
                    {
                        hndemand.Add(GetLocalizedString(179494), ndemand.Custom3);
                    }
                }
                else
                {
                    hndemand.Add(GetLocalizedString(179512), ndemand.DetailOne);
                    hndemand.Add(GetLocalizedString(179526), ndemand.DetailTwo);
                    hndemand.Add(GetLocalizedString(179458), ndemand.Custom1);
                    hndemand.Add(GetLocalizedString(179476), ndemand.Custom2);
                    hndemand.Add(GetLocalizedString(179494), ndemand.Custom3);
                }

                // Each section's JObject stays null when nothing in it changed, which lets the
                // server call tell a changed section from an untouched one.
                JObject updateBasic = null;
                if (htbasic.Count > 0)
                {
                    updateBasic = new JObject();
                    // RecordSN carries the record Id so the server can tell which row the changed
                    // fields belong to.
                    updateBasic.Add("RecordSN", nbasicInfo.Id);
                    // Hashtable enumeration order does not follow insertion order, so the property
                    // order in the JObject is not fixed. Only the key names identify the fields.
                    foreach (DictionaryEntry de in htbasic)
                    {
                        // Only DateTime values get a custom format, taken from
                        // GetLocalizedString(2924). Every other value, including the integer Sex,
                        // Creator and Category, is sent as its ToString text, and a null value is
                        // sent as "".
                        if (de.Value != null && de.Value.GetType() == typeof(DateTime))
                        {
                            updateBasic.Add(de.Key.ToString(), ((DateTime)de.Value).ToString((string)GetLocalizedString(2924)));
                        }
                        else
                        {
                            updateBasic.Add(de.Key.ToString(), (de.Value == null ? "" : de.Value.ToString()));
                        }
                    }
                }

                JObject updateconsume = null;

                if (hconsume.Count > 0)
                {
                    updateconsume = new JObject();
                    updateconsume.Add("RecordSN", nconsume.Id);
                    // ItemSN links the child record to the customer's basic record Id, so a new
                    // child record, sent with a default RecordSN, still has a parent to attach to.
                    updateconsume.Add("ItemSN", nbasicInfo.Id);

                    foreach (DictionaryEntry de in hconsume)
                    {
                        updateconsume.Add(de.Key.ToString(), (de.Value == null ? "" : de.Value.ToString()));
                    }
                }
                JObject updatefriendcircle = null;

                if (hfriendcircle.Count > 0)
                {
                    updatefriendcircle = new JObject();
                    updatefriendcircle.Add("RecordSN", nfriendCircle.Id);
                    updatefriendcircle.Add("ItemSN", nbasicInfo.Id);

                    foreach (DictionaryEntry de in hfriendcircle)
                    {
                        updatefriendcircle.Add(de.Key.ToString(), (de.Value == null ? "" : de.Value.ToString()));
                    }
                }
                JObject updatedemand = null;

                if (hndemand.Count > 0)
                {
                    updatedemand = new JObject();
                    updatedemand.Add("RecordSN", ndemand.Id);
                    updatedemand.Add("ItemSN", nbasicInfo.Id);

                    foreach (DictionaryEntry de in hndemand)
                    {
                        updatedemand.Add(de.Key.ToString(), (de.Value == null ? "" : de.Value.ToString()));
                    }
                }
                // This can only be true when basicInfoItem.Id is non-zero and all three child
                // records exist, because a missing child record always fills its table. For
                // example, a loaded customer with no consumption record always triggers a save.
                if (updateBasic == null && updateconsume == null && updatefriendcircle == null && updatedemand == null)
                {
                    return;
                }
                // The same saving message goes into every status label, replacing whatever
                // validation or result text was there before.
                string message = GetSavingPrompt();
                EnProgressLabel.Text = message;
                EnStatusLabel.Text = message;
                EnValueLabel.Text = message;
                EnValueResLabel.Text = message;
                EnResultPrompt.Text = message;
                // All four action buttons are disabled before the background call starts, so the
                // user cannot start another save or navigate away while this one is in progress.
                // This handler does not enable them again.
                btnGetInfo.Enabled = btnNew.Enabled = btnUpDate.Enabled = btnBack.Enabled = false;
                // The customer header is rebuilt from customerItem on every save and sent whole,
                // whether or not any of its values changed. Nothing in the form edits these
                // values.
                JObject wuser = new JObject();
                wuser.Add("RecordSN", customerItem.CustID);
                wuser.Add("Admin", customerItem.Owner);
                wuser.Add("CustName", customerItem.CustName);
                wuser.Add("WeChatNumber", customerItem.WeChatNumber);
                wuser.Add("SubOptionURL", customerItem.SubOptionURL);
                wuser.Add("QQ", customerItem.QQ);
                wuser.Add("SaleCommisEarned", customerItem.SaleCommisEarned);
                wuser.Add("ThumbPhotoURL", customerItem.ThumbPhotoURL);
                wuser.Add("TQQOPenID", customerItem.TQQOPenID);
                wuser.Add("AccessToken", customerItem.AccessToken);
                wuser.Add("ExpiresIn", customerItem.ExpiresIn);
                wuser.Add("OpenID", customerItem.OpenID);
                wuser.Add("CreatedDate", customerItem.CreatedDate);
                wuser.Add("WXOfficialAccountUserID", customerItem.WXOfficialAccountUserID);
                // Action.BeginInvoke runs the post on a thread-pool thread, so the UI stays
                // responsive during the request. The delegate only uses the JObjects built above
                // and touches no controls. EndInvoke is never called, so an exception raised
                // inside EditCustInfo stays on that thread and never reaches this catch block.
                new Action(() =>
                {
                    WeChatWebAPISendPost.EditCustInfo(updateBasic, updateconsume, updatefriendcircle, updatedemand, wuser);
                }).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                // The log entry starts with a fixed prefix followed by the full exception text,
                // including the stack trace.
                LogMessage("修改客户信息" + ex.ToString());
            }
        }
    }
}
