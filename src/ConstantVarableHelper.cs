using WeChat.DS;

namespace WeChat
{
    /// <summary>
    /// 常量
    /// </summary>
    public static class ConstantVarableHelper
    {
        /// <summary>
        /// 快捷回复 内容类型列
        /// </summary>
        public static string SystemFastReplayField1 = FastReplyData.Fldcontenttype;

        /// <summary>
        /// 快捷回复 内容列
        /// </summary>
        public static string SystemFastReplayField2 = FastReplyData.Fldcontent;

        public enum SystemFastReplayType
        {
            Text = 1,
            Image = 5,
            Voice = 6,
            File = 7
        }
    }
}
