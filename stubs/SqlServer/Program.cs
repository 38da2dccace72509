// Stands in for SQL Server: the program that runs the server until it is stopped (Ctrl+C).
using System;
using System.Linq;
using System.Net;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 5 || !int.TryParse(args[1], out int port))
            {
                Console.Error.WriteLine("Usage: SqlServerStandIn.exe <loopback address> <port> <data folder> <login> <password>");
                return 1;
            }
            TdsServer server;
            try
            {
                IPAddress address = IPAddress.TryParse(args[0], out IPAddress parsed) ? parsed : Dns.GetHostAddresses(args[0]).First();
                server = new TdsServer(new IPEndPoint(address, port), args[2], args[3], args[4]);
                server.Start();
            }
            catch (Exception e) when (e is ArgumentException || e is System.Net.Sockets.SocketException || e is InvalidOperationException)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            Console.WriteLine("SQL Server stand-in listening on {0} (server name {1}), data in {2}; Ctrl+C stops it.", server.EndPoint, server.DataSource, server.State.Folder);
            var stopped = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stopped.Set();
            };
            stopped.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
