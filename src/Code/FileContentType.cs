using System.Web;

namespace WeChat.Code
{
    public static class FileContentType
    {
        public static string GetMimeMapping(string fileName)
        {
            return MimeMapping.GetMimeMapping(fileName);
        }
    }
}
