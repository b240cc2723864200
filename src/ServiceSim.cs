/*
 * Fakes a server reply: after getDelay seconds it builds a blank response, lets getRspInfo fill
 * it, calls the callback, then resets SocketWrapper.
 */
using data;
using System;

class ServiceSim
{
    /// <summary>
    /// 模拟接口,临时
    /// </summary>
    public static bool enableSim = false;

    private Action<CsInfo> _callBack = null;

    public ServiceSim(Action<CsInfo> callBack, CsInfo info)
    {
        _callBack = callBack;
        DelayCall.call(onRsp, getDelay(), info);
    }

    protected virtual float getDelay()
    {
        return 0.5f;
    }

    protected virtual void onRsp(object p)
    {
        CsInfo reqInfo = p as CsInfo;
        CsInfo rspInfo = new CsInfo();
        getRspInfo(reqInfo, rspInfo);

        if (_callBack != null)
        {
            _callBack(rspInfo);
        }

        SocketWrapper.restTrans();
    }

    /// <summary>
    /// The base version leaves the response empty; subclasses override it to fill rspInfo.
    /// </summary>
    protected virtual void getRspInfo(CsInfo reqInfo, CsInfo rspInfo)
    {
    }
}
