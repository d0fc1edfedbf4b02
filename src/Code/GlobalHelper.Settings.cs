using System.Data;
using WeChat.Models;

namespace WeChat.Code
{
    public partial class GlobalHelper
    {
        /// <summary>
        /// The site's operators as a table with the columns OperatorID and OperatorName.
        /// </summary>
        public static DataTable OperatorsTB
        {
            get
            {
                DataTable table = new DataTable();
                table.Columns.Add("OperatorID");
                table.Columns.Add("OperatorName");
                foreach (OperatorItem item in AllOperators.Values)
                {
                    table.Rows.Add(item.id.ToString(), item.name);
                }
                return table;
            }
        }
    }
}
