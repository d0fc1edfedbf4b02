namespace WeChat.Controls.SoundCapture.MP3
{
    /// <summary>
    /// 声道模式。
    /// </summary>
    public enum MpegMode : uint
    {
        /// <summary>
        /// MAX_INDICATOR equals the count of the modes before it, marking the range end rather than
        /// a mode.
        /// </summary>
        STEREO = 0,
        JOINT_STEREO = 1,
        DUAL_CHANNEL = 2,
        MONO = 3,
        NOT_SET = 4,
        MAX_INDICATOR = 5
    }
}
