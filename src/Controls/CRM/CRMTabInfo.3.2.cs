using System;
using System.Collections;
using System.Windows.Forms;
using WeChat.Code;
using Newtonsoft.Json.Linq;
using WeChat.Models;


namespace WeChat.Controls.CRM
{
    public partial class CRMTabInfo : UserControl
    {
        private sealed partial class CrmActionBridge
        {
            /// <summary>
            /// Runs after the server returns a customer's CRM data. The labels are cleared and the
            /// edit buttons re-enabled before the success check, so the buttons are enabled again
            /// on the failure path as well as on success.
            /// </summary>
            internal void ProcessTabResult()
            {
                CRMTabInfo tab = Controls.Tab;

                SetControlText(tab.lbAgentFee, string.Empty);
                SetControlText(tab.lbPersonalTax, string.Empty);
                SetControlText(tab.lbLoanAmount, string.Empty);
                SetControlText(tab.lbContractAmount, string.Empty);
                SetControlText(tab.lbtitlegush, string.Empty);

                SetControlEnabled(tab.btnEditDeal, true);
                SetControlEnabled(tab.btnEditRequirement, true);
                SetControlEnabled(tab.btnEditCustomer, true);
                SetControlEnabled(tab.btnrefresh, true);

                // On failure nothing is saved, the owner form is not refreshed and no snapshot is
                // sent; the method only logs and shows a message.
                if (!success || jData == null)
                {
                    WriteLog(ConcatStrings(GetResourceKey(327084), Detail));
                    ShowMessage(GetSessionValue());
                    return;
                }

                // A key absent from the JSON gives null from the JObject indexer, so each value
                // here relies on CheckString or CheckInt to handle null.
                string uid = (string)CheckString(GetJsonValue(jData, GetResourceKey(38946)));
                // parentId links the consume, friend-circle and requirement records to their
                // parent; the basic record is linked by uid instead.
                int parentId = CheckInt(GetJsonValue(jData, GetResourceKey(54220)));
                int basicId = CheckInt(GetJsonValue(jData, GetResourceKey(291726)));
                int consumeId = CheckInt(GetJsonValue(jData, GetResourceKey(291752)));
                int friendCircleId = CheckInt(GetJsonValue(jData, GetResourceKey(291774)));
                int demandId = CheckInt(GetJsonValue(jData, GetResourceKey(291806)));

                // These two keys are looked up once and shared by all four column tables below.
                object operatorKey = GetResourceKey(40334);
                object editTimeKey = GetResourceKey(40446);

                #region basicinfo
                // Each section runs only when the server returned a positive id and there are
                // edited columns pending. An empty table skips both the create and the update,
                // even if the id is valid.
                if (basicId > 0 && GetHashtableCount(Controls.htbasic) > 0)
                {
                    // Hashtable.Add throws ArgumentException on a duplicate key, so the key is
                    // checked before choosing between Set and Add.
                    if (HashtableContainsKey(Controls.htbasic, operatorKey))
                        SetHashtableItem(Controls.htbasic, operatorKey, CheckInt(PublicClass.OperatorID));
                    else
                        AddHashtableItem(Controls.htbasic, operatorKey, CheckInt(PublicClass.OperatorID));

                    if (HashtableContainsKey(Controls.htbasic, editTimeKey))
                        SetHashtableItem(Controls.htbasic, editTimeKey, GetNow());
                    else
                        AddHashtableItem(Controls.htbasic, editTimeKey, GetNow());

                    // A local id of 0 means the record does not exist locally yet. It takes the
                    // server id, gets its timestamps and is created in full. Otherwise only the
                    // changed columns in htbasic are written.
                    if (GetBasicInfoId(Controls.nbasicInfo) == 0)
                    {
                        SetBasicInfoId(Controls.nbasicInfo, basicId);
                        // GetNow is called once per field, so lastedittime, createtime and the
                        // edit time in the table can differ by a few milliseconds.
                        SetBasicInfoLastEditTime(Controls.nbasicInfo, GetNow());
                        SetBasicInfoUid(Controls.nbasicInfo, uid);
                        SetBasicInfoLastEditor(Controls.nbasicInfo, CheckInt(PublicClass.OperatorID));
                        SetBasicInfoCreateTime(Controls.nbasicInfo, GetNow());
                        SaveNewBasicInfo(Controls.nbasicInfo);
                    }
                    else SaveBasicInfoColumns(basicId, Controls.htbasic);
                }
                #endregion

                #region consume
                if (consumeId > 0 && GetHashtableCount(Controls.hconsume) > 0)
                {
                    if (HashtableContainsKey(Controls.hconsume, operatorKey))
                        SetHashtableItem(Controls.hconsume, operatorKey, CheckInt(PublicClass.OperatorID));
                    else
                        AddHashtableItem(Controls.hconsume, operatorKey, CheckInt(PublicClass.OperatorID));

                    if (HashtableContainsKey(Controls.hconsume, editTimeKey))
                        SetHashtableItem(Controls.hconsume, editTimeKey, GetNow());
                    else
                        AddHashtableItem(Controls.hconsume, editTimeKey, GetNow());

                    // Same create-or-update rule as the basic record, keyed on the local consume
                    // id.
                    if (GetConsumeId(Controls.nconsume) == 0)
                    {
                        SetConsumeId(Controls.nconsume, consumeId);
                        SetConsumePid(Controls.nconsume, parentId);
                        SetConsumeLastEditTime(Controls.nconsume, GetNow());
                        SetConsumeLastEditor(Controls.nconsume, CheckInt(PublicClass.OperatorID));
                        SetConsumeCreateTime(Controls.nconsume, GetNow());
                        CreateConsumeItem(Controls.nconsume);
                    }
                    else UpdateConsumeItemColumns(consumeId, Controls.hconsume);
                }
                #endregion

                #region friendcircle
                if (friendCircleId > 0 && GetHashtableCount(Controls.hfriendcircle) > 0)
                {
                    if (HashtableContainsKey(Controls.hfriendcircle, operatorKey))
                        SetHashtableItem(Controls.hfriendcircle, operatorKey, CheckInt(PublicClass.OperatorID));
                    else
                        AddHashtableItem(Controls.hfriendcircle, operatorKey, CheckInt(PublicClass.OperatorID));

                    if (HashtableContainsKey(Controls.hfriendcircle, editTimeKey))
                        SetHashtableItem(Controls.hfriendcircle, editTimeKey, GetNow());
                    else
                        AddHashtableItem(Controls.hfriendcircle, editTimeKey, GetNow());

                    // Same create-or-update rule, keyed on the local friend-circle id.
                    if (GetFriendCircleItemId(Controls.nfriendCircle) == 0)
                    {
                        SetFriendCircleItemId(Controls.nfriendCircle, friendCircleId);
                        SetFriendCircleItemParentId(Controls.nfriendCircle, parentId);
                        SetFriendCircleLastEditTime(Controls.nfriendCircle, GetNow());
                        SetFriendCircleLastEditor(Controls.nfriendCircle, CheckInt(PublicClass.OperatorID));
                        SetFriendCircleCreateTime(Controls.nfriendCircle, GetNow());
                        CreateFriendCircleItem(Controls.nfriendCircle);
                    }
                    else UpdateFriendCircleItemColumns(friendCircleId, Controls.hfriendcircle);
                }
                #endregion

                #region requirement
                if (demandId > 0 && GetHashtableCount(Controls.hndemand) > 0)
                {
                    if (HashtableContainsKey(Controls.hndemand, operatorKey))
                        SetHashtableItem(Controls.hndemand, operatorKey, CheckInt(PublicClass.OperatorID));
                    else
                        AddHashtableItem(Controls.hndemand, operatorKey, CheckInt(PublicClass.OperatorID));

                    if (HashtableContainsKey(Controls.hndemand, editTimeKey))
                        SetHashtableItem(Controls.hndemand, editTimeKey, GetNow());
                    else
                        AddHashtableItem(Controls.hndemand, editTimeKey, GetNow());

                    // Same create-or-update rule, keyed on the local requirement id.
                    if (GetDemandItemId(Controls.ndemand) == 0)
                    {
                        SetDemandItemId(Controls.ndemand, demandId);
                        SetDemandItemParentId(Controls.ndemand, parentId);
                        SetDemandItemLastEditTime(Controls.ndemand, GetNow());
                        SetDemandItemLastEditor(Controls.ndemand, CheckInt(PublicClass.OperatorID));
                        SetDemandItemCreateTime(Controls.ndemand, GetNow());
                        CreateDemandItem(Controls.ndemand);
                    }
                    else UpdateDemandItemColumns(demandId, Controls.hndemand);
                }
                #endregion

                // Reached on every successful result, even when none of the four sections ran, so
                // the form is refreshed and a snapshot is always posted.
                RefreshFormCache(tab.OwnerForm, Controls.nbasicInfo);
                PostCrmSnapshot(Controls.nbasicInfo, Controls.nconsume, Controls.nfriendCircle, Controls.ndemand);
            }

