/*
 * One knowledge base entry: a question with its answer and up to three more answers, each sent
 * spanN seconds after the one before it.
 */
namespace WeChat.Models
{
    public class Knowledge
    {
        public long id;
        public long typeid;
        public string question;
        public string answer;
        public string keywords;
        public int span1;
        public string answer1;
        public int span2;
        public string answer2;
        public int span3;
        public string answer3;
    }
}
