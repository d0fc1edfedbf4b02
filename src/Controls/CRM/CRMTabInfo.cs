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
                page1HintLabel.Text = page2HintLabel.Text = page3HintLabel.Text = page4HintLabel.Text = page5HintLabel.Text = "";
                // The remark name is the only required field, and a value of only spaces counts as
                // empty because it is trimmed first.
                if (string.IsNullOrEmpty(page1TextBox1.Text.Trim()))
                {
                    page1TextBox1.Focus();
                    // Convert.ToString turns a null result into an empty string, so the label
                    // never receives null.
                    page1HintLabel.Text = Convert.ToString(GetCurrentUserContext());
                    // Switching to the basic page makes the focused text box visible. The check
                    // avoids reassigning the tab when it is already selected.
                    if (tabControl.SelectedTab != tabPage1)
                    {
                        tabControl.SelectedTab = tabPage1;
                    }
                    return;
                }

                snapshot.nbasicInfo = new BasicInfoItem();
                // The basic record id always comes from the loaded contact, because ObjCRM is
                // known to be non-null here.
                snapshot.nbasicInfo.id = ObjCRM.id;

                snapshot.nconsume = new ConsumeItem();
                // A missing stored record leaves ConsumeId at its default. The payload is still
                // built later, and its comparison falls into the send-every-field branch further
                // down.
                if (consumeInfo != null)
                {
                    snapshot.nconsume.id = consumeInfo.id;
                }

                // The same pattern as the purchase section: the id is copied only when a stored
                // record exists.
                snapshot.nfriendCircle = new FriendCircleItem();
                if (friendCircleInfo != null)
                {
                    snapshot.nfriendCircle.id = friendCircleInfo.id;
                }

                // The same pattern again for the needs record.
                snapshot.ndemand = new DemandItem();
                if (demandInfo != null)
                {
                    snapshot.ndemand.id = demandInfo.id;
                }

                // Every text value is trimmed, so leading or trailing spaces alone never register
                // as a change.
                snapshot.nbasicInfo.remarkname = page1TextBox1.Text.Trim();
                snapshot.nbasicInfo.nickname = page1TextBox2.Text.Trim();
                snapshot.nbasicInfo.wxnum = page1TextBox3.Text.Trim();
                // Convert.ToString gives an empty string for a null SelectedValue. In that case
                // both OwnerUin and WxOwner become empty, so the displayed owner text is not
                // stored without an id.
                string ownerUin = Convert.ToString(ownerComboBox.SelectedValue);
                snapshot.nbasicInfo.owneruin = string.IsNullOrEmpty(ownerUin) ? "" : ownerUin;
                snapshot.nbasicInfo.wxowner = string.IsNullOrEmpty(ownerUin) ? "" : ownerComboBox.Text;
                // SelectedIndex is stored as a number; with nothing selected it is -1.
                snapshot.nbasicInfo.sex = sourceComboBox.SelectedIndex;
                // Index 0 is treated as a blank entry. For example, index 0 gives "", while index
                // 2 stores the visible text of that item.
                snapshot.nbasicInfo.age = periodComboBox.SelectedIndex == 0 ? "" : periodComboBox.Text;
                snapshot.nbasicInfo.married = "";
                // DateTimePicker.Value carries a time of day as well as the date, and that full
                // value is what gets stored and compared.
                snapshot.nbasicInfo.birthday = startDatePicker.Value;
                snapshot.nbasicInfo.mobile = page1TextBox4.Text.Trim();
                snapshot.nbasicInfo.qq = page1TextBox5.Text.Trim();
                snapshot.nbasicInfo.job = page1TextBox6.Text.Trim();
                snapshot.nbasicInfo.education = statusComboBox.SelectedIndex == 0 ? "" : statusComboBox.Text;
                snapshot.nbasicInfo.income = optionComboBox.SelectedIndex == 0 ? "" : optionComboBox.Text;
                snapshot.nbasicInfo.address = page1TextBox7.Text.Trim();
                // Convert.ToInt32 returns 0 for a null SelectedValue and throws for text that is
                // not a number. A throw lands in the catch at the end and nothing is saved.
                snapshot.nbasicInfo.creator = Convert.ToInt32(operatorComboBox.SelectedValue);
                snapshot.nbasicInfo.category = Convert.ToInt32(categoryComboBox.SelectedValue) == 0 ? 0 : Convert.ToInt32(categoryComboBox.SelectedValue);
                snapshot.nbasicInfo.remark = page1TextBox8.Text.Trim();
                // The tag string from GetSelectedTags is compared as a whole, so any difference in
                // its content or order counts as a change.
                snapshot.nbasicInfo.tags = GetSelectedTags();
                // LastEditor and LastEditTime are set on every attempt but are never compared
                // below, so they never appear in the change table on their own.
                snapshot.nbasicInfo.lasteditor = Convert.ToInt32(WeChat.Code.PublicClass.OperatorID);
                snapshot.nbasicInfo.lastedittime = DateTime.Now;

                // The purchase fields are copied unconditionally. Whether they are sent depends on
                // the comparison further down.
                snapshot.nconsume.standard = page2TextBox1.Text.Trim();
                snapshot.nconsume.habit = page2TextBox2.Text.Trim();
                snapshot.nconsume.hzpppqx = page2TextBox3.Text.Trim();
                snapshot.nconsume.zjgmhzp = page2TextBox4.Text.Trim();
                snapshot.nconsume.hfpppqx = page2TextBox5.Text.Trim();
                snapshot.nconsume.zjgmhfp = page2TextBox6.Text.Trim();
                snapshot.nconsume.cyppqx = page2TextBox7.Text.Trim();
                snapshot.nconsume.zjgmyf = page2TextBox8.Text.Trim();
                snapshot.nconsume.spppqx = page2TextBox9.Text.Trim();
                snapshot.nconsume.zjgmsp = page2TextBox10.Text.Trim();
                snapshot.nconsume.zhfx = page2TextBox11.Text.Trim();

                // The social-circle notes and custom fields are copied the same way.
                snapshot.nfriendCircle.pyqxh = page3TextBox1.Text.Trim();
                snapshot.nfriendCircle.pyqhysj = page3TextBox2.Text.Trim();
                snapshot.nfriendCircle.grhxfx = page3TextBox3.Text.Trim();
                snapshot.nfriendCircle.custom1 = page3TextBox4.Text.Trim();
                snapshot.nfriendCircle.custom2 = page3TextBox5.Text.Trim();
                snapshot.nfriendCircle.custom3 = page3TextBox6.Text.Trim();

                // The needs fields are copied the same way.
                snapshot.ndemand.xjdxq = page4TextBox1.Text.Trim();
                snapshot.ndemand.qzxq = page4TextBox2.Text.Trim();
                snapshot.ndemand.custom1 = page4TextBox3.Text.Trim();
                snapshot.ndemand.custom2 = page4TextBox4.Text.Trim();
                snapshot.ndemand.custom3 = page4TextBox5.Text.Trim();

                // htbasic maps a resource text, used as the JSON field name, to the new value, and
                // holds only fields that differ. Hashtable.Add throws on a duplicate key, so every
                // key text in one table must be distinct.
                snapshot.htbasic = new Hashtable();
                // string.Compare is culture-aware and case-sensitive, so a change of letter case
                // counts as a change. A null stored value against an empty text also counts:
                // Compare(null, "") is not 0, so an empty entry is added. Trimmed text that equals
                // the stored value, such as " Ann " against "Ann", adds nothing.
                if (string.Compare(ObjCRM.remarkname, snapshot.nbasicInfo.remarkname) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(34684), snapshot.nbasicInfo.remarkname);
                }
                if (string.Compare(ObjCRM.nickname, snapshot.nbasicInfo.nickname) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(29672), snapshot.nbasicInfo.nickname);
                }
                if (string.Compare(ObjCRM.wxnum, snapshot.nbasicInfo.wxnum) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(39680), snapshot.nbasicInfo.wxnum);
                }
                if (string.Compare(ObjCRM.owneruin, snapshot.nbasicInfo.owneruin) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(39854), snapshot.nbasicInfo.owneruin);
                }
                if (string.Compare(ObjCRM.wxowner, snapshot.nbasicInfo.wxowner) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(39768), snapshot.nbasicInfo.wxowner);
                }
                // Sex is an int, so it is compared with != and boxed into the table. It later
                // reaches the JSON as its decimal text.
                if (ObjCRM.sex != snapshot.nbasicInfo.sex)
                {
                    snapshot.htbasic.Add(GetResourceText(34620), snapshot.nbasicInfo.sex);
                }
                if (string.Compare(ObjCRM.age, snapshot.nbasicInfo.age) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(40038), snapshot.nbasicInfo.age);
                }
                // DateTime equality compares ticks, so any difference down to the time of day
                // marks the birthday as changed.
                if (ObjCRM.birthday != snapshot.nbasicInfo.birthday)
                {
                    snapshot.htbasic.Add(GetResourceText(38706), snapshot.nbasicInfo.birthday);
                }
                if (string.Compare(ObjCRM.mobile, snapshot.nbasicInfo.mobile) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(40478), snapshot.nbasicInfo.mobile);
                }
                if (string.Compare(ObjCRM.qq, snapshot.nbasicInfo.qq) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(40570), snapshot.nbasicInfo.qq);
                }
                if (string.Compare(ObjCRM.job, snapshot.nbasicInfo.job) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(40200), snapshot.nbasicInfo.job);
                }
                if (string.Compare(ObjCRM.education, snapshot.nbasicInfo.education) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(40278), snapshot.nbasicInfo.education);
                }
                if (string.Compare(ObjCRM.income, snapshot.nbasicInfo.income) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(40384), snapshot.nbasicInfo.income);
                }
                if (string.Compare(ObjCRM.address, snapshot.nbasicInfo.address) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(39944), snapshot.nbasicInfo.address);
                }
                // Creator and Category are ints compared directly. A value of 0 coming from an
                // empty selection differs from any nonzero stored id.
                if (ObjCRM.creator != snapshot.nbasicInfo.creator)
                {
                    snapshot.htbasic.Add(GetResourceText(40820), snapshot.nbasicInfo.creator);
                }
                if (ObjCRM.category != snapshot.nbasicInfo.category)
                {
                    snapshot.htbasic.Add(GetResourceText(38686), snapshot.nbasicInfo.category);
                }
                if (string.Compare(ObjCRM.remark, snapshot.nbasicInfo.remark) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(40718), snapshot.nbasicInfo.remark);
                }
                // Tags is the last basic field checked. From here the basic table is complete and
                // later code only reads it.
                if (string.Compare(ObjCRM.tags, snapshot.nbasicInfo.tags) != 0)
                {
                    snapshot.htbasic.Add(GetResourceText(40644), snapshot.nbasicInfo.tags);
                }

                // hconsume follows the same rule as htbasic. It differs only when no stored
                // purchase record exists.
                snapshot.hconsume = new Hashtable();
                // With a stored record, only the changed purchase fields are added.
                if (consumeInfo != null)
                {
                    if (string.Compare(consumeInfo.standard, snapshot.nconsume.standard) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179228), snapshot.nconsume.standard);
                    }
                    if (string.Compare(consumeInfo.habit, snapshot.nconsume.habit) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179248), snapshot.nconsume.habit);
                    }
                    if (string.Compare(consumeInfo.hzpppqx, snapshot.nconsume.hzpppqx) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179262), snapshot.nconsume.hzpppqx);
                    }
                    if (string.Compare(consumeInfo.zjgmhzp, snapshot.nconsume.zjgmhzp) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179280), snapshot.nconsume.zjgmhzp);
                    }
                    if (string.Compare(consumeInfo.hfpppqx, snapshot.nconsume.hfpppqx) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179298), snapshot.nconsume.hfpppqx);
                    }
                    if (string.Compare(consumeInfo.zjgmhfp, snapshot.nconsume.zjgmhfp) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179316), snapshot.nconsume.zjgmhfp);
                    }
                    if (string.Compare(consumeInfo.cyppqx, snapshot.nconsume.cyppqx) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179334), snapshot.nconsume.cyppqx);
                    }
                    if (string.Compare(consumeInfo.zjgmyf, snapshot.nconsume.zjgmyf) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179350), snapshot.nconsume.zjgmyf);
                    }
                    if (string.Compare(consumeInfo.spppqx, snapshot.nconsume.spppqx) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179366), snapshot.nconsume.spppqx);
                    }
                    if (string.Compare(consumeInfo.zjgmsp, snapshot.nconsume.zjgmsp) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179382), snapshot.nconsume.zjgmsp);
                    }
                    if (string.Compare(consumeInfo.zhfx, snapshot.nconsume.zhfx) != 0)
                    {
                        snapshot.hconsume.Add(GetResourceText(179398), snapshot.nconsume.zhfx);
                    }
                }
                else
                {
                    // With no stored record, all eleven purchase fields are added, even empty
                    // ones. The table is therefore never empty and a payload is always built for
                    // this section.
                    snapshot.hconsume.Add(GetResourceText(179228), snapshot.nconsume.standard);
                    snapshot.hconsume.Add(GetResourceText(179248), snapshot.nconsume.habit);
                    snapshot.hconsume.Add(GetResourceText(179262), snapshot.nconsume.hzpppqx);
                    snapshot.hconsume.Add(GetResourceText(179280), snapshot.nconsume.zjgmhzp);
                    snapshot.hconsume.Add(GetResourceText(179298), snapshot.nconsume.hfpppqx);
                    snapshot.hconsume.Add(GetResourceText(179316), snapshot.nconsume.zjgmhfp);
                    snapshot.hconsume.Add(GetResourceText(179334), snapshot.nconsume.cyppqx);
                    snapshot.hconsume.Add(GetResourceText(179350), snapshot.nconsume.zjgmyf);
                    snapshot.hconsume.Add(GetResourceText(179366), snapshot.nconsume.spppqx);
                    snapshot.hconsume.Add(GetResourceText(179382), snapshot.nconsume.zjgmsp);
                    snapshot.hconsume.Add(GetResourceText(179398), snapshot.nconsume.zhfx);
                }

                // The social-circle table uses the same two branches: changed fields only, or
                // every field when no stored record exists.
                snapshot.hfriendcircle = new Hashtable();
                if (friendCircleInfo != null)
                {
                    if (string.Compare(friendCircleInfo.pyqxh, snapshot.nfriendCircle.pyqxh) != 0)
                    {
                        snapshot.hfriendcircle.Add(GetResourceText(179410), snapshot.nfriendCircle.pyqxh);
                    }
                    if (string.Compare(friendCircleInfo.pyqhysj, snapshot.nfriendCircle.pyqhysj) != 0)
                    {
                        snapshot.hfriendcircle.Add(GetResourceText(179424), snapshot.nfriendCircle.pyqhysj);
                    }
                    if (string.Compare(friendCircleInfo.grhxfx, snapshot.nfriendCircle.grhxfx) != 0)
                    {
                        snapshot.hfriendcircle.Add(GetResourceText(179442), snapshot.nfriendCircle.grhxfx);
                    }
                    if (string.Compare(friendCircleInfo.custom1, snapshot.nfriendCircle.custom1) != 0)
                    {
                        snapshot.hfriendcircle.Add(GetResourceText(179458), snapshot.nfriendCircle.custom1);
                    }
                    if (string.Compare(friendCircleInfo.custom2, snapshot.nfriendCircle.custom2) != 0)
                    {
                        snapshot.hfriendcircle.Add(GetResourceText(179476), snapshot.nfriendCircle.custom2);
                    }
                    if (string.Compare(friendCircleInfo.custom3, snapshot.nfriendCircle.custom3) != 0)
                    {
                        snapshot.hfriendcircle.Add(GetResourceText(179494), snapshot.nfriendCircle.custom3);
                    }
                }
                else
                {
                    // Every field is sent here, so this section also always produces a payload
                    // when it has no stored record.
                    snapshot.hfriendcircle.Add(GetResourceText(179410), snapshot.nfriendCircle.pyqxh);
                    snapshot.hfriendcircle.Add(GetResourceText(179424), snapshot.nfriendCircle.pyqhysj);
                    snapshot.hfriendcircle.Add(GetResourceText(179442), snapshot.nfriendCircle.grhxfx);
                    snapshot.hfriendcircle.Add(GetResourceText(179458), snapshot.nfriendCircle.custom1);
                    snapshot.hfriendcircle.Add(GetResourceText(179476), snapshot.nfriendCircle.custom2);
                    snapshot.hfriendcircle.Add(GetResourceText(179494), snapshot.nfriendCircle.custom3);
                }

                // The needs table follows the same two-branch rule. Its three custom fields use
                // the same resource keys as the social-circle custom fields, which is allowed
                // because each section has its own Hashtable.
                snapshot.hndemand = new Hashtable();
                if (demandInfo != null)
                {
                    if (string.Compare(demandInfo.xjdxq, snapshot.ndemand.xjdxq) != 0)
                    {
                        snapshot.hndemand.Add(GetResourceText(179512), snapshot.ndemand.xjdxq);
                    }
                    if (string.Compare(demandInfo.qzxq, snapshot.ndemand.qzxq) != 0)
                    {
                        snapshot.hndemand.Add(GetResourceText(179526), snapshot.ndemand.qzxq);
                    }
                    if (string.Compare(demandInfo.custom1, snapshot.ndemand.custom1) != 0)
                    {
                        snapshot.hndemand.Add(GetResourceText(179458), snapshot.ndemand.custom1);
                    }
                    if (string.Compare(demandInfo.custom2, snapshot.ndemand.custom2) != 0)
                    {
                        snapshot.hndemand.Add(GetResourceText(179476), snapshot.ndemand.custom2);
                    }
                    if (string.Compare(demandInfo.custom3, snapshot.ndemand.custom3) != 0)
                    {
                        snapshot.hndemand.Add(GetResourceText(179494), snapshot.ndemand.custom3);
                    }
                }
                else
                {
                    // With no stored needs record, all five fields are added, including empty
                    // ones.
                    snapshot.hndemand.Add(GetResourceText(179512), snapshot.ndemand.xjdxq);
                    snapshot.hndemand.Add(GetResourceText(179526), snapshot.ndemand.qzxq);
                    snapshot.hndemand.Add(GetResourceText(179458), snapshot.ndemand.custom1);
                    snapshot.hndemand.Add(GetResourceText(179476), snapshot.ndemand.custom2);
                    snapshot.hndemand.Add(GetResourceText(179494), snapshot.ndemand.custom3);
                }

                // The payload is reset to null first. It stays null when nothing changed, which is
                // the signal checked before the hand-off.
                snapshot.updateBasic = null;
                if (snapshot.htbasic.Count > 0)
                {
                    snapshot.updateBasic = new JObject();
                    // The record id is added first under its own key. JObject.Add throws if a
                    // later field key has the same text, and that throw ends in the catch below.
                    snapshot.updateBasic.Add((string)GetResourceText(5968), snapshot.nbasicInfo.id);

                    foreach (DictionaryEntry d in snapshot.htbasic)
                    {
                        // Only a DateTime value, which here is the birthday, is formatted with the
                        // resource format text. All other values use ToString, so an int such as
                        // Sex = 1 becomes "1".
                        if (d.Value != null && d.Value.GetType() == typeof(DateTime))
                        {
                            snapshot.updateBasic.Add(d.Key.ToString(), Convert.ToDateTime(d.Value).ToString((string)GetResourceText(2924)));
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
                    snapshot.updateconsume.Add((string)GetResourceText(5968), snapshot.nconsume.id);
                    snapshot.updateconsume.Add((string)GetResourceText(54802), snapshot.nbasicInfo.id);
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
                    snapshot.updatefriendcircle.Add((string)GetResourceText(5968), snapshot.nfriendCircle.id);
                    snapshot.updatefriendcircle.Add((string)GetResourceText(54802), snapshot.nbasicInfo.id);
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
                    snapshot.updatedemand.Add((string)GetResourceText(5968), snapshot.ndemand.id);
                    snapshot.updatedemand.Add((string)GetResourceText(54802), snapshot.nbasicInfo.id);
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
                page1HintLabel.Text = page2HintLabel.Text = page3HintLabel.Text = page4HintLabel.Text = page5HintLabel.Text = waitText;
                // The buttons are disabled before the background save starts, so a second click
                // cannot start another save at the same time. Nothing in this method enables them
                // again.
                page1ActionButton.Enabled = page2ActionButton.Enabled = page3ActionButton.Enabled = page4ActionButton.Enabled = page5ActionButton.Enabled = false;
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
