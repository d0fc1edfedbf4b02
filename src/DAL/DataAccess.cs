namespace WeChat.DAL
{
    /// <summary>
    /// 数据访问: the namespace that frmKnowledge.6.cs and frmKnowledgeItem.2.cs name in a using;
    /// none of its classes is in the sources and nothing in them calls one.
    /// </summary>
    internal static class DataAccess
    {
    }
}
