using System;
using System.Collections.Generic;
using WeChat.Models;

namespace WeChat.Code
{
    /// <summary>
    /// 知识库同步: keeps the knowledge base entries that the knowledge window and the robot reply read.
    /// </summary>
    public class SynchKnowledgeData : SynchWorker
    {
        public static readonly SynchKnowledgeData Instance = new SynchKnowledgeData();

        /// <summary>
        /// Every entry by id; the knowledge window replaces it after its changes.
        /// </summary>
        public Dictionary<long, Knowledge> CacheDic;

        protected override void Synch()
        {
            try
            {
                CacheDic = KnowledgeManage.GetKnowledgeDic();
            }
            catch (Exception ex)
            {
                LogHelper.Log("SynchKnowledgeData: " + ex.ToString());
            }
        }

        /// <summary>
        /// The entry for an incoming message: the one whose question is the message (ignoring case
        /// and surrounding blanks), else the first whose keywords (split by , ， ; | or blanks)
        /// has one the message contains; null when none fits.
        /// </summary>
        public Knowledge SearchAnswer(string content, string fromUserName)
        {
            Dictionary<long, Knowledge> dic = CacheDic;
            if (dic == null || string.IsNullOrEmpty(content))
            {
                return null;
            }
            string text = content.Trim();
            foreach (Knowledge item in dic.Values)
            {
                if (string.Equals((item.question ?? "").Trim(), text, StringComparison.OrdinalIgnoreCase))
                {
                    return item;
                }
            }
            foreach (Knowledge item in dic.Values)
            {
                foreach (string keyword in (item.keywords ?? "").Split(new char[] { ',', '，', ';', '|', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (text.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        return item;
                    }
                }
            }
            return null;
        }
    }
}
