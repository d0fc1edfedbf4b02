using Newtonsoft.Json;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WeChat.Models
{
    public class BadFanPageData
    {
        public List<BadFanItem> BadFanList;
        /// <summary>
        /// Set independently of BadFanList.Count; nothing here keeps them equal.
        /// </summary>
        public int RecordCount;

        public BadFanPageData()
        {
            BadFanList = new List<BadFanItem>();
            RecordCount = 0;
        }
    }
}
