using System;

namespace WeChat.Models
{
    /// <summary>
    /// 排序项: 编号与顺序
    /// </summary>
    [Serializable]
    public class OrderItem
    {
        public int id;
        public int seq;
    }
}
