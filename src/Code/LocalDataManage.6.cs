/*
 * Reads counts from the local SQLite message database into either a six-slot integer array or a
 * DataCount dataset holding one group of rows per day. Every public method resolves the database
 * file with GetFileOrCreate(true), holds databaseLock for the whole read, and opens one connection
 * and one command whose text is swapped between queries kept as string resources. Each result is
 * read with ExecuteScalar2 and AsInt. The day-based methods bind two Int64 tick parameters once
 * and change only their values per day, and they splice category, name or id text into the SQL
 * through EscapeSqlText. Errors inside the guarded block are logged rather than thrown.
 */
using System;
using System.Collections.Generic;

namespace WeChat.Code
{
    public partial class LocalDataManage
    {
        /// <summary>
        /// Runs six fixed scalar queries on one connection and returns their results in a fixed
        /// order, one slot per query. The caller must rely on slot position alone, because nothing
        /// in the array says which query produced it.
        /// </summary>
        public static int[] GetAllCount()
        {
            // Slots start at zero. A slot keeps that zero if the database file is missing or if an
            // earlier query fails before that slot is reached.
            System.Int32[] counts = new System.Int32[6];
            System.String dbFile = (System.String)GetFileOrCreate(true);
            // With no database file the method returns the zeroed array at once. It never enters
            // the lock, so there is nothing to release.
            if (dbFile == null)
            {
                return counts;
            }

            try
            {
                // The lock is entered inside the try so that the finally below releases it on
                // every path. That covers both a normal return and a caught exception.
                EnterReadLock2(LocalDataManage.databaseLock);
                System.Data.SQLite.SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection((System.String)GetSqliteConnectionString(dbFile));
                try
                {
                    OpenConnection(connection);
                    System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(connection);
                    try
                    {
                        // One command object is reused for all six queries; only its text changes
                        // between calls. Slot N is filled by the Nth query in this list, so
                        // reordering these pairs reorders the meaning of the returned array.
                        SetCommandText(command, GetStringResource(277198));
                        counts[0] = AsInt(ExecuteScalar2(command));
                        SetCommandText(command, GetStringResource(277300));
                        counts[1] = AsInt(ExecuteScalar2(command));
                        SetCommandText(command, GetStringResource(277512));
                        counts[2] = AsInt(ExecuteScalar2(command));
                        SetCommandText(command, GetStringResource(277724));
                        counts[3] = AsInt(ExecuteScalar2(command));
                        SetCommandText(command, GetStringResource(277956));
                        counts[4] = AsInt(ExecuteScalar2(command));
                        SetCommandText(command, GetStringResource(278188));
                        counts[5] = AsInt(ExecuteScalar2(command));
                    }
                    finally
                    {
                        if (command != null)
                            DisposeObject(command);
                    }
                }
                finally
                {
                    if (connection != null)
                        DisposeObject(connection);
                }
            }
            catch (System.Exception exception)
            {
                // If a query throws, its message is logged with a resource prefix and the method
                // still returns the array. Slots filled before the failure keep their counts and
                // the rest stay zero.
                WriteLog(ConcatTwoStrings(GetStringResource(278280), exception.ToString()));
            }
            finally
            {
                ExitReadLock2(LocalDataManage.databaseLock);
            }
            // The lock has already been released here. The command and connection were disposed in
            // nested finally blocks, command first, before the lock was released.
            return counts;
        }

