// The start: plays the engine's part. Applies the server settings, creates the start GameObject
// (InitApplication first, as the engine runs a scene's first object, then the game's start class)
// and runs frames until the game quits or the given number of seconds has passed.
using System;
using System.Globalization;
using UnityEngine;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string ip = "127.0.0.1";
            int port = GameConfig.PORT, chatPort = GameConfig.CHAT_PORT, httpPort = 9529;
            float seconds = 30f;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string v = args[i + 1];
                switch (args[i])
                {
                    case "--ip": ip = v; break;
                    case "--port": port = int.Parse(v); break;
                    case "--chat-port": chatPort = int.Parse(v); break;
                    case "--http-port": httpPort = int.Parse(v); break;
                    case "--seconds": seconds = float.Parse(v, CultureInfo.InvariantCulture); break;
                    case "--platform": Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), v); break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            Start(ip, port, chatPort, httpPort);
            Engine.RunUntil(() => Engine.QuitRequested, seconds);
            Engine.Quit();
            return 0;
        }

        /// <summary>Points the game at the given server and creates the start object.</summary>
        public static GameObject Start(string ip, int port, int chatPort, int httpPort)
        {
            GameConfig.IP = ip;
            GameConfig.CHAT_IP = ip;
            GameConfig.PORT = port;
            GameConfig.CHAT_PORT = chatPort;
            GameConfig.SOURCE_URL = "http://" + ip + ":" + httpPort + "/";
            GameObject main = new GameObject("Main");
            main.AddComponent<InitApplication>();
            main.AddComponent<GameStart>();
            return main;
        }
    }
}
