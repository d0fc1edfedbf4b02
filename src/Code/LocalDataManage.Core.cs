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

        #endregion
    }
}
