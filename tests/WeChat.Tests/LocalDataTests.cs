using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using WeChat.Code;
using WeChat.DS;
using WeChat.Models;
using Xunit;

namespace WeChat.Tests
{
    /// <summary>
    /// CRMManage and LocalDataManage on a fresh local database: each test deletes the file, so the
    /// first call makes it again from the schema.
    /// </summary>
    [Collection("LocalDatabase")]
    public class LocalDataTests
    {
        private static readonly DateTime Day = new DateTime(2024, 3, 5);

        public LocalDataTests()
        {
            SQLiteConnection.ClearAllPools();
            File.Delete(Config.getDBPath(true));
        }

        private static void Exec(string sql, params object[] values)
        {
            using (SQLiteConnection conn = new SQLiteConnection(PublicClass.GetSQLiteConnectionString(Config.getDBPath(true))))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                cmd.ExecuteNonQuery();
            }
        }

        private static BasicInfoItem Customer(int id, string uid, string remarkname, string mobile, int category)
        {
            return new BasicInfoItem { id = id, uid = uid, remarkname = remarkname, mobile = mobile, category = category, createtime = Day, ticks = id * 10 };
        }

        private static CRMBasicInfo Search(string keyword, string category, out int total)
        {
            total = 0;
            return CRMManage.SearchBasicInfoData(1, 10, ref total, Day.AddDays(-1), Day.AddDays(1), keyword, category);
        }

        [Fact]
        public void Customers_SavedBatchIsFoundAndResentCustomerReplacesIt()
        {
            Assert.True(CRMManage.UpdateLocalBasicInfo(new List<BasicInfoItem> { Customer(1, "u1", "张三", "13800000001", 2), Customer(2, "u2", "李四", "13900000002", 1) }));
            CRMBasicInfo all = Search("", "0", out int total);
            Assert.Equal(2, total);
            Assert.Equal("张三", all.BasicInfo.FindByid(1)["remarkname"]);
            Assert.Equal(2, Search("1380", "0", out total).BasicInfo.FindByid(1)["category"]);
            Assert.Equal(1, total);
            Assert.NotNull(Search("", "1", out total).BasicInfo.FindByid(2));
            Assert.Equal(1, total);

            Assert.True(CRMManage.UpdateLocalBasicInfo(new List<BasicInfoItem> { Customer(1, "u1", "张三丰", "13800000001", 2) }));
            all = Search("", "0", out total);
            Assert.Equal(2, total);
            Assert.Equal("张三丰", all.BasicInfo.FindByid(1)["remarkname"]);
            Assert.Equal(20L, CRMManage.GetBasicInfoSynchTick());
        }

        [Fact]
        public void EmptyBatch_ReturnsFalseAndWritesNothing()
        {
            Assert.False(CRMManage.UpdateLocalBasicInfo(new List<BasicInfoItem>()));
            Assert.False(CRMManage.UpdateLocalConsume(null));
            Assert.False(CRMManage.UpdateLocalTag(new List<TagItem>()));
            Search("", "0", out int total);
            Assert.Equal(0, total);
            Assert.Equal(0L, CRMManage.GetConsumeSynchTick());
            Assert.Empty(CRMManage.GetTags());
        }

        [Fact]
        public void ResentOrder_ReplacesTheStoredOne()
        {
            Assert.True(CRMManage.UpdateLocalConsume(new List<ConsumeItem> { new ConsumeItem { id = 7, pid = 1, habit = "tea", ticks = 5 } }));
            Assert.True(CRMManage.UpdateLocalConsume(new List<ConsumeItem> { new ConsumeItem { id = 7, pid = 1, habit = "coffee", ticks = 6 } }));
            ConsumeItem stored = CRMManage.GetConsumeItem(1);
            Assert.Equal(7, stored.id);
            Assert.Equal("coffee", stored.habit);
            Assert.Equal(6L, CRMManage.GetConsumeSynchTick());
        }

