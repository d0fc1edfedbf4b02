/*
 * Two static helpers on the typed data set's reply-type row class take plain objects and cast them
 * to the real types. One reads the old column from a reply-type table, and the other tests one
 * column of a row for null.
 */
namespace WeChat.DS {
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("FastReplyData")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class FastReplyData : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class replytypeRow : global::System.Data.DataRow {
            /// <summary>
            /// The argument must be the reply-type table itself. Any other type throws
            /// InvalidCastException at the cast, and null throws when the field is read.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetOldColumn(object b)  { return ((global::WeChat.DS.FastReplyData.replytypeDataTable)b).oldColumn; }
            /// <summary>
            /// Both casts must succeed. The check is DataRow.IsNull, so it returns true for DBNull
            /// values but false for an empty string.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal bool IsColumnNull(object b, object c) { return ((global::System.Data.DataRow)b).IsNull((global::System.Data.DataColumn)c); }
        }
    }
}
