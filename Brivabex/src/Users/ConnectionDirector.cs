/*
 * A stepped director that opens a TCP connection to one host and port and retries when the user
 * asks. Each attempt polls a Connector once per yield until it gives a connection or the
 * configured timeout passes. On failure, a message box offers Retry, plus Cancel if allowed, and
 * the loop yields until the user answers. NetStream stays null when the user cancels.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Brivabex.App;
using Brivabex.Network;
using Brivabex.Protocol.Messages;
using Brivabex.UI;
using Dvm;

namespace Brivabex.Users
{
    class ConnectionDirector : ProcDirector
    {
        string m_host;
        ushort m_port;
        bool m_canCancel;
        INetStream m_netStream;

        public static ConnectionDirector Create(string host, ushort port, bool canCancel)
        {
            var dir = GameDirector.CreateDefault<ConnectionDirector>();
            dir.Initialize(host, port, canCancel);
            return dir;
        }

        void Initialize(string host, ushort port, bool canCancel)
        {
            m_host = host;
            m_port = port;
            m_canCancel = canCancel;
        }

        protected override void OnDispose()
        {
            base.OnDispose();
        }

        protected override IEnumerable<GameDirector> Proc()
        {
            var netConfig = new Connection.Config
            {
                ReceiveBufferSize = AppRuntime.ClientConfig.ReceiveBufferSize,
                SendBufferSize = AppRuntime.ClientConfig.SendBufferSize,
                SocketReceiveBufferSize = AppRuntime.ClientConfig.SocketReceiveBufferSize,
                SocketSendBufferSize = AppRuntime.ClientConfig.SocketSendBufferSize
            };
                
            while (true)
            {
                // A new stopwatch per attempt gives each retry its own full timeout.
                var stopwatch = Stopwatch.StartNew();
                
                Connection conn;
                // The connector is disposed at the end of each attempt, whether or not a
                // connection was fetched.
                using (var connector = new Connector(m_host, m_port, netConfig))
                {
                    // FetchConnection is called before the timeout is checked, so a connection
                    // ready on the last poll is still taken. The out parameter always assigns
                    // conn, which the null test below relies on.
                    while (!connector.FetchConnection(out conn) && stopwatch.Elapsed.TotalSeconds < AppRuntime.ClientConfig.ConnectionTimeoutSeconds)
                    {
                        yield return this;
                    }
                }

                if (conn != null)
                {
                    m_netStream = new TcpNetStream(conn);
                    break;
                }

                bool? reconnect = null;
                // The elapsed time tells a timeout apart from a connection that failed earlier.
                string messageKey = (stopwatch.Elapsed.TotalSeconds >= AppRuntime.ClientConfig.ConnectionTimeoutSeconds) ? "ConnectionDirector.Timeout" : "ConnectionDirector.ConnectFailed";
                var buttons = m_canCancel ? new[] { MessageBox.Button.Retry, MessageBox.Button.Cancel } : new[] { MessageBox.Button.Retry };
                var closeButton = m_canCancel ? MessageBox.Button.Cancel : MessageBox.Button.Retry;

                // Button index 0, Retry, means reconnect and any other index means give up. The
                // callback sets reconnect, which ends the wait below.
                MessageBox.Show(AppRuntime.StringTable[messageKey], buttons, closeButton,
                    index => { reconnect = index == 0; });

                while (reconnect == null)
                    yield return this;

                // Cancel ends Proc with m_netStream still null.
                if(!reconnect.Value) break;
            }
        }

        public INetStream NetStream
        {
            get { return m_netStream; }
        }
    }
}
