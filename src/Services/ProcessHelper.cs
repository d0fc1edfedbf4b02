using System.Threading;

namespace WeChat.Services
{
    public static class ProcessHelper
    {
        public static void Sleep(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }
    }
}