            /// <summary>
            /// The casts throw InvalidCastException if the argument is not a Control or the text is
            /// not a string; a null text is allowed.
            /// </summary>
            internal static void SetControlText(object control, object text)
            {
                ((Control)control).Text = (string)text;
            }

            internal static void SetControlEnabled(object control, bool enabled)
            {
                ((Control)control).Enabled = enabled;
            }

            internal static object GetResourceKey(int id)
            {
                return StringResources.StringTable.GetString(id);
            }

            internal static object ConcatStrings(object first, object second)
            {
                return string.Concat((string)first, (string)second);
            }

            internal static void WriteLog(object message)
            {
                LogHelper.Log((string)message);
            }

            internal static object GetSessionValue()
            {
                return DataModule.SettingsProvider.GetErrorText();
            }

            internal static DialogResult ShowMessage(object message)
            {
                return MessageBox.Show((string)message);
            }

            /// <summary>
            /// Throws InvalidCastException when json is not a JObject. Returns null for a key that
            /// is not present.
            /// </summary>
            internal static object GetJsonValue(object json, object key)
            {
                return ((JObject)json)[(string)key];
            }

            internal static object CheckString(object value)
            {
                return CheckData.Check_String(value);
            }

            internal static int CheckInt(object value)
            {
                return CheckData.Check_Int(value);
            }

