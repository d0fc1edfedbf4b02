using System;
using System.Collections;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Common;
using WeChat.Forms;
using WeChat.Models;

namespace WeChat.Controls.CRM
{
    public partial class CRMTabInfo : UserControl
    {
        private sealed partial class CrmActionBridge
        {
            /// <summary>
            /// Each member takes object and casts it to the concrete model type. An argument of any
            /// other type throws InvalidCastException at the cast, before any storage or remote
            /// call runs.
            /// </summary>
            internal static bool CreateConsumeItem(object item)
            {
                return CRMManage.CreateConsumeItem((ConsumeItem)item);
            }

            /// <summary>
            /// columns must be a Hashtable. A null reference passes the cast unchanged and reaches
            /// CRMManage as null.
            /// </summary>
            internal static bool UpdateConsumeItemColumns(int id, object columns)
            {
                return CRMManage.UpdateConsumeItemColumns(id, (Hashtable)columns);
            }

            /// <summary>
            /// A null item throws NullReferenceException here and in every setter, because the
            /// field is read or written through the cast.
            /// </summary>
            internal static int GetFriendCircleItemId(object item)
            {
                return ((FriendCircleItem)item).id;
            }

            /// <summary>
            /// Setters only assign a field on the passed item; nothing is stored until a Create or
            /// Update call.
            /// </summary>
            internal static void SetFriendCircleItemId(object item, int value)
            {
                ((FriendCircleItem)item).id = value;
            }

            internal static void SetFriendCircleItemParentId(object item, int value)
            {
                ((FriendCircleItem)item).pid = value;
            }

            internal static void SetFriendCircleLastEditTime(object item, DateTime value)
            {
                ((FriendCircleItem)item).lastedittime = value;
            }

            internal static void SetFriendCircleLastEditor(object item, int value)
            {
                ((FriendCircleItem)item).lasteditor = value;
            }

            internal static void SetFriendCircleCreateTime(object item, DateTime value)
            {
                ((FriendCircleItem)item).createtime = value;
            }

            internal static bool CreateFriendCircleItem(object item)
            {
                return CRMManage.CreateFriendCircleItem((FriendCircleItem)item);
            }

            internal static bool UpdateFriendCircleItemColumns(int id, object columns)
            {
                return CRMManage.UpdateFriendCircleItemColumns(id, (Hashtable)columns);
            }

            internal static int GetDemandItemId(object item)
            {
                return ((DemandItem)item).id;
            }

            internal static void SetDemandItemId(object item, int value)
            {
                ((DemandItem)item).id = value;
            }

            internal static void SetDemandItemParentId(object item, int value)
            {
                ((DemandItem)item).pid = value;
            }

            internal static void SetDemandItemLastEditTime(object item, DateTime value)
            {
                ((DemandItem)item).lastedittime = value;
            }

            internal static void SetDemandItemLastEditor(object item, int value)
            {
                ((DemandItem)item).lasteditor = value;
            }

            internal static void SetDemandItemCreateTime(object item, DateTime value)
            {
                ((DemandItem)item).createtime = value;
            }

            internal static bool CreateDemandItem(object item)
            {
                return CRMManage.CreateDemandItem((DemandItem)item);
            }

            internal static bool UpdateDemandItemColumns(int id, object columns)
            {
                return CRMManage.UpdateDemandItemColumns(id, (Hashtable)columns);
            }

            /// <summary>
            /// This only refreshes the form's cached customer and writes nothing to storage.
            /// </summary>
            internal static void RefreshFormCache(object form, object basicInfo)
            {
                ((CrmForm)form).UpdateCache((BasicInfoItem)basicInfo);
            }

            /// <summary>
            /// All four casts run before the post, so a wrong type in any argument means nothing is
            /// sent.
            /// </summary>
            internal static void PostCrmSnapshot(object basicInfo, object consume, object friendCircle, object demand)
            {
                CRMAPI.DorvaTixApiPost((BasicInfoItem)basicInfo, (ConsumeItem)consume, (FriendCircleItem)friendCircle, (DemandItem)demand);
            }
        }
    }
}
