namespace System.Data.SQLite
{
    public class SQLiteTable
    {
        #region Members
        /// <summary>
        /// The name of the table
        /// </summary>
        public string TableName;//the table name

        /// <summary>
        /// The columns contained within the table
        /// </summary>
        public SQLiteColumnList Columns;//holds all the columns within the table and its definitions
        #endregion

        public SQLiteTable()
        {///constructor
            // Empty string rather than null as the default name.
            TableName = "";
            Columns = new SQLiteColumnList();
        }

        /// <summary>
        /// The name is stored as given, even null; the column list still starts empty.
        /// </summary>
        public SQLiteTable(string name)
        {
            TableName = name;
            Columns = new SQLiteColumnList();
        }
    }
}
