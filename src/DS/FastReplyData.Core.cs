using System.Data;

namespace WeChat.DS
{
    /// <summary>
    /// 快捷回复数据集: 分类 (ReplyType) 与回复 (Reply)
    /// </summary>
    public partial class FastReplyData : DataSet
    {
        public static string Fldid = "id";
        public static string Fldname = "Title";
        public static string Fldcontent = "Content";
        public static string Fldcontenttype = "MessageType";

        private replytypeDataTable tableReplyType;
        private replyDataTable tableReply;

        public FastReplyData()
        {
            this.DataSetName = "FastReplyData";
            this.tableReplyType = new replytypeDataTable();
            this.tableReply = new replyDataTable();
            this.Tables.Add(this.tableReplyType);
            this.Tables.Add(this.tableReply);
        }

        public replytypeDataTable ReplyType
        {
            get { return this.tableReplyType; }
        }

        public replyDataTable Reply
        {
            get { return this.tableReply; }
        }

        public partial class replytypeDataTable : DataTable
        {
            internal DataColumn oldColumn;

            public replytypeDataTable() : base("ReplyType")
            {
                DataColumn id = this.Columns.Add(Fldid, typeof(int));
                this.Columns.Add("Name", typeof(string));
                this.Columns.Add("PaperId", typeof(string));
                this.Columns.Add("seq", typeof(int));
                this.Columns.Add("OperatorId", typeof(string));
                this.oldColumn = this.Columns.Add("old", typeof(int));
                this.PrimaryKey = new DataColumn[] { id };
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public replytypeRow NewReplyTypeRow()
            {
                return (replytypeRow)this.NewRow();
            }

            public replytypeRow FindByid(int id)
            {
                return (replytypeRow)this.Rows.Find(id);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new replytypeRow(builder);
            }

            protected override System.Type GetRowType()
            {
                return typeof(replytypeRow);
            }
        }

        public partial class replytypeRow : DataRow
        {
            internal replytypeRow(DataRowBuilder rb) : base(rb)
            {
            }
        }

        public partial class replyDataTable : DataTable
        {
            public replyDataTable() : base("Reply")
            {
                DataColumn id = this.Columns.Add(Fldid, typeof(int));
                this.Columns.Add("TypeId", typeof(string));
                this.Columns.Add(Fldname, typeof(string));
                this.Columns.Add(Fldcontent, typeof(string));
                this.Columns.Add(Fldcontenttype, typeof(string));
                this.Columns.Add("Remark", typeof(string));
                this.Columns.Add("seq", typeof(int));
                this.Columns.Add("OperatorId", typeof(string));
                this.PrimaryKey = new DataColumn[] { id };
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public replyRow NewReplyRow()
            {
                return (replyRow)this.NewRow();
            }

            public replyRow FindByid(int id)
            {
                return (replyRow)this.Rows.Find(id);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new replyRow(builder);
            }

            protected override System.Type GetRowType()
            {
                return typeof(replyRow);
            }
        }

        public partial class replyRow : DataRow
        {
            internal replyRow(DataRowBuilder rb) : base(rb)
            {
            }
        }
    }
}
