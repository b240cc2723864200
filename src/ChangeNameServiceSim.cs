/*
 * Simulates the server reply to a city rename request: ReqChangeCityName gets an empty
 * RspChangeCityName response after the base class's delay, and other commands leave the response
 * untouched.
 */
using data;

/**
* @brief 数据通道Sim转换类
*/
class ChangeNameServiceSim : ServiceSim
{
	public ChangeNameServiceSim(System.Action<CsInfo> callBack, CsInfo info)
		: base(callBack, info)
	{
	}

	protected override float getDelay()
	{
		// Fixed delay returned to the base simulator for every request.
		return 0.5f;
	}

	/** 模拟服务器 */
	protected override void getRspInfo(CsInfo reqInfo, CsInfo rspInfo)
	{
		CmdID cmd = reqInfo.cmd;
		switch (cmd)
		{
			case CmdID.ReqChangeCityName:
				{
					rspInfo.cmd = CmdID.RspChangeCityName;
					rspInfo.rsp_change_city_name = new CmdRspChangeCityName();
					return;
				}
		}
	}
}
