using System.Data;

namespace WeChat.DS
{
    /// <summary>
    /// 群监控数据: 一张表, 每个成员一行, 以名称为主键
    /// </summary>
    public class DataGroupMonitor : DataSet
    {
        public DataGroupMonitor()
        {
            DataTable table = new DataTable("GroupMonitor");
            foreach (string column in new string[] { WeChat.Models.WXUser.GetResourceString(158), WeChat.Models.WXUser.GetResourceString(29700), WeChat.Models.WXUser.GetResourceString(29686) })
            {
                if (!table.Columns.Contains(column))
                {
                    table.Columns.Add(column, typeof(string));
                }
            }
            table.PrimaryKey = new DataColumn[] { table.Columns[0] };
            Tables.Add(table);
        }
    }
}
