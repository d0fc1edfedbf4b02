using System;
using System.Linq;
using WeChat.DS;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Threading;

namespace WeChat.Code
{
    public partial class LocalDataManage
    {
        /// <summary>
        /// The locks are created here so they exist before any member uses them.
        /// </summary>
        static LocalDataManage()
        {
            dataLock = new ReaderWriterLockSlim();
            syncRoot = new object();
        }

        /// <summary>
        /// 获取所有操作日志
        /// </summary>
        /// <returns></returns>
        public static DataOperatorLog GetOperatorLog(DateTime begin, DateTime end)
        {
            DataOperatorLog dt = new DataOperatorLog();
            string strconn = OpenDataFile(true);
            // Without a data file the caller gets an empty set.
            if (strconn == null)
            {
                return dt;
            }
            // A reversed range returns an empty set without opening the file.
            if (begin > end)
            {
                return dt;
            }
            try
            {
                // Only one thread at a time can hold the upgradeable lock, so these reads run one
                // after another. Plain readers can still run alongside.
                dataLock.EnterUpgradeableReadLock();
                using (SQLiteConnection conn = new SQLiteConnection(GetSqliteConnectionString(strconn)))
                {
                    conn.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(conn))
                    {
                        SQLiteParameter param1 = new SQLiteParameter("@begin", DbType.DateTime);
                        SQLiteParameter param2 = new SQLiteParameter("@end", DbType.DateTime);

                        cmd.Parameters.Add(param1);
                        cmd.Parameters.Add(param2);

                        param1.Value = begin;
                        param2.Value = end;

                        // The ? placeholders bind by position, so the parameters must be added in
                        // begin, end order. Rows are sorted by begin time so each login is paired
                        // with the logout that follows it.
                        cmd.CommandText = "select operatoraccount,operatorips,operatorbegintime,operatorendtime,operatorip,operatorOsType,root from tblWXOperatorLog where operatorbegintime>=? and operatorendtime<=? and operatorendtime<> '0001-01-01 00:00:00' order by operatorbegintime asc";
                        string name = string.Empty;
                        string ips = "";
                        string oss = "";
                        int root = 0;
                        DateTime time = DateTime.MinValue;
                        using (SQLiteDataReader r = cmd.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                name = Convert.ToString(r["operatoraccount"]);
                                oss = Convert.ToString(r["operatorOsType"]);
                                ips = Convert.ToString(r["operatorips"]);
                                root = Convert.ToInt32(r["root"]);
                                time = Convert.ToDateTime(r["operatorbegintime"]);
                                DataRow[] s;
                                // Root 0 opens a session and root 4 closes the account's latest
                                // one. Any other root value is ignored.
                                if (root == 0)
                                {
                                    // The last matching row is treated as the account's latest
                                    // session. Quotes are doubled so a name with an apostrophe
                                    // still forms a valid filter expression.
                                    s = dt.OperatorLog.Select("operatoraccount='" + name.Replace("'", "''") + "'");
                                    // A repeated login while this account's last session has no
                                    // end time is skipped, so the earlier begin time stands.
                                    if (s.Length > 0 && s[s.Length - 1]["operatorendtime"].Equals(DBNull.Value))
                                    {
                                        continue;
                                    }
                                    DataRow dr = dt.OperatorLog.NewRow();
                                    dr["operatoraccount"] = name;
                                    dr["operatorbegintime"] = time;
                                    dr["operatorOsType"] = oss;
                                    // The '|'-joined address list is stored as its separate parts.
                                    dr["operatorip"] = ips.Split('|');
                                    dt.OperatorLog.Rows.Add(dr);
                                }
                                else if (root == 4)
                                {
                                    s = dt.OperatorLog.Select("operatoraccount='" + name.Replace("'", "''") + "'");
                                    if (s.Length > 0)
                                    {
                                        // A logout with no session for the account is dropped. A
                                        // second logout overwrites the end time already set on the
                                        // last session.
                                        s[s.Length - 1]["operatorendtime"] = time;
                                    }
                                }
                            }
                        }
                        // A session that never got a logout is shown as online instead of a
                        // duration.
                        foreach (DataOperatorLog.OperatorLogRow n in dt.OperatorLog)
                        {
                            if (n["operatorendtime"].Equals(DBNull.Value))
                            {
                                n["operateoronline"] = "在线";
                            }
                            else
                            {
                                DateTime b = (DateTime)n["operatorbegintime"];
                                DateTime e = (DateTime)n["operatorendtime"];
                                TimeSpan span = e - b;
                                // Days take the whole-day part, so hours stay within 0-23. For
                                // example, 1 day 2 h 3 min 4 s gives "1天02时03分04秒". Days are not
                                // padded.
                                n["operateoronline"] = string.Format("{0}天{1}时{2}分{3}秒",
                                    span.Days,
                                    span.Hours.ToString().PadLeft(2, '0'),
                                    span.Minutes.ToString().PadLeft(2, '0'),
                                    span.Seconds.ToString().PadLeft(2, '0'));
                            }
                        }
                        dt.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows filled before the failure remain in the returned set.
                WriteLog("获取操作日志失败" + ex.ToString());
            }
            finally
            {
                dataLock.ExitUpgradeableReadLock();
            }
            return dt;
        }
        /// <summary>
        /// 获取所有微信日志
        /// </summary>
        /// <returns></returns>
        public static DataWeiXinLog GetWeiXinLog(DateTime begin, DateTime end)
        {
            DataWeiXinLog dt = new DataWeiXinLog();
            string strconn = OpenDataFile(true);
            if (strconn == null)
            {
                return dt;
            }
            if (begin > end)
            {
                return dt;
            }
            try
            {
                dataLock.EnterUpgradeableReadLock();
                using (SQLiteConnection conn = new SQLiteConnection(GetSqliteConnectionString(strconn)))
                {
                    conn.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(conn))
                    {
                        SQLiteParameter param1 = new SQLiteParameter("@begin", DbType.DateTime);
                        SQLiteParameter param2 = new SQLiteParameter("@end", DbType.DateTime);

                        cmd.Parameters.Add(param1);
                        cmd.Parameters.Add(param2);

                        param1.Value = begin;
                        param2.Value = end;

                        // The ? placeholders bind by position. Only the login time is checked
                        // against both bounds.
                        cmd.CommandText = "select wxphoneimei,wxphonemodel,wxusername,wxlogintime,wxlogouttime,wxloginip,wxonline,wxlogoff from tblWXLog where wxlogintime >= ?  and wxlogintime <= ? ";
                        string name = string.Empty;
                        string type = "";
                        string ip = "";
                        int on = 0;
                        DateTime time = DateTime.MinValue;
                        using (SQLiteDataReader r = cmd.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                name = Convert.ToString(r["wxphoneimei"]);
                                type = Convert.ToString(r["wxphonemodel"]);
                                ip = Convert.ToString(r["wxloginip"]);
                                on = Convert.ToInt32(r["wxonline"]);
                                time = Convert.ToDateTime(r["wxlogintime"]);
                                DataRow[] s;
                                // wxonline 1 opens a session for the phone and 0 closes its latest
                                // one. Other values are ignored.
                                if (on == 1)
                                {
                                    s = dt.WeiXinLog.Select("wxphoneimei='" + name.Replace("'", "''") + "'");
                                    // A repeated login while the phone's last session is open is
                                    // skipped, keeping the first login time.
                                    if (s.Length > 0 && s[s.Length - 1]["wxlogoutime"].Equals(DBNull.Value))
                                    {
                                        continue;
                                    }
                                    DataRow dr = dt.WeiXinLog.NewRow();
                                    dr["wxphoneimei"] = name;
                                    dr["wxlogintime"] = time;
                                    dr["wxphonemodel"] = type;
                                    dr["wxloginip"] = ip;
                                    dt.WeiXinLog.Rows.Add(dr);
                                }
                                else if (on == 0)
                                {
                                    s = dt.WeiXinLog.Select("wxphoneimei='" + name.Replace("'", "''") + "'");
                                    if (s.Length > 0)
                                    {
                                        // A logout with no session for this phone is dropped.
                                        s[s.Length - 1]["wxlogoutime"] = time;
                                    }
                                }
                            }
                        }
                        foreach (DataWeiXinLog.WeiXinLogRow n in dt.WeiXinLog)
                        {
                            // Sessions without a logout time are shown as online.
                            if (n["wxlogoutime"].Equals(DBNull.Value))
                            {
                                n["wxonlinetime"] = "在线";
                            }
                            else
                            {
                                DateTime b = (DateTime)n["wxlogintime"];
                                DateTime e = (DateTime)n["wxlogoutime"];
                                TimeSpan span = e - b;
                                n["wxonlinetime"] = string.Format("{0}天{1}时{2}分{3}秒",
                                    span.Days,
                                    span.Hours.ToString().PadLeft(2, '0'),
                                    span.Minutes.ToString().PadLeft(2, '0'),
                                    span.Seconds.ToString().PadLeft(2, '0'));
                            }
                        }
                        dt.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog("获取微信日志失败：" + ex.ToString());
            }
            finally
            {
                dataLock.ExitUpgradeableReadLock();
            }
            return dt;
        }

        internal static void EnterLock(object obj)
        {
            Monitor.Enter(obj);
        }

        internal static void ExitLock(object obj)
        {
            Monitor.Exit(obj);
        }

        /// <summary>
        /// Returns false if the lock is not taken within the timeout in milliseconds. Call ExitLock
        /// only after a true result, because Monitor.Exit throws when the thread does not own the
        /// lock.
        /// </summary>
        internal static bool TryEnterLock(object obj, int timeout)
        {
            return Monitor.TryEnter(obj, timeout);
        }

        internal static object GetCacheDir()
        {
            return Config.CacheDir;
        }

        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }

        internal static object CreateDirectoryAt(object path)
        {
            return Directory.CreateDirectory((string)path);
        }
    }
}
