/*
 * Reads one contact row from the WCMessage table of a local SQLite file into a UserItem. Both
 * methods take the same path. GetFileOrCreate supplies the database file, the shared databaseLock
 * is taken in read mode, and a connection and transaction are opened. A select is then built from
 * text fragments chosen by which inputs are empty, and the first row read is copied field by
 * field. Any exception is passed to WriteLog and swallowed, and the lock is released in finally on
 * every path after it was taken.
 */
using System;
using System.Data.SQLite;
using WeChat.Models;

namespace WeChat.Code
{
    public partial class LocalDataManage
    {

        /// <summary>
        /// Returns the first row read for the given nickname and talker text. It returns null when
        /// no file is available, when no row is read, or when the query fails before a row is
        /// mapped.
        /// </summary>
        public static UserItem GetUserItemByNickName(string nickname, string alias, string owner)
        {
            UserItem rlt = null;
            // GetFileOrCreate is called with true. A null result ends the call before the lock is
            // entered, so no ExitReadLock runs without a matching EnterReadLock.
            var dbFile = GetFileOrCreate(true);
            if (dbFile == null)
            {
                return null;
            }
            // Entered just before the try, so the finally only releases a lock this call actually
            // holds.
            databaseLock.EnterReadLock();
            try
            {
                using (var conn = new SQLiteConnection(GetSqliteConnectionString(dbFile)))
                {
                    conn.Open();

                    // The transaction only wraps a read. It is committed after the reader and
                    // command are disposed. If an exception skips the Commit, leaving the using
                    // block disposes it uncommitted.
                    using (SQLiteTransaction transaction = conn.BeginTransaction())
                    {
                        using (SQLiteCommand command = new SQLiteCommand(conn))
                        {
                            var sql = "select * from WCMessage where (nickname = @nickname ";

                            // An empty or null alias appends a prefix match built from that same
                            // alias value. With alias set to "", the pattern becomes '' || '%',
                            // which is just '%' and matches any non-null talker. A non-empty alias
                            // appends an exact comparison instead.
                            if (String.IsNullOrEmpty(alias))
                            {
                                sql += "or talker like @talker || '%' ";
                            }
                            else
                            {
                                sql += "or talker = @talker ";
                            }
                            command.CommandText = sql;
                            // Inputs are bound as parameters rather than spliced into the SQL
                            // text, so quotes inside a nickname or alias stay data.
                            command.Parameters.Add("@nickname", System.Data.DbType.String).Value = nickname;
                            command.Parameters.Add("@talker", System.Data.DbType.String).Value = alias;
                            command.Parameters.Add("@owner", System.Data.DbType.String).Value = owner;
                            using (SQLiteDataReader reader = command.ExecuteReader())
                            {
                                // The body ends with break, so only the first row returned is
                                // mapped and any later rows are never read. If no row comes back,
                                // rlt stays null.
                                while (reader.Read())
                                {
                                    rlt = new UserItem();
                                    // Convert.ToInt32 throws on a DBNull value. A null in id,
                                    // flag, chatroomnotify, usetype, chatroomversion or
                                    // personalcard therefore jumps to the catch after rlt was
                                    // created, and that partly filled object is returned.
                                    rlt.UsernameId = Convert.ToInt32(reader["id"]);
                                    rlt.Username = AsString(reader["talker"]);
                                    rlt.Nickname = AsString(reader["nickname"]);
                                    rlt.DesPinyinFull = AsString(reader["desPinyinFull"]);
                                    rlt.DesPinyinHead = AsString(reader["desPinyinHead"]);
                                    rlt.Alias = AsString(reader["alias"]);
                                    rlt.ConRemark = AsString(reader["conRemark"]);
                                    rlt.Type = AsString(reader["type"]);
                                    rlt.SmallHeadImgUrl = AsString(reader["smallHeadImgUrl"]);
                                    rlt.BigHeadImgUrl = AsString(reader["bigHeadImgUrl"]);
                                    rlt.MemberNames = AsString(reader["MemberNames"]);
                                    rlt.Flag = Convert.ToInt32(reader["flag"]);
                                    rlt.ChatRoomNotify = Convert.ToInt32(reader["chatroomnotify"]);
                                    rlt.UseType = Convert.ToInt32(reader["usetype"]);
                                    rlt.ChatRoomVersion = Convert.ToInt32(reader["chatroomversion"]);
                                    rlt.QuanPin = AsString(reader["quanpin"]);
                                    rlt.PyInitial = AsString(reader["pyinitial"]);
                                    rlt.Source = AsString(reader["source"]);
                                    rlt.ChatRoomOwner = AsString(reader["chatroomowner"]);
                                    rlt.PersonalCard = Convert.ToInt32(reader["personalcard"]);
                                    rlt.p3 = AsString(reader["p3"]);
                                    rlt.P4 = AsString(reader["p4"]);
                                    rlt.RemarkPyInitial = AsString(reader["RemarkPyInitial"]);
                                    rlt.RemarkQuanPin = AsString(reader["RemarkQuanPin"]);
                                    break;
                                }

                            }
                        }
                        transaction.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text is logged and not rethrown. A caller can't tell a failed
                // query from a search that found nothing, since both can yield null.
                WriteLog("获取微信用户数据异常：" + ex.ToString());
            }
            finally
            {
                databaseLock.ExitReadLock();
            }
            return rlt;
        }

        /// <summary>
        /// Works like GetUserItemByNickName with two differences. A positive seq adds a MesLocalID
        /// fragment, and the talker fragment is added only when nickname or alias has text.
        /// </summary>
        public static UserItem GetUserItemByNickNameSeq(string nickname, string alias, long seq, string owner)
        {
            UserItem rlt = null;
            var dbFile = GetFileOrCreate(true);
            if (dbFile == null)
            {
                return null;
            }
            databaseLock.EnterReadLock();
            try
            {
                using (var conn = new SQLiteConnection(GetSqliteConnectionString(dbFile)))
                {
                    conn.Open();

                    using (SQLiteTransaction transaction = conn.BeginTransaction())
                    {
                        using (SQLiteCommand command = new SQLiteCommand(conn))
                        {
                            var sql = "select * from WCMessage where (nickname = @nickname ";
                            // A seq of zero or below adds no MesLocalID text. The @MesLocalID
                            // parameter is still bound further down in that case.
                            if (seq > 0)
                            {
                                sql += "MesLocalID = @MesLocalID ";
                            }


                            // When nickname and alias are both empty, the talker fragment is left
                            // out. The catch-all '%' pattern of the first method therefore can't
                            // arise here.
                            if (!String.IsNullOrEmpty(nickname) || !String.IsNullOrEmpty(alias))
                            {
                                if (String.IsNullOrEmpty(alias))
                                {
                                    sql += "or talker like @talker || '%' ";
                                }
                                else
                                {
                                    sql += "or talker = @talker ";
                                }
                            }


                            command.CommandText = sql;
                            command.Parameters.Add("@nickname", System.Data.DbType.String).Value = nickname;
                            command.Parameters.Add("@talker", System.Data.DbType.String).Value = alias;
                            command.Parameters.Add("@owner", System.Data.DbType.String).Value = owner;
                            // Bound as Int64 to match the long parameter, so a large seq value is
                            // not narrowed before it reaches SQLite.
                            command.Parameters.Add("@MesLocalID", System.Data.DbType.Int64).Value = seq;
                            using (SQLiteDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // Maps the same columns as the first method, in a different
                                    // order. The order has no effect because each assignment reads
                                    // its own column. Only alias is set before the Convert.ToInt32
                                    // of id, so on a conversion failure a different set of fields
                                    // is filled.
                                    rlt = new UserItem();
                                    rlt.Alias = AsString(reader["alias"]);
                                    rlt.UsernameId = Convert.ToInt32(reader["id"]);
                                    rlt.Username = AsString(reader["talker"]);
                                    rlt.Nickname = AsString(reader["nickname"]);
                                    rlt.DesPinyinFull = AsString(reader["desPinyinFull"]);
                                    rlt.DesPinyinHead = AsString(reader["desPinyinHead"]);

                                    rlt.PyInitial = AsString(reader["pyinitial"]);
                                    rlt.QuanPin = AsString(reader["quanpin"]);
                                    rlt.ConRemark = AsString(reader["conRemark"]);
                                    rlt.Type = AsString(reader["type"]);
                                    rlt.SmallHeadImgUrl = AsString(reader["smallHeadImgUrl"]);
                                    rlt.BigHeadImgUrl = AsString(reader["bigHeadImgUrl"]);
                                    rlt.MemberNames = AsString(reader["MemberNames"]);
                                    rlt.Flag = Convert.ToInt32(reader["flag"]);
                                    rlt.ChatRoomNotify = Convert.ToInt32(reader["chatroomnotify"]);
                                    rlt.UseType = Convert.ToInt32(reader["usetype"]);
                                    rlt.ChatRoomVersion = Convert.ToInt32(reader["chatroomversion"]);
                                    rlt.Source = AsString(reader["source"]);
                                    rlt.ChatRoomOwner = AsString(reader["chatroomowner"]);
                                    rlt.PersonalCard = Convert.ToInt32(reader["personalcard"]);
                                    rlt.p3 = AsString(reader["p3"]);
                                    rlt.P4 = AsString(reader["p4"]);
                                    rlt.RemarkPyInitial = AsString(reader["RemarkPyInitial"]);
                                    rlt.RemarkQuanPin = AsString(reader["RemarkQuanPin"]);
                                    break;
                                }

                            }
                        }
                        transaction.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog("获取微信用户数据异常：" + ex.ToString());
            }
            finally
            {
                // Released in finally, so an early break, a normal return or a caught exception
                // all leave databaseLock free for other readers and writers.
                databaseLock.ExitReadLock();
            }
            return rlt;
        }
    }
}
