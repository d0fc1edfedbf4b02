using System.Net;
using System.Net.Sockets;

namespace WeChat.Tests
{
    internal static class TestServer
    {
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
