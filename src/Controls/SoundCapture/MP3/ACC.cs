using System;

namespace WeChat.Controls.SoundCapture.MP3
{
    /// <summary>
    /// 定义MP3配置的结构体。
    /// </summary>
    [Serializable]
    public struct ACC
    {
        /// <summary>
        /// 采样率。
        /// </summary>
        public uint dwSampleRate;

        /// <summary>
        /// 声道模式。
        /// </summary>
        public byte byMode;

        /// <summary>
        /// 码率。
        /// </summary>
        public ushort wBitrate;

        /// <summary>
        /// 编码模式。
        /// </summary>
        public byte byEncodingMethod;
    }
}
