// Stand-in game server: marks a GameHandlers method as the handler of one chat command.
// Signature: CSChatInfo Method(CSChatInfo request) — returns the reply (null: no reply).
using System;
using chat;

namespace GameServer
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class ChatHandlesAttribute : Attribute
    {
        public ChatHandlesAttribute(ChatCmdID cmd)
        {
            Cmd = cmd;
        }

        public ChatCmdID Cmd { get; private set; }
    }
}
