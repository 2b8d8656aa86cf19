// Stand-in for the game's server, which is not in the repository: the lobby over TCP with Dvm's
// framing. A RequestMessage comes in, a ResponseMessage with the same Sequence goes out. Users are
// UserEntity objects kept in memory; their events are numbered and applied here as the client
// applies them. Matchmaking goes through one LobbyEntity per gameplay mode and room size.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Brivabex.Protocol;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.BattleLobbies;
using Brivabex.Protocol.EventSourcing;
using Brivabex.Protocol.Messages;
using Brivabex.Protocol.Users;
using Dvm;

using Event = Brivabex.Protocol.EventSourcing.Event;
using Random = System.Random;

namespace Brivabex.Servers
{
    public class LobbyServer
    {
        /// <summary>
        /// Each gameplay mode and room size has one lobby, with this id.
        /// </summary>
        private const uint LobbyId = 1;

        public class User : UserEntity.IContext
        {
            public string Uid;
            public UserSnapshot Snapshot;
            public UserEntity Entity;
            public string SessionToken;
        }

        private class Client
        {
            public Connection Connection;
            public string Name;
            public User User;
            public readonly object Lock = new object();
            public readonly MessageBlockBuffer Buffer = new MessageBlockBuffer();

            public List<byte[]> FetchMessages()
            {
                lock (Lock)
                    return Buffer.FetchMessages().ToList();
            }

            public void Send(Message message)
            {
                byte[] data = message.BasicMessage.ToBytes();
                Connection.Send(MessageBlockBuffer.MessageSizeData(data), data);
            }
        }

        private readonly BattleServer m_battle;
        private TcpListener m_listener;
        private readonly List<Client> m_clients = new List<Client>();
        private readonly Dictionary<string, User> m_usersByUid = new Dictionary<string, User>();
        private readonly Dictionary<ulong, User> m_usersById = new Dictionary<ulong, User>();
        private readonly Dictionary<ulong, LobbyEntity> m_lobbies = new Dictionary<ulong, LobbyEntity>();
        private readonly Dictionary<string, LobbyEntity> m_roomLobbies = new Dictionary<string, LobbyEntity>();
        private readonly Random m_random = new Random();
        private ulong m_lastUserId;

        public LobbyServer(BattleServer battle)
        {
            m_battle = battle;
            m_battle.OnRoomCompleted += CompleteRoom;
        }

        public int Port
        {
            get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; }
        }

        public User FindUser(ulong userId)
        {
            User user;
            m_usersById.TryGetValue(userId, out user);
            return user;
        }

        public void Start(IPAddress address, int port)
        {
            m_listener = new TcpListener(address, port);
            m_listener.Start();
            Console.WriteLine("[lobby] listening on TCP {0}:{1}", address, Port);
        }

        public void Stop()
        {
            m_listener.Stop();
            foreach (var client in m_clients)
                client.Connection.Dispose();
            m_clients.Clear();
        }

        /// <summary>
        /// Accepts new connections, then answers every request received whole.
        /// </summary>
        public void Poll()
        {
            while (m_listener.Pending())
            {
                var client = new Client();
                Socket socket = m_listener.AcceptSocket();
                client.Name = socket.RemoteEndPoint.ToString();
                client.Connection = new Connection(socket, new Connection.Config());
                client.Connection.Receive(data =>
                {
                    lock (client.Lock)
                        client.Buffer.PushData(data);
                    return true;
                });
                m_clients.Add(client);
                Console.WriteLine("[lobby] {0} connected", client.Name);
            }

            foreach (var client in m_clients.ToArray())
            {
                foreach (var data in client.FetchMessages())
                    Receive(client, data);
                if (!client.Connection.Connected)
                {
                    m_clients.Remove(client);
                    client.Connection.Dispose();
                    Console.WriteLine("[lobby] {0} disconnected", client.Name);
                }
            }
        }

