namespace WeChat.Controls.Group
{
    /// <summary>
    /// 系统提示文字 (按编号取); the catalogue of texts is not part of the sources, so every key
    /// answers an empty text, like the hidden strings.
    /// </summary>
    public static class CultureInfo
    {
        public static string SystemMsg(string key)
        {
            return string.Empty;
        }
    }
}
