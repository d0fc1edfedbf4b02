using System;
using System.Net;
using System.Net.Sockets;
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
                    }
                    return server;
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