        private void Receive(Client client, byte[] data)
        {
            RequestMessage request;
            Message message;
            try
            {
                request = ProtocolMessages.Serializers.Deserialize(BasicMessage.Create(data)) as RequestMessage;
                if (request == null)
                {
                    Console.WriteLine("[lobby] {0} sent a message that is not a request", client.Name);
                    return;
                }
                message = ProtocolMessages.Serializers.Deserialize(request.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine("[lobby] {0} sent an unreadable message: {1}", client.Name, e.Message);
                return;
            }

            Message reply;
            try
            {
                reply = Handle(client, message);
            }
            catch (Exception e)
            {
                Console.WriteLine("[lobby] {0} {1} #{2} failed: {3}", client.Name, message.GetType().Name, request.Sequence, e);
                return;
            }
            var result = reply != null ? reply.GetType().GetField("R") : null;
            Console.WriteLine("[lobby] {0} user {1}: {2} #{3} -> {4}", client.Name, client.User != null ? client.User.Entity.UserId.ToString() : "-", message.GetType().Name, request.Sequence,
                reply == null ? "not logged in, no reply" : reply.GetType().Name + (result != null ? " " + result.GetValue(reply) : ""));
            if (reply != null)
                client.Send(new ResponseMessage { Sequence = request.Sequence, Message = reply.BasicMessage });
        }

        /// <summary>
        /// The reply to a request; null for a user-service request before login.
        /// </summary>
        private Message Handle(Client client, Message message)
        {
            switch (message)
            {
                case LoginUser m:
                    return Login(client, m);
                case ReloginUser m:
                    return Relogin(client, m);
            }

            User user = client.User;
            if (user == null)
                return null;
            switch (message)
            {
                case ChangePlayerName m:
                    return Apply(user, user.Entity.Player.ChangePlayerName(m));
                case ApplyQuickBattle m:
                    return ApplyQuickBattle(user, m);
                case StartQuickBattle _:
                    return StartQuickBattle(user);
                case AbortQuickBattle _:
                    RemoveApplication(user);
                    return Apply(user, user.Entity.Battle.AbortQuickBattle());
                case CompleteQuickBattle _:
                    return CompleteQuickBattle(user);
                case SaveBattleLayout m:
                    return Apply(user, user.Entity.Battle.SaveBattleLayout(m));
                case UpdateWorldRanking _:
                    return UpdateWorldRanking(user);
                default:
                    throw new NotSupportedException(message.GetType().Name);
            }
        }

        private LoginUserAck Login(Client client, LoginUser m)
        {
            var credentials = m.LoginCredentials;
            if (credentials == null || string.IsNullOrEmpty(credentials.Uid))
                return new LoginUserAck { R = LoginUserAck.Result.VerifyFailure };

            User user;
            if (!m_usersByUid.TryGetValue(credentials.InternalChannelUid, out user))
            {
                ulong userId = ++m_lastUserId;
                user = new User { Uid = credentials.InternalChannelUid };
                // A snapshot with UserId 0 is filled in from the config by the entity.
                user.Snapshot = new UserSnapshot { EntityId = EntityIdHelper.CreateUserEntityId(userId) };
                user.Entity = new UserEntity(user.Snapshot, user);
                user.Entity.RecoverComplete();
                m_usersByUid.Add(user.Uid, user);
                m_usersById.Add(userId, user);
            }
            user.SessionToken = Guid.NewGuid().ToString("N");
            client.User = user;
            return new LoginUserAck { R = LoginUserAck.Result.Ok, SessionToken = user.SessionToken, UserSnapshot = user.Entity.CreateSnapshot() };
        }

        private ReloginUserAck Relogin(Client client, ReloginUser m)
        {
            User user = FindUser(m.UserId);
            if (user == null)
                return new ReloginUserAck { R = ReloginUserAck.Result.InvalidUserId };
            if (m.SessionToken != user.SessionToken)
                return new ReloginUserAck { R = ReloginUserAck.Result.InvalidSessionToken };
            if (m.EntitySequence > user.Snapshot.Sequence)
                return new ReloginUserAck { R = ReloginUserAck.Result.InvalidEntitySequence };
            client.User = user;
            return new ReloginUserAck { R = ReloginUserAck.Result.Ok, UserId = m.UserId, SessionToken = user.SessionToken };
        }

        /// <summary>
        /// Numbers the event and applies it to the server's copy of the user, as the client does.
        /// </summary>
        private static T Apply<T>(User user, T e) where T : Event
        {
            e.Sequence = ++user.Snapshot.Sequence;
            user.Entity.ApplyEvent(e);
            return e;
        }

        private LobbyEntity GetLobby(BattleGameplay gameplayMode, BattleRoomSize roomSize, uint lobbyId)
        {
            ulong id = EntityIdHelper.CreateLobbyEntityId(gameplayMode, roomSize, lobbyId);
            LobbyEntity lobby;
            if (!m_lobbies.TryGetValue(id, out lobby))
            {
                lobby = new LobbyEntity(new LobbySnapshot { EntityId = id });
                lobby.RecoverComplete();
                m_lobbies.Add(id, lobby);
            }
            // Applications not renewed in time leave the queues.
            var expired = lobby.RemoveExpiredQuickBattleApplications();
            if (expired != null)
            {
                foreach (var e in expired)
                    lobby.ApplyEvent(e);
            }
            return lobby;
        }

        private QuickBattleAppliedEvent ApplyQuickBattle(User user, ApplyQuickBattle m)
        {
            var roomSize = m.RoomSizePref == Protocol.Messages.ApplyQuickBattle.BattleRoomSizePreference.Random ? (BattleRoomSize)m_random.Next(3) : (BattleRoomSize)m.RoomSizePref;
            RemoveApplication(user);
            var lobby = GetLobby(m.GameplayMode, roomSize, LobbyId);
            lobby.ApplyEvent(lobby.CreateQuickBattleApplication(new CreateQuickBattleApplication { UserId = user.Entity.UserId, CharacterPreference = m.CharacterPref, AISubtitutionMode = m.AISubMode }));
            return Apply(user, user.Entity.Battle.ApplyQuickBattle(m.GameplayMode, roomSize, LobbyId, m.AISubMode == Protocol.Messages.ApplyQuickBattle.AISubtitutionMode.Fast));
        }

        /// <summary>
        /// Takes a queued application out of its lobby.
        /// </summary>
        private void RemoveApplication(User user)
        {
            var lastBattle = user.Entity.Battle.LastBattle;
            if (lastBattle == null || lastBattle.State != BattleSnapshot.BattleInfo.BattleState.InQueue)
                return;
            var lobby = GetLobby(lastBattle.GameplayMode, lastBattle.RoomSize, lastBattle.LobbyId);
            lobby.ApplyEvent(lobby.RemoveQuickBattleApplication(new RemoveQuickBattleApplication { UserId = user.Entity.UserId }));
        }

        private QuickBattleStartedEvent StartQuickBattle(User user)
        {
            var lastBattle = user.Entity.Battle.LastBattle;
            QuickBattleApplicationRenewaledEvent renewal = null;
            if (lastBattle != null)
            {
                var lobby = GetLobby(lastBattle.GameplayMode, lastBattle.RoomSize, lastBattle.LobbyId);
                renewal = Renewal(lobby, user);
                // RoomPreparing: the queues can fill a room, which is made and started here.
                if (renewal.R == QuickBattleApplicationRenewaledEvent.Result.RoomPreparing)
                {
                    var created = lobby.CreateQuickBattleRoom(true, user.Entity.UserId);
                    lobby.ApplyEvent(created);
                    if (created.R == QuickBattleRoomCreatedEvent.Result.Ok)
                        StartRoom(lobby, created);
                    renewal = Renewal(lobby, user);
                }
            }
            return Apply(user, user.Entity.Battle.StartQuickBattle(renewal));
        }

        private static QuickBattleApplicationRenewaledEvent Renewal(LobbyEntity lobby, User user)
        {
            var renewal = lobby.RenewalQuickBattleApplication(new RenewalQuickBattleApplication { UserId = user.Entity.UserId });
            lobby.ApplyEvent(renewal);
            return renewal;
        }

        /// <summary>
        /// Creates the battle room with the players' settings (AI players for the seats no user
        /// fills) and marks the lobby's room started, or drops it if the battle server refused.
        /// </summary>
        private void StartRoom(LobbyEntity lobby, QuickBattleRoomCreatedEvent created)
        {
            var room = lobby.FindRoom(created.RoomId);
            var players = room.Cats.Select(id => QueryPlayerSettings(lobby, id, true))
                .Concat(room.Mice.Select(id => QueryPlayerSettings(lobby, id, false)))
                .Concat(Enumerable.Range(0, (int)room.AICats).Select(i => m_battle.CreateAIPlayer(true)))
                .Concat(Enumerable.Range(0, (int)room.AIMice).Select(i => m_battle.CreateAIPlayer(false)))
                .ToArray();

            CreateBattleRoomAck ack;
            if (players.Any(p => p == null))
            {
                ack = new CreateBattleRoomAck { R = CreateBattleRoomAck.Result.QueryPlayerSettingsFailed, RoomId = room.Id };
            }
            else
            {
                ack = m_battle.CreateRoom(new CreateBattleRoom
                {
                    LobbyBattleGameplay = lobby.GameplayMode,
                    LobbyBattleRoomSize = lobby.RoomSize,
                    LobbyId = lobby.LobbyId,
                    RoomId = room.Id,
                    LoginToken = room.Token,
                    Scene = new BattleSceneSettings { SceneName = room.SceneName, Players = players },
                });
            }
            var r = ack.R == CreateBattleRoomAck.Result.Ok ? QuickBattleRoomStartedEvent.Result.Ok : QuickBattleRoomStartedEvent.Result.CreateRoomFailure;
            lobby.ApplyEvent(lobby.StartQuickBattleRoom(r, room.Id, ack.ServerAddress, ack.ServerPort));
            if (r == QuickBattleRoomStartedEvent.Result.Ok)
                m_roomLobbies[room.Id] = lobby;
            Console.WriteLine("[lobby] room {0} {1}: cats {2} + {3} AI, mice {4} + {5} AI", room.Id, ack.R, string.Join(" ", room.Cats), room.AICats, string.Join(" ", room.Mice), room.AIMice);
        }

        private PlayerSettings QueryPlayerSettings(LobbyEntity lobby, ulong userId, bool isCat)
        {
            var ack = FindUser(userId).Entity.Battle.QueryPlayerSettings(new QueryPlayerSettings
            {
                LobbyBattleGameplay = lobby.GameplayMode,
                LobbyBattleRoomSize = lobby.RoomSize,
                LobbyId = lobby.LobbyId,
                IsCat = isCat,
            });
            return ack.R == QueryPlayerSettingsAck.Result.Ok ? ack.PlayerSettings : null;
        }

        /// <summary>
        /// The battle server's result for a lobby room; CompleteQuickBattle then finds it.
        /// </summary>
        public void CompleteRoom(CompleteQuickBattleRoom m)
        {
            LobbyEntity lobby;
            if (!m_roomLobbies.TryGetValue(m.RoomId, out lobby))
                return;
            m_roomLobbies.Remove(m.RoomId);
            var e = lobby.CompleteQuickBattleRoom(m);
            lobby.ApplyEvent(e);
            Console.WriteLine("[lobby] room {0} completed: {1}", m.RoomId, e.R);
        }

        private QuickBattleCompletedEvent CompleteQuickBattle(User user)
        {
            var lastBattle = user.Entity.Battle.LastBattle;
            QueryQuickBattleResultAck ack = null;
            if (lastBattle != null && !string.IsNullOrEmpty(lastBattle.RoomId))
            {
                var lobby = GetLobby(lastBattle.GameplayMode, lastBattle.RoomSize, lastBattle.LobbyId);
                ack = lobby.QueryQuickBattleResult(new QueryQuickBattleResult { RoomId = lastBattle.RoomId });
            }
            return Apply(user, user.Entity.Battle.CompleteQuickBattle(ack));
        }

        /// <summary>
        /// The rank among the users known here by score, limited by the ranking config.
        /// </summary>
        private WorldRankingUpdatedEvent UpdateWorldRanking(User user)
        {
            uint score = user.Entity.Battle.Score;
            uint ranking = 1 + (uint)m_usersById.Values.Count(u => u.Entity.Battle.Score > score);
            ranking = DataConfig.User.Rankings.AdjustWorldRanking(score, ranking);
            return Apply(user, user.Entity.Battle.UpdateWorldRanking(new QueryWorldRankingAck { R = QueryWorldRankingAck.Result.Ok, Ranking = ranking }));
        }
    }
}
