// Stand-in for the game's server, which is not in the repository: the battle server over UDP
// (LiteNetLib; one packet is one BasicMessage, reliable and ordered). Rooms come from the lobby
// (CreateBattleRoom, then LoginBattleUser with the room's token) or from LoginDevBattleUser (a room
// with that user and AI players); each is stepped at DataConfig.Battle.ServerSimulatorDeltaTime.
// At a room's game over its replay is written to ReplayDirectory, if one is set.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using Brivabex.Protocol;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.BattleLobbies;
using Brivabex.Protocol.Messages;
using Dvm;
using ProtoSharp;

using Random = System.Random;
using LiteNetLib;

namespace Brivabex.Servers
{
    public class BattleServer
    {
        /// <summary>
        /// The key the client's UdpNetStream connects with.
        /// </summary>
        public const string ConnectKey = "cm";

        /// <summary>
        /// How long a finished room stays for players still connected to it, in milliseconds.
        /// </summary>
        private const long FinishedRoomLifetime = 60000;

        private readonly string m_host;
        private readonly string m_dataDirectory;
        private readonly EventBasedNetListener m_listener = new EventBasedNetListener();
        private readonly NetManager m_netManager;
        private readonly Dictionary<string, BattleRoom> m_rooms = new Dictionary<string, BattleRoom>();
        private readonly Dictionary<NetPeer, KeyValuePair<BattleRoom, ulong>> m_peerUsers = new Dictionary<NetPeer, KeyValuePair<BattleRoom, ulong>>();
        private readonly Random m_random = new Random();
        private readonly Stopwatch m_clock = new Stopwatch();
        private long m_nextTickTime;
        private int m_lastDevRoomId;
        private ulong m_lastDevUserId = 1000000000;
        private ulong m_lastAIUserId = 2000000000;

        public BattleServer(string host, string dataDirectory)
        {
            m_host = host;
            m_dataDirectory = dataDirectory;
            m_listener.ConnectionRequestEvent += request => request.AcceptIfKey(ConnectKey);
            m_listener.PeerConnectedEvent += peer => Console.WriteLine("[battle] {0} connected", peer);
            m_listener.PeerDisconnectedEvent += OnPeerDisconnected;
            m_listener.NetworkReceiveEvent += OnNetworkReceive;
            m_netManager = new NetManager(m_listener);
        }

        /// <summary>
        /// Called with the result of a lobby room at its game over.
        /// </summary>
        public event Action<CompleteQuickBattleRoom> OnRoomCompleted;

        /// <summary>
        /// The folder the rooms' ServerReplay files are written to; null writes none.
        /// </summary>
        public string ReplayDirectory { get; set; }

        public int Port
        {
            get { return m_netManager.LocalPort; }
        }

        public IEnumerable<BattleRoom> Rooms
        {
            get { return m_rooms.Values; }
        }

        public void Start(IPAddress address, int port)
        {
            if (!m_netManager.Start(address, IPAddress.IPv6Loopback, port))
                throw new InvalidOperationException(string.Format("Cannot listen on UDP {0}:{1}", address, port));
            m_clock.Start();
            Console.WriteLine("[battle] listening on UDP {0}:{1}", address, Port);
        }

        public void Stop()
        {
            m_netManager.Stop();
        }

        /// <summary>
        /// A room for the lobby, reached with LoginBattleUser and the room's token.
        /// </summary>
        public CreateBattleRoomAck CreateRoom(CreateBattleRoom request)
        {
            var ack = new CreateBattleRoomAck { RoomId = request.RoomId };
            if (m_rooms.ContainsKey(request.RoomId))
            {
                ack.R = CreateBattleRoomAck.Result.AlreadyCreated;
                return ack;
            }
            m_rooms.Add(request.RoomId, new BattleRoom(request.RoomId, request.LoginToken, false, request.Scene, m_dataDirectory, m_random.Next()));
            Console.WriteLine("[battle] room {0} created: {1}", request.RoomId, DescribePlayers(request.Scene));
            ack.R = CreateBattleRoomAck.Result.Ok;
            ack.ServerAddress = m_host;
            ack.ServerPort = (ushort)Port;
            return ack;
        }

