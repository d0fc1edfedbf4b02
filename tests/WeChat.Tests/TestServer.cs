using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using WeChat.Code;
using WeChat.StandIn;

namespace WeChat.Tests
{
    /// <summary>
    /// One stand-in back-end for the whole test run; Config.ServerURL points at it.
    /// </summary>
    internal static class TestServer
    {
        private static StandInServer server;

        public static StandInServer Instance
        {
            get
            {
                lock (typeof(TestServer))
                {
                    if (server == null)
                    {
                        server = new StandInServer(FreePort(), AppDomain.CurrentDomain.BaseDirectory);
                        server.Log = null;
                        server.Start();
                        Config.ServerURL = server.BaseUrl;
                        new Thread(CloseMessageBoxes) { IsBackground = true }.Start();
                    }
                    return server;
                }
            }
        }

        /// <summary>
        /// While set, a message box is answered with its accept button (OK, Yes) instead of being
        /// closed.
        /// </summary>
        public static volatile bool Confirm;

        /// <summary>
        /// The main window's quick-reply load ends in a message box (its status header is a hidden
        /// name): message boxes are closed so that none blocks a test.
        /// </summary>
        private static void CloseMessageBoxes()
        {
            while (true)
            {
                Thread.Sleep(200);
                try
                {
                    foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                    {
                        if (f.GetType().Name == "MessageBoxForm" && f.IsHandleCreated)
                        {
                            f.BeginInvoke(Confirm && f.AcceptButton != null ? (Action)f.AcceptButton.PerformClick : f.Close);
                        }
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
