/*
 * Saved group messages for frmGoupSend: one page of MsgsData rows, keyed by MsgID.
 */
using System;
using System.Data;

namespace WeChat.DS
{
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class GroupMsgsData : DataSet
    {
        private MsgsDataDataTable tableMsgsData;

        public GroupMsgsData()
        {
            DataSetName = "GroupMsgsData";
            tableMsgsData = new MsgsDataDataTable();
            Tables.Add(tableMsgsData);
        }

        public MsgsDataDataTable GroupMsgs
        {
            get { return tableMsgsData; }
        }

        public class MsgsDataDataTable : DataTable
        {
            public MsgsDataDataTable() : base("MsgsData")
            {
                DataColumn id = Columns.Add("MsgID", typeof(int));
                Columns.Add("CreateTime", typeof(DateTime));
                Columns.Add("Owner", typeof(string));
                Columns.Add("UserID", typeof(int));
                Columns.Add("OperatorID", typeof(string));
                Columns.Add("OperatorName", typeof(string));
                Columns.Add("MsgType", typeof(int));
                Columns.Add("Msg", typeof(string));
                Columns.Add("Receiver", typeof(string));
                Columns.Add("DelFlag", typeof(int));
                Columns.Add("LastEditorName", typeof(string));
                Columns.Add("WXName", typeof(string));
                Columns.Add("SendStatus", typeof(int));
                Columns.Add("SendCount", typeof(int));
                Columns.Add("MsgType1", typeof(int));
                Columns.Add("Msg1", typeof(string));
                Columns.Add("MsgType2", typeof(int));
                Columns.Add("Msg2", typeof(string));
                Columns.Add("MsgType3", typeof(int));
                Columns.Add("Msg3", typeof(string));
                Columns.Add("MsgType4", typeof(int));
                Columns.Add("Msg4", typeof(string));
                Columns.Add("SendResult", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            public DataRow FindByid(int id)
            {
                return Rows.Find(id);
            }
        }
    }
}
