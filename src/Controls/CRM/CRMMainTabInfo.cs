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
                page2HintLabel.Text = "";
                page3HintLabel.Text = "";
                contactHintLabel.Text = "";
                customerHintLabel.Text = "";
                // The remark name is the only required field. A value of only spaces counts as
                // empty because it is trimmed first.
                if (string.IsNullOrEmpty(customerIdTextBox.Text.Trim()))
                {
                    customerIdTextBox.Focus();
                    // Switches back to the page that holds the remark name box, so that the
                    // focused control and the prompt are visible to the user.
                    if (mainTabControl.SelectedTab != customerInfoPage)
                    {
                        mainTabControl.SelectedTab = customerInfoPage;
                    }
                    customerHintLabel.Text = GetSharedContext();
                    return;
                }
                // With no stored basic record there is no Id to send and nothing to compare
                // against, so the handler stops without a message.
                if (basicInfoItem == null)
                {
                    return;
                }
                page2HintLabel.Text = "";
                page3HintLabel.Text = "";
                contactHintLabel.Text = "";
                customerHintLabel.Text = "";
                if (string.IsNullOrEmpty(customerIdTextBox.Text.Trim()))
                {
                    customerIdTextBox.Focus();
                    customerHintLabel.Text = GetSharedContext();
                    if (mainTabControl.SelectedTab != customerInfoPage)
                    {
                        mainTabControl.SelectedTab = customerInfoPage;
                    }
                    return;
                }

                // Fresh model objects collect the edited values. Only the Ids are copied from the
                // stored records. When a section has no stored record, its Id keeps the default
                // value of a new instance.
                BasicInfoItem nbasicInfo = new BasicInfoItem();
                nbasicInfo.id = basicInfoItem.id;
                ConsumeItem nconsume = new ConsumeItem();
                if (consumeItem != null)
                {
                    nconsume.id = consumeItem.id;
                }
                FriendCircleItem nfriendCircle = new FriendCircleItem();
                if (friendCircleItem != null)
                {
                    nfriendCircle.id = friendCircleItem.id;
                }
                DemandItem ndemand = new DemandItem();
                if (demandItem != null)
                {
                    ndemand.id = demandItem.id;
                }


                nbasicInfo.remarkname = customerIdTextBox.Text.Trim();
                nbasicInfo.nickname = textBox2.Text.Trim();
                nbasicInfo.wxnum = addressTextBox.Text.Trim();
                // Convert.ToString turns a null SelectedValue into an empty string. When no owner
                // is selected, both OwnerUin and WxOwner become empty, even if the combo box still
                // shows some text.
                string ownerUin = Convert.ToString(zodiacComboBox.SelectedValue);
                nbasicInfo.owneruin = (string.IsNullOrEmpty(ownerUin) ? "" : ownerUin);
                nbasicInfo.wxowner = (string.IsNullOrEmpty(ownerUin) ? "" : zodiacComboBox.Text);
                // Sex is stored as the combo box index, not as its text, so the order of the items
                // in the combo box is part of the stored data.
                nbasicInfo.sex = customerLevelComboBox.SelectedIndex;
                // Index 0 is treated as "not chosen" and stored as an empty string. For example,
                // index 0 gives "", and index 3 gives the text of the fourth entry. Education and
                // Income below follow the same rule.
                nbasicInfo.age = contactCountComboBox.SelectedIndex == 0 ? "" : contactCountComboBox.Text;
                nbasicInfo.married = "";
                nbasicInfo.birthday = this.dateTimePicker1.Value;
                nbasicInfo.mobile = this.totalDisputeTextBox.Text.Trim();
                nbasicInfo.qq = this.boundCardTextBox.Text.Trim();
                nbasicInfo.job = this.groupTextBox.Text.Trim();
                nbasicInfo.education = comboBox11.SelectedIndex == 0 ? "" : comboBox11.Text;
                nbasicInfo.income = verifyTimeComboBox.SelectedIndex == 0 ? "" : verifyTimeComboBox.Text;
                nbasicInfo.address = this.disputeFlagTextBox.Text.Trim();
                // Convert.ToInt32 turns a null SelectedValue into 0, so a combo box with nothing
                // selected stores 0 and does not throw.
                nbasicInfo.creator = Convert.ToInt32(serviceComboBox.SelectedValue);
                nbasicInfo.category = Convert.ToInt32(remarkComboBox.SelectedValue) == 0 ? 0 : Convert.ToInt32(remarkComboBox.SelectedValue);
                nbasicInfo.remark = this.levelNoteTextBox.Text.Trim();
                // Tags are compared below as a single string, so the order GetSelectedTags
                // produces matters. The same tags in a different order count as a change.
                nbasicInfo.tags = GetSelectedTags();
                nbasicInfo.lasteditor = Convert.ToInt32(PublicClass.OperatorID);
                // LastEditor and LastEditTime are never compared or added to htbasic, so they do
                // not reach the payload from this handler.
                nbasicInfo.lastedittime = DateTime.Now;
                nconsume.standard = this.mobileTextBox.Text.Trim();
                nconsume.habit = this.nicknameTextBox.Text.Trim();
                nconsume.hzpppqx = this.servicePhoneTextBox.Text.Trim();
                nconsume.zjgmhzp = this.servicePhoneTimeTextBox.Text.Trim();
                nconsume.hfpppqx = this.textBox35.Text.Trim();
                nconsume.zjgmhfp = this.textBox36.Text.Trim();
                nconsume.cyppqx = this.textBox37.Text.Trim();
                nconsume.zjgmyf = this.boundMobileTextBox.Text.Trim();
                nconsume.spppqx = this.textBox39.Text.Trim();
                nconsume.zjgmsp = this.workPhoneTextBox.Text.Trim();
                nconsume.zhfx = this.downloadTextBox.Text.Trim();

                //人脉圈
                nfriendCircle.pyqxh = this.textBox51.Text.Trim();
                nfriendCircle.pyqhysj = this.textBox52.Text.Trim();
                nfriendCircle.grhxfx = this.regionTextBox.Text.Trim();
                nfriendCircle.custom1 = this.birthDateTextBox1.Text.Trim();
                nfriendCircle.custom2 = this.cardNumberTextBox1.Text.Trim();
                nfriendCircle.custom3 = this.imageContactTextBox1.Text.Trim();

                //需求
                ndemand.xjdxq = this.textBox61.Text.Trim();
                ndemand.qzxq = this.occupationTextBox.Text.Trim();
                ndemand.custom1 = this.birthDateTextBox2.Text.Trim();
                ndemand.custom2 = this.cardNumberTextBox2.Text.Trim();
                ndemand.custom3 = this.imageContactTextBox2.Text.Trim();

                // Collects only the changed basic fields, keyed by localized field names. When the
                // stored Id is 0, every field in the list is included, which is how a new record
                // sends its full data.
                Hashtable htbasic = new Hashtable();
                // string.Compare treats null as equal to null but smaller than any string. For
                // example, a stored null remark name and a new "" count as a change and are sent.
                if (basicInfoItem.id == 0 || string.Compare(basicInfoItem.remarkname, nbasicInfo.remarkname) != 0)
                {
                    // Hashtable.Add throws ArgumentException on a duplicate key, so every
                    // localized name used within one table must be distinct. If two ever resolved
                    // to the same text, the catch block would log the error and nothing would be
                    // sent.
                    htbasic.Add(GetLocalizedString(34684), nbasicInfo.remarkname);
                }
                if (basicInfoItem.id == 0 || string.Compare(basicInfoItem.nickname, nbasicInfo.nickname) != 0)
                {
                    htbasic.Add(GetLocalizedString(29672), nbasicInfo.nickname);
                }
                if (basicInfoItem.id == 0 || string.Compare(basicInfoItem.wxnum, nbasicInfo.wxnum) != 0)
                {
                    htbasic.Add(GetLocalizedString(39680), nbasicInfo.wxnum);
                }
                if (basicInfoItem.id == 0 || string.Compare(basicInfoItem.owneruin, nbasicInfo.owneruin) != 0)
                {
                    htbasic.Add(GetLocalizedString(39854), nbasicInfo.owneruin);
                }
                if (basicInfoItem.id == 0 || string.Compare(basicInfoItem.wxowner, nbasicInfo.wxowner) != 0)
                {
                    htbasic.Add(GetLocalizedString(39768), nbasicInfo.wxowner);
                }
                if (basicInfoItem.id == 0 || basicInfoItem.sex != nbasicInfo.sex)
                {
                    htbasic.Add(GetLocalizedString(34620), nbasicInfo.sex);
                }
                if (basicInfoItem.id == 0 || string.Compare(basicInfoItem.age, nbasicInfo.age) != 0)
                {
                    htbasic.Add(GetLocalizedString(40038), nbasicInfo.age);
                }
                // DateTime inequality compares the full value including time, so the birthday
                // counts as changed whenever the picker's Value differs from the stored one in any
                // part.
                if (basicInfoItem.id == 0 || basicInfoItem.birthday != nbasicInfo.birthday)
                {
                    htbasic.Add(GetLocalizedString(38706), nbasicInfo.birthday);
                }
                if (basicInfoItem.id == 0 || string.Compare(basicInfoItem.mobile, nbasicInfo.mobile) != 0)
                {
                    htbasic.Add(GetLocalizedString(40478), nbasicInfo.mobile);
                }
                if (basicInfoItem.id == 0 || string.Compare(basicInfoItem.qq, nbasicInfo.qq) != 0)
                {
                    htbasic.Add(GetLocalizedString(40570), nbasicInfo.qq);
                }
                if (basicInfoItem.id == 0 || string.Compare(basicInfoItem.job, nbasicInfo.job) != 0)
                {
                    htbasic.Add(GetLocalizedString(40200), nbasicInfo.job);
                }
                if (basicInfoItem.id == 0 || string.Compare(basicInfoItem.education, nbasicInfo.education) != 0)
                {
                    htbasic.Add(GetLocalizedString(40278), nbasicInfo.education);
                }
                if (basicInfoItem.id == 0 || string.Compare(basicInfoItem.income, nbasicInfo.income) != 0)
                {
                    htbasic.Add(GetLocalizedString(40384), nbasicInfo.income);
                }
                if (basicInfoItem.id == 0 || string.Compare(basicInfoItem.address, nbasicInfo.address) != 0)
                {
                    htbasic.Add(GetLocalizedString(39944), nbasicInfo.address);
                }
                if (basicInfoItem.id == 0 || basicInfoItem.creator != nbasicInfo.creator)
                {
                    htbasic.Add(GetLocalizedString(40820), nbasicInfo.creator);
                }
                if (basicInfoItem.id == 0 || basicInfoItem.category != nbasicInfo.category)
                {
                    htbasic.Add(GetLocalizedString(38686), nbasicInfo.category);
                }
                if (basicInfoItem.id == 0 || string.Compare(basicInfoItem.remark, nbasicInfo.remark) != 0)
                {
                    htbasic.Add(GetLocalizedString(40718), nbasicInfo.remark);
                }
                if (basicInfoItem.id == 0 || string.Compare(basicInfoItem.tags, nbasicInfo.tags) != 0)
                {
                    htbasic.Add(GetLocalizedString(40644), nbasicInfo.tags);
                }

                // Consumption fields are compared only when a stored record exists. With no stored
                // record, all eleven fields are added even if empty, so this section is always
                // sent in that case.
                Hashtable hconsume = new Hashtable();
                if (consumeItem != null)
                {
                    if (string.Compare(consumeItem.standard, nconsume.standard) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179228), nconsume.standard);
                    }
                    if (string.Compare(consumeItem.habit, nconsume.habit) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179248), nconsume.habit);
                    }
                    if (string.Compare(consumeItem.hzpppqx, nconsume.hzpppqx) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179262), nconsume.hzpppqx);
                    }
                    if (string.Compare(consumeItem.zjgmhzp, nconsume.zjgmhzp) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179280), nconsume.zjgmhzp);
                    }
                    if (string.Compare(consumeItem.hfpppqx, nconsume.hfpppqx) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179298), nconsume.hfpppqx);
                    }
                    if (string.Compare(consumeItem.zjgmhfp, nconsume.zjgmhfp) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179316), nconsume.zjgmhfp);
                    }
                    if (string.Compare(consumeItem.cyppqx, nconsume.cyppqx) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179334), nconsume.cyppqx);
                    }
                    if (string.Compare(consumeItem.zjgmyf, nconsume.zjgmyf) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179350), nconsume.zjgmyf);
                    }
                    if (string.Compare(consumeItem.spppqx, nconsume.spppqx) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179366), nconsume.spppqx);
                    }
                    if (string.Compare(consumeItem.zjgmsp, nconsume.zjgmsp) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179382), nconsume.zjgmsp);
                    }
                    if (string.Compare(consumeItem.zhfx, nconsume.zhfx) != 0)
                    {
                        hconsume.Add(GetLocalizedString(179398), nconsume.zhfx);
                    }
                }
                else
                {
                    hconsume.Add(GetLocalizedString(179228), nconsume.standard);
                    hconsume.Add(GetLocalizedString(179248), nconsume.habit);
                    hconsume.Add(GetLocalizedString(179262), nconsume.hzpppqx);
                    hconsume.Add(GetLocalizedString(179280), nconsume.zjgmhzp);
                    hconsume.Add(GetLocalizedString(179298), nconsume.hfpppqx);
                    hconsume.Add(GetLocalizedString(179316), nconsume.zjgmhfp);
                    hconsume.Add(GetLocalizedString(179334), nconsume.cyppqx);
                    hconsume.Add(GetLocalizedString(179350), nconsume.zjgmyf);
                    hconsume.Add(GetLocalizedString(179366), nconsume.spppqx);
                    hconsume.Add(GetLocalizedString(179382), nconsume.zjgmsp);
                    hconsume.Add(GetLocalizedString(179398), nconsume.zhfx);
                }
                // Same rule for the social-circle section: only changed fields when a record is
                // loaded, and all six fields otherwise.
                Hashtable hfriendcircle = new Hashtable();
                if (friendCircleItem != null)
                {
                    if (string.Compare(friendCircleItem.pyqxh, nfriendCircle.pyqxh) != 0)
                    {
                        hfriendcircle.Add(GetLocalizedString(179410), nfriendCircle.pyqxh);
                    }
                    if (string.Compare(friendCircleItem.pyqhysj, nfriendCircle.pyqhysj) != 0)
                    {
                        hfriendcircle.Add(GetLocalizedString(179424), nfriendCircle.pyqhysj);
                    }
                    if (string.Compare(friendCircleItem.grhxfx, nfriendCircle.grhxfx) != 0)
                    {
                        hfriendcircle.Add(GetLocalizedString(179442), nfriendCircle.grhxfx);
                    }
                    if (string.Compare(friendCircleItem.custom1, nfriendCircle.custom1) != 0)
                    {
                        hfriendcircle.Add(GetLocalizedString(179458), nfriendCircle.custom1);
                    }
                    if (string.Compare(friendCircleItem.custom2, nfriendCircle.custom2) != 0)
                    {
                        hfriendcircle.Add(GetLocalizedString(179476), nfriendCircle.custom2);
                    }
                    if (string.Compare(friendCircleItem.custom3, nfriendCircle.custom3) != 0)
                    {
                        hfriendcircle.Add(GetLocalizedString(179494), nfriendCircle.custom3);
                    }
                }
                else
                {
                    hfriendcircle.Add(GetLocalizedString(179410), nfriendCircle.pyqxh);
                    hfriendcircle.Add(GetLocalizedString(179424), nfriendCircle.pyqhysj);
                    hfriendcircle.Add(GetLocalizedString(179442), nfriendCircle.grhxfx);
                    hfriendcircle.Add(GetLocalizedString(179458), nfriendCircle.custom1);
                    hfriendcircle.Add(GetLocalizedString(179476), nfriendCircle.custom2);
                    hfriendcircle.Add(GetLocalizedString(179494), nfriendCircle.custom3);
                }

                // The demand section reuses the localized keys of the social-circle custom fields
                // for Custom1 to Custom3. This is allowed because each section has its own
                // Hashtable and its own JObject, so the keys cannot collide.
                Hashtable hndemand = new Hashtable();
                if (demandItem != null)
                {
                    if (string.Compare(demandItem.xjdxq, ndemand.xjdxq) != 0)
                    {
                        hndemand.Add(GetLocalizedString(179512), ndemand.xjdxq);
                    }
                    if (string.Compare(demandItem.qzxq, ndemand.qzxq) != 0)
                    {
                        hndemand.Add(GetLocalizedString(179526), ndemand.qzxq);
                    }
                    if (string.Compare(demandItem.custom1, ndemand.custom1) != 0)
                    {
                        hndemand.Add(GetLocalizedString(179458), ndemand.custom1);
                    }
                    if (string.Compare(demandItem.custom2, ndemand.custom2) != 0)
                    {
                        hndemand.Add(GetLocalizedString(179476), ndemand.custom2);
                    }
                    if (string.Compare(demandItem.custom3, ndemand.custom3) != 0)
                    {
                        hndemand.Add(GetLocalizedString(179494), ndemand.custom3);
                    }
                }
                else
                {
                    hndemand.Add(GetLocalizedString(179512), ndemand.xjdxq);
                    hndemand.Add(GetLocalizedString(179526), ndemand.qzxq);
                    hndemand.Add(GetLocalizedString(179458), ndemand.custom1);
                    hndemand.Add(GetLocalizedString(179476), ndemand.custom2);
                    hndemand.Add(GetLocalizedString(179494), ndemand.custom3);
                }

                // Each section's JObject stays null when nothing in it changed, which lets the
                // server call tell a changed section from an untouched one.
                JObject updateBasic = null;
                if (htbasic.Count > 0)
                {
                    updateBasic = new JObject();
                    // RecordSN carries the record Id so the server can tell which row the changed
                    // fields belong to.
                    updateBasic.Add("RecordSN", nbasicInfo.id);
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
                    updateconsume.Add("RecordSN", nconsume.id);
                    // ItemSN links the child record to the customer's basic record Id, so a new
                    // child record, sent with a default RecordSN, still has a parent to attach to.
                    updateconsume.Add("ItemSN", nbasicInfo.id);

                    foreach (DictionaryEntry de in hconsume)
                    {
                        updateconsume.Add(de.Key.ToString(), (de.Value == null ? "" : de.Value.ToString()));
                    }
                }
                JObject updatefriendcircle = null;

                if (hfriendcircle.Count > 0)
                {
                    updatefriendcircle = new JObject();
                    updatefriendcircle.Add("RecordSN", nfriendCircle.id);
                    updatefriendcircle.Add("ItemSN", nbasicInfo.id);

                    foreach (DictionaryEntry de in hfriendcircle)
                    {
                        updatefriendcircle.Add(de.Key.ToString(), (de.Value == null ? "" : de.Value.ToString()));
                    }
                }
                JObject updatedemand = null;

                if (hndemand.Count > 0)
                {
                    updatedemand = new JObject();
                    updatedemand.Add("RecordSN", ndemand.id);
                    updatedemand.Add("ItemSN", nbasicInfo.id);

                    foreach (DictionaryEntry de in hndemand)
                    {
                        updatedemand.Add(de.Key.ToString(), (de.Value == null ? "" : de.Value.ToString()));
                    }
                }
                // This can only be true when basicInfoItem.id is non-zero and all three child
                // records exist, because a missing child record always fills its table. For
                // example, a loaded customer with no consumption record always triggers a save.
                if (updateBasic == null && updateconsume == null && updatefriendcircle == null && updatedemand == null)
                {
                    return;
                }
                // The same saving message goes into every status label, replacing whatever
                // validation or result text was there before.
                string message = GetSavingPrompt();
                page5HintLabel.Text = message;
                page2HintLabel.Text = message;
                page3HintLabel.Text = message;
                contactHintLabel.Text = message;
                customerHintLabel.Text = message;
                // All four action buttons are disabled before the background call starts, so the
                // user cannot start another save or navigate away while this one is in progress.
                // This handler does not enable them again.
                saveCustomerButton.Enabled = savePage2Button.Enabled = savePage3Button.Enabled = saveContactButton.Enabled = savePage5Button.Enabled = false;
                // The customer header is rebuilt from customerItem on every save and sent whole,
                // whether or not any of its values changed. Nothing in the form edits these
                // values.
                JObject wuser = new JObject();
                wuser.Add("RecordSN", customerItem.id);
                wuser.Add("Admin", customerItem.Owner);
                wuser.Add("CustName", customerItem.NickName);
                wuser.Add("WeChatNumber", customerItem.DisplayName);
                wuser.Add("SubOptionURL", customerItem.Alias);
                wuser.Add("QQ", customerItem.RemarkName);
                wuser.Add("SaleCommisEarned", customerItem.Sex);
                wuser.Add("ThumbPhotoURL", customerItem.Signature);
                wuser.Add("TQQOPenID", customerItem.City);
                wuser.Add("AccessToken", customerItem.Province);
                wuser.Add("ExpiresIn", customerItem.PYQuanPin);
                wuser.Add("OpenID", customerItem.RemarkPYQuanPin);
                wuser.Add("CreatedDate", customerItem.UserTag);
                wuser.Add("WXOfficialAccountUserID", customerItem.Seq);
                // Action.BeginInvoke runs the post on a thread-pool thread, so the UI stays
                // responsive during the request. The delegate only uses the JObjects built above
                // and touches no controls. EndInvoke is never called, so an exception raised
                // inside EditCustInfo stays on that thread and never reaches this catch block.
                CrmFieldState state = new CrmFieldState();
                state.Host = this;
                state.htbasic = htbasic;
                state.hconsume = hconsume;
                state.hfriendcircle = hfriendcircle;
                state.hndemand = hndemand;
                state.nbasicInfo = nbasicInfo;
                state.nconsume = nconsume;
                state.nfriendCircle = nfriendCircle;
                state.ndemand = ndemand;
                new Action(() =>
                {
                    CrmFieldAccessors reply = new CrmFieldAccessors();
                    reply.State = state;
                    reply.success = WeChatWebAPISendPost.EditCustInfo(updateBasic, updateconsume, updatefriendcircle, updatedemand, wuser, out reply.jData, out reply.ErrorMessage);
                    Invoke(new Action(reply.ApplyResponse));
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
