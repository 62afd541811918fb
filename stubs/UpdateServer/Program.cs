// Stand-in for the maker's update web service: starts the UpdateServer on 127.0.0.1.
// Usage: mono UpdateServer.exe <folder of update packages> [port]; without a port it takes a free
// one and prints its address.
using System;
using System.IO;
using System.Threading;

namespace UpdateServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1 || args.Length > 2 || !Directory.Exists(args[0]))
            {
                Console.Error.WriteLine("Usage: UpdateServer.exe <folder of update packages> [port]");
                return 2;
            }
            using (UpdateServer server = new UpdateServer(args[0], args.Length > 1 ? int.Parse(args[1]) : 0))
            {
                server.Start();
                Console.WriteLine("Listening on " + server.BaseUrl + " (Enter to stop)");
                // Without a console to read (started in the background) it runs until killed.
                if (Console.ReadLine() == null)
                {
                    Thread.Sleep(Timeout.Infinite);
                }
            }
            return 0;
        }
    }
}
