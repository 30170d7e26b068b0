// Stand-in for the distributed agent's management server (the server the agent checks in with over
// api/distributed/v1/...; it commands other machines, so it is not run here). Started as
//   mono DistributedManagementServer.exe <port> <data.json>
// it listens on http://127.0.0.1:<port>/ only and answers from the data file it holds (machines, settings, jobs) and
// from what agents post (settings saves, results), which it writes back to the same file.
using System;
using System.Threading;

namespace DistributedManagementServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: DistributedManagementServer <port> <data.json>");
                return 2;
            }

            var store = new ServerStore(args[1]);
            using (var server = new ManagementServer(port, store))
            {
                server.Start();
                Console.WriteLine($"listening on http://127.0.0.1:{port}/");
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }

            return 0;
        }
    }
}
