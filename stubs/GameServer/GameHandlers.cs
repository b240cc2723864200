// Stand-in game server: the request handlers. A partial class: each area adds its handlers in its
// own file Handlers<Area>.cs as methods marked [Handles(CmdID.X)] / [ChatHandles(ChatCmdID.X)];
// the registration table below is built from those marks.
using System;
using System.Collections.Generic;
using System.Reflection;
using chat;
using data;

namespace GameServer
{
    public partial class GameHandlers
    {
        private readonly Dictionary<CmdID, Func<CsInfo, CsInfo>> table = new Dictionary<CmdID, Func<CsInfo, CsInfo>>();

        private readonly Dictionary<ChatCmdID, Func<CSChatInfo, CSChatInfo>> chatTable = new Dictionary<ChatCmdID, Func<CSChatInfo, CSChatInfo>>();

        public GameHandlers(Server server)
        {
            Server = server;
            foreach (MethodInfo method in typeof(GameHandlers).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                foreach (HandlesAttribute mark in method.GetCustomAttributes<HandlesAttribute>())
                {
                    table.Add(mark.Cmd, (Func<CsInfo, CsInfo>)method.CreateDelegate(typeof(Func<CsInfo, CsInfo>), this));
                }
                foreach (ChatHandlesAttribute mark in method.GetCustomAttributes<ChatHandlesAttribute>())
                {
                    chatTable.Add(mark.Cmd, (Func<CSChatInfo, CSChatInfo>)method.CreateDelegate(typeof(Func<CSChatInfo, CSChatInfo>), this));
                }
            }
        }

        public Server Server { get; private set; }

        /// <summary>The player's state (shorthand for Server.State).</summary>
        public PlayerState State
        {
            get { return Server.State; }
        }

        /// <summary>Answers one game request: the reply carries the request's id and the server time.</summary>
        public CsInfo Handle(CsInfo request)
        {
            Func<CsInfo, CsInfo> handler;
            if (!table.TryGetValue(request.cmd, out handler))
            {
                Server.Log("no handler for " + request.cmd + " (id " + request.id + ")");
                return null;
            }
            CsInfo reply = handler(request);
            if (reply != null)
            {
                reply.id = request.id;
                if (reply.svrtime == 0)
                {
                    reply.svrtime = (uint)State.Now;
                }
            }
            return reply;
        }

        /// <summary>Answers one chat request: the reply carries the request's id.</summary>
        public CSChatInfo HandleChat(CSChatInfo request)
        {
            Func<CSChatInfo, CSChatInfo> handler;
            if (!chatTable.TryGetValue(request.cmd, out handler))
            {
                Server.Log("no chat handler for " + request.cmd + " (id " + request.id + ")");
                return null;
            }
            CSChatInfo reply = handler(request);
            if (reply != null)
            {
                reply.id = request.id;
            }
            return reply;
        }
    }
}