            internal static int GetHashtableCount(object table)
            {
                return ((Hashtable)table).Count;
            }

            internal static bool HashtableContainsKey(object table, object key)
            {
                return ((Hashtable)table).ContainsKey(key);
            }

            internal static void SetHashtableItem(object table, object key, object value)
            {
                ((Hashtable)table)[key] = value;
            }

            /// <summary>
            /// Throws on a duplicate key; SetHashtableItem adds or overwrites instead.
            /// </summary>
            internal static void AddHashtableItem(object table, object key, object value)
            {
                ((Hashtable)table).Add(key, value);
            }

            /// <summary>
            /// Local time, not UTC, so every stored edit and create time uses the machine's time
            /// zone.
            /// </summary>
            internal static DateTime GetNow()
            {
                return DateTime.Now;
            }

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

            internal static bool SaveNewBasicInfo(object item)
            {
                return CRMManage.CreateBasicInfoItem((BasicInfoItem)item);
            }

            internal static bool SaveBasicInfoColumns(int id, object columns)
            {
                return CRMManage.UpdateBasicInfoColumns(id, (Hashtable)columns);
            }

            internal static int GetConsumeId(object item)
            {
                return ((ConsumeItem)item).id;
            }

            internal static void SetConsumeId(object item, int value)
            {
                ((ConsumeItem)item).id = value;
            }

            internal static void SetConsumePid(object item, int value)
            {
                ((ConsumeItem)item).pid = value;
            }

            internal static void SetConsumeLastEditTime(object item, DateTime value)
            {
                ((ConsumeItem)item).lastedittime = value;
            }

            internal static void SetConsumeLastEditor(object item, int value)
            {
                ((ConsumeItem)item).lasteditor = value;
            }

            internal static void SetConsumeCreateTime(object item, DateTime value)
            {
                ((ConsumeItem)item).createtime = value;
            }
        }
    }
}
