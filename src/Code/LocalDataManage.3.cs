/*
 * Reads one saved user profile from the local SQLite database into a UserItem, looking it up
 * either by integer id or by uin string. Both lookups take the same path: get the database path,
 * take the read lock on databaseLock, open a connection and a transaction, run a one-parameter
 * query, copy the first row's columns into a new item, commit, and release the lock in finally.
 * The query text, parameter names, column names and log prefixes all come from GetStringResource
 * by number, so the two methods differ only in their query, their parameter name and type, and
 * their log prefix. Every exception is logged and swallowed, never passed on to the caller.
 */
using System;
using System.Data;
using System.Data.SQLite;
using WeChat.Models;

namespace WeChat.Code
{
    public partial class LocalDataManage
    {
        /// <summary>
        /// Returns the profile whose row matches id. A null result covers no database path, no
        /// matching row, and any logged failure, and the caller cannot tell
        /// these cases apart.
        /// </summary>
        public static WeChat.Models.UserItem GetUserItemByID(int id)
        {
            // Starts as null so that every path that reads no row returns null. It is replaced
            // only after a row has been read.
            UserItem userItem = null;
            // GetFileOrCreate(true) gives the database path as a string. A null path skips the
            // whole query, so the lock is never taken in that case.
            string str = (string)GetFileOrCreate(true);
            if ((str != null))
            {
                try
                {
                    // The lock is taken inside the try so that the finally releases it even when
                    // opening the connection, running the query or converting a field throws.
                    EnterReadLock2(databaseLock);
                    // The connection string is built from the resolved path. The using block
                    // closes and disposes the connection on every exit, including when an
                    // exception is thrown.
                    using (SQLiteConnection sQLiteConnection = new SQLiteConnection((string)GetSqliteConnectionString(str)))
                    {
                        OpenConnection(sQLiteConnection);
                        // The transaction wraps only this one read. If anything throws before
                        // CommitTransaction, the using block disposes the transaction without a
                        // commit.
                        using (SQLiteTransaction sQLiteTransaction = (SQLiteTransaction)BeginTransaction2(sQLiteConnection))
                        {
                            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(sQLiteConnection))
                            {
                                string text = (string)GetStringResource(268066);
                                SetCommandText(sQLiteCommand, text);
                                // The id is bound as a typed Int32 parameter instead of being
                                // written into the SQL text, so the query text stays the same for
                                // every id.
                                SetParameterValue(AddTypedParameter(GetParameters(sQLiteCommand), (string)GetStringResource(204796), DbType.Int32), (object)id);
                                SQLiteDataReader sQLiteDataReader = (SQLiteDataReader)ExecuteReader2(sQLiteCommand);
                                using (sQLiteDataReader)
                                {
                                    // ReadRecord is called only once, so only the first matching
                                    // row is used and any further rows are ignored. With no row,
                                    // userItem stays null.
                                    if (ReadRecord(sQLiteDataReader))
                                    {
                                        // The item is created before its fields are set. If a
                                        // conversion below throws, the catch logs it and the
                                        // method returns null rather than this partly filled item.
                                        userItem = new UserItem();
                                        // Each column is fetched by a name from a resource and
                                        // converted with AsInt, AsString or AsLong to match its
                                        // setter. This same mapping is repeated line for line in
                                        // GetUserItemByUin, so a change to a column or its type
                                        // has to be made in both methods.
                                        SetUserId(userItem, AsInt(GetReaderField(sQLiteDataReader, (string)GetStringResource(5968))));
                                        SetUserUin(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(9018))));
                                        SetUserUserName(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(1906))));
                                        SetUserNickName(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(1968))));
                                        SetUserHeadImgUrl(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(1944))));
                                        SetUserField8722(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(8722))));
                                        SetUserField2120(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(2120))));
                                        SetUserField2030(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(2030))));
                                        SetUserField2088(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(2088))));
                                        SetUserField2098(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(2098))));
                                        SetUserField1932(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(1932))));
                                        SetUserField1988(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(1988))));
                                        SetUserField2008(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(2008))));
                                        SetUserField2054(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(2054))));
                                        SetUserField10344(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(10344))));
                                        SetUserField10330(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(10330))));
                                        SetUserField10400(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(10400))));
                                        // The AsLong and AsInt calls here and below have to match
                                        // the parameter types of the matching UserItem setters.
                                        // The other columns are read as strings.
                                        SetUserField77876(userItem, AsLong(GetReaderField(sQLiteDataReader, (string)GetStringResource(77876))));
                                        SetUserField77770(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(77770))));
                                        SetUserField77692(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(77692))));
                                        SetUserField77586(userItem, AsLong(GetReaderField(sQLiteDataReader, (string)GetStringResource(77586))));
                                        SetUserField42062(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(42062))));
                                        SetUserField10420(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(10420))));
                                        SetUserField10382(userItem, AsInt(GetReaderField(sQLiteDataReader, (string)GetStringResource(10382))));
                                        SetUserField76622(userItem, AsLong(GetReaderField(sQLiteDataReader, (string)GetStringResource(76622))));
                                        SetUserField264818(userItem, AsInt(GetReaderField(sQLiteDataReader, (string)GetStringResource(264818))));
                                        SetUserField74960(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(74960))));
                                        SetUserField264838(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(264838))));
                                        SetUserField8604(userItem, AsLong(GetReaderField(sQLiteDataReader, (string)GetStringResource(8604))));
                                    }
                                }
                            }
                            // The commit runs only after the reader and command have been disposed
                            // by their using blocks, and only when every step above has succeeded.
                            CommitTransaction(sQLiteTransaction);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // The log line is a resource prefix joined to the full exception text. After
                    // it, userItem is cleared so that no partly filled item is returned.
                    WriteLog(ConcatTwoStrings(GetStringResource(268142), ex.ToString()));
                    userItem = null;
                }
                finally
                {
                    // Releases the read lock on every path through the try, whether the query
                    // succeeded or an exception was logged.
                    ExitReadLock2(databaseLock);
                }
            }
            // Null unless a row was read and every field conversion succeeded.
            return userItem;
        }

        /// <summary>
        /// Follows the same steps as GetUserItemByID but matches on uin. It returns the first
        /// matching row as a UserItem, or null.
        /// </summary>
        public static WeChat.Models.UserItem GetUserItemByUin(string uin)
        {
            UserItem userItem = null;
            // A null path skips the query and the lock, so the method returns null.
            string str = (string)GetFileOrCreate(true);
            if ((str != null))
            {
                try
                {
                    // As in the id lookup, the lock is taken inside the try so that the finally
                    // always releases it.
                    EnterReadLock2(databaseLock);
                    using (SQLiteConnection sQLiteConnection = new SQLiteConnection((string)GetSqliteConnectionString(str)))
                    {
                        OpenConnection(sQLiteConnection);
                        // If anything throws before CommitTransaction, the transaction is disposed
                        // without a commit.
                        using (SQLiteTransaction sQLiteTransaction = (SQLiteTransaction)BeginTransaction2(sQLiteConnection))
                        {
                            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(sQLiteConnection))
                            {
                                // This query differs from the one in the id lookup and is paired
                                // with the parameter name bound below.
                                string text = (string)GetStringResource(268202);
                                SetCommandText(sQLiteCommand, text);
                                // uin is bound as a typed String parameter instead of being joined
                                // into the SQL text, so its characters are passed as data and not
                                // as part of the query.
                                SetParameterValue(AddTypedParameter(GetParameters(sQLiteCommand), (string)GetStringResource(259096), DbType.String), (object)uin);
                                SQLiteDataReader sQLiteDataReader = (SQLiteDataReader)ExecuteReader2(sQLiteCommand);
                                using (sQLiteDataReader)
                                {
                                    // Only the first matching row is read. With no row, userItem
                                    // stays null.
                                    if (ReadRecord(sQLiteDataReader))
                                    {
                                        // Created before the fields are filled. A conversion
                                        // failure below is logged and the method returns null.
                                        userItem = new UserItem();
                                        // Uses the same column names and conversions as
                                        // GetUserItemByID. Keep both mappings identical so that
                                        // both lookups build the same profile from a row.
                                        SetUserId(userItem, AsInt(GetReaderField(sQLiteDataReader, (string)GetStringResource(5968))));
                                        SetUserUin(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(9018))));
                                        SetUserUserName(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(1906))));
                                        SetUserNickName(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(1968))));
                                        SetUserHeadImgUrl(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(1944))));
                                        SetUserField8722(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(8722))));
                                        SetUserField2120(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(2120))));
                                        SetUserField2030(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(2030))));
                                        SetUserField2088(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(2088))));
                                        SetUserField2098(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(2098))));
                                        SetUserField1932(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(1932))));
                                        SetUserField1988(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(1988))));
                                        SetUserField2008(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(2008))));
                                        SetUserField2054(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(2054))));
                                        SetUserField10344(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(10344))));
                                        SetUserField10330(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(10330))));
                                        SetUserField10400(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(10400))));
                                        SetUserField77876(userItem, AsLong(GetReaderField(sQLiteDataReader, (string)GetStringResource(77876))));
                                        SetUserField77770(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(77770))));
                                        SetUserField77692(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(77692))));
                                        SetUserField77586(userItem, AsLong(GetReaderField(sQLiteDataReader, (string)GetStringResource(77586))));
                                        SetUserField42062(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(42062))));
                                        SetUserField10420(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(10420))));
                                        SetUserField10382(userItem, AsInt(GetReaderField(sQLiteDataReader, (string)GetStringResource(10382))));
                                        SetUserField76622(userItem, AsLong(GetReaderField(sQLiteDataReader, (string)GetStringResource(76622))));
                                        SetUserField264818(userItem, AsInt(GetReaderField(sQLiteDataReader, (string)GetStringResource(264818))));
                                        SetUserField74960(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(74960))));
                                        SetUserField264838(userItem, AsString(GetReaderField(sQLiteDataReader, (string)GetStringResource(264838))));
                                        SetUserField8604(userItem, AsLong(GetReaderField(sQLiteDataReader, (string)GetStringResource(8604))));
                                    }
                                }
                            }
                            // Reached only when the read and every field conversion succeeded, and
                            // after the reader and command have been disposed.
                            CommitTransaction(sQLiteTransaction);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Uses its own log prefix, so failures of this lookup can be told apart in the
                    // log from failures of the id lookup.
                    WriteLog(ConcatTwoStrings(GetStringResource(267702), ex.ToString()));
                    userItem = null;
                }
                finally
                {
                    // Releases the read lock on success and after a logged failure alike.
                    ExitReadLock2(databaseLock);
                }
            }
            // Null when there was no path or no row, or when a failure was logged.
            return userItem;
        }
    }
}
