/*
 * The tag window's data: table tbgroups (id, name), one row per tag group, and table tbtags
 * (groupid, id, name), one row per tag, as the local tag tables store them.
 */
using System;
using System.Data;

namespace WeChat.DS
{
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class TagsData : DataSet
    {
        private tbgroupsDataTable tabletbgroups;
        private DataTable tabletbtags;

        public TagsData()
        {
            DataSetName = "TagsData";
            tabletbgroups = new tbgroupsDataTable();
            Tables.Add(tabletbgroups);
            tabletbtags = new DataTable("tbtags");
            tabletbtags.Columns.Add("groupid", typeof(int));
            DataColumn id = tabletbtags.Columns.Add("id", typeof(int));
            tabletbtags.Columns.Add("name", typeof(string));
            tabletbtags.PrimaryKey = new DataColumn[] { id };
            Tables.Add(tabletbtags);
        }

        public tbgroupsDataTable tbgroups
        {
            get { return tabletbgroups; }
        }

        public DataTable tbtags
        {
            get { return tabletbtags; }
        }

        [Serializable]
        public partial class tbgroupsDataTable : TypedTableBase<tbgroupsRow>
        {
            public tbgroupsDataTable()
            {
                TableName = "tbgroups";
                DataColumn id = Columns.Add("id", typeof(int));
                Columns.Add("name", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            public tbgroupsRow this[int index]
            {
                get { return (tbgroupsRow)Rows[index]; }
            }

            protected override DataTable CreateInstance()
            {
                return new tbgroupsDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(tbgroupsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tbgroupsRow(builder);
            }
        }

        public partial class tbgroupsRow : DataRow
        {
            internal tbgroupsRow(DataRowBuilder builder) : base(builder)
            {
            }
        }
    }
}
