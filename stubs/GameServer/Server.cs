// Stand-in for the game's servers: the game socket, the chat socket and the download (HTTP) server,
// all on 127.0.0.1. It keeps one player's state (PlayerState), decodes each request and answers
// through the handler registered for its command (GameHandlers, Handlers*.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using chat;
using data;

namespace GameServer
{
    public class Server
    {
        /// <summary>Handlers run one at a time under this lock, so they may use State freely.</summary>
        private readonly object gate = new object();

        private readonly List<ClientConnection> gameClients = new List<ClientConnection>();

        private readonly List<ClientConnection> chatClients = new List<ClientConnection>();

        private TcpListener gameListener;

        private TcpListener chatListener;

        private TcpListener httpListener;

        private GameHandlers handlers;

        private volatile bool running;

        public Server()
        {
            State = new PlayerState();
            WwwRoot = Path.Combine(AppContext.BaseDirectory, "www");
        }

        /// <summary>The one player's state, seeded in PlayerState's constructor.</summary>
        public PlayerState State { get; private set; }

        /// <summary>Folder served on the HTTP port (default: the www folder beside the server).</summary>
        public string WwwRoot { get; set; }

        public int GamePort { get; private set; }

        public int ChatPort { get; private set; }

        public int HttpPort { get; private set; }

        /// <summary>When set, requests are read but not answered (a silent server, for time-outs).</summary>
        public bool Mute { get; set; }

        /// <summary>Game requests read and left unanswered while Mute was set.</summary>
        public int Unanswered { get; private set; }

        /// <summary>Starts listening on 127.0.0.1; a port of 0 picks a free one (see the *Port properties).</summary>
        public void Start(int gamePort, int chatPort, int httpPort)
        {
            handlers = new GameHandlers(this);
            running = true;
            gameListener = Listen(gamePort);
            chatListener = Listen(chatPort);
            httpListener = Listen(httpPort);
            GamePort = ((IPEndPoint)gameListener.LocalEndpoint).Port;
            ChatPort = ((IPEndPoint)chatListener.LocalEndpoint).Port;
            HttpPort = ((IPEndPoint)httpListener.LocalEndpoint).Port;
            StartThread("game accept", delegate { AcceptLoop(gameListener, ServeGame); });
            StartThread("chat accept", delegate { AcceptLoop(chatListener, ServeChat); });
            StartThread("http accept", delegate { AcceptLoop(httpListener, ServeHttp); });
            Log("listening on 127.0.0.1: game " + GamePort + ", chat " + ChatPort + ", http " + HttpPort + " (" + WwwRoot + ")");
        }

        public void Stop()
        {
            running = false;
            gameListener.Stop();
            chatListener.Stop();
            httpListener.Stop();
            DisconnectClients();
        }

        /// <summary>Closes the game and/or chat client connections from the server side (the client sees a drop).</summary>
        public void DisconnectClients(bool game = true, bool chat = true)
        {
            if (game) Drop(gameClients);
            if (chat) Drop(chatClients);
        }

        private static void Drop(List<ClientConnection> clients)
        {
            lock (clients)
            {
                foreach (ClientConnection c in clients) c.Close();
                clients.Clear();
            }
        }

        /// <summary>Sends a server-initiated notice to the connected game client(s).</summary>
        public void Push(CsInfo info)
        {
            if (info.svrtime == 0)
            {
                info.svrtime = (uint)State.Now;
            }
            foreach (ClientConnection c in Snapshot(gameClients))
            {
                c.Send(info);
            }
        }

        /// <summary>Runs the action under the handlers' lock after the given seconds (a server-side timer).</summary>
        public void After(int seconds, Action action)
        {
            Task.Delay(Math.Max(0, seconds) * 1000).ContinueWith(delegate
            {
                if (running)
                {
                    lock (gate) action();
                }
            });
        }

        public void Log(string text)
        {
            Console.WriteLine("[server] " + text);
        }

        private static TcpListener Listen(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            return listener;
        }

        private static void StartThread(string name, ThreadStart body)
        {
            Thread thread = new Thread(body);
            thread.IsBackground = true;
            thread.Name = name;
            thread.Start();
        }

        private static List<ClientConnection> Snapshot(List<ClientConnection> list)
        {
            lock (list)
            {
                return new List<ClientConnection>(list);
            }
        }

        private void AcceptLoop(TcpListener listener, Action<TcpClient> serve)
        {
            while (running)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                client.NoDelay = true;
                StartThread("client", delegate { serve(client); });
            }
        }

        private void ServeGame(TcpClient client)
        {
            ClientConnection connection = new ClientConnection(client);
            lock (gameClients) gameClients.Add(connection);
            try
            {
                CsInfo request;
                while ((request = Wire.Read<CsInfo>(connection.Stream)) != null)
                {
                    if (Mute)
                    {
                        Unanswered++;
                        continue;
                    }
                    CsInfo reply;
                    lock (gate)
                    {
                        reply = handlers.Handle(request);
                        if (reply != null)
                        {
                            connection.Send(reply);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (running) Log("game connection ended: " + e.Message);
            }
            lock (gameClients) gameClients.Remove(connection);
            connection.Close();
        }

        private void ServeChat(TcpClient client)
        {
            ClientConnection connection = new ClientConnection(client);
            lock (chatClients) chatClients.Add(connection);
            try
            {
                CSChatInfo request;
                while ((request = Wire.Read<CSChatInfo>(connection.Stream)) != null)
                {
                    if (Mute)
                    {
                        continue;
                    }
                    CSChatInfo reply;
                    lock (gate)
                    {
                        reply = handlers.HandleChat(request);
                        if (reply != null)
                        {
                            connection.Send(reply);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (running) Log("chat connection ended: " + e.Message);
            }
            lock (chatClients) chatClients.Remove(connection);
            connection.Close();
        }

        /// <summary>Answers one HTTP GET with the file under WwwRoot named by the path (query ignored), or 404.</summary>
        private void ServeHttp(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    string head = ReadHead(stream);
                    string[] requestLine = head.Split('\r', '\n')[0].Split(' ');
                    string path = requestLine.Length > 1 ? requestLine[1] : "/";
                    int query = path.IndexOf('?');
                    if (query >= 0) path = path.Substring(0, query);
                    path = Uri.UnescapeDataString(path).TrimStart('/');

                    string root = Path.GetFullPath(WwwRoot);
                    string file = Path.GetFullPath(Path.Combine(root, path));
                    byte[] body;
                    string status;
                    if (file.StartsWith(root, StringComparison.Ordinal) && File.Exists(file))
                    {
                        body = File.ReadAllBytes(file);
                        status = "200 OK";
                    }
                    else
                    {
                        body = Encoding.UTF8.GetBytes("not found: /" + path);
                        status = "404 Not Found";
                    }
                    Log("http GET /" + path + " -> " + status);
                    byte[] header = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + body.Length +
                        "\r\nContent-Type: application/octet-stream\r\nConnection: close\r\n\r\n");
                    stream.Write(header, 0, header.Length);
                    stream.Write(body, 0, body.Length);
                }
            }
            catch (Exception e)
            {
                if (running) Log("http request failed: " + e.Message);
            }
        }

        private static string ReadHead(Stream stream)
        {
            StringBuilder head = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                head.Append((char)b);
                if (head.Length >= 4 && head[head.Length - 1] == '\n' && head.ToString(head.Length - 4, 4) == "\r\n\r\n")
                {
                    break;
                }
            }
            return head.ToString();
        }
    }
}
