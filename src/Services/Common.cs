using System;

namespace WeChat.Services
{
    /// <summary>
    /// 本机在聊天服务中的设备号: "e" 加15位随机数字, 进程内不变
    /// </summary>
    public static class Common
    {
        public static readonly string DeviceId = "e" + new Random().NextDouble().ToString("F15").Substring(2);
    }
}
