// Stand-in game server: one connected client socket (game or chat); writes are serialised.
using System;
using System.Net.Sockets;

namespace GameServer
{
    public class ClientConnection
    {
        private readonly object sendLock = new object();

        public ClientConnection(TcpClient client)
        {
            Client = client;
            Stream = client.GetStream();
        }

        public TcpClient Client { get; private set; }

        public NetworkStream Stream { get; private set; }

        /// <summary>Sends one framed message; false when the client has gone.</summary>
        public bool Send<T>(T message)
        {
            byte[] frame = Wire.Frame(message);
            try
            {
                lock (sendLock)
                {
                    Stream.Write(frame, 0, frame.Length);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Close()
        {
            Client.Close();
        }
    }
}
