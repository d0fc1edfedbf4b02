namespace WeChat.Controls.SoundCapture.MMedia
{
    /// <summary>
    /// 波形编码格式。
    /// </summary>
    public enum WaveFormats
    {
        /// <summary>
        /// These are the WAVE format tags: 1 is integer PCM, 3 is IEEE float.
        /// </summary>
        Pcm = 1,
        Float = 3,
    }
}
