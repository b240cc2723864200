/*
 * Checks that protobuf messages keep their command, payload, extension slot and nested lists
 * through serialization, and that the host program, run as a separate dotnet process against a
 * locally started server, loads its config, logs in and exits with code 0. Both message tests go
 * through RoundTrip. The host test stops the server in a finally block, so it is stopped even when
 * an assertion fails.
 */
using System.Diagnostics;
using System.IO;
using data;
using ProtoBuf;
using Xunit;

namespace Game.Tests
{
    public class FoundationTests
    {
        static T RoundTrip<T>(T message)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                Serializer.Serialize(stream, message);
                // Rewinds after writing; otherwise Deserialize would start reading at the end of
                // the stream.
                stream.Position = 0;
                return Serializer.Deserialize<T>(stream);
            }
        }

        [Fact]
        public void RequestKeepsCmdSlotAndExtSlot()
        {
            // The command and the payload slot need not match: each field is checked on its own
            // after the round trip.
            CsInfo info = new CsInfo { id = 7, cmd = CmdID.ReqUnionSendGift, req_login = new CmdReqLogin { login_name = "a" } };
            info.ext_info = new CsExtInfo { req_union_complex_info = new CmdReqUnionComplexInfo() };
            CsInfo back = RoundTrip(info);
            Assert.Equal(7, back.id);
            Assert.Equal(CmdID.ReqUnionSendGift, back.cmd);
            Assert.Equal("a", back.req_login.login_name);
            Assert.NotNull(back.ext_info.req_union_complex_info);
        }

        [Fact]
        public void ResponseKeepsNestedList()
        {
            DBUnionData union = new DBUnionData { union_id = 501, union_name = "Wolves" };
            union.user_list.Add(new DBUnionUser { user_id = 10001, score = 340, user_level = 5 });
            // The second user leaves score unset, so only the first user's score is asserted.
            union.user_list.Add(new DBUnionUser { user_id = 10002, user_level = 4 });
            CsInfo info = new CsInfo { cmd = CmdID.RspNewLogin, svrtime = 123456u, rsp_login = new CmdRspLogin { login_name = "p", union_data = union } };
            CsInfo back = RoundTrip(info);
            Assert.Equal(123456u, back.svrtime);
            Assert.Equal("Wolves", back.rsp_login.union_data.union_name);
            Assert.Equal(2, back.rsp_login.union_data.user_list.Count);
            Assert.Equal(340ul, back.rsp_login.union_data.user_list[0].score);
            Assert.Equal(4, back.rsp_login.union_data.user_list[1].user_level);
        }

        [Fact]
        public void HostStartRunsFramesAndEndsCleanly()
        {
            GameServer.Server server = new GameServer.Server();
            // The host is given the ports the server reports through GamePort, ChatPort and
            // HttpPort, not the zeros passed here.
            server.Start(0, 0, 0);
            try
            {
                // Host.dll is looked up in the same directory as the test assembly.
                string host = Path.Combine(Path.GetDirectoryName(typeof(FoundationTests).Assembly.Location), "Host.dll");
                ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + host + "\" --port " + server.GamePort
                    + " --chat-port " + server.ChatPort + " --http-port " + server.HttpPort + " --seconds 4");
                start.RedirectStandardOutput = true;
                start.RedirectStandardError = true;
                using (Process process = Process.Start(start))
                {
                    // Output is read to the end before waiting. The host is asked to run for 4
                    // seconds, and the wait is capped at 60 seconds.
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit(60000);
                    Assert.Equal(0, process.ExitCode);
                    Assert.Contains("config loaded", output);
                    Assert.Contains("logged in as", output);
                }
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
