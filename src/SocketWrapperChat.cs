using System;
using chat;

/// <summary>
/// The chat socket (GameConfig.CHAT_IP : GameConfig.CHAT_PORT), the twin of SocketWrapper for
/// chat.CSChatInfo. Connect opens the chat session with ReqChatBegin; every decoded chat message
/// is raised through OnSeverMsg on the main thread.
/// </summary>
public class SocketWrapperChat
{
    public delegate void SeverMsgDelegate(CSChatInfo info);

    public event SeverMsgDelegate OnSeverMsg;

    private static SocketWrapperChat s_pInstance;

    private SocketLink<CSChatInfo> m_pLink;

    private uint m_uLastID;

    public static bool hasInstance
    {
        get { return s_pInstance != null; }
    }

    public static SocketWrapperChat Instance
    {
        get
        {
            if (s_pInstance == null)
            {
                s_pInstance = new SocketWrapperChat();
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
    /// (Re)connects to GameConfig.CHAT_IP : GameConfig.CHAT_PORT and begins the chat session;
    /// false when the server cannot be reached.
    /// </summary>
    public bool Connect()
    {
        Close();
        try
        {
            m_pLink = new SocketLink<CSChatInfo>(GameConfig.CHAT_IP, GameConfig.CHAT_PORT, OnMessage, OnDrop);
        }
        catch (Exception e)
        {
            DebugUtil.LogError("SocketWrapperChat - connect to " + GameConfig.CHAT_IP + ":" + GameConfig.CHAT_PORT + " failed : " + e.Message);
            return false;
        }
        CSChatInfo info = new CSChatInfo();
        info.cmd = ChatCmdID.ReqChatBegin;
        SendData(info);
        return true;
    }

    public void Close()
    {
        if (m_pLink != null)
        {
            m_pLink.Close();
            m_pLink = null;
        }
    }

    public uint SendData(CSChatInfo info)
    {
        uint uID = ++m_uLastID;
        info.id = (int)uID;
        if (m_pLink == null || !m_pLink.Send(info))
        {
            DebugUtil.LogWarning("SocketWrapperChat - not connected, request " + info.cmd + " not sent");
        }
        return uID;
    }

    private void OnMessage(CSChatInfo info)
    {
        if (OnSeverMsg != null)
        {
            OnSeverMsg(info);
        }
    }

    private void OnDrop()
    {
        DebugUtil.LogWarning("SocketWrapperChat - connection lost");
        m_pLink = null;
        new HandleDisconnectCommand().excute();
    }
}
