/*
 * Counts hits for one keyword along with the time of the last hit, starting at zero and
 * DateTime.MinValue.
 */
using System;

namespace WeChat.Models
{
    public class DefenderKeyword
    {
        public int count;
        public DateTime lasttime;

        public DefenderKeyword()
        {
            count = 0;
            lasttime = DateTime.MinValue;
        }
    }
}
