namespace System.Data.SQLite
{
    /// <summary>
    /// 列类型
    /// </summary>
    public enum ColType
    {
        /// <summary>
        /// Values are explicit; any code mapping these numbers depends on them never changing.
        /// </summary>
        Text = 0,
        DateTime = 1,
        Integer = 2,
        Decimal = 3,
        BLOB = 4,
        NvarChar = 5,
        Int = 6
    }
}