        /// <summary>
        /// An AI player of the given side, named from RandomAINames.
        /// </summary>
        public PlayerSettings CreateAIPlayer(bool isCat)
        {
            return PlayerSettings.CreateWithAllCharacters(++m_lastAIUserId, DataConfig.RandomAINames.GetRandomName(m_random), isCat, true, m_random);
        }

        /// <summary>
        /// Handles network events, then steps every room as often as the time passed asks.
        /// </summary>
        public void Poll()
        {
            m_netManager.PollEvents();

            uint deltaTime = DataConfig.Battle.ServerSimulatorDeltaTime;
            long now = m_clock.ElapsedMilliseconds;
            // After a long stall the lost steps are skipped, not caught up.
            if (now - m_nextTickTime > 1000)
                m_nextTickTime = now;
            while (now >= m_nextTickTime)
            {
                m_nextTickTime += deltaTime;
                foreach (var room in m_rooms.Values.ToArray())
                    TickRoom(room, deltaTime, now);
            }
        }

        private void TickRoom(BattleRoom room, uint deltaTime, long now)
        {
            try
            {
                bool wasOver = room.GameResult != null;
                room.Tick(deltaTime, now);
                if (!wasOver && room.GameResult != null)
                {
                    Console.WriteLine("[battle] room {0} game over: {1}", room.Id, DescribeResult(room.GameResult));
                    if (ReplayDirectory != null)
                    {
                        string path = Path.Combine(ReplayDirectory, room.Replay.FileName);
                        File.WriteAllBytes(path, ProtoSerializer<ServerReplay>.Serialize(room.Replay));
                        Console.WriteLine("[battle] room {0} replay written to {1}", room.Id, path);
                    }
                    if (!room.IsDev && OnRoomCompleted != null)
                        OnRoomCompleted(new CompleteQuickBattleRoom { RoomId = room.Id, GameResult = room.GameResult });
                }
                if (room.GameResult != null && (room.PeerCount == 0 || now - room.GameOverTime > FinishedRoomLifetime))
                    RemoveRoom(room);
            }
            catch (Exception e)
            {
                Console.WriteLine("[battle] room {0} failed and is closed: {1}", room.Id, e);
                RemoveRoom(room);
            }
        }

        private void RemoveRoom(BattleRoom room)
        {
            m_rooms.Remove(room.Id);
            foreach (var peer in m_peerUsers.Where(p => p.Value.Key == room).Select(p => p.Key).ToArray())
                m_peerUsers.Remove(peer);
            Console.WriteLine("[battle] room {0} closed", room.Id);
        }

        private void OnPeerDisconnected(NetPeer peer, DisconnectInfo info)
        {
            KeyValuePair<BattleRoom, ulong> user;
            if (m_peerUsers.TryGetValue(peer, out user))
            {
                m_peerUsers.Remove(peer);
                user.Key.Leave(user.Value, peer);
                Console.WriteLine("[battle] {0} disconnected ({1}): user {2} left room {3}", peer, info.Reason, user.Value, user.Key.Id);
            }
            else
            {
                Console.WriteLine("[battle] {0} disconnected ({1})", peer, info.Reason);
            }
        }

        private void OnNetworkReceive(NetPeer peer, NetPacketReader reader, byte channel, DeliveryMethod deliveryMethod)
        {
            Message message;
            try
            {
                message = ProtocolMessages.Serializers.Deserialize(BasicMessage.Create(reader.GetRemainingBytes()));
            }
            catch (Exception e)
            {
                Console.WriteLine("[battle] {0} sent an unreadable message: {1}", peer, e.Message);
                return;
            }
            finally
            {
                reader.Recycle();
            }

            KeyValuePair<BattleRoom, ulong> user;
            switch (message)
            {
                case LoginBattleUser login:
                    Send(peer, Login(peer, login));
                    break;
                case LoginDevBattleUser login:
                    Send(peer, DevLogin(peer, login));
                    break;
                case Heartbeat _:
                    Send(peer, new HeartbeatAck());
                    break;
                case CommandFrame frame:
                    if (m_peerUsers.TryGetValue(peer, out user))
                        user.Key.ReceiveCommands(user.Value, frame);
                    break;
                default:
                    Console.WriteLine("[battle] {0} sent an unexpected {1}", peer, message.GetType().Name);
                    break;
            }
        }

