namespace WeChat.Controls.SoundCapture.Formats
{/// <summary>
    /// 定义一个声音格式的接口
    /// </summary>
    public interface ISoundFormat
    {
        /// <summary>
        /// 获取格式的类型名称
        /// </summary>
        string FormatClassName { get; }

        /// <summary>
        /// 获取格式说明
        /// </summary>
        string Description { get; }
    }
}
