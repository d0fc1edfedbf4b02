using System;
using System.Linq;
using WeChat.DS;
using WeChat.Models;
using System.Collections;
using System.Data;
using WeChat.Code;
using WeChat.Controls;


namespace WeChat.Code
{
    /// <summary>
    /// 客户关系管理
    /// </summary>
    public partial class CRMManage
    {
        /// <summary>
        /// Every helper casts its object argument, so a null target throws NullReferenceException
        /// and a wrong type throws InvalidCastException.
        /// </summary>
        internal static void SetCircleDelFlag(object item, int value)
        {
            ((FriendCircleItem)item).delflag = value;
        }

        internal static void SetDemandId(object item, int value)
        {
            ((DemandItem)item).id = value;
        }

        internal static void SetDemandParentId(object item, int value)
        {
            ((DemandItem)item).pid = value;
        }

        /// <summary>
        /// A null value is stored as null, while a non-string value throws InvalidCastException;
        /// the other string setters below behave the same.
        /// </summary>
        internal static void SetDemandUid(object item, object value)
        {
            ((DemandItem)item).uid = (string)value;
        }

        internal static void SetDemandXjdxq(object item, object value)
        {
            ((DemandItem)item).xjdxq = (string)value;
        }

        internal static void SetDemandQzxq(object item, object value)
        {
            ((DemandItem)item).qzxq = (string)value;
        }

        internal static void SetDemandCustom1(object item, object value)
        {
            ((DemandItem)item).custom1 = (string)value;
        }

        internal static void SetDemandCustom2(object item, object value)
        {
            ((DemandItem)item).custom2 = (string)value;
        }

        internal static void SetDemandCustom3(object item, object value)
        {
            ((DemandItem)item).custom3 = (string)value;
        }

        internal static void SetDemandCreateTime(object item, DateTime value)
        {
            ((DemandItem)item).createtime = value;
        }

        internal static void SetDemandCreator(object item, int value)
        {
            ((DemandItem)item).creator = value;
        }

        internal static void SetDemandLastEditor(object item, int value)
        {
            ((DemandItem)item).lasteditor = value;
        }

        internal static void SetDemandLastEditTime(object item, DateTime value)
        {
            ((DemandItem)item).lastedittime = value;
        }

        internal static void SetDemandTicks(object item, long value)
        {
            ((DemandItem)item).ticks = value;
        }

        internal static void SetDemandDelFlag(object item, int value)
        {
            ((DemandItem)item).delflag = value;
        }

        internal static int GetHashtableCount(object table)
        {
            return ((Hashtable)table).Count;
        }

        internal static bool HashtableContains(object table, object key)
        {
            // A null key throws ArgumentNullException here too.
            return ((Hashtable)table).Contains(key);
        }

        internal static object GetHashtableItem(object table, object key)
        {
            // A missing key yields null rather than an exception; a null key throws
            // ArgumentNullException.
            return ((Hashtable)table)[key];
        }

        internal static bool StringEndsWith(object text, object value)
        {
            // Without a comparison argument, EndsWith compares by the current culture, so results
            // can depend on the machine's locale.
            return ((string)text).EndsWith((string)value);
        }

        internal static object TrimEndChars(object text, object chars)
        {
            // A null or empty char array makes TrimEnd strip trailing white space rather than
            // nothing.
            return ((string)text).TrimEnd((char[])chars);
        }

        internal static object GetTagGroups(object data)
        {
            return ((TagsData)data).tbgroups;
        }

        internal static object CreateTableRow(object table)
        {
            // NewRow only builds a row with the table's columns; the caller must still add it to
            // Rows before the table contains it.
            return ((DataTable)table).NewRow();
        }

        internal static object GetTags(object data)
        {
            return ((TagsData)data).tbtags;
        }

        internal static object GetOperatorName(object item)
        {
            return ((OperatorItem)item).name;
        }

        internal static int GetOperatorDepartmentId(object item)
        {
            return ((OperatorItem)item).depid;
        }

        internal static void ExecuteDelegatedCall()
        {
            App.Bootstrap.Loader.Warmup();
        }
    }
}
