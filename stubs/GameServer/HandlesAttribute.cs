// Stand-in game server: marks a GameHandlers method as the handler of one game command.
// Signature: CsInfo Method(CsInfo request) — returns the reply (null: no reply).
using System;
using data;

namespace GameServer
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class HandlesAttribute : Attribute
    {
        public HandlesAttribute(CmdID cmd)
        {
            Cmd = cmd;
        }

        public CmdID Cmd { get; private set; }
    }
}
