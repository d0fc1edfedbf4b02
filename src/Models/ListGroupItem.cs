/*
 * A group heading of a contact picker: its name, whether it is collapsed, and the contacts under
 * it, which the list removes and puts back when the group collapses and expands.
 */
using System.Collections.Generic;

namespace WeChat.Models
{
    public class ListGroupItem
    {
        public string GroupName = string.Empty;

        public bool Collapsed;

        public List<WXUser> Items = new List<WXUser>();

        public ListGroupItem()
        {
        }

        public ListGroupItem(string gname)
        {
            GroupName = gname;
        }

        public override string ToString()
        {
            return this.GroupName;
        }
    }
}
