/*
 * Acts as an extra player for networked tests: it logs in to the lobby over a Dvm connection,
 * sends requests and waits for the matching responses, then joins a battle server over LiteNetLib
 * UDP. The constructor connects and logs in, so UserId is set before any other call. Request
 * numbers each request and picks the response with that number out of the bytes the receive
 * callback pushes into a shared buffer under a lock. JoinBattle needs a QuickBattleStartedEvent,
 * Poll does nothing until JoinBattle has run, and Dispose stops the battle manager and closes the
 * lobby connection.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using Brivabex.Protocol;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Messages;
using Dvm;
using LiteNetLib;

namespace Brivabex.Tests
{
    /// <summary>
    /// A second human player for the networked tests (the client is one per process): it speaks the
    /// lobby's requests over Dvm's framing and logs in to a battle room over UDP, as a client does.
    /// </summary>
    sealed class NetworkPeer : IDisposable
    {
        /// <summary>
        /// One wall-clock bound, in milliseconds, for connecting, for each request and for joining
        /// a battle.
        /// </summary>
        const int TimeoutMilliseconds = 10000;

        readonly Connection m_lobby;
        /// <summary>
        /// Reassembles whole messages from received chunks; the receive callback and Request both
        /// use it, hence the locks.
        /// </summary>
        readonly MessageBlockBuffer m_buffer = new MessageBlockBuffer();
        /// <summary>
        /// Incremented before each send, so the first request carries 1.
        /// </summary>
        uint m_sequence;
        NetManager m_battle;

        public NetworkPeer(int lobbyPort, string name)
        {
            using (var connector = new Connector("127.0.0.1", lobbyPort, new Connection.Config()))
            {
                var clock = Stopwatch.StartNew();
                // Polls about every millisecond until a connection arrives or the timeout passes.
                while (!connector.FetchConnection(out m_lobby) && clock.ElapsedMilliseconds < TimeoutMilliseconds)
                    Thread.Sleep(1);
            }
            if (m_lobby == null)
                throw new InvalidOperationException("No lobby connection");
            m_lobby.Receive(data =>
            {
                lock (m_buffer)
                    m_buffer.PushData(data);
                return true;
            });
            // The user name also serves as uid, token and device id; any result other than Ok
            // throws.
            var ack = (LoginUserAck)Request(new LoginUser { LoginCredentials = new LoginCredentials { Platform = PlatformId.Windows, Channel = "Development", Uid = name, Token = name }, DeviceId = name, Version = "test" });
            if (ack.R != LoginUserAck.Result.Ok)
                throw new InvalidOperationException("Login: " + ack.R);
            UserId = ack.UserSnapshot.UserId;
        }

        public ulong UserId { get; private set; }

        /// <summary>Sends a lobby request and waits for its response.</summary>
        public Message Request(Message message)
        {
            uint sequence = ++m_sequence;
            byte[] data = new RequestMessage { Sequence = sequence, Message = message.BasicMessage }.BasicMessage.ToBytes();
            // The size data from MessageSizeData goes out ahead of the body, the framing that
            // MessageBlockBuffer splits on when receiving.
            m_lobby.Send(MessageBlockBuffer.MessageSizeData(data), data);
            var clock = Stopwatch.StartNew();
            while (clock.ElapsedMilliseconds < TimeoutMilliseconds)
            {
                byte[][] received;
                lock (m_buffer)
                    received = m_buffer.FetchMessages().ToArray();
                foreach (var bytes in received)
                {
                    var response = ProtocolMessages.Serializers.Deserialize(BasicMessage.Create(bytes)) as ResponseMessage;
                    // Responses with another sequence and messages that are not responses are
                    // dropped, not kept for later calls.
                    if (response != null && response.Sequence == sequence)
                        return ProtocolMessages.Serializers.Deserialize(response.Message);
                }
                Thread.Sleep(1);
            }
            throw new TimeoutException(message.GetType().Name);
        }

        /// <summary>Connects to the started battle and logs in with the room's token.</summary>
        public LoginBattleUserAck JoinBattle(QuickBattleStartedEvent started)
        {
            var listener = new EventBasedNetListener();
            LoginBattleUserAck ack = null;
            NetPeer server = null;
            // LiteNetLib raises these events only inside PollEvents, so the loop below reads
            // server and ack on the same thread.
            listener.PeerConnectedEvent += peer => server = peer;
            listener.NetworkReceiveEvent += (peer, reader, channel, method) =>
            {
                var message = ProtocolMessages.Serializers.Deserialize(BasicMessage.Create(reader.GetRemainingBytes()));
                reader.Recycle();
                if (message is LoginBattleUserAck)
                    ack = (LoginBattleUserAck)message;
            };
            m_battle = new NetManager(listener);
            m_battle.Start();
            // The third argument is the connection key the battle server must accept.
            m_battle.Connect(started.ServerHost, started.ServerPort.Value, "cm");
            var clock = Stopwatch.StartNew();
            bool sent = false;
            while (ack == null && clock.ElapsedMilliseconds < TimeoutMilliseconds)
            {
                m_battle.PollEvents();
                // Sends the login only once, on the first pass after the connected event.
                if (server != null && !sent)
                {
                    server.Send(new LoginBattleUser { UserId = UserId, Token = started.LoginToken }.BasicMessage.ToBytes(), DeliveryMethod.ReliableOrdered);
                    sent = true;
                }
                Thread.Sleep(1);
            }
            // Null when no ack arrived before the timeout.
            return ack;
        }

        /// <summary>Takes the battle server's frames (this player sends no commands).</summary>
        public void Poll()
        {
            // Received frames are decoded by the listener and dropped unless one is a login ack.
            if (m_battle != null)
                m_battle.PollEvents();
        }

        public void Dispose()
        {
            if (m_battle != null)
                m_battle.Stop();
            m_lobby.Dispose();
        }
    }
}
