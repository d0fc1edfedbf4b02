/*
 * One knowledge base category; pid is the parent category (0 = top level).
 */
namespace WeChat.Models
{
    public class KnowledgeType
    {
        public long id;
        public long pid;
        public string name;
    }
}
