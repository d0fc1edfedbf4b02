using System.Data;

namespace WeChat.DS
{
    /// <summary>
    /// 销售单导入数据集: 主表 salesorder, 明细 salesorderitems
    /// </summary>
    public partial class DataImportReplay : DataSet
    {
        public DataTable salesorder;
        public DataTable salesorderitems;

        public DataImportReplay()
        {
            this.DataSetName = "DataImportReplay";
            this.salesorder = new DataTable("salesorder");
            DataColumn type = this.salesorder.Columns.Add("Type", typeof(int));
            this.salesorder.Columns.Add("Numb", typeof(string));
            this.salesorder.Columns.Add("Value", typeof(int));
            this.salesorder.Columns.Add("Quantity", typeof(int));
            this.salesorder.PrimaryKey = new DataColumn[] { type };
            this.salesorderitems = new DataTable("salesorderitems");
            this.salesorderitems.Columns.Add("Type", typeof(int)).DefaultValue = 0;
            this.salesorderitems.Columns.Add("WHType", typeof(int));
            this.salesorderitems.Columns.Add("numb", typeof(string));
            this.salesorderitems.Columns.Add("ItemCode", typeof(string));
            this.salesorderitems.Columns.Add("ItemName", typeof(string));
            this.salesorderitems.Columns.Add("Quantity", typeof(int));
            this.Tables.Add(this.salesorder);
            this.Tables.Add(this.salesorderitems);
        }
    }
}
