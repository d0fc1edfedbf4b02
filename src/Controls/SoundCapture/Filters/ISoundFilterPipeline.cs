using System.Collections.Generic;

namespace WeChat.Controls.SoundCapture.Filters
{
    /// <summary>
    /// 存放声音过滤对象的管道
    /// </summary>
    public interface ISoundFilterPipeline
    {
        /// <summary>
        /// 获取存放声音过滤器列表
        /// </summary>
        IList<SoundFilter> Filters { get; }
    }
}
