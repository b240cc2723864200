/*
 * Drives the client's networking end to end: each test calls Session.Start, acts through the
 * game's singletons (LoginService, SocketWrapper, SocketWrapperChat, LoadManager) and polls with
 * Session.Until until the client's state matches what Session.Server did or was told to do. Tests
 * that change shared settings, such as Time.timeScale, Server.Mute, Server.WwwRoot, the simulation
 * switch or event listeners, put them back in finally blocks, so a failed assertion does not leave
 * them changed. Relogin counts ON_LOGIN_SUCCESS events around a fresh login. The framing test
 * skips the server and writes bytes from GameServer.Wire.Frame straight into a SocketLink.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using data;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Login, heartbeat, disconnect, downloads, server config, simulated replies, framing.</summary>
    public class NetworkTests
    {
        /// <summary>Logs in again with the last account, as the reconnect does; waits for ON_LOGIN_SUCCESS.</summary>
        static void Relogin()
        {
            // A counter rather than a flag, so the last assertion also catches a doubled success
            // event from one relogin.
            int logins = 0;
            Action<TEvent> onLogin = delegate { logins++; };
            LoginService.Instance.addEventListener(LoginService.ON_LOGIN_SUCCESS, onLogin);
            LoginService.Instance.Relogin();
            // Success needs both the event and a connected chat socket. The result is stored first
            // so the listener is removed before any assertion can throw.
            bool ok = Session.Until(() => logins > 0 && SocketWrapperChat.Instance.isConnected);
            LoginService.Instance.removeEventListener(LoginService.ON_LOGIN_SUCCESS, onLogin);
            Assert.True(ok, "logged in again");
            // Exactly one success: a retried or doubly dispatched login would make this 2.
            Assert.Equal(1, logins);
        }

        [Fact]
        public void LoginFillsLoginInfoAndDispatchesSuccess()
        {
            Session.Start();
            // Captured before the relogin so NotSame can show that loginInfo was replaced by the
            // new reply's object.
            CmdRspLogin before = LoginService.Instance.loginInfo;
            Relogin();
            CmdRspLogin info = LoginService.Instance.loginInfo;
            Assert.NotSame(before, info);
            Assert.Equal(GameStart.account, info.login_name);
            Assert.Equal(Session.Server.State.User.base_info.uin, LoginService.Instance.userID);
            // A window of 2 either side of the server's Now absorbs the delay between the reply
            // and this check; with Now at 1000, any value from 998 to 1002 passes.
            Assert.InRange(LoginService.Instance.serverTime, Session.Server.State.Now - 2, Session.Server.State.Now + 2);
        }

        // The 90 s silence starts the reconnect as a drop does (both sockets closed, the reconnect scene), which
        // logs in again, retrying while the server stays silent, and goes back.
        [Fact]
        public void HeartbeatSetsServerTimeAndSilenceClosesSocket()
        {
            Session.Start();
            string scene = Application.loadedLevelName;
            // -1 means no beat yet. Time.time is never negative, so a value of 0 or more shows a
            // reply arrived.
            float lastHeart = -1f;
            Action<TEvent> onHeart = delegate { lastHeart = Time.time; };
            LoginService.Instance.addEventListener("ON_HEART", onHeart);
            // Zeroed so the range check below can only pass if a heartbeat reply set serverTime
            // again.
            LoginService.Instance.serverTime = 0;
            // Game time runs 20 times faster: the 30 s beat and the 90 s of silence pass in seconds.
            Time.timeScale = 20f;
            try
            {
                Assert.True(Session.Until(() => lastHeart >= 0f, 10), "heartbeat answered");
                int now = Session.Server.State.Now;
                Assert.InRange(LoginService.Instance.serverTime, now - 2, now + 2);

                // From here the server reads requests but sends nothing, so the client has to
                // notice the silence itself.
                Session.Server.Mute = true;
                Assert.True(Session.Until(() => Application.loadedLevelName == "ReconnectingScene", 20), "reconnect scene after silence");
                // Time.time is scaled game time: at scale 20, the 90 s take about 4.5 real
                // seconds. A reconnect started earlier than that fails here.
                Assert.True(Time.time - lastHeart > 90f, "only after 90 s without a reply");
                Assert.False(SocketWrapper.Instance.isConnected || SocketWrapperChat.Instance.isConnected, "both sockets closed");
                // The reconnect's login, sent over its new socket, goes unanswered too (read by the server), so only
                // the login tried again logs in once the server answers.
                int unanswered = Session.Server.Unanswered;
                // Unanswered grows when the muted server reads a request it does not reply to,
                // which shows the reconnect's login went out.
                Assert.True(Session.Until(() => Session.Server.Unanswered > unanswered), "login unanswered");
            }
            finally
            {
                // Unmuting has to come before the final wait, because only an answered login can
                // bring the client back.
                Session.Server.Mute = false;
                Time.timeScale = 1f;
                LoginService.Instance.removeEventListener("ON_HEART", onHeart);
            }
            // Kept outside the try: it needs the server unmuted and normal time restored.
            Assert.True(Session.Until(() => Application.loadedLevelName == scene && SocketWrapper.Instance.isConnected
                && SocketWrapperChat.Instance.isConnected), "logged in again, back in the scene");
        }

        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        public void DropOfOneSocketClosesBothAndRecordsReconnectScene(bool dropGame, bool dropChat)
        {
            // Each InlineData case drops exactly one socket, yet both cases must end with both
            // sockets closed.
            Session.Start();
            string scene = Application.loadedLevelName;
            // The server drops only connections it already serves: wait for an answer on the chat socket
            // (the game socket has had the login reply).
            bool chatServed = false;
            SocketWrapperChat.SeverMsgDelegate onChat = delegate { chatServed = true; };
            SocketWrapperChat.Instance.OnSeverMsg += onChat;
            // A chat heartbeat is sent only to get one reply on the chat socket.
            SocketWrapperChat.Instance.SendData(new chat.CSChatInfo { cmd = chat.ChatCmdID.ReqChatHeart, req_heart = new chat.CmdReqHeartBeat() });
            bool served = Session.Until(() => chatServed);
            SocketWrapperChat.Instance.OnSeverMsg -= onChat;
            Assert.True(served, "chat answered");

            // The flags choose which of the server's connections to cut.
            Session.Server.DisconnectClients(dropGame, dropChat);
            Assert.True(Session.Until(() => Application.loadedLevelName == "ReconnectingScene"), "reconnect scene");
            Assert.False(SocketWrapper.Instance.isConnected);
            Assert.False(SocketWrapperChat.Instance.isConnected);
            // preSceneName records the scene the reconnect view returns to.
            Assert.Equal(scene, ReconnectingView.preSceneName);

            // The scene's view logs in again and returns to the scene left (the start may have made it already).
            if (UnityEngine.Object.FindObjectOfType<ReconnectingView>() == null)
            {
                // Created only when absent, so a single view runs the relogin.
                ReconnectingView.create();
            }
            Assert.True(Session.Until(() => Application.loadedLevelName == scene && SocketWrapper.Instance.isConnected
                && SocketWrapperChat.Instance.isConnected), "logged in again, back in the scene");
            // The view removes itself once it has brought the player back to the scene.
            Assert.Null(UnityEngine.Object.FindObjectOfType<ReconnectingView>());
        }

        [Fact]
        public void DownloadReachesCompleteWithTextAndMissingFileReachesError()
        {
            Session.Start();
            // A GUID in the name keeps runs apart and makes sure the missing- variant does not
            // exist.
            string name = "net-tests-" + Guid.NewGuid().ToString("N") + ".txt";
            string path = Path.Combine(Session.Server.WwwRoot, name);
            File.WriteAllText(path, "line one\nline two");
            try
            {
                LoadParam loaded = null;
                LoadRequest failed = null;
                int calls = 0;
                // "custom" must come back as LoadParam.pParam. The error delegate here only
                // counts, so a wrong route shows in calls.
                LoadManager.GetInstance.Load(GameConfig.SOURCE_URL + name, delegate (LoadParam p) { loaded = p; calls++; },
                    "custom", LoadFileType.TXT, 1, delegate (LoadRequest r) { calls++; });
                // Its success delegate only counts, and its error delegate keeps the request for
                // the URL check.
                LoadManager.GetInstance.Load(GameConfig.SOURCE_URL + "missing-" + name, delegate (LoadParam p) { calls++; },
                    null, LoadFileType.TXT, 0, delegate (LoadRequest r) { failed = r; calls++; });
                Assert.True(Session.Until(() => loaded != null && failed != null), "both callbacks");
                // Two calls in total: each request reached exactly one of its two delegates.
                Assert.Equal(2, calls);
                Assert.Equal("line one\nline two", loaded.strText);
                Assert.Equal("custom", loaded.pParam);
                Assert.Equal(GameConfig.SOURCE_URL + "missing-" + name, failed.strRequestURL);
            }
            finally
            {
                // The file lives in the server's web root, so it is removed even when an assertion
                // fails.
                File.Delete(path);
            }
        }

        [Fact]
        public void DownloadWithoutAnswerReachesErrorAfterTimeOut()
        {
            Session.Start();
            // A server that accepts and never answers; game time runs 20 times faster for the 120 polls.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 in the constructor lets the OS pick a free port, read back below from
            // LocalEndpoint. Nothing reads the accepted connection, so no response ever arrives.
            silent.Start();
            LoadRequest failed = null;
            Time.timeScale = 20f;
            try
            {
                LoadRequest request = LoadManager.GetInstance.Load("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/x.txt",
                    delegate (LoadParam p) { }, null, LoadFileType.TXT, 0, delegate (LoadRequest r) { failed = r; });
                Assert.True(Session.Until(() => failed != null), "error after time-out");
                // The error delegate receives the same request object that Load returned.
                Assert.Same(request, failed);
                Assert.True(failed.bIsTimeOut);
                // The download is still not done, so the error came from the time-out and not from
                // a finished or failed response.
                Assert.False(failed.pWWWObject.isDone);
            }
            finally
            {
                Time.timeScale = 1f;
                silent.Stop();
            }
        }

        [Fact]
        public void VerifyVersionFlagFollowsServerConfig()
        {
            Session.Start();
            // The start's check reads www/server_config.xml, which lists this version.
            Assert.True(Session.Until(() => CheckIsVerifyVer.isVerifyVer), "set from server_config.xml");

            // A fresh check against a config that lists no version clears it.
            string root = Session.Server.WwwRoot;
            // A separate temp folder, so the shared web root's server_config.xml is left
            // untouched.
            string temp = Path.Combine(Path.GetTempPath(), "net-tests-www-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(temp);
            // The root element lists only an entry named other, so the running version is absent.
            File.WriteAllText(Path.Combine(temp, "server_config.xml"), "<Servers><other>1.0.2</other></Servers>");
            // The start's checker is found by name and destroyed so that only the fresh one sets
            // the flag.
            GameObject started = GameObject.Find("CheckIsVerifyVer");
            Assert.NotNull(started);
            UnityEngine.Object.Destroy(started);
            // Unity destroys objects at the end of a frame, so one frame passes before a new
            // object with the same name is made.
            Engine.Frame();
            // Redirected before the fresh checker is added, so its check reads the temp config.
            Session.Server.WwwRoot = temp;
            GameObject fresh = new GameObject("CheckIsVerifyVer");
            try
            {
                fresh.AddComponent<CheckIsVerifyVer>();
                Assert.True(Session.Until(() => !CheckIsVerifyVer.isVerifyVer), "cleared by a config without the version");
            }
            finally
            {
                Session.Server.WwwRoot = root;
                UnityEngine.Object.Destroy(fresh);
                // Restored to true, the value the start's check gave, before the temp folder is
                // deleted.
                CheckIsVerifyVer.isVerifyVer = true;
                Directory.Delete(temp, true);
            }
        }

        [Fact]
        public void SimulatedRenameReplyReachesOnSeverMsg()
        {
            Session.Start();
            // ServiceSim is internal to the game assembly; its switch is reached by name.
            FieldInfo enableSim = typeof(SocketWrapper).Assembly.GetType("ServiceSim").GetField("enableSim");
            CsInfo reply = null;
            // Filters on the reply command, so other server messages that arrive meanwhile are
            // ignored.
            SocketWrapper.SeverMsgDelegate onMsg = delegate (CsInfo info) { if (info.cmd == CmdID.RspChangeCityName) reply = info; };
            SocketWrapper.Instance.OnSeverMsg += onMsg;
            // enableSim is static, so SetValue takes a null target.
            enableSim.SetValue(null, true);
            try
            {
                // SendData returns the request id, and the simulated reply must carry the same id.
                uint id = SocketWrapper.Instance.SendData(new CsInfo { cmd = CmdID.ReqChangeCityName, req_change_city_name = new CmdReqChangeCityName() });
                Assert.True(Session.Until(() => reply != null, 5), "simulated reply");
                Assert.Equal((int)id, reply.id);
                Assert.NotNull(reply.rsp_change_city_name);
            }
            finally
            {
                // Switched off and unhooked in finally, so later sends reach the real socket.
                enableSim.SetValue(null, false);
                SocketWrapper.Instance.OnSeverMsg -= onMsg;
            }
        }

        [Fact]
        public void ReceiveSplitsJoinedFramesAndJoinsSplitFrame()
        {
            Session.Start();
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            List<CsInfo> got = new List<CsInfo>();
            // The link connects to the local listener. Each decoded message is added to got, and
            // the second delegate is left empty.
            SocketLink<CsInfo> link = new SocketLink<CsInfo>("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, got.Add, delegate { });
            try
            {
                // AcceptTcpClient blocks until the link has connected.
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    NetworkStream stream = peer.GetStream();
                    // Two frames in one write.
                    byte[] first = GameServer.Wire.Frame(new CsInfo { id = 1, cmd = CmdID.RspHeart });
                    byte[] second = GameServer.Wire.Frame(new CsInfo { id = 2, cmd = CmdID.RspNewLogin });
                    byte[] both = new byte[first.Length + second.Length];
                    first.CopyTo(both, 0);
                    second.CopyTo(both, first.Length);
                    // Both frames go out in a single write, so the reader gets them in one chunk
                    // and has to split them by their lengths.
                    stream.Write(both, 0, both.Length);
                    Assert.True(Session.Until(() => got.Count == 2), "two messages");
                    Assert.Equal(1, got[0].id);
                    Assert.Equal(CmdID.RspNewLogin, got[1].cmd);

                    // A whole frame with the start of one larger than the read buffer (split inside its length),
                    // then the body up to its middle, then the rest.
                    byte[] third = GameServer.Wire.Frame(new CsInfo { id = 3 });
                    // A login name of 100000 characters makes this frame much longer than one
                    // read.
                    byte[] big = GameServer.Wire.Frame(new CsInfo { id = 4, rsp_login = new CmdRspLogin { login_name = new string('x', 100000) } });
                    // head holds all of the third frame plus the first 2 bytes of big.
                    byte[] head = new byte[third.Length + 2];
                    third.CopyTo(head, 0);
                    Array.Copy(big, 0, head, third.Length, 2);
                    stream.Write(head, 0, head.Length);
                    // The whole third frame must come out even though a partial frame follows it
                    // in the same chunk.
                    Assert.True(Session.Until(() => got.Count == 3), "whole frame before the split one");
                    // Bytes 2 to 50001 of big: the length is complete now, but the body is only
                    // half there.
                    stream.Write(big, 2, 50000);
                    Thread.Sleep(100);
                    // The sleep and one frame let the link read that half. The count staying at 3
                    // shows that no message is made from an incomplete frame.
                    Engine.Frame();
                    Assert.Equal(3, got.Count);
                    // The rest starts at 50002 and runs for big.Length - 50002 bytes, so 2 + 50000
                    // + the rest covers big exactly.
                    stream.Write(big, 50002, big.Length - 50002);
                    Assert.True(Session.Until(() => got.Count == 4), "split message");
                    Assert.Equal(3, got[2].id);
                    Assert.Equal(4, got[3].id);
                    Assert.Equal(100000, got[3].rsp_login.login_name.Length);
                }
            }
            finally
            {
                // Closes the link before stopping the listener, even when an assertion fails.
                link.Close();
                listener.Stop();
            }
        }
    }
}
