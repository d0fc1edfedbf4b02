/*
 * Holds a group heading's name, which list controls display through the ToString override.
 */
namespace WeChat.Models
{
    public class SearchListGroupItem
    {
        public string GroupName;
        public SearchListGroupItem()
        {
            GroupName = string.Empty;
        }

        public SearchListGroupItem(string gname)
        {
            // Stored as given, so a null name makes ToString return null.
            GroupName = gname;
        }

        public override string ToString()
        {
            return this.GroupName;
        }
    }
}
