// Stand-in game server: core handlers — login, heartbeat, chat session.
using chat;
using data;

namespace GameServer
{
    public partial class GameHandlers
    {
        /// <summary>Login: answers with the player's data; login_name is the bound account ("" = guest).</summary>
        [Handles(CmdID.ReqNewLogin)]
        private CsInfo Login(CsInfo request)
        {
            string loginName = request.req_login != null ? request.req_login.login_name : string.Empty;
            Server.Log("login '" + loginName + "' -> uin " + State.User.base_info.uin);
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspNewLogin;
            reply.rsp_login = State.LoginReply(loginName);
            return reply;
        }

        /// <summary>Heartbeat: answers with the server time (seconds).</summary>
        [Handles(CmdID.ReqHeart)]
        private CsInfo Heart(CsInfo request)
        {
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspHeart;
            reply.ext_info1 = new CsExtInfo1();
            reply.ext_info1.rsp_heart = new CmdRspHeart();
            reply.ext_info1.rsp_heart.revert = State.Now;
            return reply;
        }

        /// <summary>Chat session start: acknowledged.</summary>
        [ChatHandles(ChatCmdID.ReqChatBegin)]
        private CSChatInfo ChatBegin(CSChatInfo request)
        {
            CSChatInfo reply = new CSChatInfo();
            reply.cmd = ChatCmdID.ReqChatBegin;
            return reply;
        }

        /// <summary>Chat heartbeat: answered with the server time.</summary>
        [ChatHandles(ChatCmdID.ReqChatHeart)]
        private CSChatInfo ChatHeart(CSChatInfo request)
        {
            CSChatInfo reply = new CSChatInfo();
            reply.cmd = ChatCmdID.ReqChatHeart;
            reply.req_heart = new CmdReqHeartBeat();
            reply.req_heart.revert = State.Now;
            return reply;
        }
    }
}
