namespace WeChat.Code
{
    /// <summary>
    /// 知识库同步: keeps the knowledge base entries that the knowledge window and the robot reply read.
    /// </summary>
    public class SynchKnowledgeData : SynchWorker
    {
        public static readonly SynchKnowledgeData Instance = new SynchKnowledgeData();

        /// <summary>
        /// The robot's answer to a message text from a contact, or null when the knowledge base has
        /// none. The entries come with the knowledge window's data; until then there is none.
        /// </summary>
        public string SearchAnswer(string text, string from)
        {
            return null;
        }

        /// <summary>
        /// The pass itself comes with the window that owns this data.
        /// </summary>
        protected override void Synch()
        {
        }
    }
}