        /// <summary>
        /// Builds a DataCount dataset with 4 + N rows for every calendar day from begin to end,
        /// where N is the number of configured categories. Each row holds the day's date string, a
        /// label (a resource text or the category name) and a count from one scalar query.
        /// </summary>
        public static WeChat.DS.DataCount GetDataCount(System.DateTime begin, System.DateTime end)
        {
            WeChat.DS.DataCount dataCount = new WeChat.DS.DataCount();
            System.String dbFile = (System.String)GetFileOrCreate(true);
            // The comparison uses only the calendar dates of the arguments. So begin at 15:00
            // and end at 09:00 on the same day still yields one day of rows.
            if (dbFile == null || IsGreaterThan(begin.Date, end.Date))
            {
                return dataCount;
            }

            try
            {
                EnterReadLock2(LocalDataManage.databaseLock);
                System.Data.SQLite.SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection((System.String)GetSqliteConnectionString(dbFile));
                try
                {
                    OpenConnection(connection);
                    System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(connection);
                    try
                    {
                        // Both parameters are added to the command once, before the loop, and only
                        // their values are changed per day. Every query text set later in the loop
                        // runs with these two values bound.
                        System.Data.SQLite.SQLiteParameter item = new System.Data.SQLite.SQLiteParameter((System.String)GetStringResource(212084), System.Data.DbType.Int64);
                        System.Data.SQLite.SQLiteParameter parameter = new System.Data.SQLite.SQLiteParameter((System.String)GetStringResource(212100), System.Data.DbType.Int64);
                        AddParameter(GetParameters(command), item);
                        AddParameter(GetParameters(command), parameter);
                        System.String index = System.String.Empty;
                        // Stretching end to 23:59:59 and begin to midnight turns the range into
                        // whole days. The loop test below then includes the first day even when
                        // the original begin had a later time of day.
                        end = new System.DateTime(end.Year, end.Month, end.Day, 23, 59, 59);
                        begin = new System.DateTime(begin.Year, begin.Month, begin.Day, 0, 0, 0);
                        System.Collections.Generic.List<System.String> categories = Config.GetCategoryList();
                        // The loop walks end backward one day per pass, so rows are produced
                        // newest day first. With a three-day range, end starts at 23:59:59 on the
                        // last day; the passes cover the last day, the middle day and the first
                        // day. The next step falls to 23:59:59 of the day before begin, which is
                        // less than begin's midnight, and the loop stops.
                        for (; IsLessThanOrEqual(begin, end); end = end.AddDays(-1d))
                        {
                            // The same formatted date string is written into every row of this
                            // pass, so it is the key that groups a day's rows.
                            index = end.ToString((System.String)GetStringResource(30694));
                            System.Data.DataRow row = (System.Data.DataRow)NewRow(GetTable(dataCount));
                            SetRowValue(row, GetStringResource(278340), index);
                            // The first value is the tick count at midnight of the current day and
                            // the second is the tick count at 23:59:59 of the same day. These
                            // values stay bound for all 4 + N queries of this pass.
                            SetParameterValue(item, (System.Object)new System.DateTime(end.Year, end.Month, end.Day, 0, 0, 0).Ticks);
                            SetParameterValue(parameter, (System.Object)end.Ticks);
                            SetCommandText(command, GetStringResource(278352));
                            // The first two rows of each day use fixed query texts with fixed
                            // labels. In the per-operator variant, the same labels are paired with
                            // queries that embed the operator name.
                            SetRowValue(row, GetStringResource(9290), GetStringResource(278544));
                            SetRowValue(row, GetStringResource(8664), (System.Object)AsInt(ExecuteScalar2(command)));
                            AddRow(GetRows(GetTable(dataCount)), row);

                            row = (System.Data.DataRow)NewRow(GetTable(dataCount));
                            SetRowValue(row, GetStringResource(278340), index);
                            SetCommandText(command, GetStringResource(278558));
                            SetRowValue(row, GetStringResource(9290), GetStringResource(278736));
                            SetRowValue(row, GetStringResource(8664), (System.Object)AsInt(ExecuteScalar2(command)));
                            AddRow(GetRows(GetTable(dataCount)), row);

                            // Categories come from configuration once, before the loop, so every
                            // day gets the same category rows in the same order. An empty list
                            // simply leaves a day with four rows.
                            if (GetCount(categories) > 0)
                            {
                                foreach (System.String category in categories)
                                {
                                    row = (System.Data.DataRow)NewRow(GetTable(dataCount));
                                    SetRowValue(row, GetStringResource(278340), index);
                                    // The category name is spliced into the SQL between two
                                    // resource fragments after its single quotes are doubled. The
                                    // same name, unescaped, becomes the row's label.
                                    SetCommandText(command, ConcatThreeStrings(GetStringResource(278746), EscapeSqlText(category), GetStringResource(382)));
                                    SetRowValue(row, GetStringResource(9290), category);
                                    SetRowValue(row, GetStringResource(8664), (System.Object)AsInt(ExecuteScalar2(command)));
                                    AddRow(GetRows(GetTable(dataCount)), row);
                                }
                            }

                            // The last two rows of each day again use fixed queries and labels.
                            // Together with the first two, each day therefore has four rows plus
                            // one row per category.
                            SetCommandText(command, GetStringResource(278930));
                            row = (System.Data.DataRow)NewRow(GetTable(dataCount));
                            SetRowValue(row, GetStringResource(278340), index);
                            SetRowValue(row, GetStringResource(9290), GetStringResource(279132));
                            SetRowValue(row, GetStringResource(8664), (System.Object)AsInt(ExecuteScalar2(command)));
                            AddRow(GetRows(GetTable(dataCount)), row);

                            row = (System.Data.DataRow)NewRow(GetTable(dataCount));
                            SetRowValue(row, GetStringResource(278340), index);
                            SetCommandText(command, GetStringResource(279144));
                            SetRowValue(row, GetStringResource(9290), GetStringResource(279324));
                            SetRowValue(row, GetStringResource(8664), (System.Object)AsInt(ExecuteScalar2(command)));
                            AddRow(GetRows(GetTable(dataCount)), row);
                        }
                        // This call runs once, only after every day's rows are added. When a query
                        // throws, it is skipped, and the rows added before the failure are still
                        // returned.
                        AcceptChanges(dataCount);
                    }
                    finally
                    {
                        if (command != null)
                            DisposeObject(command);
                    }
                }
                finally
                {
                    if (connection != null)
                        DisposeObject(connection);
                }
            }
            catch (System.Exception exception)
            {
                // Errors are logged and swallowed here, so the caller gets back a dataset that may
                // be empty or only partly filled. Nothing marks it as incomplete.
                WriteLog(ConcatTwoStrings(GetStringResource(279338), exception.ToString()));
            }
            finally
            {
                ExitReadLock2(LocalDataManage.databaseLock);
            }
            return dataCount;
        }

