// Stand-in for the messaging framework Dvm, which is not in the repository: connects to a TCP
// host without blocking, polled each frame. Written from its caller in 005.
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Dvm
{
    public class Connector : IDisposable
    {
        private Socket m_socket;
        private readonly Connection.Config m_config;
        private readonly Task m_connect;

        /// <summary>
        /// Starts connecting at once; host is a name or an address.
        /// </summary>
        public Connector(string host, int port, Connection.Config config)
        {
            m_config = config ?? new Connection.Config();
            m_socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
            m_config.Apply(m_socket);
            m_connect = m_socket.ConnectAsync(host, port);
        }

        /// <summary>
        /// False while connecting. True once the attempt has ended: connection is the new
        /// connection on success (handed over once), null on failure.
        /// </summary>
        public bool FetchConnection(out Connection connection)
        {
            connection = null;
            if (!m_connect.IsCompleted) return false;
            if (m_socket != null)
            {
                if (m_connect.Status == TaskStatus.RanToCompletion)
                {
                    connection = new Connection(m_socket, m_config);
                }
                else
                {
                    m_socket.Close();
                }
                m_socket = null;
            }
            return true;
        }

        /// <summary>
        /// Abandons a connection not yet fetched.
        /// </summary>
        public void Dispose()
        {
            if (m_socket != null)
            {
                m_socket.Close();
                m_socket = null;
            }
        }
    }
}
