/*
 * Wraps typed member access behind object-typed static helpers: each method casts its argument to
 * a concrete type and does one read, write or call on it. The demand-record setters share no
 * state, so they can be called in any order to fill a record field by field. Each argument is cast
 * directly, so an object of another type throws InvalidCastException.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WeChat.Models;
using WeChat.DS;

namespace WeChat.Code
{
    /// <summary>
    /// CRM管理类
    /// </summary>
    public partial class CRMManage
    {
        /// <summary>
        /// The setters write straight onto the passed DemandItem and check nothing, so any range
        /// rules for these values must be enforced by the caller.
        /// </summary>
        internal static void SetDemandItemId(object item, int value)
        {
            ((DemandItem)item).id = value;
        }

        internal static void SetDemandItemPid(object item, int value)
        {
            ((DemandItem)item).pid = value;
        }

        /// <summary>
        /// The value must be a string or null; null is stored as null, and any other type throws.
        /// </summary>
        internal static void SetDemandItemUid(object item, object value)
        {
            ((DemandItem)item).uid = (string)value;
        }

        internal static void SetDemandItemXjdxq(object item, object value)
        {
            ((DemandItem)item).xjdxq = (string)value;
        }

        internal static void SetDemandItemQzxq(object item, object value)
        {
            ((DemandItem)item).qzxq = (string)value;
        }

        internal static void SetDemandItemCustom1(object item, object value)
        {
            ((DemandItem)item).custom1 = (string)value;
        }

        internal static void SetDemandItemCustom2(object item, object value)
        {
            ((DemandItem)item).custom2 = (string)value;
        }

        internal static void SetDemandItemCustom3(object item, object value)
        {
            ((DemandItem)item).custom3 = (string)value;
        }

        internal static void SetDemandItemCreateTime(object item, DateTime value)
        {
            ((DemandItem)item).createtime = value;
        }

        internal static void SetDemandItemCreator(object item, int value)
        {
            ((DemandItem)item).creator = value;
        }

        internal static void SetDemandItemLastEditor(object item, int value)
        {
            ((DemandItem)item).lasteditor = value;
        }

        internal static void SetDemandItemLastEditTime(object item, DateTime value)
        {
            ((DemandItem)item).lastedittime = value;
        }

        internal static void SetDemandItemTicks(object item, long value)
        {
            ((DemandItem)item).ticks = value;
        }

        internal static void SetDemandItemDelFlag(object item, int value)
        {
            ((DemandItem)item).delflag = value;
        }

        internal static int GetHashtableCount(object table)
        {
            return ((Hashtable)table).Count;
        }

        internal static bool HashtableContainsKey(object table, object key)
        {
            // Contains throws ArgumentNullException when the key is null.
            return ((Hashtable)table).Contains(key);
        }

        internal static object GetHashtableValue(object table, object key)
        {
            // A missing key yields null, which looks the same as a stored null value; call
            // HashtableContainsKey first when the difference matters.
            return ((Hashtable)table)[key];
        }

        internal static bool StringEndsWith(object text, object suffix)
        {
            // This EndsWith overload compares using the current culture, and a null suffix throws.
            return ((string)text).EndsWith((string)suffix);
        }

        internal static object TrimStringEnd(object text, object trimChars)
        {
            // If trimChars is null or empty, trailing white space is removed instead; a new string
            // is returned and the input is unchanged.
            return ((string)text).TrimEnd((char[])trimChars);
        }

        internal static object GetTagGroups(object data)
        {
            return ((TagsData)data).tbgroups;
        }

        internal static object NewDataTableRow(object table)
        {
            // NewRow only builds a row with the table's columns; the row stays outside the table
            // until it is added to Rows.
            return ((DataTable)table).NewRow();
        }

        internal static object GetTagsTable(object data)
        {
            return ((TagsData)data).tbtags;
        }

        internal static object GetOperatorName(object op)
        {
            return ((OperatorItem)op).name;
        }

        internal static int GetOperatorDepId(object op)
        {
            return ((OperatorItem)op).depid;
        }
    }
}
