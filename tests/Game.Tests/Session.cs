using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in and the game's singletons are process-wide: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>
    /// One game session for the whole test run: the stand-in server in-process on free ports and
    /// the game started as the host starts it (InitApplication, GameStart), logged in.
    /// Tests do not call Engine.Reset(): they destroy what they make.
    /// </summary>
    public static class Session
    {
        static GameServer.Server s_server;

        public static GameServer.Server Server
        {
            get { Start(); return s_server; }
        }

        /// <summary>Starts the server and the game once, and runs frames until logged in.</summary>
        public static void Start()
        {
            if (s_server == null)
            {
                Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
                s_server = new GameServer.Server();
                s_server.Start(0, 0, 0);
                Host.Program.Start("127.0.0.1", s_server.GamePort, s_server.ChatPort, s_server.HttpPort);
                // The start's side tutorial 701 runs once after the first login (the seeded command center is
                // level 10): its save reaches the server before any test may drop the sockets.
                Assert.True(Until(() => s_server.State.User.base_info.step_list.Contains(701), 30), "login and 701 saved");
            }
            Assert.True(Until(() => LoginService.hasInstance && LoginService.Instance.loginInfo != null, 30), "login");
        }

        /// <summary>Runs frames until the condition holds; false after the time-out.</summary>
        public static bool Until(Func<bool> condition, float seconds = 10)
        {
            return Engine.RunUntil(condition, seconds);
        }
    }
}