        /// <summary>
        /// Builds the same per-day row layout as GetDataCount, but every query is narrowed to one
        /// operator. The first two queries of each day embed oname; the category query and the last
        /// two queries embed operatorid. Both values must therefore refer to the same operator for
        /// the rows to agree.
        /// </summary>
        public static WeChat.DS.DataCount GetDataCountByOname(System.DateTime begin, System.DateTime end, string oname, string operatorid)
        {
            WeChat.DS.DataCount dataCount = new WeChat.DS.DataCount();
            System.String dbFile = (System.String)GetFileOrCreate(true);
            // As in GetDataCount, only the calendar dates of begin and end are compared.
            if (dbFile == null || IsGreaterThan(begin.Date, end.Date))
            {
                return dataCount;
            }

            try
            {
                EnterReadLock2(LocalDataManage.databaseLock);
                System.Data.SQLite.SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection((System.String)GetSqliteConnectionString(dbFile));
                try
                {
                    OpenConnection(connection);
                    System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(connection);
                    try
                    {
                        System.Data.SQLite.SQLiteParameter item = new System.Data.SQLite.SQLiteParameter((System.String)GetStringResource(212084), System.Data.DbType.Int64);
                        System.Data.SQLite.SQLiteParameter parameter = new System.Data.SQLite.SQLiteParameter((System.String)GetStringResource(212100), System.Data.DbType.Int64);
                        AddParameter(GetParameters(command), item);
                        AddParameter(GetParameters(command), parameter);
                        System.String index = System.String.Empty;
                        end = new System.DateTime(end.Year, end.Month, end.Day, 23, 59, 59);
                        begin = new System.DateTime(begin.Year, begin.Month, begin.Day, 0, 0, 0);
                        System.Collections.Generic.List<System.String> categories = Config.GetCategoryList();
                        for (; IsLessThanOrEqual(begin, end); end = end.AddDays(-1d))
                        {
                            index = end.ToString((System.String)GetStringResource(30694));
                            System.Data.DataRow row = (System.Data.DataRow)NewRow(GetTable(dataCount));
                            SetRowValue(row, GetStringResource(278340), index);
                            SetParameterValue(item, (System.Object)new System.DateTime(end.Year, end.Month, end.Day, 0, 0, 0).Ticks);
                            SetParameterValue(parameter, (System.Object)end.Ticks);
                            // The operator name is escaped and placed between two resource
                            // fragments. The day's tick parameters stay bound to the same command
                            // and apply to this text as well.
                            SetCommandText(command, ConcatThreeStrings(GetStringResource(279400), EscapeSqlText(oname), GetStringResource(279592)));
                            SetRowValue(row, GetStringResource(9290), GetStringResource(278544));
                            SetRowValue(row, GetStringResource(8664), (System.Object)AsInt(ExecuteScalar2(command)));
                            AddRow(GetRows(GetTable(dataCount)), row);

                            row = (System.Data.DataRow)NewRow(GetTable(dataCount));
                            SetRowValue(row, GetStringResource(278340), index);
                            // This query also filters by oname, not by operatorid.
                            SetCommandText(command, ConcatThreeStrings(GetStringResource(279636), EscapeSqlText(oname), GetStringResource(279826)));
                            SetRowValue(row, GetStringResource(9290), GetStringResource(278736));
                            SetRowValue(row, GetStringResource(8664), (System.Object)AsInt(ExecuteScalar2(command)));
                            AddRow(GetRows(GetTable(dataCount)), row);

                            if (GetCount(categories) > 0)
                            {
                                foreach (System.String category in categories)
                                {
                                    row = (System.Data.DataRow)NewRow(GetTable(dataCount));
                                    SetRowValue(row, GetStringResource(278340), index);
                                    // The operator id and the category are each escaped separately
                                    // and interleaved with three resource fragments, so both
                                    // values end up in one query text.
                                    SetCommandText(command, ConcatStrings(new System.String[]
                                    {
                                        (System.String)GetStringResource(279858),
                                        EscapeSqlText(operatorid),
                                        (System.String)GetStringResource(280050),
                                        EscapeSqlText(category),
                                        (System.String)GetStringResource(74142)
                                    }));
                                    SetRowValue(row, GetStringResource(9290), category);
                                    SetRowValue(row, GetStringResource(8664), (System.Object)AsInt(ExecuteScalar2(command)));
                                    AddRow(GetRows(GetTable(dataCount)), row);
                                }
                            }

                            // The remaining two rows of the day filter by operatorid, each between
                            // two resource fragments.
                            SetCommandText(command, ConcatThreeStrings(GetStringResource(280092), EscapeSqlText(operatorid), GetStringResource(280342)));
                            row = (System.Data.DataRow)NewRow(GetTable(dataCount));
                            SetRowValue(row, GetStringResource(278340), index);
                            SetRowValue(row, GetStringResource(9290), GetStringResource(279132));
                            SetRowValue(row, GetStringResource(8664), (System.Object)AsInt(ExecuteScalar2(command)));
                            AddRow(GetRows(GetTable(dataCount)), row);

                            row = (System.Data.DataRow)NewRow(GetTable(dataCount));
                            SetRowValue(row, GetStringResource(278340), index);
                            SetCommandText(command, ConcatThreeStrings(GetStringResource(280350), EscapeSqlText(operatorid), GetStringResource(74142)));
                            SetRowValue(row, GetStringResource(9290), GetStringResource(279324));
                            SetRowValue(row, GetStringResource(8664), (System.Object)AsInt(ExecuteScalar2(command)));
                            AddRow(GetRows(GetTable(dataCount)), row);
                        }
                        AcceptChanges(dataCount);
                    }
                    finally
                    {
                        if (command != null)
                            DisposeObject(command);
                    }
                }
                finally
                {
                    if (connection != null)
                        DisposeObject(connection);
                }
            }
            catch (System.Exception exception)
            {
                WriteLog(ConcatTwoStrings(GetStringResource(280572), exception.ToString()));
            }
            finally
            {
                ExitReadLock2(LocalDataManage.databaseLock);
            }
            return dataCount;
        }

        /// <summary>
        /// Doubles every single quote, which is how SQL writes a quote inside a single-quoted
        /// literal; for example a'b becomes a''b. A null value is returned as null, and text with
        /// no quotes comes back unchanged.
        /// </summary>
        private static System.String EscapeSqlText(System.String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
