/*
 * Contact counts per location for the reports: table LocationSum, one row per location
 * (Category), keyed by it.
 */
using System;
using System.Data;

namespace WeChat.DS
{
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class AreaCount : DataSet
    {
        private LocationSumDataTable tableLocationSum;

        public AreaCount()
        {
            DataSetName = "AreaCount";
            tableLocationSum = new LocationSumDataTable();
            Tables.Add(tableLocationSum);
        }

        public LocationSumDataTable LocationSum
        {
            get { return tableLocationSum; }
        }

        [Serializable]
        public partial class LocationSumDataTable : DataTable
        {
            public LocationSumDataTable()
            {
                TableName = "LocationSum";
                DataColumn category = Columns.Add("Category", typeof(string));
                Columns.Add("CNT", typeof(int));
                PrimaryKey = new DataColumn[] { category };
            }

            /// <summary>
            /// The row of the location, or null.
            /// </summary>
            public DataRow FindCountRowByCategory(string category)
            {
                return Rows.Find(category);
            }

            protected override DataTable CreateInstance()
            {
                return new LocationSumDataTable();
            }
        }
    }
}
