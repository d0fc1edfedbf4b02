/*
 * The rest of the typed DataSet whose generated accessors KnowledgeData.Designer.cs holds: the
 * Knowledge table the knowledge window pages into (checked is the grid's check column) and its
 * rows.
 */
using System;
using System.Data;

namespace WeChat.DS
{
    public partial class KnowledgeData : DataSet
    {
        private KnowledgeDataTable tableKnowledge;

        public KnowledgeData()
        {
            base.DataSetName = "KnowledgeData";
            this.tableKnowledge = new KnowledgeDataTable();
            this.Tables.Add(this.tableKnowledge);
        }

        /// <summary>
        /// The window's designer sets the name from a hidden string, which arrives empty; DataSet
        /// refuses an empty name, so the name given at construction stays then.
        /// </summary>
        public new string DataSetName
        {
            get { return base.DataSetName; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    base.DataSetName = value;
                }
            }
        }

        public KnowledgeDataTable Knowledge
        {
            get { return this.tableKnowledge; }
        }

        public partial class KnowledgeDataTable : DataTable
        {
            internal DataColumn checkedColumn;
            internal DataColumn idColumn;
            internal DataColumn questionColumn;
            internal DataColumn typeidColumn;
            internal DataColumn keywordsColumn;
            internal DataColumn answerColumn;
            internal DataColumn span1Column;
            internal DataColumn answer1Column;
            internal DataColumn span2Column;
            internal DataColumn answer2Column;
            internal DataColumn span3Column;
            internal DataColumn answer3Column;

            public KnowledgeDataTable()
            {
                this.TableName = "Knowledge";
                this.checkedColumn = AddColumn("checked", typeof(int));
                this.idColumn = AddColumn("id", typeof(long));
                this.questionColumn = AddColumn("question", typeof(string));
                this.typeidColumn = AddColumn("typeid", typeof(long));
                this.keywordsColumn = AddColumn("keywords", typeof(string));
                this.answerColumn = AddColumn("answer", typeof(string));
                this.span1Column = AddColumn("span1", typeof(int));
                this.answer1Column = AddColumn("answer1", typeof(string));
                this.span2Column = AddColumn("span2", typeof(int));
                this.answer2Column = AddColumn("answer2", typeof(string));
                this.span3Column = AddColumn("span3", typeof(int));
                this.answer3Column = AddColumn("answer3", typeof(string));
                this.PrimaryKey = new DataColumn[] { this.idColumn };
            }

            private DataColumn AddColumn(string name, Type type)
            {
                return this.Columns.Add(name, type);
            }

            public KnowledgeRow this[int index]
            {
                get { return (KnowledgeRow)this.Rows[index]; }
            }

            public KnowledgeRow FindByid(long id)
            {
                return (KnowledgeRow)this.Rows.Find(new object[] { id });
            }

            protected override DataTable CreateInstance()
            {
                return new KnowledgeDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new KnowledgeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(KnowledgeRow);
            }
        }

        public partial class KnowledgeRow : DataRow
        {
            internal KnowledgeRow(DataRowBuilder rb) : base(rb)
            {
            }
        }
    }
}
