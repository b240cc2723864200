// Stand-in game server, console entry: GameServer [--port N] [--chat-port N] [--http-port N]
// (defaults 9527, 9528, 9529; 0 picks a free port). Runs until Enter or until killed.
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = GameConfig.PORT, chatPort = GameConfig.CHAT_PORT, httpPort = 9529;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                int value = int.Parse(args[i + 1]);
                switch (args[i])
                {
                    case "--port": port = value; break;
                    case "--chat-port": chatPort = value; break;
                    case "--http-port": httpPort = value; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            Server server = new Server();
            server.Start(port, chatPort, httpPort);
            Console.WriteLine("press Enter to stop");
            // Without a console (input closed) it runs until killed.
            if (Console.ReadLine() == null)
            {
                Thread.Sleep(Timeout.Infinite);
            }
            server.Stop();
            return 0;
        }
    }
}
