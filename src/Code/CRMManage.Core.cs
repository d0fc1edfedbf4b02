/*
 * The base the CRMManage pieces stand on: the local database file (the same file LocalDataManage
 * opens, created with its tables on first use), its connection string, the lock the writers take
 * and the value readers the column updates use. Also the members other classes call that no piece
 * defines: the tag and tag-group saves, the tag, category and owner lists, the customer search and
 * the sync ticks (the highest ticks value stored in each synced table).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Threading;
using WeChat.DS;
using WeChat.Models;

namespace WeChat.Code
{
    public partial class CRMManage
    {
        private static readonly object dbLock = new object();

        #region 数据库

        /// <summary>
        /// The local database file, created with its tables when missing; null when it cannot be
        /// made.
        /// </summary>
        internal static string GetFile(bool isWxData)
        {
            return LocalDataManage.OpenDataFile(isWxData);
        }

        /// <summary>
        /// The connection string of the local database, or null when the file cannot be made.
        /// </summary>
        internal static string SetConStr(bool isWxData)
        {
            string file = GetFile(isWxData);
            return file == null ? null : PublicClass.GetSQLiteConnectionString(file);
        }

        internal static string getPath()
        {
            return SetConStr(true);
        }

        /// <summary>
        /// One lock for every CRMManage call that writes, whichever pair of names it uses.
        /// </summary>
        internal static void EnterDbLock()
        {
            Monitor.Enter(dbLock);
        }

        internal static void ExitDbLock()
        {
            Monitor.Exit(dbLock);
        }

        internal static void EnterDatabaseLock()
        {
            Monitor.Enter(dbLock);
        }

        internal static void ExitDatabaseLock()
        {
            Monitor.Exit(dbLock);
        }

        internal static void ClearLog()
        {
            LogHelper.ClearBigLogFile();
        }

        #endregion

        #region 值转换

        internal static string ReadString(object value)
        {
            return CheckData.Check_String(value);
        }

        internal static DateTime ReadDateTime(object value)
        {
            return CheckData.Check_DateTime(value);
        }

        internal static int ReadInt32(object value)
        {
            return CheckData.Check_Int(value);
        }

        internal static long ReadInt64(object value)
        {
            return CheckData.Check_Long(value);
        }

        internal static string ReadCheckedString(object value)
        {
            return CheckData.Check_String(value);
        }

        internal static DateTime ReadCheckedDateTime(object value)
        {
            return CheckData.Check_DateTime(value);
        }

        /// <summary>
        /// The keys UpdateBasicInfoColumns looks for; each is the name of the column it writes.
        /// </summary>
        private static class BasicInfoKeyValue
        {
            public const string FanContact = "FanContact";
            public const string ClueSource = "ClueSource";
            public const string AdNo = "AdNo";
            public const string FanSource = "FanSource";
            public const string PseudonymRemark = "PseudonymRemark";
            public const string Name = "Name";
            public const string RealName = "RealName";
            public const string NamePath = "NamePath";
            public const string NameFormat = "NameFormat";
            public const string PersonalProfile = "PersonalProfile";
            public const string Sex = "Sex";
            public const string Involvement = "Involvement";
            public const string ServiceStatus = "ServiceStatus";
            public const string Phone = "Phone";
            public const string SharedReading = "SharedReading";
            public const string FromGroupChat = "FromGroupChat";
            public const string FromNativeGroupChat = "FromNativeGroupChat";
            public const string Black = "Black";
            public const string IsE = "IsE";
            public const string Height = "Height";
            public const string Weight = "Weight";
            public const string Constellation = "Constellation";
            public const string FirstChatTime = "FirstChatTime";
            public const string Birthday = "Birthday";
            public const string Wechat = "Wechat";
            public const string WechatAdded = "WechatAdded";
            public const string Latitude = "Latitude";
            public const string Longitude = "Longitude";
            public const string BlockUpdate = "BlockUpdate";
            public const string OptLock = "OptLock";
            public const string FollowUpTime = "FollowUpTime";
            public const string FollowUp = "FollowUp";
        }

        #endregion

        #region 标签

        /// <summary>
        /// 更新本地标签
        /// </summary>
        public static bool UpdateLocalTag(List<TagItem> list)
        {
            if (list == null || list.Count == 0)
                return false;

            return SaveBatch("INSERT OR REPLACE INTO dbTag (Id,Name,DelFlag,GroupId,Other,Creator,Ticks) VALUES (@Id,@Name,@DelFlag,@GroupId,@Other,@Creator,@Ticks)",
                list, (cmd, item) =>
                {
                    cmd.Parameters.Add("@Id", DbType.Int32).Value = item.id;
                    cmd.Parameters.Add("@Name", DbType.String).Value = item.name;
                    cmd.Parameters.Add("@DelFlag", DbType.Int32).Value = item.delflag;
                    cmd.Parameters.Add("@GroupId", DbType.Int32).Value = item.groupid;
                    cmd.Parameters.Add("@Other", DbType.Int32).Value = item.other;
                    cmd.Parameters.Add("@Creator", DbType.Int32).Value = item.creator;
                    cmd.Parameters.Add("@Ticks", DbType.Int64).Value = item.ticks;
                }, "批量更新本地标签时错误：");
        }

        /// <summary>
        /// 更新本地标签分类
        /// </summary>
        public static bool UpdateLocalTagsGroup(List<TagsGroupItem> list)
        {
            if (list == null || list.Count == 0)
                return false;

            return SaveBatch("INSERT OR REPLACE INTO dbTagGroup (Id,Name,DelFlag,Creator,Ticks) VALUES (@Id,@Name,@DelFlag,@Creator,@Ticks)",
                list, (cmd, item) =>
                {
                    cmd.Parameters.Add("@Id", DbType.Int32).Value = item.id;
                    cmd.Parameters.Add("@Name", DbType.String).Value = item.name;
                    cmd.Parameters.Add("@DelFlag", DbType.Int32).Value = item.delflag;
                    cmd.Parameters.Add("@Creator", DbType.Int32).Value = item.creator;
                    cmd.Parameters.Add("@Ticks", DbType.Int64).Value = item.ticks;
                }, "批量更新本地标签分类时错误：");
        }

        /// <summary>
        /// The tags that are not deleted, keyed by tag id.
        /// </summary>
        public static Dictionary<int, TagItem> GetTags()
        {
            Dictionary<int, TagItem> tags = new Dictionary<int, TagItem>();
            Read("SELECT Id,Name,DelFlag,GroupId,Other,Creator,Ticks FROM dbTag WHERE DelFlag=0 ORDER BY Id", null, reader =>
            {
                TagItem item = new TagItem();
                item.id = CheckData.Check_Int(reader["Id"]);
                item.name = CheckData.Check_String(reader["Name"]);
                item.delflag = CheckData.Check_Int(reader["DelFlag"]);
                item.groupid = CheckData.Check_Int(reader["GroupId"]);
                item.other = CheckData.Check_Int(reader["Other"]);
                item.creator = CheckData.Check_Int(reader["Creator"]);
                item.ticks = CheckData.Check_Long(reader["Ticks"]);
                tags[item.id] = item;
            }, "读取本地标签时错误：");
            return tags;
        }


        /// <summary>
        /// The tag groups and the tags that are not deleted, for the tag window.
        /// </summary>
        public static TagsData GetTagsData()
        {
            TagsData data = new TagsData();
            Read("SELECT Id,Name FROM dbTagGroup WHERE DelFlag=0 ORDER BY Id", null, reader =>
                data.tbgroups.Rows.Add(CheckData.Check_Int(reader["Id"]), CheckData.Check_String(reader["Name"])), "读取本地标签分类时错误：");
            Read("SELECT GroupId,Id,Name FROM dbTag WHERE DelFlag=0 ORDER BY Id", null, reader =>
                data.tbtags.Rows.Add(CheckData.Check_Int(reader["GroupId"]), CheckData.Check_Int(reader["Id"]), CheckData.Check_String(reader["Name"])), "读取本地标签时错误：");
            return data;
        }

        #endregion

        #region 数据字典

        /// <summary>
        /// The dictionary entries of one kind that are not deleted, keyed by id (kind 1: the
        /// customer categories).
        /// </summary>
        public static Dictionary<int, DictionaryItem> GetCategorys(int kind)
        {
            Dictionary<int, DictionaryItem> items = new Dictionary<int, DictionaryItem>();
            Read("SELECT id,kind,title,remark,createtime,creator,lasteditor,lastedittime,ticks,delflag FROM dictionary WHERE kind=@kind AND delflag=0 ORDER BY id",
                cmd => cmd.Parameters.Add("@kind", DbType.Int32).Value = kind, reader =>
                {
                    DictionaryItem item = new DictionaryItem();
                    item.id = CheckData.Check_Int(reader["id"]);
                    item.kind = CheckData.Check_Int(reader["kind"]);
                    item.title = CheckData.Check_String(reader["title"]);
                    item.remark = CheckData.Check_String(reader["remark"]);
                    item.createtime = CheckData.Check_DateTime(reader["createtime"]);
                    item.creator = CheckData.Check_Int(reader["creator"]);
                    item.lasteditor = CheckData.Check_Int(reader["lasteditor"]);
                    item.lastedittime = CheckData.Check_DateTime(reader["lastedittime"]);
                    item.ticks = CheckData.Check_Long(reader["ticks"]);
                    item.delflag = CheckData.Check_Int(reader["delflag"]);
                    items[item.id] = item;
                }, "读取本地数据字典时错误：");
            return items;
        }

        #endregion

        #region 客户资料

        /// <summary>
        /// The chat accounts that own stored customers, keyed by owner uin; an empty owner gives
        /// all of them, otherwise only that owner.
        /// </summary>
        public static Dictionary<string, WXOwnerItem> GetWXOwners(string owneruin)
        {
            Dictionary<string, WXOwnerItem> owners = new Dictionary<string, WXOwnerItem>();
            string sql = "SELECT owneruin,max(wxowner) AS wxowner FROM t_basicinfo WHERE delflag=0 AND owneruin<>''";
            if (!string.IsNullOrEmpty(owneruin))
                sql += " AND owneruin=@owneruin";
            Read(sql + " GROUP BY owneruin", cmd => cmd.Parameters.Add("@owneruin", DbType.String).Value = owneruin ?? string.Empty, reader =>
            {
                WXOwnerItem item = new WXOwnerItem();
                item.owneruin = CheckData.Check_String(reader["owneruin"]);
                item.wxowner = CheckData.Check_String(reader["wxowner"]);
                owners[item.owneruin] = item;
            }, "读取本地微信账号时错误：");
            return owners;
        }

        /// <summary>
        /// One page (1-based) of the customers that are not deleted, created between begin and end,
        /// whose remark name, nickname, chat number, mobile or QQ holds the keyword (when given)
        /// and whose category is the filter's (when it is a category id other than 0), newest id
        /// first. recordCount receives the number of matches over all pages.
        /// </summary>
        public static CRMBasicInfo SearchBasicInfoData(int pageIndex, int pageSize, ref int recordCount, DateTime begin, DateTime end, string keyword, string category)
        {
            CRMBasicInfo data = new CRMBasicInfo();
            int categoryId = CheckData.Check_Int(category);
            string where = " WHERE delflag=0 AND createtime BETWEEN @begin AND @end";
            if (!string.IsNullOrEmpty(keyword))
                where += " AND (remarkname LIKE @keyword OR nickname LIKE @keyword OR wxnum LIKE @keyword OR mobile LIKE @keyword OR qq LIKE @keyword)";
            if (categoryId != 0)
                where += " AND category=@category";
            Action<SQLiteCommand> bind = cmd =>
            {
                cmd.Parameters.Add("@begin", DbType.DateTime).Value = begin;
                cmd.Parameters.Add("@end", DbType.DateTime).Value = end;
                cmd.Parameters.Add("@keyword", DbType.String).Value = "%" + keyword + "%";
                cmd.Parameters.Add("@category", DbType.Int32).Value = categoryId;
                cmd.Parameters.Add("@size", DbType.Int32).Value = pageSize;
                cmd.Parameters.Add("@skip", DbType.Int32).Value = (pageIndex - 1) * pageSize;
            };

            int count = 0;
            Read("SELECT count(1) AS total FROM t_basicinfo" + where, bind, reader => count = CheckData.Check_Int(reader["total"]), "查询本地客户资料时错误：");
            recordCount = count;

            DataTable table = data.BasicInfo;
            Read("SELECT id,uid,remarkname,nickname,wxnum,wxowner,owneruin,sex,age,birthday,married,address,job,education,income,mobile,qq,tags,category,remark,createtime,creator,lasteditor,lastedittime,ticks,delflag FROM t_basicinfo"
                + where + " ORDER BY id DESC LIMIT @size OFFSET @skip", bind, reader =>
            {
                DataRow row = table.NewRow();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    if (!reader.IsDBNull(i))
                        row[reader.GetName(i)] = reader.GetValue(i);
                }
                table.Rows.Add(row);
            }, "查询本地客户资料时错误：");
            data.AcceptChanges();
            return data;
        }

        #endregion

        #region 客户子资料

        /// <summary>
        /// The customer's purchase record (null when it has none).
        /// </summary>
        public static ConsumeItem GetConsumeItem(int pid)
        {
            return ReadChild<ConsumeItem>("t_consume", pid, "读取本地消费信息时错误：");
        }

        /// <summary>
        /// The customer's social-circle record (null when it has none).
        /// </summary>
        public static FriendCircleItem GetFriendCircleItem(int pid)
        {
            return ReadChild<FriendCircleItem>("friend_circle", pid, "读取本地朋友圈信息时错误：");
        }

        /// <summary>
        /// The customer's needs record (null when it has none).
        /// </summary>
        public static DemandItem GetDemandItem(int pid)
        {
            return ReadChild<DemandItem>("Demand", pid, "读取本地需求信息时错误：");
        }

        /// <summary>
        /// The customer record of a chat contact: the first one not deleted that the contact's
        /// account (owneruin) holds under the contact's nickname (null when it has none).
        /// </summary>
        public static BasicInfoItem GetBasicInfoItem(string owneruin, string nickname)
        {
            return ReadFirst<BasicInfoItem>("SELECT * FROM t_basicinfo WHERE owneruin=@owneruin AND nickname=@nickname AND delflag=0 ORDER BY id LIMIT 1", cmd =>
            {
                cmd.Parameters.Add("@owneruin", DbType.String).Value = owneruin;
                cmd.Parameters.Add("@nickname", DbType.String).Value = nickname;
            }, "读取本地客户资料时错误：");
        }

        /// <summary>
        /// The first record of the table that belongs to the customer and is not deleted; the
        /// table name is always one of the fixed names above.
        /// </summary>
        private static T ReadChild<T>(string table, int pid, string error) where T : class, new()
        {
            return ReadFirst<T>("SELECT * FROM " + table + " WHERE pid=@pid AND delflag=0 ORDER BY id LIMIT 1", cmd => cmd.Parameters.Add("@pid", DbType.Int32).Value = pid, error);
        }

        private static T ReadFirst<T>(string sql, Action<SQLiteCommand> bind, string error) where T : class, new()
        {
            T item = null;
            Read(sql, bind, reader =>
            {
                DataTable data = new DataTable();
                for (int i = 0; i < reader.FieldCount; i++)
                    data.Columns.Add(reader.GetName(i), typeof(object));
                DataRow row = data.NewRow();
                for (int i = 0; i < reader.FieldCount; i++)
                    row[i] = reader.GetValue(i);
                item = CheckData.ConvertToModel<T>(row);
            }, error);
            return item;
        }

        #endregion

        #region 同步时间戳

        public static long GetTagSynchTick()
        {
            return GetSynchTick("dbTag");
        }

        public static long GetTagsGroupSynchTick()
        {
            return GetSynchTick("dbTagGroup");
        }

        public static long GetBasicInfoSynchTick()
        {
            return GetSynchTick("t_basicinfo");
        }

        public static long GetConsumeSynchTick()
        {
            return GetSynchTick("t_consume");
        }

        public static long GetFriendCircleSynchTick()
        {
            return GetSynchTick("friend_circle");
        }

        public static long GetDemandSynchTick()
        {
            return GetSynchTick("Demand");
        }

        public static long GetDictionarySynchTick()
        {
            return GetSynchTick("dictionary");
        }

        /// <summary>
        /// The highest ticks value in the table, 0 when it is empty or cannot be read. The table
        /// name is always one of the fixed names above.
        /// </summary>
        private static long GetSynchTick(string table)
        {
            long ticks = 0;
            Read("SELECT max(ticks) AS ticks FROM " + table, null, reader => ticks = CheckData.Check_Long(reader["ticks"]), "读取本地同步时间时错误：");
            return ticks;
        }

        #endregion

        /// <summary>
        /// Runs the statement once per item, with the parameters the bind step adds, in one
        /// transaction under the database lock; true only after the commit. Failures are logged.
        /// </summary>
        private static bool SaveBatch<T>(string sql, List<T> list, Action<SQLiteCommand, T> bind, string error)
        {
            string file = GetFile(true);
            if (file == null)
                return false;
            try
            {
                EnterDatabaseLock();
                using (SQLiteConnection conn = new SQLiteConnection(PublicClass.GetSQLiteConnectionString(file)))
                {
                    conn.Open();
                    using (SQLiteTransaction transaction = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                        {
                            foreach (T item in list)
                            {
                                cmd.Parameters.Clear();
                                bind(cmd, item);
                                cmd.ExecuteNonQuery();
                            }
                        }
                        transaction.Commit();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log(error + ex.ToString());
                return false;
            }
            finally
            {
                ExitDatabaseLock();
            }
        }

        /// <summary>
        /// Runs the query under the database lock and hands each row to read. Failures are
        /// logged and leave what was read so far.
        /// </summary>
        private static void Read(string sql, Action<SQLiteCommand> bind, Action<SQLiteDataReader> read, string error)
        {
            string file = GetFile(true);
            if (file == null)
                return;
            try
            {
                EnterDatabaseLock();
                using (SQLiteConnection conn = new SQLiteConnection(PublicClass.GetSQLiteConnectionString(file)))
                {
                    conn.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        if (bind != null)
                            bind(cmd);
                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                                read(reader);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log(error + ex.ToString());
            }
            finally
            {
                ExitDatabaseLock();
            }
        }
    }
}
