/*
 * Wraps single Windows Forms list-view operations, a JSON parse and a session lookup as static
 * helpers that take and return plain object. Each helper casts its arguments back to the concrete
 * type, so a wrong type throws InvalidCastException. All are marked not to be inlined, so each
 * stays a distinct call. They share no state and need no call order.
 */
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using WeChat.Comm;
using rex = WeChat.Comm.HttpPostAliToOrder;
using uex = WeChat.Comm.StaticMethod;
using WeChat.Comm.XExten;
using XExten.Advance.LinqFramework;
using XExten.Advance.LinqFramework.SQLiteFramework;
using WeChat.MT;
using WeChat.Plugins.DataExtension;
using Newtonsoft.Json;
using System.Security.Principal;
using System.Net.Sockets;
using System.Data.SQLite;
using System.Runtime.CompilerServices;

namespace WeChat.Controls.Settings
{
    public partial class WeiXinAccount : UserControl
    {
        private sealed partial class ListViewAccessors
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetSelectedItem(object items, int index)
            {
                // The index counts only selected items; an index outside the selection throws
                // ArgumentOutOfRangeException.
                return ((ListView.SelectedListViewItemCollection)items)[index];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetSubItems(object item)
            {
                // Returns the item's live cell collection, so ClearSubItems and AddSubItems on it
                // change the row itself.
                return ((ListViewItem)item).SubItems;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ClearSubItems(object subItems)
            {
                ((ListViewItem.ListViewSubItemCollection)subItems).Clear();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetItemText(object item, object text)
            {
                ((ListViewItem)item).Text = (string)text;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetItemTag(object item, object tag)
            {
                ((ListViewItem)item).Tag = tag;
            }

            /// <summary>
            /// AddRange appends after any existing cells, so clearing first is what replaces a
            /// row's cells rather than extending them.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void AddSubItems(object subItems, object values)
            {
                ((ListViewItem.ListViewSubItemCollection)subItems).AddRange((string[])values);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object DeserializeJson(object json)
            {
                // With no target type, Newtonsoft returns a JToken such as JObject or JArray;
                // malformed text throws JsonReaderException.
                return JsonConvert.DeserializeObject((string)json);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetListViewItems(object listView)
            {
                return ((ListView)listView).Items;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object AddListViewItem(object items, object item)
            {
                // Add returns the same item it was given, now owned by the list.
                return ((ListView.ListViewItemCollection)items).Add((ListViewItem)item);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void BringControlToFront(object control)
            {
                ((Control)control).BringToFront();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetSharedInstance()
            {
                // The instance is returned as object, so callers must cast it.
                return DataAccess.AppSession.GetInstance();
            }
        }
    }
}