        [Fact]
        public void TagsAndCategories_ReadBackWithoutDeletedOnes()
        {
            Assert.True(CRMManage.UpdateLocalTag(new List<TagItem> { new TagItem { id = 3, name = "VIP", groupid = 1, ticks = 30 }, new TagItem { id = 4, name = "old", delflag = 1, ticks = 40 } }));
            Assert.True(CRMManage.UpdateLocalTagsGroup(new List<TagsGroupItem> { new TagsGroupItem { id = 1, name = "等级", ticks = 9 } }));
            Assert.True(CRMManage.UpdateLocalDictionary(new List<DictionaryItem> { new DictionaryItem { id = 5, kind = 1, title = "大客户" }, new DictionaryItem { id = 6, kind = 2, title = "other" } }));

            Dictionary<int, TagItem> tags = CRMManage.GetTags();
            Assert.Equal(new[] { 3 }, tags.Keys.ToArray());
            Assert.Equal("VIP", tags[3].name);
            Assert.Equal(1, tags[3].groupid);
            Assert.Equal(40L, CRMManage.GetTagSynchTick());
            Assert.Equal(9L, CRMManage.GetTagsGroupSynchTick());
            Dictionary<int, DictionaryItem> categories = CRMManage.GetCategorys(1);
            Assert.Equal(new[] { 5 }, categories.Keys.ToArray());
            Assert.Equal("大客户", categories[5].title);
        }

        [Fact]
        public void ReportCounters_CountTheInsertedMessages()
        {
            Assert.Equal(new int[6], LocalDataManage.GetAllCount());
            string insert = "INSERT INTO chatmsg (Isconsult,IsSend,Status,CustomerId,SendTime,Chattype) VALUES (@p0,@p1,@p2,'c1',@p3,@p4)";
            Exec(insert, 0, 0, 1, Day.AddHours(9).Ticks, "1");
            Exec(insert, 0, 1, 2, Day.AddHours(10).Ticks, "5");
            Exec(insert, 0, 0, 3, Day.AddHours(11).Ticks, "5");
            Exec(insert, 1, 1, 4, Day.AddHours(12).Ticks, "1");
            Exec(insert, 0, 1, 2, Day.AddDays(-1).AddHours(8).Ticks, "5");

            int[] all = LocalDataManage.GetAllCount();
            Assert.Equal(2, all[0]);
            Assert.Equal(3, all[1]);
            Assert.Equal(1, all[4]);

            DataTable counts = LocalDataManage.GetDataCount(Day.AddDays(-1), Day).CountList;
            Func<string, string, int> count = (date, type) => counts.Select("Date='" + date + "' AND ChatType='" + type + "'").Select(r => (int)r["Count"]).Single();
            Assert.Equal(2, count("2024-03-05", "全部发送"));
            Assert.Equal(1, count("2024-03-05", "站外发送"));
            Assert.Equal(1, count("2024-03-05", "站外接收"));
            Assert.Equal(1, count("2024-03-04", "全部发送"));
            Assert.Equal(0, count("2024-03-04", "站外接收"));
            // A range within one day whose start is later than its end still counts that day.
            Assert.NotEmpty(LocalDataManage.GetDataCount(Day.AddHours(15), Day.AddHours(9)).CountList.Select("Date='2024-03-05'"));

            // The account report counts that account's received messages per category and from
            // the talkers its NickName table lists. The categories are the ones BaseTests saves, so
            // neither test changes what the other reads when they run side by side.
            Config.FriendCategory = "VIP|新客户|a b";
            Exec("CREATE TABLE messages_7 (StrTalker TEXT, TalkerID INTEGER, CreateTime INTEGER, IsSend INTEGER)");
            Exec("CREATE TABLE NickName_7 (UserName TEXT)");
            Exec("INSERT INTO NickName_7 VALUES ('s1')");
            Exec("INSERT INTO Categories VALUES ('s1','1001','VIP')");
            Exec("INSERT INTO messages_7 VALUES ('s1',0,@p0,0)", Day.AddHours(9).Ticks);
            DataTable account = LocalDataManage.GetDataCountByWAccountID(Day, Day, 7, "1001").MessageCount;
            Assert.Equal(1, account.Select("DATATYPE='VIP'").Single()["CNT"]);
            Assert.Equal(1, account.Select("DATATYPE='Secretary'").Single()["CNT"]);
        }
    }
}
