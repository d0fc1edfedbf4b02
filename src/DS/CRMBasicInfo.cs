/*
 * The customer list of the CRM window: table BasicInfo, one row per customer, with the columns of
 * t_basicinfo that BasicInfoItem holds (the same names, so rows and items convert into each
 * other), keyed by id.
 */
using System;
using System.Data;

namespace WeChat.DS
{
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class CRMBasicInfo : DataSet
    {
        private BasicInfoDataTable tableBasicInfo;

        public CRMBasicInfo()
        {
            DataSetName = "CRMBasicInfo";
            tableBasicInfo = new BasicInfoDataTable();
            Tables.Add(tableBasicInfo);
        }

        public BasicInfoDataTable BasicInfo
        {
            get { return tableBasicInfo; }
        }

        [Serializable]
        public partial class BasicInfoDataTable : TypedTableBase<BasicInfoRow>
        {
            public BasicInfoDataTable()
            {
                TableName = "BasicInfo";
                DataColumn id = Columns.Add("id", typeof(int));
                Columns.Add("uid", typeof(string));
                Columns.Add("remarkname", typeof(string));
                Columns.Add("nickname", typeof(string));
                Columns.Add("wxnum", typeof(string));
                Columns.Add("wxowner", typeof(string));
                Columns.Add("owneruin", typeof(string));
                Columns.Add("sex", typeof(int));
                Columns.Add("age", typeof(string));
                Columns.Add("birthday", typeof(DateTime));
                Columns.Add("married", typeof(string));
                Columns.Add("address", typeof(string));
                Columns.Add("job", typeof(string));
                Columns.Add("education", typeof(string));
                Columns.Add("income", typeof(string));
                Columns.Add("mobile", typeof(string));
                Columns.Add("qq", typeof(string));
                Columns.Add("tags", typeof(string));
                Columns.Add("category", typeof(int));
                Columns.Add("remark", typeof(string));
                Columns.Add("createtime", typeof(DateTime));
                Columns.Add("creator", typeof(int));
                Columns.Add("lasteditor", typeof(int));
                Columns.Add("lastedittime", typeof(DateTime));
                Columns.Add("ticks", typeof(long));
                Columns.Add("delflag", typeof(int));
                PrimaryKey = new DataColumn[] { id };
            }

            public BasicInfoRow FindByid(int id)
            {
                return (BasicInfoRow)Rows.Find(id);
            }

            protected override DataTable CreateInstance()
            {
                return new BasicInfoDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(BasicInfoRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BasicInfoRow(builder);
            }
        }

        public partial class BasicInfoRow : DataRow
        {
            internal BasicInfoRow(DataRowBuilder builder) : base(builder)
            {
            }
        }
    }
}
