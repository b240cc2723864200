// Stand-in game server: tutorial handler (area L) — the client saves each finished tutorial step
// (CmdReqGuideSet); the player's base_info.step becomes it and step_list keeps every saved step.
// The client waits for no reply.
using data;

namespace GameServer
{
    public partial class GameHandlers
    {
        [Handles(CmdID.ReqGuideSet)]
        private CsInfo TutoGuideSet(CsInfo request)
        {
            int step = request.ext_info1.req_guide_set.guide_id;
            DBBaseInfo baseInfo = State.User.base_info;
            baseInfo.step = step;
            if (baseInfo.step_list.IndexOf(step) < 0)
            {
                baseInfo.step_list.Add(step);
            }
            Server.Log("tutorial step " + step + " saved");
            return null;
        }
    }
}
