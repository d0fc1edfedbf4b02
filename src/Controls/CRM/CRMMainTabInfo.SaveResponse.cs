/*
 * Processes the server's reply to a customer save from inside the control's nested accessor class,
 * reading pending records and change tables from State and the form from State.Host. A failed
 * reply is logged, shown to the user, and ends the method. A good reply carries record ids that
 * decide, section by section, whether a pending local record is created under the new id or only
 * its changed columns are updated. Afterwards the host and its cache take the record.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Controls.CRM
{
    public partial class CRMMainTabInfo:UserControl
    {
        private sealed partial class CrmFieldAccessors
        {
            /// <summary>
            /// Must run after the request has set success, jData and ErrorMessage and after the
            /// State records and change tables are filled, since every section below reads them.
            /// </summary>
            internal void ApplyResponse()
            {
                CRMMainTabInfo host = State.Host;
                // Hints are cleared and action buttons re-enabled before the result check, so the
                // form becomes usable again whether the save failed or succeeded.
                host.page5HintLabel.Text = host.contactHintLabel.Text = host.page3HintLabel.Text = host.page2HintLabel.Text = host.customerHintLabel.Text = string.Empty;
                host.savePage5Button.Enabled = host.saveContactButton.Enabled = host.savePage3Button.Enabled = host.savePage2Button.Enabled = host.saveCustomerButton.Enabled = true;

                // A missing payload counts as a failure, so none of the id reads below ever index
                // a null jData.
                if (!success || jData == null)
                {
                    LogHelper.Log(GetResourceText(330700) + ErrorMessage);
                    MessageBox.Show((string)GetCurrentUserId());
                    return;
                }

                // Each id is read from jData under a key fetched by resource id. A section below
                // runs only when its id is above zero. pid becomes the parent id of new spending,
                // feed and demand records.
                var userid = CheckData.Check_Int(jData[GetResourceText(39528)]);
                var pid = CheckData.Check_Int(jData[GetResourceText(54802)]);
                var basicid = CheckData.Check_Int(jData[GetResourceText(294934)]);
                var consumeid = CheckData.Check_Int(jData[GetResourceText(294960)]);
                var friendid = CheckData.Check_Int(jData[GetResourceText(294982)]);
                var demandid = CheckData.Check_Int(jData[GetResourceText(295014)]);

                // Only a cache with no id yet adopts the returned user id; an existing id is kept.
                if (userid > 0 && host.customerItem.id == 0)
                {
                    host.customerItem.id = userid;
                }

                // An empty change table means nothing in this section was edited, so even a
                // positive id skips it.
                if (basicid > 0 && State.htbasic.Count > 0)
                {
                    // The operator id and current time are added to the change table, so an update
                    // writes them along with the edited columns.
                    State.htbasic[GetResourceText(40916)] = CheckData.Check_Int(PublicClass.OperatorID);
                    State.htbasic[GetResourceText(41028)] = DateTime.Now;
                    // An id of zero marks a record not yet stored locally. For example, basicid 17
                    // with userid 5 gives id 17 and uid "5", and the record is created. Otherwise
                    // only the changed columns are updated under basicid.
                    if (State.nbasicInfo.id == 0)
                    {
                        State.nbasicInfo.id = basicid;
                        State.nbasicInfo.lastedittime = DateTime.Now;
                        State.nbasicInfo.uid = userid.ToString();
                        State.nbasicInfo.lasteditor = CheckData.Check_Int(PublicClass.OperatorID);
                        SetBasicInfoCreateTime(State.nbasicInfo, DateTime.Now);
                        SetBasicInfoNnseq(State.nbasicInfo, GetWxUserNameSeq(host.customerItem));
                        CallCreateBasicInfoItem(State.nbasicInfo);
                    }
                    else
                    {
                        CallUpdateBasicInfoColumns(basicid, State.htbasic);
                    }
                    // Host and cache both receive the record, so later reads of either see the
                    // saved state.
                    host.basicInfoItem = host.customerItem.basicinfo = State.nbasicInfo;
                }

                if (consumeid > 0 && State.hconsume.Count > 0)
                {
                    State.hconsume[GetResourceText(40916)] = CheckData.Check_Int(PublicClass.OperatorID);
                    State.hconsume[GetResourceText(41028)] = DateTime.Now;
                    // Same create-or-update rule as the profile section, with pid set as the
                    // parent when the record is created.
                    if (GetConsumeItemId(State.nconsume) == 0)
                    {
                        SetConsumeItemId(State.nconsume, consumeid);
                        SetConsumeItemPid(State.nconsume, pid);
                        SetConsumeItemLastEditTime(State.nconsume, DateTime.Now);
                        SetConsumeItemLastEditor(State.nconsume, CheckData.Check_Int(PublicClass.OperatorID));
                        SetConsumeItemCreateTime(State.nconsume, DateTime.Now);
                        CallCreateConsumeItem(State.nconsume);
                    }
                    else
                    {
                        CallUpdateConsumeItemColumns(consumeid, State.hconsume);
                    }
                    host.consumeItem = host.customerItem.consume = State.nconsume;
                }

                if (friendid > 0 && State.hfriendcircle.Count > 0)
                {
                    State.hfriendcircle[GetResourceText(40916)] = CheckData.Check_Int(PublicClass.OperatorID);
                    State.hfriendcircle[GetResourceText(41028)] = DateTime.Now;
                    if (GetFriendCircleItemId(State.nfriendCircle) == 0)
                    {
                        SetFriendCircleItemId(State.nfriendCircle, friendid);
                        SetFriendCircleItemPid(State.nfriendCircle, pid);
                        SetFriendCircleItemLastEditTime(State.nfriendCircle, DateTime.Now);
                        SetFriendCircleItemLastEditor(State.nfriendCircle, CheckData.Check_Int(PublicClass.OperatorID));
                        SetFriendCircleItemCreateTime(State.nfriendCircle, DateTime.Now);
                        CallCreateFriendCircleItem(State.nfriendCircle);
                    }
                    else
                    {
                        CallUpdateFriendCircleItemColumns(friendid, State.hfriendcircle);
                    }
                    host.friendCircleItem = host.customerItem.friendCircle = State.nfriendCircle;
                }

                if (demandid > 0 && State.hndemand.Count > 0)
                {
                    State.hndemand[GetResourceText(40916)] = CheckData.Check_Int(PublicClass.OperatorID);
                    State.hndemand[GetResourceText(41028)] = DateTime.Now;
                    if (GetDemandItemId(State.ndemand) == 0)
                    {
                        SetDemandItemId(State.ndemand, demandid);
                        SetDemandItemPid(State.ndemand, pid);
                        SetDemandItemLastEditTime(State.ndemand, DateTime.Now);
                        SetDemandItemLastEditor(State.ndemand, CheckData.Check_Int(PublicClass.OperatorID));
                        SetDemandItemCreateTime(State.ndemand, DateTime.Now);
                        CallCreateDemandItem(State.ndemand);
                    }
                    else
                    {
                        CallUpdateDemandItemColumns(demandid, State.hndemand);
                    }
                    host.demandItem = host.customerItem.demand = State.ndemand;
                }
                // Posts all four records together, including those whose sections were skipped
                // above.
                PostAllItemsToApi(State.nbasicInfo, State.nconsume, State.nfriendCircle, State.ndemand);
            }

            internal static string GetResourceText(int id)
            {
                // Every key and message text used above is fetched by id through this lookup.
                return StringTable.StringLookup.GetString(id);
            }

            internal static object GetCurrentUserId()
            {
                return AppStateStore.SettingsProvider.GetValue();
            }
        }
    }
}
