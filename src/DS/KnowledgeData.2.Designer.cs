#pragma warning disable 1591

namespace WeChat.DS {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("KnowledgeData")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class KnowledgeData : global::System.Data.DataSet {

        public partial class KnowledgeRow : global::System.Data.DataRow {
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetAnswer2Column(object table) {
                return ((KnowledgeData.KnowledgeDataTable)(table)).answer2Column;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetSpan3Column(object table) {
                return ((KnowledgeData.KnowledgeDataTable)(table)).span3Column;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetAnswer3Column(object table) {
                return ((KnowledgeData.KnowledgeDataTable)(table)).answer3Column;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetCheckedColumn(object table) {
                return ((KnowledgeData.KnowledgeDataTable)(table)).checkedColumn;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool IsColumnNull(object row, object column) {
                return ((global::System.Data.DataRow)(row)).IsNull((global::System.Data.DataColumn)(column));
            }
        }
    }
}

#pragma warning restore 1591
