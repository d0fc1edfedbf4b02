using System;

namespace WeChat.Code
{
    /// <summary>
    /// 内存释放
    /// </summary>
    public class JitHelper
    {
        public static void ReleaseMem()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
