// Stand-in for the video portal, which cannot be had here. Starts PortalServer on 127.0.0.1 with one portal account
// (the admin that Device.Username/Password name) and serves until its standard input closes.
//   mono VideoPortal.exe [--port N] [--user NAME] [--password PASSWORD]
using System;

namespace VideoPortal
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 0;
            string user = "admin", password = "admin";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                {
                    port = int.Parse(args[i + 1]);
                }
                else if (args[i] == "--user")
                {
                    user = args[i + 1];
                }
                else if (args[i] == "--password")
                {
                    password = args[i + 1];
                }
            }

            using (var server = new PortalServer(user, password))
            {
                server.Start(port);
                Console.WriteLine("Listening on " + server.Address);
                Console.Out.Flush();
                while (Console.In.ReadLine() != null)
                {
                }
            }

            return 0;
        }
    }
}
