using System.Data;
using System.Reflection;
using WeChat.Code;
using WeChat.Forms;
using Xunit;

namespace WeChat.Tests
{
    public class CaptureMonitorTests
    {
        private static object Call(string name, params object[] args)
        {
            return typeof(frmMonitor).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        /// <summary>
        /// Merges one poll's operators into the cache as LoadMonitorData does: find by id, else add.
        /// </summary>
        private static void MergeOperators(params string[] ids)
        {
            foreach (string id in ids)
            {
                object table = Call("GetOperatorTable", MonitorData.CacheData);
                if (Call("FindOperatorRow", table, id) == null)
                {
                    Call("AddRow", Call("GetRows", table), new object[] { id });
                }
            }
            if ((bool)Call("HasPendingChanges", MonitorData.CacheData))
            {
                Call("SaveChanges", MonitorData.CacheData);
            }
        }

        [Fact]
        public void MonitorData_SecondSnapshotDoesNotDuplicateOperators()
        {
            MonitorData.ClearData();
            MergeOperators("1", "2");
            MergeOperators("2", "3");
            Assert.Equal(3, MonitorData.Operators.Rows.Count);
            Assert.False(MonitorData.CacheData.HasChanges());
            MonitorData.ClearData();
            Assert.Equal(0, MonitorData.Operators.Rows.Count);
        }

        [Fact]
        public void MonitorData_KeysChatsAndCustomers()
        {
            MonitorData.ClearData();
            MonitorData.Chats.Rows.Add("c1");
            MonitorData.Customers.Rows.Add(7L);
            Assert.NotNull(Call("FindChatRow", MonitorData.Chats, "c1"));
            Assert.NotNull(Call("FindCustomerRow", MonitorData.Customers, 7L));
            Assert.Throws<ConstraintException>(() => MonitorData.Chats.Rows.Add("c1"));
            MonitorData.ClearData();
        }
    }
}
