/*
 * Stand-in for the partner service the CRM panel reports a saved customer to (CRMAPI, not part of
 * the sources and not reachable here): it keeps the last records it was given and sends nothing.
 */
using WeChat.Models;

namespace WeChat.Code
{
    public static class CRMAPI
    {
        public static BasicInfoItem LastBasicInfo;
        public static ConsumeItem LastConsume;
        public static FriendCircleItem LastFriendCircle;
        public static DemandItem LastDemand;

        public static void DorvaTixApiPost(BasicInfoItem info, ConsumeItem consume, FriendCircleItem friendCircle, DemandItem demand)
        {
            LastBasicInfo = info;
            LastConsume = consume;
            LastFriendCircle = friendCircle;
            LastDemand = demand;
        }
    }
}
