using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.Forms;
using Xunit;

namespace WeChat.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Builds the main window as Startup does, answering its sign-in dialog as the operator.
        /// </summary>
        private static frmMain SignedInMainWindow(string password, out string error)
        {
            TestServer.Instance.ToString();
            // Startup gives every run a new session id.
            PublicClass.SessionID = Guid.NewGuid().ToString();
            string answer = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                frmLogin login = Application.OpenForms.OfType<frmLogin>().FirstOrDefault();
                if (login == null)
                {
                    return;
                }
                timer.Stop();
                answer = frmLogin.SignIn("1000", "admin", password);
                login.DialogResult = answer == null ? DialogResult.OK : DialogResult.Cancel;
            };
            timer.Start();
            frmMain main = new frmMain();
            timer.Dispose();
            error = answer;
            return main;
        }

        [Fact]
        public void MainWindow_StartsSignedInAndLoads()
        {
            string error;
            frmMain main = SignedInMainWindow("admin", out error);
            Assert.Null(error);
            Assert.False(main.SysShutDown);
            Assert.Equal("admin", PublicClass.OperatorID);
            Assert.Equal("1000-Admin", main.Text);
            main.Show();
            Application.DoEvents();
            Assert.True(main.Visible);
            main.SysShutDown = true;
            main.Dispose();
        }

        [Fact]
        public void ReportButton_OpensOneReportWindow()
        {
            string error;
            frmMain main = SignedInMainWindow("admin", out error);
            main.Show();
            ToolStripButton report = (ToolStripButton)typeof(frmMain).GetField("toolButtonReport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            Assert.True(report.Enabled);
            report.PerformClick();
            Application.DoEvents();
            report.PerformClick();
            Application.DoEvents();
            frmReport[] open = Application.OpenForms.OfType<frmReport>().ToArray();
            Assert.Single(open);
            open[0].Dispose();
            main.SysShutDown = true;
            main.Dispose();
        }

        [Fact]
        public void SignIn_WithWrongPasswordIsRefused()
        {
            string error;
            frmMain main = SignedInMainWindow("wrong", out error);
            Assert.NotNull(error);
            Assert.True(main.SysShutDown);
            main.Dispose();
        }
    }
}
