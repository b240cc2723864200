using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;

/// <summary>
/// One TCP connection of SocketWrapper (T = data.CsInfo) or SocketWrapperChat (T = chat.CSChatInfo).
/// Wire format, both ways: a 4-byte big-endian length, then the protobuf-net encoding of one T.
/// A background thread reads and decodes; each message, and a drop of the connection by the other
/// side, is handed to the main thread through SocketPump. After Close() nothing more is handed on.
/// </summary>
public class SocketLink<T> where T : class
{
    private readonly TcpClient m_pClient;

    private readonly NetworkStream m_pStream;

    private readonly object m_pSendLock = new object();

    private volatile bool m_bClosed;

    private readonly Action<T> m_hOnMessage;

    private readonly Action m_hOnDrop;

    /// <summary>
    /// Connects (blocking) and starts the receive thread; throws SocketException when the server
    /// cannot be reached.
    /// </summary>
    public SocketLink(string strHost, int nPort, Action<T> hOnMessage, Action hOnDrop)
    {
        m_hOnMessage = hOnMessage;
        m_hOnDrop = hOnDrop;
        m_pClient = new TcpClient();
        m_pClient.NoDelay = true;
        m_pClient.Connect(strHost, nPort);
        m_pStream = m_pClient.GetStream();

        Thread pThread = new Thread(ReadLoop);
        pThread.IsBackground = true;
        pThread.Name = "SocketLink " + strHost + ":" + nPort;
        pThread.Start();
    }

    public bool isConnected
    {
        get { return !m_bClosed && m_pClient.Connected; }
    }

    /// <summary>
    /// Sends one message; false when the connection is closed or the write fails (a failed write
    /// also ends the read, which reports the drop).
    /// </summary>
    public bool Send(T pMessage)
    {
        if (m_bClosed)
        {
            return false;
        }
        MemoryStream pBody = new MemoryStream();
        Serializer.Serialize(pBody, pMessage);
        int nLength = (int)pBody.Length;
        byte[] arrFrame = new byte[4 + nLength];
        arrFrame[0] = (byte)(nLength >> 24);
        arrFrame[1] = (byte)(nLength >> 16);
        arrFrame[2] = (byte)(nLength >> 8);
        arrFrame[3] = (byte)nLength;
        Array.Copy(pBody.GetBuffer(), 0, arrFrame, 4, nLength);
        try
        {
            lock (m_pSendLock)
            {
                m_pStream.Write(arrFrame, 0, arrFrame.Length);
            }
            return true;
        }
        catch (Exception e)
        {
            DebugUtil.LogWarning("SocketLink - send failed : " + e.Message);
            m_pClient.Close();
            return false;
        }
    }

    /// <summary>
    /// Closes the connection on our side; no message and no drop is reported after this.
    /// </summary>
    public void Close()
    {
        m_bClosed = true;
        m_pClient.Close();
    }

    private void ReadLoop()
    {
        byte[] arrBuffer = new byte[64 * 1024];
        int nFilled = 0;
        try
        {
            while (true)
            {
                if (nFilled == arrBuffer.Length)
                {
                    Array.Resize(ref arrBuffer, arrBuffer.Length * 2);
                }
                int nRead = m_pStream.Read(arrBuffer, nFilled, arrBuffer.Length - nFilled);
                if (nRead <= 0)
                {
                    break;
                }
                nFilled += nRead;

                // A read may hold several messages, or only part of one: take every complete
                // frame and keep the rest for the next read.
                int nOffset = 0;
                while (nFilled - nOffset >= 4)
                {
                    int nLength = (arrBuffer[nOffset] << 24) | (arrBuffer[nOffset + 1] << 16) | (arrBuffer[nOffset + 2] << 8) | arrBuffer[nOffset + 3];
                    if (nFilled - nOffset - 4 < nLength)
                    {
                        if (4 + nLength > arrBuffer.Length)
                        {
                            Array.Resize(ref arrBuffer, 4 + nLength);
                        }
                        break;
                    }
                    T pMessage = Serializer.Deserialize<T>(new MemoryStream(arrBuffer, nOffset + 4, nLength));
                    nOffset += 4 + nLength;
                    SocketPump.Post(delegate
                    {
                        if (!m_bClosed)
                        {
                            m_hOnMessage(pMessage);
                        }
                    });
                }
                if (nOffset > 0)
                {
                    Array.Copy(arrBuffer, nOffset, arrBuffer, 0, nFilled - nOffset);
                    nFilled -= nOffset;
                }
            }
        }
        catch (Exception e)
        {
            if (!m_bClosed)
            {
                DebugUtil.LogWarning("SocketLink - read ended : " + e.Message);
            }
        }

        SocketPump.Post(delegate
        {
            if (!m_bClosed)
            {
                m_bClosed = true;
                m_pClient.Close();
                m_hOnDrop();
            }
        });
    }
}
