using System;
using System.Reflection;
using System.Windows.Forms;
using WeChat.Controls;
using Xunit;

namespace WeChat.Tests
{
    public class QuickReplyTests
    {
        [Fact]
        public void Creates()
        {
            WTabs tabs = new WTabs();
            tabs.Handle.ToString();
            tabs.Dispose();
        }
    }
}
