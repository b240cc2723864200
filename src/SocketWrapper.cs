using System;
using data;

/// <summary>
/// The game socket (GameConfig.IP : GameConfig.PORT). SendData numbers each request (CsInfo.id)
/// and returns the number; the server echoes it in the reply. Every decoded server message is
/// raised through OnSeverMsg on the main thread. With ServiceSim.enableSim a request that a
/// simulator answers goes to the simulator instead of the socket.
/// </summary>
public class SocketWrapper
{
    public delegate void SeverMsgDelegate(CsInfo info);

    public event SeverMsgDelegate OnSeverMsg;

    private static SocketWrapper s_pInstance;

    /// <summary>
    /// Requests handed to a simulator whose reply has not come yet (restTrans counts them down).
    /// </summary>
    private static int s_nSimTrans;

    private SocketLink<CsInfo> m_pLink;

    private uint m_uLastID;

    public static bool hasInstance
    {
        get { return s_pInstance != null; }
    }

    public static SocketWrapper Instance
    {
        get
        {
            if (s_pInstance == null)
            {
                s_pInstance = new SocketWrapper();
            }
            // The receive driver is (re)made here, on the main thread, should it have been destroyed.
            SocketPump.Ensure();
            return s_pInstance;
        }
    }

    public bool isConnected
    {
        get { return m_pLink != null && m_pLink.isConnected; }
    }

    /// <summary>
    /// (Re)connects to GameConfig.IP : GameConfig.PORT; false when the server cannot be reached.
    /// </summary>
    public bool Connect()
    {
        Close();
        try
        {
            m_pLink = new SocketLink<CsInfo>(GameConfig.IP, GameConfig.PORT, OnMessage, OnDrop);
            return true;
        }
        catch (Exception e)
        {
            DebugUtil.LogError("SocketWrapper - connect to " + GameConfig.IP + ":" + GameConfig.PORT + " failed : " + e.Message);
            return false;
        }
    }

    public void Close()
    {
        if (m_pLink != null)
        {
            m_pLink.Close();
            m_pLink = null;
        }
    }

    public uint SendData(CsInfo info)
    {
        uint uID = ++m_uLastID;
        info.id = (int)uID;

        if (ServiceSim.enableSim && info.cmd == CmdID.ReqChangeCityName)
        {
            s_nSimTrans++;
            new ChangeNameServiceSim(delegate (CsInfo rsp)
            {
                rsp.id = info.id;
                OnMessage(rsp);
            }, info);
            return uID;
        }

        if (m_pLink == null || !m_pLink.Send(info))
        {
            DebugUtil.LogWarning("SocketWrapper - not connected, request " + info.cmd + " not sent");
        }
        return uID;
    }

    /// <summary>
    /// Called by ServiceSim once its simulated reply has been handled: that transfer is over.
    /// </summary>
    public static void restTrans()
    {
        if (s_nSimTrans > 0)
        {
            s_nSimTrans--;
        }
    }

    private void OnMessage(CsInfo info)
    {
        if (OnSeverMsg != null)
        {
            OnSeverMsg(info);
        }
    }

    private void OnDrop()
    {
        DebugUtil.LogWarning("SocketWrapper - connection lost");
        m_pLink = null;
        new HandleDisconnectCommand().excute();
    }
}
