// Stand-in game server: platform handlers — the push device token (ReqUpdateDeviceID). The token
// and its kind (1 iOS, 2 Android) are kept in the player's base_info (device_id, device_type,
// push_type), so later login replies carry them, and the token is echoed back.
using data;

namespace GameServer
{
    public partial class GameHandlers
    {
        [Handles(CmdID.ReqUpdateDeviceID)]
        private CsInfo UpdateDeviceID(CsInfo request)
        {
            CmdReqUpdateDeviceID req = request.ext_info1.req_update_deviceid;
            State.User.base_info.device_id = req.new_device_id;
            State.User.base_info.device_type = req.type;
            State.User.base_info.push_type = req.push_type;
            Server.Log("push token " + req.new_device_id + " (device type " + req.type + ")");

            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspUpdateDeviceID;
            reply.ext_info1 = new CsExtInfo1();
            reply.ext_info1.rsp_update_deviceid = new CmdRspUpdateDeviceID();
            reply.ext_info1.rsp_update_deviceid.new_device_id = req.new_device_id;
            return reply;
        }
    }
}