        private LoginBattleUserAck Login(NetPeer peer, LoginBattleUser login)
        {
            var ack = new LoginBattleUserAck();
            var room = m_rooms.Values.FirstOrDefault(r => !r.IsDev && r.Token == login.Token);
            if (room == null)
            {
                ack.R = LoginBattleUserAck.Result.InvalidToken;
            }
            else if (!room.HasHumanPlayer(login.UserId))
            {
                ack.R = LoginBattleUserAck.Result.InvalidUserId;
            }
            else
            {
                Join(room, login.UserId, peer);
                ack.R = LoginBattleUserAck.Result.Ok;
                ack.SceneSettings = room.Settings;
            }
            Console.WriteLine("[battle] {0} LoginBattleUser user {1}: {2}{3}", peer, login.UserId, ack.R, room != null ? " room " + room.Id : "");
            return ack;
        }

        private LoginDevBattleUserAck DevLogin(NetPeer peer, LoginDevBattleUser login)
        {
            ulong userId = ++m_lastDevUserId;
            var template = DataConfig.Battle.Lobby.Rooms.FindElement(BattleRoomSize.Small);
            var players = new List<PlayerSettings>();
            players.Add(PlayerSettings.CreateWithAllCharacters(userId, login.UserDisplayName, login.IsCat, false, m_random));
            for (uint i = login.IsCat ? 1u : 0u; i < template.CatCount; ++i)
                players.Add(CreateAIPlayer(true));
            for (uint i = login.IsCat ? 0u : 1u; i < template.MouseCount; ++i)
                players.Add(CreateAIPlayer(false));
            var settings = new BattleSceneSettings
            {
                SceneName = template.AvailableScenes[0],
                Players = players.ToArray(),
            };

            var room = new BattleRoom("dev-" + (++m_lastDevRoomId), null, true, settings, m_dataDirectory, m_random.Next());
            m_rooms.Add(room.Id, room);
            Join(room, userId, peer);
            Console.WriteLine("[battle] {0} LoginDevBattleUser \"{1}\" ({2}): user {3} in room {4}: {5}", peer, login.UserDisplayName, login.IsCat ? "cat" : "mouse", userId, room.Id, DescribePlayers(settings));
            return new LoginDevBattleUserAck { R = LoginDevBattleUserAck.Result.Ok, UserId = userId, SceneSettings = settings };
        }

        private void Join(BattleRoom room, ulong userId, NetPeer peer)
        {
            KeyValuePair<BattleRoom, ulong> previous;
            if (m_peerUsers.TryGetValue(peer, out previous))
                previous.Key.Leave(previous.Value, peer);
            m_peerUsers[peer] = new KeyValuePair<BattleRoom, ulong>(room, userId);
            room.Join(userId, peer);
        }

        private static void Send(NetPeer peer, Message message)
        {
            peer.Send(message.BasicMessage.ToBytes(), DeliveryMethod.ReliableOrdered);
        }

        private static string DescribePlayers(BattleSceneSettings settings)
        {
            return settings.SceneName + ", " + string.Join(", ", settings.Players.Select(p => string.Format("{0} {1}{2}", p.UserId, p.UserDisplayName, p.IsAI ? " (AI)" : "")));
        }

        private static string DescribeResult(GameResult result)
        {
            if (result.PlayerScores == null)
                return result.Type.ToString();
            return result.Type + ", " + string.Join(", ", result.PlayerScores.Select(s => string.Format("{0}: {1}/{2}", s.UserId, s.Score, s.TeamScore)));
        }
    }
}
