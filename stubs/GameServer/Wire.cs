// Stand-in game server: the wire format shared with the client's SocketWrapper/SocketWrapperChat —
// a 4-byte big-endian length, then the protobuf-net encoding of one message.
using System.IO;
using ProtoBuf;

namespace GameServer
{
    public static class Wire
    {
        /// <summary>Reads one framed message; null when the stream ends.</summary>
        public static T Read<T>(Stream stream) where T : class
        {
            byte[] header = ReadExactly(stream, 4);
            if (header == null)
            {
                return null;
            }
            int length = (header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3];
            byte[] body = ReadExactly(stream, length);
            if (body == null)
            {
                return null;
            }
            return Serializer.Deserialize<T>(new MemoryStream(body));
        }

        /// <summary>Encodes one message with its length prefix.</summary>
        public static byte[] Frame<T>(T message)
        {
            MemoryStream body = new MemoryStream();
            Serializer.Serialize(body, message);
            int length = (int)body.Length;
            byte[] frame = new byte[4 + length];
            frame[0] = (byte)(length >> 24);
            frame[1] = (byte)(length >> 16);
            frame[2] = (byte)(length >> 8);
            frame[3] = (byte)length;
            System.Array.Copy(body.GetBuffer(), 0, frame, 4, length);
            return frame;
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int filled = 0;
            while (filled < count)
            {
                int read = stream.Read(buffer, filled, count - filled);
                if (read <= 0)
                {
                    return null;
                }
                filled += read;
            }
            return buffer;
        }
    }
}
