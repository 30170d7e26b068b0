// Stand-in for the system's database server (the ECF server DorroRio.Communication connects to), which cannot be had
// here. Starts EcfServer on 127.0.0.1 with the data set of a file and serves until its standard input closes.
//   mono EcfDatabaseServer.exe [--port N] [--data data.xml]
using System;
using System.IO;

namespace EcfDatabaseServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 0;
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                {
                    port = int.Parse(args[i + 1]);
                }
                else if (args[i] == "--data")
                {
                    data = args[i + 1];
                }
            }

            using (var server = new EcfServer(DataSet.Load(data)))
            {
                server.Start(port);
                Console.WriteLine("Listening on 127.0.0.1:" + server.Port);
                Console.Out.Flush();
                while (Console.In.ReadLine() != null)
                {
                }
            }

            return 0;
        }
    }
}
