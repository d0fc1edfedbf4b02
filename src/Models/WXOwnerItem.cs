/*
 * One chat account that owns customers: its uin and its account name, as t_basicinfo stores them
 * for each customer.
 */
namespace WeChat.Models
{
    public class WXOwnerItem
    {
        public string owneruin;
        public string wxowner;
    }
}
