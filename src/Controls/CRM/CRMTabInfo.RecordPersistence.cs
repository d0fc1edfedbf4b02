/*
 * Wraps every field write, id read and persistence call that the CRM tab makes on purchase,
 * social-post and demand records in static helpers. Each helper takes plain object arguments and
 * casts them to the concrete record, form or info type. Callers stamp editor, times and parent
 * link through the setters, then call the create or column-update helper, refresh the form's cache
 * and hand a record of each kind to the partner post. The helpers hold no state, so all values
 * live on the objects passed in.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Forms;
using WeChat.Models;

namespace WeChat.Controls.CRM
{
    public partial class CRMTabInfo : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Every member is static and does exactly one cast followed by one read, write or call. An
        /// argument of the wrong type fails right at that cast with an InvalidCastException.
        /// </summary>
        private sealed partial class CrmItemAccessors
        {
            /// <summary>
            /// NoInlining keeps each accessor a real call in its own frame, so a failing cast is
            /// reported under this method's name in a stack trace.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetConsumeItemLastEditor(object item, int value)
            {
                ((ConsumeItem)item).lasteditor = value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetConsumeItemCreateTime(object item, DateTime value)
            {
                ((ConsumeItem)item).createtime = value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool InvokeCreateConsumeItem(object item)
            {
                // Returns CRMManage's success flag unchanged. Nothing is filled in here, so
                // editor, times and pid must already be set on the item.
                return CRMManage.CreateConsumeItem((ConsumeItem)item);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool InvokeUpdateConsumeItemColumns(int id, object columns)
            {
                // The columns object must be a Hashtable. A null passes the cast as null, and the
                // result then rests entirely on CRMManage.
                return CRMManage.UpdateConsumeItemColumns(id, (Hashtable)columns);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int GetFriendCircleItemId(object item)
            {
                // Pairs with SetFriendCircleItemId, so a caller can read and rewrite the key
                // through the same object-typed route.
                return ((FriendCircleItem)item).id;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetFriendCircleItemId(object item, int value)
            {
                ((FriendCircleItem)item).id = value;
            }

            /// <summary>
            /// pid is written without any check, so any int, including zero or a negative value,
            /// reaches the record as given.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetFriendCircleItemPid(object item, int value)
            {
                ((FriendCircleItem)item).pid = value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetFriendCircleItemLastEditTime(object item, DateTime value)
            {
                ((FriendCircleItem)item).lastedittime = value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetFriendCircleItemLastEditor(object item, int value)
            {
                ((FriendCircleItem)item).lasteditor = value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetFriendCircleItemCreateTime(object item, DateTime value)
            {
                ((FriendCircleItem)item).createtime = value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool InvokeCreateFriendCircleItem(object item)
            {
                // Same contract as InvokeCreateConsumeItem: the flag comes straight from
                // CRMManage, and the fields must be set beforehand.
                return CRMManage.CreateFriendCircleItem((FriendCircleItem)item);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool InvokeUpdateFriendCircleItemColumns(int id, object columns)
            {
                // As with the purchase update, only the Hashtable cast stands between the caller
                // and CRMManage.
                return CRMManage.UpdateFriendCircleItemColumns(id, (Hashtable)columns);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int GetDemandItemId(object item)
            {
                // The demand accessors mirror the social-post ones one for one, so a change to one
                // set usually needs the same change in the other.
                return ((DemandItem)item).id;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetDemandItemId(object item, int value)
            {
                ((DemandItem)item).id = value;
            }

            /// <summary>
            /// Like the social-post pid, this is an unchecked parent link that is stored as given.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetDemandItemPid(object item, int value)
            {
                ((DemandItem)item).pid = value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetDemandItemLastEditTime(object item, DateTime value)
            {
                ((DemandItem)item).lastedittime = value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetDemandItemLastEditor(object item, int value)
            {
                ((DemandItem)item).lasteditor = value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetDemandItemCreateTime(object item, DateTime value)
            {
                ((DemandItem)item).createtime = value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool InvokeCreateDemandItem(object item)
            {
                return CRMManage.CreateDemandItem((DemandItem)item);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool InvokeUpdateDemandItemColumns(int id, object columns)
            {
                return CRMManage.UpdateDemandItemColumns(id, (Hashtable)columns);
            }

            /// <summary>
            /// Both casts must succeed, so the cache refresh runs only when form really is a frmCRM
            /// and info a BasicInfoItem.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InvokeFrmCrmUpdateCache(object form, object info)
            {
                ((frmCRM)form).UpdateCache((BasicInfoItem)info);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void PostAllItemsToApi(object info, object consume, object friendCircle, object demand)
            {
                // Sends the customer's basic info and one record of each kind in a single call.
                // Each of the four casts lets null through, and how a missing record is treated
                // rests with CRMAPI.
                CRMAPI.DorvaTixApiPost((BasicInfoItem)info, (ConsumeItem)consume, (FriendCircleItem)friendCircle, (DemandItem)demand);
            }
        }
    }
}
