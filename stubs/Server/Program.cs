// Stand-in for the program's own back-end (not rebuilt here): it answers only the calls the client makes.
// Entry point: StandInServer.exe [port (default 8800)] [data folder (default: the folder of the exe)].
using System;
using System.Threading;

namespace WeChat.StandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 8800;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: StandInServer.exe [port] [dataFolder]");
                return 2;
            }
            string dataFolder = args.Length > 1 ? args[1] : AppDomain.CurrentDomain.BaseDirectory;

            using (StandInServer server = new StandInServer(port, dataFolder))
            {
                server.Start();
                Console.WriteLine("stand-in server listening on " + server.BaseUrl + " (data: " + dataFolder + ")");

                ManualResetEvent stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                // Enter stops it; with no console input (end of stream at once) it runs until killed.
                Thread reader = new Thread(() =>
                {
                    try
                    {
                        if (Console.In.ReadLine() != null)
                        {
                            stop.Set();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true };
                reader.Start();
                stop.WaitOne();
            }
            return 0;
        }
    }
}
