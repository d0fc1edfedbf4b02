namespace WeChat.Code
{
    /// <summary>
    /// 知识库同步: keeps the knowledge base entries that the knowledge window and the robot reply read.
    /// </summary>
    public class SynchKnowledgeData : SynchWorker
    {
        public static readonly SynchKnowledgeData Instance = new SynchKnowledgeData();

        /// <summary>
        /// The pass itself comes with the window that owns this data.
        /// </summary>
        protected override void Synch()
        {
        }
    }
}
