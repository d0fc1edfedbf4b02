using System;
using System.Collections;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WeChat.Models;

namespace WeChat.Controls.CRM
{
    public partial class CRMTabInfo : UserControl
    {
        private sealed partial class CrmTabPayload
        {
            /// <summary>
            /// Kept so the background upload can reach the control that started it.
            /// </summary>
            public CRMTabInfo owner;
            public BasicInfoItem nbasicInfo;
            public ConsumeItem nconsume;
            public FriendCircleItem nfriendCircle;
            public DemandItem ndemand;
            /// <summary>
            /// Each table maps a field key from resources to the new value; only entries placed
            /// here end up in the JSON.
            /// </summary>
            public Hashtable htbasic;
            public Hashtable hconsume;
            public Hashtable hfriendcircle;
            public Hashtable hndemand;
            /// <summary>
            /// A null update object means its section has nothing to send.
            /// </summary>
            public JObject updateBasic;
            public JObject updateconsume;
            public JObject updatefriendcircle;
            public JObject updatedemand;
        }

        /// <summary>
        /// Validates the form, collects changed fields per section into JSON updates and starts the
        /// upload in the background.
        /// </summary>
        private void LoadCrmTabData(object sender, EventArgs e)
        {
            try
            {
                CrmTabPayload payload = new CrmTabPayload();
                payload.owner = this;
                // The payload is created before this check, but with no loaded contact the method
                // leaves without clearing tips or saving.
                if (currentBasicInfo == null) return;
                //组织数据
                lblTips.Text = lblTips2.Text = lblTips3.Text = lblTips4.Text = "";
                // A whitespace-only remark name counts as empty. Saving is refused and the basic
                // tab is brought forward so the tip and the text box are visible.
                if (string.IsNullOrEmpty(txtRemarkName.Text.Trim()))
                {
                    txtRemarkName.Focus();
                    lblTips.Text = ResolveSessionValue();
                    if (tabControlInfo.SelectedTab != tabPageBasic)
                    {
                        tabControlInfo.SelectedTab = tabPageBasic;
                    }
                    return;
                }
                payload.nbasicInfo = new BasicInfoItem();
                payload.nbasicInfo.Id = currentBasicInfo.Id;

                payload.nconsume = new ConsumeItem();
                if (currentConsume != null)
                {
                    payload.nconsume.Id = currentConsume.Id;
                }
                payload.nfriendCircle = new FriendCircleItem();
                if (currentFriendCircle != null)
                {
                    payload.nfriendCircle.Id = currentFriendCircle.Id;
                }
                payload.ndemand = new DemandItem();
                if (currentDemand != null)
                {
                    payload.ndemand.Id = currentDemand.Id;
                }
                payload.nbasicInfo.RemarkName = txtRemarkName.Text.Trim();
                payload.nbasicInfo.Nickname = txtNickname.Text.Trim();
                payload.nbasicInfo.WxNumber = txtWxNumber.Text.Trim();
                string ownerUin = Convert.ToString(OwnerComboBox.SelectedValue);
                // The owner text is kept only when an owner value is selected. An empty selection
                // clears both fields together.
                payload.nbasicInfo.OwnerUin = string.IsNullOrEmpty(ownerUin) ? "" : ownerUin;
                payload.nbasicInfo.WxOwner = string.IsNullOrEmpty(ownerUin) ? "" : OwnerComboBox.Text;
                // Sex is stored as the combo index itself, so the item order in the combo must
                // match the stored values.
                payload.nbasicInfo.Sex = OperatorComboBox.SelectedIndex;
                // Index 0 is treated as "not set" and stored as "". Education and Income below
                // follow the same rule.
                payload.nbasicInfo.Age = SourceComboBox.SelectedIndex == 0 ? "" : SourceComboBox.Text;
                // Married is not part of the change comparison below, so this value never reaches
                // a payload.
                payload.nbasicInfo.Married = "";
                payload.nbasicInfo.Birthday = DatePicker.Value;
                payload.nbasicInfo.Mobile = txtMobile.Text.Trim();
                payload.nbasicInfo.Qq = txtQq.Text.Trim();
                payload.nbasicInfo.Job = txtJob.Text.Trim();
                payload.nbasicInfo.Education = StageComboBox.SelectedIndex == 0 ? "" : StageComboBox.Text;
                payload.nbasicInfo.Income = TypeComboBox.SelectedIndex == 0 ? "" : TypeComboBox.Text;
                payload.nbasicInfo.Address = txtAddress.Text.Trim();
                // A null SelectedValue converts to 0, and a non-numeric value throws
                // FormatException.
                payload.nbasicInfo.Creator = Convert.ToInt32(OperatorFilterComboBox.SelectedValue);
                payload.nbasicInfo.Category = Convert.ToInt32(CategoryComboBox.SelectedValue) == 0 ? 0 : Convert.ToInt32(CategoryComboBox.SelectedValue);
                payload.nbasicInfo.Remark = txtRemark.Text.Trim();
                payload.nbasicInfo.Tags = GetSelectedTags();
                // Convert.ToInt32 throws on a non-numeric operator id. That throw skips the whole
                // save and is only logged.
                payload.nbasicInfo.LastEditor = Convert.ToInt32(WeChat.Code.PublicClass.OperatorID);
                payload.nbasicInfo.LastEditTime = DateTime.Now;

                //消费
                payload.nconsume.Standard = txtConsumeStandard.Text.Trim();
                payload.nconsume.Habit = txtConsumeHabit.Text.Trim();
                payload.nconsume.Hzpppqx = txtConsumeHzpppqx.Text.Trim();
                payload.nconsume.Zjgmhzp = txtConsumeZjgmhzp.Text.Trim();
                payload.nconsume.Hfpppqx = txtConsumeHfpppqx.Text.Trim();
                payload.nconsume.Zjgmhfp = txtConsumeZjgmhfp.Text.Trim();
                payload.nconsume.Cyppqx = txtConsumeCyppqx.Text.Trim();
                payload.nconsume.Zjgmyf = txtConsumeZjgmyf.Text.Trim();
                payload.nconsume.Spppqx = txtConsumeSpppqx.Text.Trim();
                payload.nconsume.Zjgmsp = txtConsumeZjgmsp.Text.Trim();
                payload.nconsume.Zhfx = txtConsumeZhfx.Text.Trim();

                //朋友圈
                payload.nfriendCircle.Pyqxh = txtCirclePyqxh.Text.Trim();
                payload.nfriendCircle.Pyqhysj = txtCirclePyqhysj.Text.Trim();
                payload.nfriendCircle.Grhxfx = txtCircleGrhxfx.Text.Trim();
                payload.nfriendCircle.Custom1 = txtCircleCustom1.Text.Trim();
                payload.nfriendCircle.Custom2 = txtCircleCustom2.Text.Trim();
                payload.nfriendCircle.Custom3 = txtCircleCustom3.Text.Trim();

                //需求
                payload.ndemand.Xjdxq = txtDemandXjdxq.Text.Trim();
                payload.ndemand.Qzxq = txtDemandQzxq.Text.Trim();
                payload.ndemand.Custom1 = txtDemandCustom1.Text.Trim();
                payload.ndemand.Custom2 = txtDemandCustom2.Text.Trim();
                payload.ndemand.Custom3 = txtDemandCustom3.Text.Trim();

                //更新基本信心
                payload.htbasic = new Hashtable();
                // string.Compare treats null and "" as different, so a stored null against an
                // empty textbox counts as a change and is sent as "". Hashtable.Add throws on a
                // repeated key, so the resource keys must stay distinct within one table.
                if (string.Compare(currentBasicInfo.RemarkName, payload.nbasicInfo.RemarkName) != 0) payload.htbasic.Add(GetResourceText(34102), payload.nbasicInfo.RemarkName);
                if (string.Compare(currentBasicInfo.Nickname, payload.nbasicInfo.Nickname) != 0) payload.htbasic.Add(GetResourceText(29090), payload.nbasicInfo.Nickname);
                if (string.Compare(currentBasicInfo.WxNumber, payload.nbasicInfo.WxNumber) != 0) payload.htbasic.Add(GetResourceText(39098), payload.nbasicInfo.WxNumber);
                if (string.Compare(currentBasicInfo.OwnerUin, payload.nbasicInfo.OwnerUin) != 0) payload.htbasic.Add(GetResourceText(39272), payload.nbasicInfo.OwnerUin);
                if (string.Compare(currentBasicInfo.WxOwner, payload.nbasicInfo.WxOwner) != 0) payload.htbasic.Add(GetResourceText(39186), payload.nbasicInfo.WxOwner);
                if (currentBasicInfo.Sex != payload.nbasicInfo.Sex) payload.htbasic.Add(GetResourceText(34038), payload.nbasicInfo.Sex);
                if (string.Compare(currentBasicInfo.Age, payload.nbasicInfo.Age) != 0) payload.htbasic.Add(GetResourceText(39456), payload.nbasicInfo.Age);
                // Birthday is compared with exact DateTime equality.
                if (currentBasicInfo.Birthday != payload.nbasicInfo.Birthday) payload.htbasic.Add(GetResourceText(38124), payload.nbasicInfo.Birthday);
                if (string.Compare(currentBasicInfo.Mobile, payload.nbasicInfo.Mobile) != 0) payload.htbasic.Add(GetResourceText(39896), payload.nbasicInfo.Mobile);
                if (string.Compare(currentBasicInfo.Qq, payload.nbasicInfo.Qq) != 0) payload.htbasic.Add(GetResourceText(39988), payload.nbasicInfo.Qq);
                if (string.Compare(currentBasicInfo.Job, payload.nbasicInfo.Job) != 0) payload.htbasic.Add(GetResourceText(39618), payload.nbasicInfo.Job);
                if (string.Compare(currentBasicInfo.Education, payload.nbasicInfo.Education) != 0) payload.htbasic.Add(GetResourceText(39696), payload.nbasicInfo.Education);
                if (string.Compare(currentBasicInfo.Income, payload.nbasicInfo.Income) != 0) payload.htbasic.Add(GetResourceText(39802), payload.nbasicInfo.Income);
                if (string.Compare(currentBasicInfo.Address, payload.nbasicInfo.Address) != 0) payload.htbasic.Add(GetResourceText(39362), payload.nbasicInfo.Address);
                if (currentBasicInfo.Creator != payload.nbasicInfo.Creator) payload.htbasic.Add(GetResourceText(40238), payload.nbasicInfo.Creator);
                if (currentBasicInfo.Category != payload.nbasicInfo.Category) payload.htbasic.Add(GetResourceText(38104), payload.nbasicInfo.Category);
                if (string.Compare(currentBasicInfo.Remark, payload.nbasicInfo.Remark) != 0) payload.htbasic.Add(GetResourceText(40136), payload.nbasicInfo.Remark);
                if (string.Compare(currentBasicInfo.Tags, payload.nbasicInfo.Tags) != 0) payload.htbasic.Add(GetResourceText(40062), payload.nbasicInfo.Tags);
                //更新消费
                payload.hconsume = new Hashtable();
                // With a stored record only changed fields are collected; the friend-circle and
                // demand sections below follow the same split.
                if (currentConsume != null)
                {
                    if (string.Compare(currentConsume.Standard, payload.nconsume.Standard) != 0) payload.hconsume.Add(GetResourceText(178342), payload.nconsume.Standard);
                    if (string.Compare(currentConsume.Habit, payload.nconsume.Habit) != 0) payload.hconsume.Add(GetResourceText(178362), payload.nconsume.Habit);
                    if (string.Compare(currentConsume.Hzpppqx, payload.nconsume.Hzpppqx) != 0) payload.hconsume.Add(GetResourceText(178376), payload.nconsume.Hzpppqx);
                    if (string.Compare(currentConsume.Zjgmhzp, payload.nconsume.Zjgmhzp) != 0) payload.hconsume.Add(GetResourceText(178394), payload.nconsume.Zjgmhzp);
                    if (string.Compare(currentConsume.Hfpppqx, payload.nconsume.Hfpppqx) != 0) payload.hconsume.Add(GetResourceText(178412), payload.nconsume.Hfpppqx);
                    if (string.Compare(currentConsume.Zjgmhfp, payload.nconsume.Zjgmhfp) != 0) payload.hconsume.Add(GetResourceText(178430), payload.nconsume.Zjgmhfp);
                    if (string.Compare(currentConsume.Cyppqx, payload.nconsume.Cyppqx) != 0) payload.hconsume.Add(GetResourceText(178448), payload.nconsume.Cyppqx);
                    if (string.Compare(currentConsume.Zjgmyf, payload.nconsume.Zjgmyf) != 0) payload.hconsume.Add(GetResourceText(178464), payload.nconsume.Zjgmyf);
                    if (string.Compare(currentConsume.Spppqx, payload.nconsume.Spppqx) != 0) payload.hconsume.Add(GetResourceText(178480), payload.nconsume.Spppqx);
                    if (string.Compare(currentConsume.Zjgmsp, payload.nconsume.Zjgmsp) != 0) payload.hconsume.Add(GetResourceText(178496), payload.nconsume.Zjgmsp);
                    if (string.Compare(currentConsume.Zhfx, payload.nconsume.Zhfx) != 0) payload.hconsume.Add(GetResourceText(178512), payload.nconsume.Zhfx);
                }
                else
                {
                    // With no stored consume record every field is added, even empty ones. This
                    // section is then always sent, so the early return further down can only
                    // happen when all three side records exist.
                    payload.hconsume.Add(GetResourceText(178342), payload.nconsume.Standard);
                    payload.hconsume.Add(GetResourceText(178362), payload.nconsume.Habit);
                    payload.hconsume.Add(GetResourceText(178376), payload.nconsume.Hzpppqx);
                    payload.hconsume.Add(GetResourceText(178394), payload.nconsume.Zjgmhzp);
                    payload.hconsume.Add(GetResourceText(178412), payload.nconsume.Hfpppqx);
                    payload.hconsume.Add(GetResourceText(178430), payload.nconsume.Zjgmhfp);
                    payload.hconsume.Add(GetResourceText(178448), payload.nconsume.Cyppqx);
                    payload.hconsume.Add(GetResourceText(178464), payload.nconsume.Zjgmyf);
                    payload.hconsume.Add(GetResourceText(178480), payload.nconsume.Spppqx);
                    payload.hconsume.Add(GetResourceText(178496), payload.nconsume.Zjgmsp);
                    payload.hconsume.Add(GetResourceText(178512), payload.nconsume.Zhfx);
                }
                //更新 朋友圈
                payload.hfriendcircle = new Hashtable();
                if (currentFriendCircle != null)
                {
                    if (string.Compare(currentFriendCircle.Pyqxh, payload.nfriendCircle.Pyqxh) != 0) payload.hfriendcircle.Add(GetResourceText(178524), payload.nfriendCircle.Pyqxh);
                    if (string.Compare(currentFriendCircle.Pyqhysj, payload.nfriendCircle.Pyqhysj) != 0) payload.hfriendcircle.Add(GetResourceText(178538), payload.nfriendCircle.Pyqhysj);
                    if (string.Compare(currentFriendCircle.Grhxfx, payload.nfriendCircle.Grhxfx) != 0) payload.hfriendcircle.Add(GetResourceText(178556), payload.nfriendCircle.Grhxfx);
                    if (string.Compare(currentFriendCircle.Custom1, payload.nfriendCircle.Custom1) != 0) payload.hfriendcircle.Add(GetResourceText(178572), payload.nfriendCircle.Custom1);
                    if (string.Compare(currentFriendCircle.Custom2, payload.nfriendCircle.Custom2) != 0) payload.hfriendcircle.Add(GetResourceText(178590), payload.nfriendCircle.Custom2);
                    if (string.Compare(currentFriendCircle.Custom3, payload.nfriendCircle.Custom3) != 0) payload.hfriendcircle.Add(GetResourceText(178608), payload.nfriendCircle.Custom3);
                }
                else
                {
                    payload.hfriendcircle.Add(GetResourceText(178524), payload.nfriendCircle.Pyqxh);
                    payload.hfriendcircle.Add(GetResourceText(178538), payload.nfriendCircle.Pyqhysj);
                    payload.hfriendcircle.Add(GetResourceText(178556), payload.nfriendCircle.Grhxfx);
                    payload.hfriendcircle.Add(GetResourceText(178572), payload.nfriendCircle.Custom1);
                    payload.hfriendcircle.Add(GetResourceText(178590), payload.nfriendCircle.Custom2);
                    payload.hfriendcircle.Add(GetResourceText(178608), payload.nfriendCircle.Custom3);
                }

                //更新 需求
                payload.hndemand = new Hashtable();
                if (currentDemand != null)
                {
                    if (string.Compare(currentDemand.Xjdxq, payload.ndemand.Xjdxq) != 0) payload.hndemand.Add(GetResourceText(178626), payload.ndemand.Xjdxq);
                    if (string.Compare(currentDemand.Qzxq, payload.ndemand.Qzxq) != 0) payload.hndemand.Add(GetResourceText(178640), payload.ndemand.Qzxq);
                    // These demand keys reuse the friend-circle resource ids. That is allowed
                    // because each section has its own table.
                    if (string.Compare(currentDemand.Custom1, payload.ndemand.Custom1) != 0) payload.hndemand.Add(GetResourceText(178572), payload.ndemand.Custom1);
                    if (string.Compare(currentDemand.Custom2, payload.ndemand.Custom2) != 0) payload.hndemand.Add(GetResourceText(178590), payload.ndemand.Custom2);
                    if (string.Compare(currentDemand.Custom3, payload.ndemand.Custom3) != 0) payload.hndemand.Add(GetResourceText(178608), payload.ndemand.Custom3);
                }
                else
                {
                    payload.hndemand.Add(GetResourceText(178626), payload.ndemand.Xjdxq);
                    payload.hndemand.Add(GetResourceText(178640), payload.ndemand.Qzxq);
                    payload.hndemand.Add(GetResourceText(178572), payload.ndemand.Custom1);
                    payload.hndemand.Add(GetResourceText(178590), payload.ndemand.Custom2);
                    payload.hndemand.Add(GetResourceText(178608), payload.ndemand.Custom3);
                }

                //json
                payload.updateBasic = null;
                // The basic payload is built only when at least one basic field differs, and its
                // id is added first.
                if (payload.htbasic.Count > 0)
                {
                    payload.updateBasic = new JObject();
                    payload.updateBasic.Add(GetResourceText(5968), payload.nbasicInfo.Id);
                    // Hashtable enumeration order is unspecified, so JSON property order does not
                    // follow the checks above. JObject.Add throws if a field key repeats the id
                    // key added just before.
                    foreach (DictionaryEntry ss in payload.htbasic)
                    {
                        // Only Birthday is a DateTime here. It is formatted with the resource
                        // pattern instead of culture-dependent ToString; ints such as Sex, Creator
                        // and Category go through plain ToString.
                        if (ss.Value != null && ss.Value.GetType() == typeof(DateTime))
                        {
                            payload.updateBasic.Add(ss.Key.ToString(), Convert.ToDateTime(ss.Value).ToString(GetResourceText(2924)));
                            continue;
                        }
                        payload.updateBasic.Add(ss.Key.ToString(), ss.Value == null ? "" : ss.Value.ToString());
                    }
                }
                payload.updateconsume = null;
                if (payload.hconsume.Count > 0)
                {
                    payload.updateconsume = new JObject();
                    payload.updateconsume.Add(GetResourceText(5968), payload.nconsume.Id);
                    // Each side record carries the basic record's id as its link. When no side
                    // record is loaded, its own Id stays at the default value.
                    payload.updateconsume.Add(GetResourceText(54220), payload.nbasicInfo.Id);
                    foreach (DictionaryEntry ss in payload.hconsume)
                    {
                        payload.updateconsume.Add(ss.Key.ToString(), ss.Value == null ? "" : ss.Value.ToString());
                    }
                }
                payload.updatefriendcircle = null;
                if (payload.hfriendcircle.Count > 0)
                {
                    payload.updatefriendcircle = new JObject();
                    payload.updatefriendcircle.Add(GetResourceText(5968), payload.nfriendCircle.Id);
                    payload.updatefriendcircle.Add(GetResourceText(54220), payload.nbasicInfo.Id);
                    foreach (DictionaryEntry ss in payload.hfriendcircle)
                    {
                        payload.updatefriendcircle.Add(ss.Key.ToString(), ss.Value == null ? "" : ss.Value.ToString());
                    }
                }
                payload.updatedemand = null;
                if (payload.hndemand.Count > 0)
                {
                    payload.updatedemand = new JObject();
                    payload.updatedemand.Add(GetResourceText(5968), payload.ndemand.Id);
                    payload.updatedemand.Add(GetResourceText(54220), payload.nbasicInfo.Id);
                    foreach (DictionaryEntry ss in payload.hndemand)
                    {
                        payload.updatedemand.Add(ss.Key.ToString(), ss.Value == null ? "" : ss.Value.ToString());
                    }
                }

                // Nothing changed in any section, so nothing is sent. The tip labels were already
                // cleared above, so the user gets no message.
                if (payload.updateBasic == null
                    && payload.updateconsume == null
                    && payload.updatefriendcircle == null
                    && payload.updatedemand == null)
                {
                    return;
                }

                string message = GetSharedValue();
                // lblTips5 is not cleared at the top but receives the status message here along
                // with the others.
                lblTips.Text = lblTips2.Text = lblTips3.Text = lblTips4.Text = lblTips5.Text = message;

                // The buttons are disabled before the upload starts so a second click cannot queue
                // another upload while one is in flight. This method never re-enables them.
                btnSaveBasic.Enabled = btnSaveConsume.Enabled = btnSaveCircle.Enabled = btnSaveDemand.Enabled = false;
                // A fresh payload is built on every click, so the background upload reads its own
                // copy of the values rather than fields a later click could overwrite.
                Action ac = new Action(payload.UploadChanges);
                // BeginInvoke runs UploadChanges on a thread-pool thread, so it must not touch
                // controls directly. EndInvoke is never called, so exceptions thrown there never
                // reach the catch below and are not surfaced here.
                ac.BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                // Any conversion or duplicate-key failure lands here. It is only logged, nothing
                // is uploaded, and the tip labels may already be cleared.
                FileLogger.Log(GetResourceText(179564) + ex.ToString());
            }
        }
    }
}
