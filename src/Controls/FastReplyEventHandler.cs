namespace WeChat.Controls
{
    /// <summary>
    /// 快捷回复指令
    /// </summary>
    /// <param name="cmd"></param>
    /// <param name="content"></param>
    public delegate void FastReplayEventHandler(string cmd,string content);
}
