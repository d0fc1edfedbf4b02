/*
 * The base the LocalDataManage pieces stand on: the one local database file (created from the
 * embedded Schema.sql when it does not exist yet), its connection string, the reader/writer lock,
 * the log, the proxies and the constants the pieces call. Also the two reads other classes call
 * that no piece defines: the messages of one conversation and the chat accounts an operator sees.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using WeChat.DS;
using WeChat.Models;

namespace WeChat.Code
{
    public partial class LocalDataManage
    {
        // Both are set by the static constructor.
        private static ReaderWriterLockSlim dataLock;

        private static object syncRoot;

        private static ReaderWriterLockSlim databaseLock
        {
            get { return dataLock; }
        }

        #region 数据库文件

        /// <summary>
        /// The local database file (Config.getDBPath). When it does not exist yet it is made and
        /// Schema.sql is run on it in one transaction; null when that fails.
        /// </summary>
        internal static string OpenDataFile(bool isWxData)
        {
            string file = Config.getDBPath(isWxData);
            EnterLock(syncRoot);
            try
            {
                if (!File.Exists(file))
                {
                    CreateDataFile(file);
                }
                return file;
            }
            catch (Exception ex)
            {
                WriteLog("OpenDataFile: " + ex.ToString());
                return null;
            }
            finally
            {
                ExitLock(syncRoot);
            }
        }

        internal static string GetFileOrCreate(bool isWxData)
        {
            return OpenDataFile(isWxData);
        }

        /// <summary>
        /// Runs the embedded schema on a new file; a file left by a failed run is deleted so the
        /// next call tries again.
        /// </summary>
        private static void CreateDataFile(string file)
        {
            string schema;
            using (Stream stream = typeof(LocalDataManage).Assembly.GetManifestResourceStream("WeChat.Code.Schema.sql"))
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                schema = reader.ReadToEnd();
            }
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + file))
                {
                    conn.Open();
                    using (SQLiteTransaction trans = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(schema, conn))
                        {
                            cmd.ExecuteNonQuery();
                        }
                        trans.Commit();
                    }
                }
            }
            catch
            {
                File.Delete(file);
                throw;
            }
        }

        internal static string GetSqliteConnectionString(string file)
        {
            return PublicClass.GetSQLiteConnectionString(file);
        }

        internal static void WriteLog(string msg)
        {
            LogHelper.Log(msg);
        }

        #endregion

        #region 代理

        internal static object ResolveByIndex(int index)
        {
            return global::StringResources.StringTable.rLdcoQXjdLZ(index);
        }

        internal static object DecodeUrl(object text)
        {
            return HttpUtility.UrlDecode((string)text);
        }

        internal static object DistinctStrings(string[] items)
        {
            return string.Join("|", items.Distinct());
        }

        internal static object GetHistoryMessages(MsgData data)
        {
            return data.HistoryMsg;
        }

        internal static object GetSessions(DataSession data)
        {
            return data.Sessions;
        }

        internal static object GetMessages(DataSession data)
        {
            return data.Messages;
        }

        internal static void AcquireWriteLock(ReaderWriterLockSlim rwLock)
        {
            rwLock.EnterWriteLock();
        }

        internal static void ReleaseWriteLock(ReaderWriterLockSlim rwLock)
        {
            rwLock.ExitWriteLock();
        }

        #endregion

        #region 常量

        /// <summary>
        /// The parameter names of the log import; each is "@" and its column.
        /// </summary>
        private static class ParameterName
        {
            public const string ctime = "@ctime";
            public const string type = "@type";
            public const string lastline = "@lastline";
            public const string talker = "@talker";
            public const string isSend = "@isSend";
            public const string createtime = "@createtime";
            public const string saveid = "@saveid";
            public const string msgId = "@msgId";
            public const string talkerId = "@talkerId";
            public const string status = "@status";
            public const string imgStatus = "@imgStatus";
            public const string bytesExtra = "@bytesExtra";
            public const string bytesXml = "@bytesXml";
            public const string clientCheckFlag = "@clientCheckFlag";
            public const string preMsgSvrID = "@preMsgSvrID";
            public const string autoIncrement = "@autoIncrement";
            public const string isHidden = "@isHidden";
        }

        private static class TableName
        {
            public const string ChatText = "ChatText";
        }

        private static class TagName
        {
            public const string LocalDataManageDbException = "LocalDataManage: ";
        }

        /// <summary>
        /// The markers SaveChatMsg looks for in system messages; LocalDataManage.4.cs looks for
        /// the same two at the same place.
        /// </summary>
        private static class HeadImgFlag
        {
            public const string Blob = "\"roomtoolstips\">";
            public const string Mask = "\"functionmsg\">";
        }

        #endregion

        #region 聊天记录

        /// <summary>
        /// The messages stored between begintime and endtime, in CreateTime ticks, that also match
        /// the caller's condition (sql starts with " AND "), followed by the caller's order or
        /// grouping text.
        /// </summary>
        public static List<MsgItem> GetChatData(DateTime begintime, DateTime endtime, string sql, string order)
        {
            List<MsgItem> list = new List<MsgItem>();
            string file = OpenDataFile(true);
            if (file == null)
                return list;
            try
            {
                dataLock.EnterReadLock();
                using (SQLiteConnection conn = new SQLiteConnection(GetSqliteConnectionString(file)))
                {
                    conn.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(conn))
                    {
                        cmd.CommandText = "SELECT id,MsgId,Type,AppMsgType,Content,FromUserID,ToUserID,Kind,OperatorName,GroupUser,Owner,CreateTime FROM MsgData"
                            + " WHERE CreateTime BETWEEN @BeginTime AND @EndTime" + sql + " " + order;
                        cmd.Parameters.Add("@BeginTime", DbType.Int64).Value = begintime.Ticks;
                        cmd.Parameters.Add("@EndTime", DbType.Int64).Value = endtime.Ticks;
                        DataTable table = new DataTable();
                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            table.Load(reader);
                        }
                        foreach (DataRow row in table.Rows)
                        {
                            list.Add(CheckData.ConvertToModel<MsgItem>(row));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog("GetChatData: " + ex.ToString());
            }
            finally
            {
                dataLock.ExitReadLock();
            }
            return list;
        }

        /// <summary>
        /// 会话列表: one row per conversation (UserName, AccountId, FriendId) with messages
        /// between begintime and endtime that match the caller's condition (" AND ..." on alias
        /// AM), newest first unless the caller gives its own order; recordCount is the number of
        /// conversations.
        /// </summary>
        public static MsgData SearchHistoryList(int currPage, int pageSize, ref int recordCount, DateTime begintime, DateTime endtime, string sql, string order)
        {
            MsgData data = new MsgData();
            string file = OpenDataFile(true);
            if (file == null)
                return data;
            try
            {
                dataLock.EnterReadLock();
                using (SQLiteConnection conn = new SQLiteConnection(GetSqliteConnectionString(file)))
                {
                    conn.Open();
                    string from = " FROM MsgData AM WHERE AM.CreateTime BETWEEN @BeginTime AND @EndTime" + sql
                        + " GROUP BY AM.UserName, AM.AccountId, AM.FriendId";
                    using (SQLiteCommand cmd = new SQLiteCommand(conn))
                    {
                        cmd.Parameters.Add("@BeginTime", DbType.Int64).Value = begintime.Ticks;
                        cmd.Parameters.Add("@EndTime", DbType.Int64).Value = endtime.Ticks;
                        cmd.CommandText = "SELECT COUNT(*) FROM (SELECT 1" + from + ")";
                        recordCount = Convert.ToInt32(cmd.ExecuteScalar());
                        cmd.CommandText = "SELECT AM.UserName, AM.AccountId, AM.FriendId, MAX(AM.OperatorId) AS OperatorId, MAX(AM.DepartmentId) AS DepartmentId,"
                            + " COUNT(*) AS MsgCount, MAX(AM.CreateTime) AS sendtime,"
                            + " (SELECT CASE WHEN IFNULL(u.cName,'')<>'' THEN u.cName ELSE u.nickName END FROM user u WHERE u.id=AM.FriendId) AS FriendName"
                            + from + " " + (string.IsNullOrEmpty(order) ? "ORDER BY sendtime DESC" : order)
                            + " LIMIT @PageSize OFFSET @Offset";
                        cmd.Parameters.Add("@PageSize", DbType.Int32).Value = pageSize;
                        cmd.Parameters.Add("@Offset", DbType.Int64).Value = (long)(Math.Max(currPage, 1) - 1) * pageSize;
                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                MsgData.HistoryMsgRow row = data.HistoryMsg.NewHistoryMsgRow();
                                row["UserName"] = Convert.ToString(reader["UserName"]);
                                row["AccountId"] = Convert.ToInt32(reader["AccountId"]);
                                row["FriendId"] = Convert.ToInt32(reader["FriendId"]);
                                row["OperatorId"] = Convert.ToString(reader["OperatorId"]);
                                row["DepartmentId"] = Convert.ToString(reader["DepartmentId"]);
                                row["MsgCount"] = Convert.ToInt32(reader["MsgCount"]);
                                row["sendtime"] = Convert.ToInt64(reader["sendtime"]);
                                row["FriendName"] = Convert.ToString(reader["FriendName"]);
                                data.HistoryMsg.Rows.Add(row);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog("SearchHistoryList: " + ex.ToString());
            }
            finally
            {
                dataLock.ExitReadLock();
            }
            return data;
        }

        /// <summary>
        /// 保存下载的聊天记录: the records of one downloaded history file; a record already stored
        /// (same MsgId) is replaced. Returns the number stored.
        /// </summary>
        public static int SaveHistoryMsg(List<Dictionary<string, object>> records)
        {
            int saved = 0;
            string file = OpenDataFile(true);
            if (file == null)
                return saved;
            try
            {
                dataLock.EnterWriteLock();
                using (SQLiteConnection conn = new SQLiteConnection(GetSqliteConnectionString(file)))
                {
                    conn.Open();
                    using (SQLiteTransaction tran = conn.BeginTransaction())
                    using (SQLiteCommand cmd = new SQLiteCommand(conn))
                    {
                        string[] columns = { "MsgId", "Type", "AppMsgType", "Content", "FromUserID", "ToUserID", "Kind", "OperatorName", "GroupUser", "Owner", "CreateTime", "UserName", "AccountId", "FriendId", "OperatorId", "DepartmentId" };
                        foreach (Dictionary<string, object> record in records)
                        {
                            cmd.Parameters.Clear();
                            cmd.CommandText = "DELETE FROM MsgData WHERE MsgId=@MsgId";
                            cmd.Parameters.AddWithValue("@MsgId", record.ContainsKey("MsgId") ? Convert.ToString(record["MsgId"]) : string.Empty);
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                            cmd.CommandText = "INSERT INTO MsgData (" + string.Join(",", columns) + ") VALUES (@" + string.Join(",@", columns) + ")";
                            foreach (string column in columns)
                            {
                                object value;
                                cmd.Parameters.AddWithValue("@" + column, record.TryGetValue(column, out value) && value != null ? value : DBNull.Value);
                            }
                            saved += cmd.ExecuteNonQuery();
                        }
                        tran.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog("SaveHistoryMsg: " + ex.ToString());
                saved = 0;
            }
            finally
            {
                dataLock.ExitWriteLock();
            }
            return saved;
        }

        #endregion

        #region 微信账号

        /// <summary>
        /// The stored chat accounts (users with a uin of their own) that the operator last worked
        /// with; an empty operator id gives all of them.
        /// </summary>
        public static List<UserItem> GetOwnerListByOperatorID(string operatorId)
        {
            List<UserItem> list = new List<UserItem>();
            string file = OpenDataFile(true);
            if (file == null)
                return list;
            try
            {
                dataLock.EnterReadLock();
                using (SQLiteConnection conn = new SQLiteConnection(GetSqliteConnectionString(file)))
                {
                    conn.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(conn))
                    {
                        cmd.CommandText = "SELECT id,uin,userName,nickName,remarkName,cName,owner,lastOperatorId FROM user WHERE uin<>''"
                            + (string.IsNullOrEmpty(operatorId) ? string.Empty : " AND lastOperatorId=@operatorId") + " ORDER BY id";
                        cmd.Parameters.Add("@operatorId", DbType.String).Value = operatorId ?? string.Empty;
                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                UserItem item = new UserItem();
                                item.id = Convert.ToInt32(reader["id"]);
                                item.Uin = Convert.ToString(reader["uin"]);
                                item.UserName = Convert.ToString(reader["userName"]);
                                item.NickName = Convert.ToString(reader["nickName"]);
                                item.RemarkName = Convert.ToString(reader["remarkName"]);
                                item.CName = Convert.ToString(reader["cName"]);
                                item.Owner = Convert.ToString(reader["owner"]);
                                item.LastOperatorId = Convert.ToString(reader["lastOperatorId"]);
                                list.Add(item);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog("GetOwnerListByOperatorID: " + ex.ToString());
            }
            finally
            {
                dataLock.ExitReadLock();
            }
            return list;
        }

        /// <summary>
        /// The stored contacts (users without a uin of their own) of one chat account.
        /// </summary>
        public static List<UserItem> GetFriendListByOwner(string owner)
        {
            List<UserItem> list = new List<UserItem>();
            string file = OpenDataFile(true);
            if (file == null)
                return list;
            try
            {
                dataLock.EnterReadLock();
                using (SQLiteConnection conn = new SQLiteConnection(GetSqliteConnectionString(file)))
                {
                    conn.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(conn))
                    {
                        cmd.CommandText = "SELECT id,userName,nickName,remarkName,cName,owner FROM user WHERE IFNULL(uin,'')='' AND owner=@owner ORDER BY id";
                        cmd.Parameters.Add("@owner", DbType.String).Value = owner ?? string.Empty;
                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                UserItem item = new UserItem();
                                item.id = Convert.ToInt32(reader["id"]);
                                item.UserName = Convert.ToString(reader["userName"]);
                                item.NickName = Convert.ToString(reader["nickName"]);
                                item.RemarkName = Convert.ToString(reader["remarkName"]);
                                item.CName = Convert.ToString(reader["cName"]);
                                item.Owner = Convert.ToString(reader["owner"]);
                                list.Add(item);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog("GetFriendListByOwner: " + ex.ToString());
            }
            finally
            {
                dataLock.ExitReadLock();
            }
            return list;
        }

        #endregion
    }
}
