/*
 * 知识库数据: the knowledge base categories and entries in the local database file (tables
 * KnowledgeType and Knowledge), the page the knowledge window shows, the dictionary the robot reply
 * searches, and the file the window exports and imports (JSON: the categories and the entries).
 * Each write stamps the row's ticks, so the sync ticks are the highest ticks stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeChat.Models;

namespace WeChat.Code
{
    public class KnowledgeManage
    {
        private static readonly object dbLock = new object();

        private static SQLiteConnection Open()
        {
            SQLiteConnection conn = new SQLiteConnection(PublicClass.GetSQLiteConnectionString(LocalDataManage.OpenDataFile(true)));
            conn.Open();
            return conn;
        }

        private static SQLiteCommand Command(SQLiteConnection conn, string sql, params object[] values)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd;
        }

        private static long Execute(string sql, params object[] values)
        {
            lock (dbLock)
            {
                using (SQLiteConnection conn = Open())
                using (SQLiteCommand cmd = Command(conn, sql, values))
                {
                    cmd.ExecuteNonQuery();
                    return conn.LastInsertRowId;
                }
            }
        }

        private static DataTable Query(string sql, params object[] values)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteCommand cmd = Command(conn, sql, values))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
            {
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        private static List<T> ToList<T>(DataTable table) where T : new()
        {
            List<T> list = new List<T>();
            foreach (DataRow row in table.Rows)
                list.Add(CheckData.ConvertToModel<T>(row));
            return list;
        }

        #region 分类

        public static List<KnowledgeType> GetKnowledgeTypeList()
        {
            return ToList<KnowledgeType>(Query("select id, pid, name from KnowledgeType order by id"));
        }

        public static long AddKnowledgeType(string name, long pid)
        {
            return Execute("insert into KnowledgeType (pid, name, ticks) values (@p0, @p1, @p2)", pid, name, DateTime.Now.Ticks);
        }

        public static void UpdateKnowledgeType(long id, string name)
        {
            Execute("update KnowledgeType set name = @p1, ticks = @p2 where id = @p0", id, name, DateTime.Now.Ticks);
        }

        /// <summary>
        /// The entries of the category move to the top level (typeid 0).
        /// </summary>
        public static void DeleteKnowledgeType(long id)
        {
            Execute("delete from KnowledgeType where id = @p0; update Knowledge set typeid = 0, ticks = @p1 where typeid = @p0", id, DateTime.Now.Ticks);
        }

        public static long GetKnowledgeTypeSynchTick()
        {
            return CheckData.Check_Long(Query("select max(ticks) from KnowledgeType").Rows[0][0]);
        }

        #endregion

        #region 知识

        /// <summary>
        /// Every entry by id, the dictionary the robot reply searches.
        /// </summary>
        public static Dictionary<long, Knowledge> GetKnowledgeDic()
        {
            Dictionary<long, Knowledge> dic = new Dictionary<long, Knowledge>();
            foreach (Knowledge item in ToList<Knowledge>(Query("select * from Knowledge order by id")))
                dic[item.id] = item;
            return dic;
        }

        /// <summary>
        /// One page of entries: typeid 0 is every category; where is appended to the condition and
        /// order follows "order by" (id when empty).
        /// </summary>
        public static DataTable GetKnowledgePage(int pageIndex, int pageSize, long typeid, string where, string order, ref int recordCount)
        {
            string condition = " where 1 = 1" + (typeid > 0 ? " and typeid = @p0" : "") + where;
            recordCount = (int)CheckData.Check_Long(Query("select count(*) from Knowledge" + condition, typeid).Rows[0][0]);
            return Query("select * from Knowledge" + condition + " order by " + (string.IsNullOrEmpty(order) ? "id" : order) + " limit @p1 offset @p2", typeid, pageSize, (Math.Max(pageIndex, 1) - 1) * pageSize);
        }

        /// <summary>
        /// Adds the entry when its id is 0, else updates it; answers the id.
        /// </summary>
        public static long SaveKnowledge(Knowledge item)
        {
            object[] values = { item.typeid, item.question, item.answer, item.keywords, item.span1, item.answer1, item.span2, item.answer2, item.span3, item.answer3, DateTime.Now.Ticks, item.id };
            if (item.id == 0)
                return Execute("insert into Knowledge (typeid, question, answer, keywords, span1, answer1, span2, answer2, span3, answer3, ticks) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)", values);
            Execute("update Knowledge set typeid = @p0, question = @p1, answer = @p2, keywords = @p3, span1 = @p4, answer1 = @p5, span2 = @p6, answer2 = @p7, span3 = @p8, answer3 = @p9, ticks = @p10 where id = @p11", values);
            return item.id;
        }

        public static void DeleteKnowledge(List<long> ids)
        {
            foreach (long id in ids)
                Execute("delete from Knowledge where id = @p0", id);
        }

        public static long GetKnowledgeSynchTick()
        {
            return CheckData.Check_Long(Query("select max(ticks) from Knowledge").Rows[0][0]);
        }

        #endregion

        #region 导入导出

        public static void ExportKnowledge(string filename)
        {
            JObject file = new JObject();
            file.Add("types", JArray.FromObject(GetKnowledgeTypeList()));
            file.Add("items", JArray.FromObject(new List<Knowledge>(GetKnowledgeDic().Values)));
            File.WriteAllText(filename, file.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// Adds the file's categories and entries; a category whose name exists is joined to it.
        /// ignore skips an entry whose question is already stored, importall adds it again.
        /// Answers the number of entries added.
        /// </summary>
        public static int ImportKnowledge(string filename, ImportMode mode)
        {
            JObject file = JObject.Parse(File.ReadAllText(filename, Encoding.UTF8));
            Dictionary<string, long> typeByName = new Dictionary<string, long>();
            foreach (KnowledgeType type in GetKnowledgeTypeList())
                typeByName[type.name ?? ""] = type.id;
            Dictionary<long, long> typeIds = new Dictionary<long, long>();
            foreach (KnowledgeType type in file["types"].ToObject<List<KnowledgeType>>())
            {
                long id;
                if (!typeByName.TryGetValue(type.name ?? "", out id))
                    id = typeByName[type.name ?? ""] = AddKnowledgeType(type.name, 0);
                typeIds[type.id] = id;
            }
            HashSet<string> questions = new HashSet<string>();
            foreach (Knowledge item in GetKnowledgeDic().Values)
                questions.Add(item.question ?? "");
            int count = 0;
            foreach (Knowledge item in file["items"].ToObject<List<Knowledge>>())
            {
                if (mode == ImportMode.ignore && questions.Contains(item.question ?? ""))
                    continue;
                long typeid;
                item.typeid = typeIds.TryGetValue(item.typeid, out typeid) ? typeid : 0;
                item.id = 0;
                SaveKnowledge(item);
                questions.Add(item.question ?? "");
                count++;
            }
            return count;
        }

        #endregion
    }
}
