/*
 * Serializable holder for the chosen reply types and replies used to configure reply order.
 */
using System;
using System.Collections.Generic;

namespace WeChat.Models
{
    [Serializable]
    public class SetOrderData
    {
        public List<OrderItem> ReplyType;
        public List<OrderItem> Reply;
        /// <summary>
        /// Both lists start null and must be assigned before use.
        /// </summary>
        public SetOrderData()
        {
            ReplyType = null;
            Reply = null;
        }
    }
}
