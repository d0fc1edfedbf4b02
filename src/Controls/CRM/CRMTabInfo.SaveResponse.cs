/*
 * Turns the server's reply for one customer record into local state on the CRM tab. It resets the
 * tab's hint labels and buttons. On success it reads a uid, a pid and four section ids from the
 * returned JSON. For each section with pending column edits, it stamps the operator id and the
 * time into that section's hashtable. It then either creates the tab's in-memory item, if that
 * item has no id yet, or updates the stored columns by the returned id. The other members are thin
 * static wrappers that take object arguments and cast them to controls, JObject, Hashtable or item
 * types, so an argument of the wrong type throws InvalidCastException at the cast.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WeChat.Code;
using WeChat.Models;

namespace WeChat.Controls.CRM
{
    public partial class CRMTabInfo : UserControl
    {
        private sealed partial class CrmItemAccessors
        {
            /// <summary>
            /// Reads the instance's success flag, jData and Message and the shared tables on Tab,
            /// so these must be set before the call. On failure it returns after the UI reset and
            /// changes no data.
            /// </summary>
            internal void LoadTabData()
            {
                // The labels are cleared and buttons re-enabled before the success check, so the
                // tab becomes usable again even when the request failed.
                SetControlText(Tab.Owner.page5HintLabel, string.Empty);
                SetControlText(Tab.Owner.page4HintLabel, string.Empty);
                SetControlText(Tab.Owner.page3HintLabel, string.Empty);
                SetControlText(Tab.Owner.page2HintLabel, string.Empty);
                SetControlText(Tab.Owner.page1HintLabel, string.Empty);

                SetControlEnabled(Tab.Owner.page5ActionButton, true);
                SetControlEnabled(Tab.Owner.page4ActionButton, true);
                SetControlEnabled(Tab.Owner.page3ActionButton, true);
                SetControlEnabled(Tab.Owner.page2ActionButton, true);
                SetControlEnabled(Tab.Owner.page1ActionButton, true);

                // A null jData counts as failure even if success is true, because every later read
                // indexes into it.
                if (!success || jData == null)
                {
                    WriteLog(ConcatStrings(GetResourceText(330700), Message));
                    ShowMessage(GetCurrentOperator());
                    return;
                }

                // The uid is used only when a new basic-info item is created; the consume,
                // friend-circle and demand items take pid instead.
                string uid = (string)CheckString(GetJsonValue(jData, GetResourceText(39528)));
                int pid = CheckInt(GetJsonValue(jData, GetResourceText(54802)));
                // A missing or non-positive id makes its section below be skipped entirely.
                int basicInfoId = CheckInt(GetJsonValue(jData, GetResourceText(294934)));
                int consumeId = CheckInt(GetJsonValue(jData, GetResourceText(294960)));
                int friendCircleId = CheckInt(GetJsonValue(jData, GetResourceText(294982)));
                int demandId = CheckInt(GetJsonValue(jData, GetResourceText(295014)));

                // A section is written only when the server returned a positive id and the tab has
                // pending column edits; an empty hashtable skips the section even if the id is
                // valid.
                if (basicInfoId > 0 && GetHashtableCount(Tab.htbasic) > 0)
                {
                    // Hashtable.Add throws ArgumentException on a key that is already present, so
                    // each stamp checks for the key first and assigns when it exists.
                    if (HashtableContainsKey(Tab.htbasic, GetResourceText(40916)))
                    {
                        SetHashtableItem(Tab.htbasic, GetResourceText(40916), CheckInt(PublicClass.OperatorID));
                    }
                    else
                    {
                        AddHashtableItem(Tab.htbasic, GetResourceText(40916), CheckInt(PublicClass.OperatorID));
                    }
                    // Each GetCurrentTime call reads the clock again, so the stamp here and the
                    // times set below can differ by a few ticks.
                    if (HashtableContainsKey(Tab.htbasic, GetResourceText(41028)))
                    {
                        SetHashtableItem(Tab.htbasic, GetResourceText(41028), GetCurrentTime());
                    }
                    else
                    {
                        AddHashtableItem(Tab.htbasic, GetResourceText(41028), GetCurrentTime());
                    }
                    // An id of 0 marks an item never stored locally. For example, if the server
                    // returns 12 and nbasicInfo.id is 0, the item gets id 12 and is created. If
                    // nbasicInfo.id is already set, UpdateBasicInfoColumns(12, htbasic) runs
                    // instead.
                    if (GetBasicInfoId(Tab.nbasicInfo) == 0)
                    {
                        SetBasicInfoId(Tab.nbasicInfo, basicInfoId);
                        SetBasicInfoLastEditTime(Tab.nbasicInfo, GetCurrentTime());
                        SetBasicInfoUid(Tab.nbasicInfo, uid);
                        SetBasicInfoLastEditor(Tab.nbasicInfo, CheckInt(PublicClass.OperatorID));
                        SetBasicInfoCreateTime(Tab.nbasicInfo, GetCurrentTime());
                        CreateBasicInfo(Tab.nbasicInfo);
                    }
                    else
                    {
                        // The update is keyed by the id from the server, not by the id already on
                        // nbasicInfo.
                        UpdateBasicInfo(basicInfoId, Tab.htbasic);
                    }
                }

                // Same pattern as basic info, but the new item is linked by pid and gets no uid.
                if (consumeId > 0 && GetHashtableCount(Tab.hconsume) > 0)
                {
                    if (HashtableContainsKey(Tab.hconsume, GetResourceText(40916)))
                    {
                        SetHashtableItem(Tab.hconsume, GetResourceText(40916), CheckInt(PublicClass.OperatorID));
                    }
                    else
                    {
                        AddHashtableItem(Tab.hconsume, GetResourceText(40916), CheckInt(PublicClass.OperatorID));
                    }
                    if (HashtableContainsKey(Tab.hconsume, GetResourceText(41028)))
                    {
                        SetHashtableItem(Tab.hconsume, GetResourceText(41028), GetCurrentTime());
                    }
                    else
                    {
                        AddHashtableItem(Tab.hconsume, GetResourceText(41028), GetCurrentTime());
                    }
                    // The create branch sets id, pid, edit and create times and the editor from
                    // the reply, leaving the item's other fields as the tab already holds them.
                    if (GetConsumeId(Tab.nconsume) == 0)
                    {
                        SetConsumeId(Tab.nconsume, consumeId);
                        SetConsumePid(Tab.nconsume, pid);
                        SetConsumeLastEditTime(Tab.nconsume, GetCurrentTime());
                        SetConsumeItemLastEditor(Tab.nconsume, CheckInt(PublicClass.OperatorID));
                        SetConsumeItemCreateTime(Tab.nconsume, GetCurrentTime());
                        InvokeCreateConsumeItem(Tab.nconsume);
                    }
                    else
                    {
                        InvokeUpdateConsumeItemColumns(consumeId, Tab.hconsume);
                    }
                }

                // Same stamp-then-create-or-update sequence, applied to the friend-circle table
                // and item.
                if (friendCircleId > 0 && GetHashtableCount(Tab.hfriendcircle) > 0)
                {
                    if (HashtableContainsKey(Tab.hfriendcircle, GetResourceText(40916)))
                    {
                        SetHashtableItem(Tab.hfriendcircle, GetResourceText(40916), CheckInt(PublicClass.OperatorID));
                    }
                    else
                    {
                        AddHashtableItem(Tab.hfriendcircle, GetResourceText(40916), CheckInt(PublicClass.OperatorID));
                    }
                    if (HashtableContainsKey(Tab.hfriendcircle, GetResourceText(41028)))
                    {
                        SetHashtableItem(Tab.hfriendcircle, GetResourceText(41028), GetCurrentTime());
                    }
                    else
                    {
                        AddHashtableItem(Tab.hfriendcircle, GetResourceText(41028), GetCurrentTime());
                    }
                    if (GetFriendCircleItemId(Tab.nfriendCircle) == 0)
                    {
                        SetFriendCircleItemId(Tab.nfriendCircle, friendCircleId);
                        SetFriendCircleItemPid(Tab.nfriendCircle, pid);
                        SetFriendCircleItemLastEditTime(Tab.nfriendCircle, GetCurrentTime());
                        SetFriendCircleItemLastEditor(Tab.nfriendCircle, CheckInt(PublicClass.OperatorID));
                        SetFriendCircleItemCreateTime(Tab.nfriendCircle, GetCurrentTime());
                        InvokeCreateFriendCircleItem(Tab.nfriendCircle);
                    }
                    else
                    {
                        InvokeUpdateFriendCircleItemColumns(friendCircleId, Tab.hfriendcircle);
                    }
                }

                // Same sequence for demands. The table is hndemand while the item is ndemand.
                if (demandId > 0 && GetHashtableCount(Tab.hndemand) > 0)
                {
                    if (HashtableContainsKey(Tab.hndemand, GetResourceText(40916)))
                    {
                        SetHashtableItem(Tab.hndemand, GetResourceText(40916), CheckInt(PublicClass.OperatorID));
                    }
                    else
                    {
                        AddHashtableItem(Tab.hndemand, GetResourceText(40916), CheckInt(PublicClass.OperatorID));
                    }
                    if (HashtableContainsKey(Tab.hndemand, GetResourceText(41028)))
                    {
                        SetHashtableItem(Tab.hndemand, GetResourceText(41028), GetCurrentTime());
                    }
                    else
                    {
                        AddHashtableItem(Tab.hndemand, GetResourceText(41028), GetCurrentTime());
                    }
                    // For example, with demandId 7 and ndemand.id 0, the item takes id 7 and the
                    // reply's pid before it is created.
                    if (GetDemandItemId(Tab.ndemand) == 0)
                    {
                        SetDemandItemId(Tab.ndemand, demandId);
                        SetDemandItemPid(Tab.ndemand, pid);
                        SetDemandItemLastEditTime(Tab.ndemand, GetCurrentTime());
                        SetDemandItemLastEditor(Tab.ndemand, CheckInt(PublicClass.OperatorID));
                        SetDemandItemCreateTime(Tab.ndemand, GetCurrentTime());
                        InvokeCreateDemandItem(Tab.ndemand);
                    }
                    else
                    {
                        InvokeUpdateDemandItemColumns(demandId, Tab.hndemand);
                    }
                }

                // The cache refresh runs after all four sections, so it sees nbasicInfo with any
                // id assigned above.
                InvokeFrmCrmUpdateCache(Tab.Owner.OwnerForm, Tab.nbasicInfo);
                // All four items are passed even when their sections were skipped, so an item may
                // still carry id 0 here.
                PostAllItemsToApi(Tab.nbasicInfo, Tab.nconsume, Tab.nfriendCircle, Tab.ndemand);
            }

            /// <summary>
            /// A null text is allowed because the cast to string passes null through.
            /// </summary>
            internal static void SetControlText(object control, object text)
            {
                ((Control)control).Text = (string)text;
            }

            internal static void SetControlEnabled(object control, bool enabled)
            {
                ((Control)control).Enabled = enabled;
            }

            /// <summary>
            /// Every resource-keyed column name and log prefix in this class goes through this
            /// lookup.
            /// </summary>
            internal static object GetResourceText(int id)
            {
                return StringTable.StringLookup.GetString(id);
            }

            /// <summary>
            /// string.Concat treats a null argument as empty, so a null Message still yields the
            /// prefix alone.
            /// </summary>
            internal static object ConcatStrings(object first, object second)
            {
                return string.Concat((string)first, (string)second);
            }

            internal static void WriteLog(object message)
            {
                LogHelper.Log((string)message);
            }

            internal static object GetCurrentOperator()
            {
                return AppStateStore.SettingsProvider.GetCurrentOperator();
            }

            /// <summary>
            /// Shows a modal box, which blocks until the user dismisses it.
            /// </summary>
            internal static DialogResult ShowMessage(object message)
            {
                return MessageBox.Show((string)message);
            }

            /// <summary>
            /// The Newtonsoft JObject indexer returns null for an absent key rather than throwing,
            /// so a missing field reaches CheckString or CheckInt as null.
            /// </summary>
            internal static object GetJsonValue(object json, object key)
            {
                return ((JObject)json)[(string)key];
            }

            /// <summary>
            /// The result is cast back to string by the caller.
            /// </summary>
            internal static object CheckString(object value)
            {
                return CheckData.Check_String(value);
            }

            /// <summary>
            /// All ids, the pid and the operator id pass through this conversion before use.
            /// </summary>
            internal static int CheckInt(object value)
            {
                return CheckData.Check_Int(value);
            }

            internal static int GetHashtableCount(object table)
            {
                return ((Hashtable)table).Count;
            }

            /// <summary>
            /// The key is compared by the Hashtable's default equality, so these string keys match
            /// by value.
            /// </summary>
            internal static bool HashtableContainsKey(object table, object key)
            {
                return ((Hashtable)table).ContainsKey(key);
            }

            internal static void SetHashtableItem(object table, object key, object value)
            {
                ((Hashtable)table)[key] = value;
            }

            /// <summary>
            /// Used only after ContainsKey returned false; calling it with an existing key would
            /// throw.
            /// </summary>
            internal static void AddHashtableItem(object table, object key, object value)
            {
                ((Hashtable)table).Add(key, value);
            }

            /// <summary>
            /// Local time, not UTC, so stored edit and create times follow the machine's clock and
            /// zone.
            /// </summary>
            internal static DateTime GetCurrentTime()
            {
                return DateTime.Now;
            }

            /// <summary>
            /// Zero is read as not yet created by LoadTabData.
            /// </summary>
            internal static int GetBasicInfoId(object item)
            {
                return ((BasicInfoItem)item).id;
            }

            internal static void SetBasicInfoId(object item, int value)
            {
                ((BasicInfoItem)item).id = value;
            }

            internal static void SetBasicInfoLastEditTime(object item, DateTime value)
            {
                ((BasicInfoItem)item).lastedittime = value;
            }

            internal static void SetBasicInfoUid(object item, object value)
            {
                ((BasicInfoItem)item).uid = (string)value;
            }

            internal static void SetBasicInfoLastEditor(object item, int value)
            {
                ((BasicInfoItem)item).lasteditor = value;
            }

            internal static void SetBasicInfoCreateTime(object item, DateTime value)
            {
                ((BasicInfoItem)item).createtime = value;
            }

            /// <summary>
            /// The bool result is ignored by LoadTabData.
            /// </summary>
            internal static bool CreateBasicInfo(object item)
            {
                return CRMManage.CreateBasicInfoItem((BasicInfoItem)item);
            }

            /// <summary>
            /// Only the columns in the hashtable are passed, including the two stamps added just
            /// before the call.
            /// </summary>
            internal static bool UpdateBasicInfo(int id, object columns)
            {
                return CRMManage.UpdateBasicInfoColumns(id, (Hashtable)columns);
            }

            /// <summary>
            /// Same zero-means-new rule as basic info, applied to the consume item.
            /// </summary>
            internal static int GetConsumeId(object item)
            {
                return ((ConsumeItem)item).id;
            }

            internal static void SetConsumeId(object item, int value)
            {
                ((ConsumeItem)item).id = value;
            }

            /// <summary>
            /// The pid ties the consume item to the record from the same reply.
            /// </summary>
            internal static void SetConsumePid(object item, int value)
            {
                ((ConsumeItem)item).pid = value;
            }

            internal static void SetConsumeLastEditTime(object item, DateTime value)
            {
                ((ConsumeItem)item).lastedittime = value;
            }
        }
    }
}
