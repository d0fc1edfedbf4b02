using WeChat.Forms;

namespace WeChat.Code.JSBindObject
{
    /// <summary>
    /// 聊天记录页面的脚本对象: the history page calls back into its window through it.
    /// </summary>
    public class JSHistoryBindObject
    {
        private frmHistoryManager form;

        public JSHistoryBindObject(frmHistoryManager form)
        {
            this.form = form;
        }
    }
}
