// Stand-in for the messaging framework Dvm, which is not in the repository: a TCP connection that
// receives on a background thread and counts the bytes it moves. Written from its callers in 005.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace Dvm
{
    public class Connection : DisposableObject
    {
        /// <summary>
        /// Buffer sizes in bytes; a socket size of 0 keeps the system's default.
        /// </summary>
        public class Config
        {
            public uint ReceiveBufferSize = 16 * 1024;
            public uint SendBufferSize = 16 * 1024;
            public uint SocketReceiveBufferSize;
            public uint SocketSendBufferSize;

            internal void Apply(Socket socket)
            {
                if (SocketReceiveBufferSize > 0) socket.ReceiveBufferSize = (int)SocketReceiveBufferSize;
                if (SocketSendBufferSize > 0) socket.SendBufferSize = (int)SocketSendBufferSize;
            }
        }

        public class StatInfo
        {
            public ulong ReceivedBytes;
            public ulong SentBytes;
        }

        private readonly Socket m_socket;
        private readonly Config m_config;
        private readonly object m_sendLock = new object();
        private volatile bool m_connected;
        private long m_receivedBytes;
        private long m_sentBytes;
        private Thread m_receiveThread;

        /// <summary>
        /// Takes over a connected socket, from a Connector or from a listener's Accept.
        /// </summary>
        public Connection(Socket socket, Config config)
        {
            if (socket == null) throw new ArgumentNullException("socket");
            m_socket = socket;
            m_config = config ?? new Config();
            m_config.Apply(m_socket);
            m_socket.NoDelay = true;
            m_connected = m_socket.Connected;
        }

        public bool Connected
        {
            get { return m_connected; }
        }

        public StatInfo Stat
        {
            get
            {
                return new StatInfo
                {
                    ReceivedBytes = (ulong)Interlocked.Read(ref m_receivedBytes),
                    SentBytes = (ulong)Interlocked.Read(ref m_sentBytes)
                };
            }
        }

        /// <summary>
        /// Starts receiving on a background thread; each received chunk goes to onReceive until it
        /// returns false or the connection ends.
        /// </summary>
        public void Receive(Func<byte[], bool> onReceive)
        {
            if (onReceive == null) throw new ArgumentNullException("onReceive");
            if (m_receiveThread != null) throw new InvalidOperationException("Already receiving.");
            m_receiveThread = new Thread(() => ReceiveLoop(onReceive));
            m_receiveThread.IsBackground = true;
            m_receiveThread.Name = "Dvm.Connection.Receive";
            m_receiveThread.Start();
        }

        private void ReceiveLoop(Func<byte[], bool> onReceive)
        {
            var buffer = new byte[m_config.ReceiveBufferSize > 0 ? m_config.ReceiveBufferSize : 16 * 1024];
            try
            {
                while (true)
                {
                    int bytes = m_socket.Receive(buffer);
                    if (bytes == 0) break;
                    Interlocked.Add(ref m_receivedBytes, bytes);
                    var chunk = new byte[bytes];
                    Buffer.BlockCopy(buffer, 0, chunk, 0, bytes);
                    if (!onReceive(chunk)) return;
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            m_connected = false;
        }

        /// <summary>
        /// Sends header then data as one write; a failed send marks the connection as lost.
        /// </summary>
        public void Send(byte[] header, byte[] data)
        {
            var segments = new List<ArraySegment<byte>>(2);
            if (header != null && header.Length > 0) segments.Add(new ArraySegment<byte>(header));
            if (data != null && data.Length > 0) segments.Add(new ArraySegment<byte>(data));
            if (segments.Count == 0) return;
            try
            {
                lock (m_sendLock)
                {
                    int bytes = m_socket.Send(segments);
                    Interlocked.Add(ref m_sentBytes, bytes);
                }
            }
            catch (SocketException)
            {
                m_connected = false;
            }
            catch (ObjectDisposedException)
            {
                m_connected = false;
            }
        }

        /// <summary>
        /// Ends both directions; the peer sees the connection close.
        /// </summary>
        public void Shutdown()
        {
            m_connected = false;
            try
            {
                m_socket.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        protected override void DisposeManaged()
        {
            m_connected = false;
            m_socket.Close();
            base.DisposeManaged();
        }
    }
}
