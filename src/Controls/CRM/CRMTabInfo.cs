/*
 * Checks that the contact's remark name is filled in, then copies the edited fields from the
 * basic, purchase, social-circle and needs pages into a new CustomerSnapshot. For each section it
 * collects only the fields whose values differ from the stored records into a Hashtable, and turns
 * each non-empty table into a JObject held by the snapshot. If at least one JObject exists, the
 * status labels show a waiting text, the four save buttons are disabled and snapshot.SaveChanges
 * starts asynchronously. The snapshot is the only state passed to that background work. Any
 * exception raised before the hand-off is logged and not rethrown.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WeChat.Models;

namespace WeChat.Controls.CRM
{
    public partial class CRMTabInfo : UserControl
    {
        /// <summary>
        /// Event handler, so any sender and args are accepted and neither is read. Steps run in a
        /// fixed order: validate, copy the controls, compare with the stored records, build the
        /// payloads, then hand off. A return at any earlier step leaves the buttons enabled and
        /// nothing is started.
        /// </summary>
        private void LoadCustomerInfo(object sender, EventArgs e)
        {
            try
            {
                // The snapshot is built before the ObjCRM check and is simply dropped if that
                // check returns. Owner gives it a reference back to this control.
                CustomerSnapshot snapshot = new CustomerSnapshot();
                snapshot.Owner = this;
                // Without a loaded contact there is nothing to compare against, so the handler
                // exits before touching any label.
                if (ObjCRM == null)
                    return;

                // The chained assignment clears all four message labels in one statement, so
                // messages from an earlier attempt do not remain.
                lablMMmsg.Text = lblMMMsg.Text = lblMMMsgInfo.Text = lblMsgInfo.Text = "";
                // The remark name is the only required field, and a value of only spaces counts as
                // empty because it is trimmed first.
                if (string.IsNullOrEmpty(txtRemarkName.Text.Trim()))
                {
                    txtRemarkName.Focus();
                    // Convert.ToString turns a null result into an empty string, so the label
                    // never receives null.
                    lablMMmsg.Text = Convert.ToString(GetCurrentUserContext());
                    // Switching to the basic page makes the focused text box visible. The check
                    // avoids reassigning the tab when it is already selected.
                    if (tabControl.SelectedTab != tabBasicInfo)
                    {
                        tabControl.SelectedTab = tabBasicInfo;
                    }
                    return;
                }

                snapshot.nbasicInfo = new BasicInfoItem();
                // The basic record id always comes from the loaded contact, because ObjCRM is
                // known to be non-null here.
                snapshot.nbasicInfo.BasicInfoId = ObjCRM.BasicInfoId;

                snapshot.nconsume = new ConsumeItem();
                // A missing stored record leaves ConsumeId at its default. The payload is still
                // built later, and its comparison falls into the send-every-field branch further
                // down.
                if (consumeInfo != null)
                {
                    snapshot.nconsume.ConsumeId = consumeInfo.ConsumeId;
                }

                // The same pattern as the purchase section: the id is copied only when a stored
                // record exists.
                snapshot.nfriendCircle = new FriendCircleItem();
                if (friendCircleInfo != null)
                {
                    snapshot.nfriendCircle.FriendCircleId = friendCircleInfo.FriendCircleId;
                }

                // The same pattern again for the needs record.
                snapshot.ndemand = new DemandItem();
                if (demandInfo != null)
                {
                    snapshot.ndemand.DemandId = demandInfo.DemandId;
                }

                // Every text value is trimmed, so leading or trailing spaces alone never register
                // as a change.
                snapshot.nbasicInfo.RemarkName = txtRemarkName.Text.Trim();
                snapshot.nbasicInfo.Nickname = txtNickname.Text.Trim();
                snapshot.nbasicInfo.WxNumber = txtWxNumber.Text.Trim();
                // Convert.ToString gives an empty string for a null SelectedValue. In that case
                // both OwnerUin and WxOwner become empty, so the displayed owner text is not
                // stored without an id.
                string ownerUin = Convert.ToString(ownerComboBox.SelectedValue);
                snapshot.nbasicInfo.OwnerUin = string.IsNullOrEmpty(ownerUin) ? "" : ownerUin;
                snapshot.nbasicInfo.WxOwner = string.IsNullOrEmpty(ownerUin) ? "" : ownerComboBox.Text;
                // SelectedIndex is stored as a number; with nothing selected it is -1.
                snapshot.nbasicInfo.Sex = sourceComboBox.SelectedIndex;
                // Index 0 is treated as a blank entry. For example, index 0 gives "", while index
                // 2 stores the visible text of that item.
                snapshot.nbasicInfo.Age = periodComboBox.SelectedIndex == 0 ? "" : periodComboBox.Text;
                snapshot.nbasicInfo.Married = "";
                // DateTimePicker.Value carries a time of day as well as the date, and that full
                // value is what gets stored and compared.
                snapshot.nbasicInfo.Birthday = startDatePicker.Value;
                snapshot.nbasicInfo.Mobile = txtMobile.Text.Trim();
                snapshot.nbasicInfo.Qq = txtQq.Text.Trim();
                snapshot.nbasicInfo.Job = txtJob.Text.Trim();
                snapshot.nbasicInfo.Education = statusComboBox.SelectedIndex == 0 ? "" : statusComboBox.Text;
                snapshot.nbasicInfo.Income = optionComboBox.SelectedIndex == 0 ? "" : optionComboBox.Text;
                snapshot.nbasicInfo.Address = txtAddress.Text.Trim();
                // Convert.ToInt32 returns 0 for a null SelectedValue and throws for text that is
                // not a number. A throw lands in the catch at the end and nothing is saved.
                snapshot.nbasicInfo.Creator = Convert.ToInt32(operatorComboBox.SelectedValue);
                snapshot.nbasicInfo.Category = Convert.ToInt32(categoryComboBox.SelectedValue) == 0 ? 0 : Convert.ToInt32(categoryComboBox.SelectedValue);
                snapshot.nbasicInfo.Remark = txtRemark.Text.Trim();
                // The tag string from GetSelectedTags is compared as a whole, so any difference in
                // its content or order counts as a change.
                snapshot.nbasicInfo.Tags = GetSelectedTags();
                // LastEditor and LastEditTime are set on every attempt but are never compared
                // below, so they never appear in the change table on their own.
                snapshot.nbasicInfo.LastEditor = Convert.ToInt32(WeChat.Code.PublicClass.OperatorID);
                snapshot.nbasicInfo.LastEditTime = DateTime.Now;

                // The purchase fields are copied unconditionally. Whether they are sent depends on
                // the comparison further down.
                snapshot.nconsume.Standard = txtStandard.Text.Trim();
                snapshot.nconsume.Habit = txtHabit.Text.Trim();
                snapshot.nconsume.Code1 = txtCode1.Text.Trim();
                snapshot.nconsume.Code2 = txtCode2.Text.Trim();
                snapshot.nconsume.Code3 = txtCode3.Text.Trim();
                snapshot.nconsume.Code4 = txtCode4.Text.Trim();
                snapshot.nconsume.Code5 = txtCode5.Text.Trim();
                snapshot.nconsume.Code6 = txtCode6.Text.Trim();
                snapshot.nconsume.Code7 = txtCode7.Text.Trim();
                snapshot.nconsume.Code8 = txtCode8.Text.Trim();
                snapshot.nconsume.Code9 = txtCode9.Text.Trim();

                // The social-circle notes and custom fields are copied the same way.
                snapshot.nfriendCircle.CircleNote = txtCircleNote.Text.Trim();
                snapshot.nfriendCircle.CircleNote2 = txtCircleNote2.Text.Trim();
                snapshot.nfriendCircle.CircleNote3 = txtCircleNote3.Text.Trim();
                snapshot.nfriendCircle.CircleCustom1 = txtCircleCustom1.Text.Trim();
                snapshot.nfriendCircle.CircleCustom2 = txtCircleCustom2.Text.Trim();
                snapshot.nfriendCircle.CircleCustom3 = txtCircleCustom3.Text.Trim();

                // The needs fields are copied the same way.
                snapshot.ndemand.DemandTitle = txtDemandTitle.Text.Trim();
                snapshot.ndemand.DemandDetail = txtDemandDetail.Text.Trim();
                snapshot.ndemand.DemandCustom1 = txtDemandCustom1.Text.Trim();
                snapshot.ndemand.DemandCustom2 = txtDemandCustom2.Text.Trim();
                snapshot.ndemand.DemandCustom3 = txtDemandCustom3.Text.Trim();

                // htbasic maps a resource text, used as the JSON field name, to the new value, and
                // holds only fields that differ. Hashtable.Add throws on a duplicate key, so every
                // key text in one table must be distinct.
                snapshot.htbasic = new Hashtable();
                // string.Compare is culture-aware and case-sensitive, so a change of letter case
                // counts as a change. A null stored value against an empty text also counts:
                // Compare(null, "") is not 0, so an empty entry is added. Trimmed text that equals
                // the stored value, such as " Ann " against "Ann", adds nothing.
                if (string.Compare(ObjCRM.RemarkName, snapshot.nbasicInfo.RemarkName) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(34684), snapshot.nbasicInfo.RemarkName);
                }
                if (string.Compare(ObjCRM.Nickname, snapshot.nbasicInfo.Nickname) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(29672), snapshot.nbasicInfo.Nickname);
                }
                if (string.Compare(ObjCRM.WxNumber, snapshot.nbasicInfo.WxNumber) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(39680), snapshot.nbasicInfo.WxNumber);
                }
                if (string.Compare(ObjCRM.OwnerUin, snapshot.nbasicInfo.OwnerUin) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(39854), snapshot.nbasicInfo.OwnerUin);
                }
                if (string.Compare(ObjCRM.WxOwner, snapshot.nbasicInfo.WxOwner) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(39768), snapshot.nbasicInfo.WxOwner);
                }
                // Sex is an int, so it is compared with != and boxed into the table. It later
                // reaches the JSON as its decimal text.
                if (ObjCRM.Sex != snapshot.nbasicInfo.Sex)
                {
                    snapshot.htbasic.Add(GetResourceText(34620), snapshot.nbasicInfo.Sex);
                }
                if (string.Compare(ObjCRM.Age, snapshot.nbasicInfo.Age) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(40038), snapshot.nbasicInfo.Age);
                }
                // DateTime equality compares ticks, so any difference down to the time of day
                // marks the birthday as changed.
                if (ObjCRM.Birthday != snapshot.nbasicInfo.Birthday)
                {
                    snapshot.htbasic.Add(GetResourceText(38706), snapshot.nbasicInfo.Birthday);
                }
                if (string.Compare(ObjCRM.Mobile, snapshot.nbasicInfo.Mobile) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(40478), snapshot.nbasicInfo.Mobile);
                }
                if (string.Compare(ObjCRM.Qq, snapshot.nbasicInfo.Qq) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(40570), snapshot.nbasicInfo.Qq);
                }
                if (string.Compare(ObjCRM.Job, snapshot.nbasicInfo.Job) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(40200), snapshot.nbasicInfo.Job);
                }
                if (string.Compare(ObjCRM.Education, snapshot.nbasicInfo.Education) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(40278), snapshot.nbasicInfo.Education);
                }
                if (string.Compare(ObjCRM.Income, snapshot.nbasicInfo.Income) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(40384), snapshot.nbasicInfo.Income);
                }
                if (string.Compare(ObjCRM.Address, snapshot.nbasicInfo.Address) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(39944), snapshot.nbasicInfo.Address);
                }
                // Creator and Category are ints compared directly. A value of 0 coming from an
                // empty selection differs from any nonzero stored id.
                if (ObjCRM.Creator != snapshot.nbasicInfo.Creator)
                {
                    snapshot.htbasic.Add(GetResourceText(40820), snapshot.nbasicInfo.Creator);
                }
                if (ObjCRM.Category != snapshot.nbasicInfo.Category)
                {
                    snapshot.htbasic.Add(GetResourceText(38686), snapshot.nbasicInfo.Category);
                }
                if (string.Compare(ObjCRM.Remark, snapshot.nbasicInfo.Remark) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(40718), snapshot.nbasicInfo.Remark);
                }
                // Tags is the last basic field checked. From here the basic table is complete and
                // later code only reads it.
                if (string.Compare(ObjCRM.Tags, snapshot.nbasicInfo.Tags) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(40644), snapshot.nbasicInfo.Tags);
                }

                // hconsume follows the same rule as htbasic. It differs only when no stored
                // purchase record exists.
                snapshot.hconsume = new Hashtable();
                // With a stored record, only the changed purchase fields are added.
                if (consumeInfo != null)
                {
                    if (string.Compare(consumeInfo.Standard, snapshot.nconsume.Standard) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179228), snapshot.nconsume.Standard);
                    }
                    if (string.Compare(consumeInfo.Habit, snapshot.nconsume.Habit) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179248), snapshot.nconsume.Habit);
                    }
                    if (string.Compare(consumeInfo.Code1, snapshot.nconsume.Code1) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179262), snapshot.nconsume.Code1);
                    }
                    if (string.Compare(consumeInfo.Code2, snapshot.nconsume.Code2) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179280), snapshot.nconsume.Code2);
                    }
                    if (string.Compare(consumeInfo.Code3, snapshot.nconsume.Code3) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179298), snapshot.nconsume.Code3);
                    }
                    if (string.Compare(consumeInfo.Code4, snapshot.nconsume.Code4) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179316), snapshot.nconsume.Code4);
                    }
                    if (string.Compare(consumeInfo.Code5, snapshot.nconsume.Code5) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179334), snapshot.nconsume.Code5);
                    }
                    if (string.Compare(consumeInfo.Code6, snapshot.nconsume.Code6) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179350), snapshot.nconsume.Code6);
                    }
                    if (string.Compare(consumeInfo.Code7, snapshot.nconsume.Code7) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179366), snapshot.nconsume.Code7);
                    }
                    if (string.Compare(consumeInfo.Code8, snapshot.nconsume.Code8) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179382), snapshot.nconsume.Code8);
                    }
                    if (string.Compare(consumeInfo.Code9, snapshot.nconsume.Code9) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179398), snapshot.nconsume.Code9);
                    }
                }
                else
                {
                    // With no stored record, all eleven purchase fields are added, even empty
                    // ones. The table is therefore never empty and a payload is always built for
                    // this section.
                    snapshot.hconsume.Add(GetResourceText(179228), snapshot.nconsume.Standard);
                    snapshot.hconsume.Add(GetResourceText(179248), snapshot.nconsume.Habit);
                    snapshot.hconsume.Add(GetResourceText(179262), snapshot.nconsume.Code1);
                    snapshot.hconsume.Add(GetResourceText(179280), snapshot.nconsume.Code2);
                    snapshot.hconsume.Add(GetResourceText(179298), snapshot.nconsume.Code3);
                    snapshot.hconsume.Add(GetResourceText(179316), snapshot.nconsume.Code4);
                    snapshot.hconsume.Add(GetResourceText(179334), snapshot.nconsume.Code5);
                    snapshot.hconsume.Add(GetResourceText(179350), snapshot.nconsume.Code6);
                    snapshot.hconsume.Add(GetResourceText(179366), snapshot.nconsume.Code7);
                    snapshot.hconsume.Add(GetResourceText(179382), snapshot.nconsume.Code8);
                    snapshot.hconsume.Add(GetResourceText(179398), snapshot.nconsume.Code9);
                }

                // The social-circle table uses the same two branches: changed fields only, or
                // every field when no stored record exists.
                snapshot.hfriendcircle = new Hashtable();
                if (friendCircleInfo != null)
                {
                    if (string.Compare(friendCircleInfo.CircleNote, snapshot.nfriendCircle.CircleNote) != 0)
                    {
                        snapshot.hfriendcircle.Add(GetResourceText(179410), snapshot.nfriendCircle.CircleNote);
                    }
                    if (string.Compare(friendCircleInfo.CircleNote2, snapshot.nfriendCircle.CircleNote2) != 0)
                    {
                        snapshot.hfriendcircle.Add(GetResourceText(179424), snapshot.nfriendCircle.CircleNote2);
                    }
                    if (string.Compare(friendCircleInfo.CircleNote3, snapshot.nfriendCircle.CircleNote3) != 0)
                    {
                        snapshot.hfriendcircle.Add(GetResourceText(179442), snapshot.nfriendCircle.CircleNote3);
                    }
                    if (string.Compare(friendCircleInfo.CircleCustom1, snapshot.nfriendCircle.CircleCustom1) != 0)
                    {
                        snapshot.hfriendcircle.Add(GetResourceText(179458), snapshot.nfriendCircle.CircleCustom1);
                    }
                    if (string.Compare(friendCircleInfo.CircleCustom2, snapshot.nfriendCircle.CircleCustom2) != 0)
                    {
                        snapshot.hfriendcircle.Add(GetResourceText(179476), snapshot.nfriendCircle.CircleCustom2);
                    }
                    if (string.Compare(friendCircleInfo.CircleCustom3, snapshot.nfriendCircle.CircleCustom3) != 0)
                    {
                        snapshot.hfriendcircle.Add(GetResourceText(179494), snapshot.nfriendCircle.CircleCustom3);
                    }
                }
                else
                {
                    // Every field is sent here, so this section also always produces a payload
                    // when it has no stored record.
                    snapshot.hfriendcircle.Add(GetResourceText(179410), snapshot.nfriendCircle.CircleNote);
                    snapshot.hfriendcircle.Add(GetResourceText(179424), snapshot.nfriendCircle.CircleNote2);
                    snapshot.hfriendcircle.Add(GetResourceText(179442), snapshot.nfriendCircle.CircleNote3);
                    snapshot.hfriendcircle.Add(GetResourceText(179458), snapshot.nfriendCircle.CircleCustom1);
                    snapshot.hfriendcircle.Add(GetResourceText(179476), snapshot.nfriendCircle.CircleCustom2);
                    snapshot.hfriendcircle.Add(GetResourceText(179494), snapshot.nfriendCircle.CircleCustom3);
                }

                // The needs table follows the same two-branch rule. Its three custom fields use
                // the same resource keys as the social-circle custom fields, which is allowed
                // because each section has its own Hashtable.
                snapshot.hndemand = new Hashtable();
                if (demandInfo != null)
                {
                    if (string.Compare(demandInfo.DemandTitle, snapshot.ndemand.DemandTitle) != 0)
                    {
                        snapshot.hndemand.Add(GetResourceText(179512), snapshot.ndemand.DemandTitle);
                    }
                    if (string.Compare(demandInfo.DemandDetail, snapshot.ndemand.DemandDetail) != 0)
                    {
                        snapshot.hndemand.Add(GetResourceText(179526), snapshot.ndemand.DemandDetail);
                    }
                    if (string.Compare(demandInfo.DemandCustom1, snapshot.ndemand.DemandCustom1) != 0)
                    {
                        snapshot.hndemand.Add(GetResourceText(179458), snapshot.ndemand.DemandCustom1);
                    }
                    if (string.Compare(demandInfo.DemandCustom2, snapshot.ndemand.DemandCustom2) != 0)
                    {
                        snapshot.hndemand.Add(GetResourceText(179476), snapshot.ndemand.DemandCustom2);
                    }
                    if (string.Compare(demandInfo.DemandCustom3, snapshot.ndemand.DemandCustom3) != 0)
                    {
                        snapshot.hndemand.Add(GetResourceText(179494), snapshot.ndemand.DemandCustom3);
                    }
                }
                else
                {
                    // With no stored needs record, all five fields are added, including empty
                    // ones.
                    snapshot.hndemand.Add(GetResourceText(179512), snapshot.ndemand.DemandTitle);
                    snapshot.hndemand.Add(GetResourceText(179526), snapshot.ndemand.DemandDetail);
                    snapshot.hndemand.Add(GetResourceText(179458), snapshot.ndemand.DemandCustom1);
                    snapshot.hndemand.Add(GetResourceText(179476), snapshot.ndemand.DemandCustom2);
                    snapshot.hndemand.Add(GetResourceText(179494), snapshot.ndemand.DemandCustom3);
                }

                // The payload is reset to null first. It stays null when nothing changed, which is
                // the signal checked before the hand-off.
                snapshot.updateBasic = null;
                if (snapshot.htbasic.Count > 0)
                {
                    snapshot.updateBasic = new JObject();
                    // The record id is added first under its own key. JObject.Add throws if a
                    // later field key has the same text, and that throw ends in the catch below.
                    snapshot.updateBasic.Add(GetResourceText(5968), snapshot.nbasicInfo.BasicInfoId);

                    foreach (DictionaryEntry d in snapshot.htbasic)
                    {
                        // Only a DateTime value, which here is the birthday, is formatted with the
                        // resource format text. All other values use ToString, so an int such as
                        // Sex = 1 becomes "1".
                        if (d.Value != null && d.Value.GetType() == typeof(DateTime))
                        {
                            snapshot.updateBasic.Add(d.Key.ToString(), Convert.ToDateTime(d.Value).ToString(GetResourceText(2924)));
                        }
                        else
                        {
                            // A null value becomes an empty string, so every JSON property holds a
                            // string.
                            snapshot.updateBasic.Add(d.Key.ToString(), d.Value == null ? "" : d.Value.ToString());
                        }
                    }
                }

                snapshot.updateconsume = null;
                if (snapshot.hconsume.Count > 0)
                {
                    snapshot.updateconsume = new JObject();
                    // Each child payload carries its own record id plus the contact's BasicInfoId
                    // under a second key, which ties the child record to the contact. The id is
                    // the default value when there was no stored record.
                    snapshot.updateconsume.Add(GetResourceText(5968), snapshot.nconsume.ConsumeId);
                    snapshot.updateconsume.Add(GetResourceText(54802), snapshot.nbasicInfo.BasicInfoId);
                    foreach (DictionaryEntry d in snapshot.hconsume)
                    {
                        // The purchase table holds only strings, so no date handling is needed
                        // here.
                        snapshot.updateconsume.Add(d.Key.ToString(), d.Value == null ? "" : d.Value.ToString());
                    }
                }

                snapshot.updatefriendcircle = null;
                if (snapshot.hfriendcircle.Count > 0)
                {
                    snapshot.updatefriendcircle = new JObject();
                    // The social-circle payload is built the same way, with its own id followed by
                    // the contact id.
                    snapshot.updatefriendcircle.Add(GetResourceText(5968), snapshot.nfriendCircle.FriendCircleId);
                    snapshot.updatefriendcircle.Add(GetResourceText(54802), snapshot.nbasicInfo.BasicInfoId);
                    foreach (DictionaryEntry d in snapshot.hfriendcircle)
                    {
                        snapshot.updatefriendcircle.Add(d.Key.ToString(), d.Value == null ? "" : d.Value.ToString());
                    }
                }

                snapshot.updatedemand = null;
                if (snapshot.hndemand.Count > 0)
                {
                    snapshot.updatedemand = new JObject();
                    // The needs payload is built the same way.
                    snapshot.updatedemand.Add(GetResourceText(5968), snapshot.ndemand.DemandId);
                    snapshot.updatedemand.Add(GetResourceText(54802), snapshot.nbasicInfo.BasicInfoId);
                    foreach (DictionaryEntry d in snapshot.hndemand)
                    {
                        snapshot.updatedemand.Add(d.Key.ToString(), d.Value == null ? "" : d.Value.ToString());
                    }
                }

                // When all four payloads are null, nothing changed. The handler returns with the
                // labels already cleared and the buttons still enabled.
                if (snapshot.updateBasic == null && snapshot.updateconsume == null && snapshot.updatefriendcircle == null && snapshot.updatedemand == null)
                {
                    return;
                }

                // Convert.ToString makes a null result an empty string before it is copied to all
                // five labels.
                string waitText = Convert.ToString(GetSharedValue());
                lablMMmsg.Text = lblMMMsg.Text = lblMMMsgInfo.Text = lblMsgInfo.Text = lblUpdateMsg.Text = waitText;
                // The buttons are disabled before the background save starts, so a second click
                // cannot start another save at the same time. Nothing in this method enables them
                // again.
                btnUpDate.Enabled = btnUpDate2.Enabled = btnUpDateCRM.Enabled = btntiao.Enabled = false;
                // BeginInvoke on a delegate runs SaveChanges on a thread-pool thread and this
                // method returns at once. No callback is given and EndInvoke is never called, so
                // an exception inside SaveChanges never reaches the catch below.
                new Action(snapshot.SaveChanges).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                // The log entry is a resource prefix followed by the full exception text. No
                // status label is updated, so the user sees no message for a failure here.
                WriteLog(GetResourceText(180450) + ex.ToString());
            }
        }

    }
}
