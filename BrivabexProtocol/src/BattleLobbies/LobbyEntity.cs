/*
 * Runs a quick-battle matchmaking lobby as an event-sourced entity: players file applications into
 * three waiting queues (cat, mouse or random preference), and rooms are assembled from those
 * queues with AI filling the remaining seats. The command methods only read state and fill an
 * event with a result code; the queues and room maps change only when that event reaches
 * OnApplyEvent and its matching handler. Rooms move from preparing to running once a game server
 * is reported, and then to completed. Completed rooms are kept in an expiring store so their
 * results can still be queried.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivabex.Protocol.EventSourcing;
using Brivabex.Protocol.Messages;

using Brivabex.Protocol.Utils;

using Brivabex.Protocol.Battle;
using Event = Brivabex.Protocol.EventSourcing.Event;
using Random = System.Random;

namespace Brivabex.Protocol.BattleLobbies
{
    public sealed class LobbyEntity : Entity<LobbySnapshot>
    {
        /// <summary>
        /// Room-size settings (cat count, mouse count, room limit, scenes) looked up by RoomSize
        /// when the entity is constructed.
        /// </summary>
        private LobbyRoomTemplate m_config;
        /// <summary>
        /// Shared random source handed to the config's scene picker each time a room is created.
        /// </summary>
        private Random m_random = new Random();

        #region Applications

        /// <summary>
        /// One waiting player. It records the queue it sits in and its node there, so it can take
        /// itself out of that queue without a search.
        /// </summary>
        public class Application
        {
            private ulong m_userId;
            private ApplyQuickBattle.CharacterPreference m_characterPreference;
            private ApplyQuickBattle.AISubtitutionMode m_aiSubtitutionMode;
            private DateTime m_createTime;
            /// <summary>
            /// Refreshed by Renewal. Once UtcNow passes it, RemoveExpiredQuickBattleApplications
            /// produces a removal event for this application.
            /// </summary>
            private DateTime m_expirationTime;

            /// <summary>
            /// Both stay null until Enqueue, and Dequeue sets them back to null.
            /// </summary>
            private LinkedList<Application> m_queue;
            private LinkedListNode<Application> m_node;

            /// <summary>
            /// Creation and expiry times are both taken from UtcNow here, so the first expiry is
            /// one configured expiration interval after creation.
            /// </summary>
            internal Application(ulong userId, ApplyQuickBattle.CharacterPreference characterPreference, ApplyQuickBattle.AISubtitutionMode aiSubtitutionMode)
            {
                m_userId = userId;
                m_characterPreference = characterPreference;
                m_aiSubtitutionMode = aiSubtitutionMode;
                m_createTime = DateTime.UtcNow;
                m_expirationTime = DateTime.UtcNow + TimeSpan.FromSeconds(DataConfig.Battle.Lobby.ApplicationExpirationSeconds);
            }

            /// <summary>
            /// Appends at the tail, so each queue stays ordered by CreateTime and its head is the
            /// oldest applicant.
            /// </summary>
            internal void Enqueue(LinkedList<Application> queue)
            {
                m_queue = queue;
                m_node = queue.AddLast(this);
            }

            internal void Dequeue()
            {
                // LinkedList.Remove with the stored node takes constant time, whatever the queue
                // length.
                m_queue.Remove(m_node);
                m_queue = null;
                m_node = null;
            }

            /// <summary>
            /// Only the expiry moves. CreateTime stays put, so WaitTime and the lobby's
            /// longest-wait figure keep counting from the first application.
            /// </summary>
            internal void Renewal()
            {
                m_expirationTime = DateTime.UtcNow + TimeSpan.FromSeconds(DataConfig.Battle.Lobby.ApplicationExpirationSeconds);
            }

            /// <summary>
            /// Only the character preference is compared, not the AI mode. A re-application with
            /// the same preference but another AI mode leaves the old application in place.
            /// </summary>
            public bool IsChanged(ApplyQuickBattle.CharacterPreference characterPreference)
            {
                return m_characterPreference != characterPreference;
            }

            public ulong UserId
            {
                get { return m_userId; }
            }

            public ApplyQuickBattle.CharacterPreference CharacterPreference
            {
                get { return m_characterPreference; }
            }

            public ApplyQuickBattle.AISubtitutionMode AISubtitutionMode
            {
                get { return m_aiSubtitutionMode; }
            }

            public DateTime CreateTime
            {
                get { return m_createTime; }
            }

            /// <summary>
            /// Measured from creation, not from the last renewal.
            /// </summary>
            public TimeSpan WaitTime
            {
                get { return DateTime.UtcNow - m_createTime; }
            }

            /// <summary>
            /// The number of AI seats this applicant accepts: Fast gives 3, Default and None give
            /// 0, and any other mode throws.
            /// </summary>
            public uint MaxAISubstitions
            {
                get
                {
                    switch (m_aiSubtitutionMode)
                    {
                        case ApplyQuickBattle.AISubtitutionMode.Default:
                            return 0;
                        case ApplyQuickBattle.AISubtitutionMode.Fast:
                            return 3;
                        case ApplyQuickBattle.AISubtitutionMode.None:
                            return 0;
                        default:
                            throw new NotSupportedException();
                    }
                }
            }

            /// <summary>
            /// Compared against the expiry set at construction or by the latest Renewal.
            /// </summary>
            public bool IsExpired
            {
                get { return DateTime.UtcNow > m_expirationTime; }
            }
        }

        #endregion

        #region Rooms

        /// <summary>
        /// A new Room starts as Preparing because that is the enum's zero value.
        /// </summary>
        public enum RoomStatus
        {
            Preparing,
            Running,
            Completed,
        }

        /// <summary>
        /// A matched game. Its player lists come straight from the room-created event, and its
        /// status, server endpoint and result are set by Start and Complete.
        /// </summary>
        public class Room
        {
            public string Id { get; private set; }
            public string Token { get; private set; }
            public string SceneName { get; private set; }

            /// <summary>
            /// These lists hold only real users; AI seats are counted separately in AICats and
            /// AIMice.
            /// </summary>
            public IList<ulong> Cats { get; private set; }
            public IList<ulong> Mice { get; private set; }
            /// <summary>
            /// Cats come first, then mice. This is the set used to fill and clear the user-to-room
            /// map.
            /// </summary>
            public IEnumerable<ulong> Users { get { return Cats.Concat(Mice); } }

            public uint AICats { get; private set; }
            public uint AIMice { get; private set; }

            public string ServerAddress { get; private set; }
            public ushort ServerPort { get; private set; }

            public RoomStatus Status { get; private set; }

            public GameResult GameResult { get; private set; }

            /// <summary>
            /// A millisecond timestamp, set by Complete. OnQuickBattleRoomCompletedEvent compares
            /// it with event timestamps to purge old results.
            /// </summary>
            public long ExpireTime { get; private set; }

            internal Room(string id, string sceneName, List<ulong> cats, List<ulong> mice, uint aiCats, uint aiMice)
            {
                Id = id;
                SceneName = sceneName;

                Cats = cats;
                Mice = mice;

                AICats = aiCats;
                AIMice = aiMice;

                // Each room gets its own GUID token, which renewal hands to its players as
                // LoginToken.
                Token = Guid.NewGuid().ToString();
            }

            internal void Start(string serverAddress, ushort serverPort)
            {
                ServerAddress = serverAddress;
                ServerPort = serverPort;
                Status = RoomStatus.Running;
            }

            internal void Complete(GameResult gameResult, long expireTime)
            {
                GameResult = gameResult;
                ExpireTime = expireTime;
                Status = RoomStatus.Completed;
            }
        }

        #endregion

        /// <summary>
        /// A LobbyId of 0 marks a new snapshot, so gameplay mode, room size and lobby id are first
        /// parsed out of the entity id. The config lookup must come after that, because RoomSize
        /// reads the snapshot.
        /// </summary>
        public LobbyEntity(LobbySnapshot snapshot) : base(snapshot)
        {
            if (snapshot.LobbyId == 0)
                OnInitialization();

            m_config = DataConfig.Battle.Lobby.Rooms.FindElement(RoomSize);
        }

        private void OnInitialization()
        {
            EntityIdHelper.ParseLobbyEntityId(Snapshot.EntityId, out Snapshot.GameplayMode, out Snapshot.RoomSize, out Snapshot.LobbyId);
        }

        #region Commands

        /// <summary>
        /// The request is accepted whenever the user is not already seated in a preparing or
        /// running room. An existing application does not block it; the handler then decides
        /// whether to keep or replace that application.
        /// </summary>
        public QuickBattleApplicationCreatedEvent CreateQuickBattleApplication(CreateQuickBattleApplication req)
        {
            var ack = CreateEvent<QuickBattleApplicationCreatedEvent>();

            ack.UserId = req.UserId;
            ack.CharacterPreference = req.CharacterPreference;
            ack.AISubtitutionMode = req.AISubtitutionMode;

            if (m_roomsByUserId.ContainsKey(ack.UserId))
                ack.R = QuickBattleApplicationCreatedEvent.Result.InOtherRoom;
            else
                ack.R = QuickBattleApplicationCreatedEvent.Result.Ok;

            return ack;
        }

        /// <summary>
        /// Serves as the client's polling call. It reports the room if the user is already seated;
        /// otherwise it tries to build a room that could include this user, and only the Ok result
        /// later extends the application's expiry.
        /// </summary>
        public QuickBattleApplicationRenewaledEvent RenewalQuickBattleApplication(RenewalQuickBattleApplication req)
        {
            var ack = CreateEvent<QuickBattleApplicationRenewaledEvent>();

            ack.UserId = req.UserId;

            Room room;
            if (m_roomsByUserId.TryGetValue(ack.UserId, out room))
            {
                // Completed rooms leave m_roomsByUserId, so any room found here is either
                // Preparing or Running. Only a running room has a server endpoint to hand out.
                if (room.Status == RoomStatus.Preparing)
                {
                    ack.R = QuickBattleApplicationRenewaledEvent.Result.RoomPreparing;
                }
                else
                {
                    ack.R = QuickBattleApplicationRenewaledEvent.Result.RoomCreated;
                    ack.ServerAddress = room.ServerAddress;
                    ack.ServerPort = room.ServerPort;
                    ack.LoginToken = room.Token;
                    ack.SceneName = room.SceneName;
                    ack.RoomId = room.Id;
                }
                return ack;
            }

            // A user with no room and no application has either never applied, been removed, or
            // had the application expire.
            Application application = FindApplication(ack.UserId);
            if (application == null)
            {
                ack.R = QuickBattleApplicationRenewaledEvent.Result.NoApplicationExist;
                return ack;
            }

            // 尝试开始构建房间
            var e = CreateQuickBattleRoom(true, application.UserId);
            // With the RoomPreparing result the handler does not renew the application. The
            // polling user's own application id is passed along, so only that user's Fast
            // application can start a training room here.
            switch (e.R)
            {
                case QuickBattleRoomCreatedEvent.Result.Ok:
                    ack.R = QuickBattleApplicationRenewaledEvent.Result.RoomPreparing;
                    break;

                case QuickBattleRoomCreatedEvent.Result.NotEnoughApplications:
                    ack.R = QuickBattleApplicationRenewaledEvent.Result.Ok;
                    ack.LackOfCats = e.LackOfCats;
                    ack.LackOfMice = e.LackOfMice;
                    break;

                case QuickBattleRoomCreatedEvent.Result.MaxRoomCount:
                    ack.R = QuickBattleApplicationRenewaledEvent.Result.Ok;
                    ack.IsLobbyFull = true;
                    break;
            }

            return ack;
        }

        /// <summary>
        /// Removal is refused once the user is in a room, because the room-created handler has
        /// already taken the application out of its queue.
        /// </summary>
        public QuickBattleApplicationRemovedEvent RemoveQuickBattleApplication(RemoveQuickBattleApplication req)
        {
            var ack = CreateEvent<QuickBattleApplicationRemovedEvent>();

            ack.UserId = req.UserId;

            if (m_roomsByUserId.ContainsKey(ack.UserId))
            {
                ack.R = QuickBattleApplicationRemovedEvent.Result.RoomCreated;
                return ack;
            }

            Application application = FindApplication(ack.UserId);
            if (application == null)
            {
                ack.R = QuickBattleApplicationRemovedEvent.Result.NoApplicationExist;
                return ack;
            }

            ack.R = QuickBattleApplicationRemovedEvent.Result.Ok;

            return ack;
        }

        /// <summary>
        /// Returns null, not an empty list, when nothing has expired, so callers must check for
        /// null. The events only describe the removals; the queues are not changed while being
        /// enumerated here.
        /// </summary>
        public IEnumerable<QuickBattleApplicationRemovedEvent> RemoveExpiredQuickBattleApplications()
        {
            List<QuickBattleApplicationRemovedEvent> events = null;

            foreach (var application in Applications)
            {
                if (!application.IsExpired)
                    continue;

                var e = CreateEvent<QuickBattleApplicationRemovedEvent>();
                e.R = QuickBattleApplicationRemovedEvent.Result.Ok;
                e.UserId = application.UserId;

                if (events == null)
                    events = new List<QuickBattleApplicationRemovedEvent>();

                events.Add(e);
            }

            return events;
        }

        /// <param name="checkTrainingApplicationUserId">检查该申请者是否属于自动匹配未命中，只有自动匹配才会为 null。</param>
        public QuickBattleRoomCreatedEvent CreateQuickBattleRoom(bool enableAISubstitution = true, ulong? checkTrainingApplicationUserId = null)
        {
            // Matching works on the event's own lists, so nothing in the lobby changes until the
            // event is applied.
            var ack = CreateEvent<QuickBattleRoomCreatedEvent>();

            // The room limit counts preparing and running rooms only; completed rooms are no
            // longer in m_roomsById.
            if (m_roomsById.Count >= m_config.MaxRoomCount)
            {
                ack.R = QuickBattleRoomCreatedEvent.Result.MaxRoomCount;
            }
            else
            {
                // The initial capacity is the team size, and GetApplications relies on it: it
                // stops adding once Count reaches Capacity.
                ack.Cats = new List<ulong>((int)m_config.CatCount);
                ack.Mice = new List<ulong>((int)m_config.MouseCount);

                uint maxAISubstitions = 0;
                bool training = false;

                // If a Fast application is found, the room is built from that one player plus AI,
                // and the normal queues are not read at all.
                if (enableAISubstitution)
                {
                    if (GetTrainingApplication(ack.Cats, ack.Mice, ref maxAISubstitions, checkTrainingApplicationUserId))
                        training = true;
                }

                if (!training)
                {
                    // Cat seats take cat-preference applicants first and then random ones. Mouse
                    // seats take mouse applicants and then random ones not already placed among
                    // the cats, since the random queue is walked twice.
                    GetApplications(ack.Cats, ref maxAISubstitions, m_applicationsOfCat);
                    GetApplications(ack.Cats, ref maxAISubstitions, m_applicationsOfRandom);

                    GetApplications(ack.Mice, ref maxAISubstitions, m_applicationsOfMouse);
                    GetApplications(ack.Mice, ref maxAISubstitions, m_applicationsOfRandom, ack.Cats);

                    // With substitution disabled, every seat has to be filled by a real player.
                    if (!enableAISubstitution)
                        maxAISubstitions = 0;
                }

                // Example: 1 cat and 4 mice give 5 seats. A training room with 1 player and an
                // allowance of 3 has 1 + 3 = 4, which is less than 5, so the room is not ready.
                // With 1 cat and 3 mice the total is 4 and the room forms with 3 AI mice.
                if (ack.Cats.Count + ack.Mice.Count + maxAISubstitions < m_config.CatCount + m_config.MouseCount)
                {
                    ack.R = QuickBattleRoomCreatedEvent.Result.NotEnoughApplications;
                    // The AI allowance is spent on cat seats first, then on mouse seats. Example:
                    // cats 0/1, mice 1/4, allowance 3: LackOfCats becomes 0 and the allowance
                    // drops to 2; LackOfMice becomes 3 − 2 = 1.
                    ack.LackOfCats = CalculateLackCount(m_config.CatCount - (uint)ack.Cats.Count, ref maxAISubstitions);
                    ack.LackOfMice = CalculateLackCount(m_config.MouseCount - (uint)ack.Mice.Count, ref maxAISubstitions);
                    return ack;
                }

                ack.R = QuickBattleRoomCreatedEvent.Result.Ok;
                ack.RoomId = Guid.NewGuid().ToString();

                // Every seat not taken by a real player becomes an AI seat, even beyond the
                // applicants' allowance.
                ack.AICats = m_config.CatCount - (uint)ack.Cats.Count;
                ack.AIMice = m_config.MouseCount - (uint)ack.Mice.Count;
            }

            return ack;
        }

        /// <param name="checkTrainingApplicationUserId">检查该申请者是否属于自动匹配未命中，只有自动匹配才会为 null。</param>
        private bool GetTrainingApplication(List<ulong> cats, List<ulong> mice, ref uint maxAISubstitions, ulong? checkTrainingApplicationUserId = null)
        {
            // Queues are searched in the order random, cat, mouse, and the first qualifying
            // application wins. A random-preference player goes to cats or mice depending on
            // whether Environment.TickCount is even.
            var application = m_applicationsOfRandom.FirstOrDefault(a => CheckTrainingApplication(a, checkTrainingApplicationUserId));
            if (application != null)
            {
                (Environment.TickCount % 2 == 0 ? cats : mice).Add(application.UserId);
                maxAISubstitions = application.MaxAISubstitions;
                return true;
            }

            application = m_applicationsOfCat.FirstOrDefault(a => CheckTrainingApplication(a, checkTrainingApplicationUserId));
            if (application != null)
            {
                cats.Add(application.UserId);
                maxAISubstitions = application.MaxAISubstitions;
                return true;
            }

            application = m_applicationsOfMouse.FirstOrDefault(a => CheckTrainingApplication(a, checkTrainingApplicationUserId));
            if (application != null)
            {
                mice.Add(application.UserId);
                maxAISubstitions = application.MaxAISubstitions;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only Fast applications qualify. When a user id is given, the application must also
        /// belong to that user.
        /// </summary>
        private static bool CheckTrainingApplication(Application application, ulong? checkTrainingApplicationUserId)
        {
            return application.AISubtitutionMode == ApplyQuickBattle.AISubtitutionMode.Fast &&
                   (!checkTrainingApplicationUserId.HasValue || checkTrainingApplicationUserId.Value == application.UserId);
        }

        /// <summary>
        /// Applications are taken in queue order, so the oldest come first. The allowance passed
        /// back is the largest allowance among the players taken.
        /// </summary>
        private static void GetApplications(List<ulong> target, ref uint maxAISubstitions, LinkedList<Application> applications, List<ulong> excluding = null)
        {
            foreach (var application in applications)
            {
                // 试炼模式时不处理该申请
                if (application.AISubtitutionMode == ApplyQuickBattle.AISubtitutionMode.Fast)
                    continue;

                // Capacity was set to the team size, so this caps each team at its configured
                // count.
                if (target.Count == target.Capacity)
                    break;

                // The excluding list stops a random-preference player from being placed in both
                // teams.
                if (excluding == null || !excluding.Contains(application.UserId))
                {
                    target.Add(application.UserId);
                    if (application.MaxAISubstitions > maxAISubstitions)
                        maxAISubstitions = application.MaxAISubstitions;
                }
            }
        }

        /// <summary>
        /// Covers as much of lackCount as possible from aiCount and reduces aiCount by what was
        /// used, so a second call only sees the leftover allowance. Examples: (2, ai 5) returns 0
        /// and leaves ai at 3; (4, ai 1) returns 3 and leaves ai at 0.
        /// </summary>
        private static uint CalculateLackCount(uint lackCount, ref uint aiCount)
        {
            if (aiCount == 0)
                return lackCount;

            if (aiCount >= lackCount)
            {
                aiCount -= lackCount;
                return 0;
            }

            lackCount -= aiCount;
            aiCount = 0;

            return lackCount;
        }

        /// <summary>
        /// Just wraps the game-server outcome. The handler starts the room on Ok and drops it on
        /// any other result.
        /// </summary>
        public QuickBattleRoomStartedEvent StartQuickBattleRoom(QuickBattleRoomStartedEvent.Result r, string roomId, string serverAddress, ushort serverPort)
        {
            var e = CreateEvent<QuickBattleRoomStartedEvent>();
            e.R = r;
            e.RoomId = roomId;
            e.ServerAddress = serverAddress;
            e.ServerPort = serverPort;
            return e;
        }

        /// <summary>
        /// The expiry is stamped here as the current server time plus the configured number of
        /// minutes, in milliseconds.
        /// </summary>
        public QuickBattleRoomCompletedEvent CompleteQuickBattleRoom(CompleteQuickBattleRoom m)
        {
            var ack = CreateEvent<QuickBattleRoomCompletedEvent>();

            ack.RoomId = m.RoomId;

            Room room = FindRoom(m.RoomId);
            if (room == null)
            {
                ack.R = QuickBattleRoomCompletedEvent.Result.RoomNotExist;
            }
            else
            {
                ack.R = QuickBattleRoomCompletedEvent.Result.Ok;
                ack.GameResult = m.GameResult;
                ack.ExpireTime = ServerTimeHelper.TimestampNow + ServerTimeHelper.ToMilliseconds(TimeSpan.FromMinutes(DataConfig.Battle.Lobby.GameResultExpirationMinutes));
            }

            return ack;
        }

        #endregion

        /// <summary>
        /// Dispatches each event type to a handler that mutates the queues and room maps. Events
        /// whose result is not Ok leave state unchanged, except for a failed room start, which
        /// removes the room.
        /// </summary>
        protected override void OnApplyEvent(Event @event)
        {
            // 避免快照加载过程中的重复应用引起的内存泄漏
            if (!IsRecovered)
                return;

            switch (@event)
            {
                case QuickBattleApplicationCreatedEvent ev:
                    OnQuickBattleApplicationCreatedEvent(ev);
                    break;

                case QuickBattleApplicationRenewaledEvent ev:
                    OnQuickBattleApplicationRenewaledEvent(ev);
                    break;

                case QuickBattleApplicationRemovedEvent ev:
                    OnQuickBattleApplicationRemovedEvent(ev);
                    break;

                case QuickBattleRoomCreatedEvent ev:
                    OnQuickBattleRoomCreatedEvent(ev);
                    break;

                case QuickBattleRoomStartedEvent ev:
                    OnQuickBattleRoomStartedEvent(ev);
                    break;

                case QuickBattleRoomCompletedEvent ev:
                    OnQuickBattleRoomCompletedEvent(ev);
                    break;
            }
        }

        /// <summary>
        /// Re-applying with the same preference keeps the old application's queue position, times
        /// and AI mode. A new preference moves the user to the tail of the other queue with new
        /// times.
        /// </summary>
        private void OnQuickBattleApplicationCreatedEvent(QuickBattleApplicationCreatedEvent e)
        {
            if (e.R != QuickBattleApplicationCreatedEvent.Result.Ok)
                return;

            Application application = FindApplication(e.UserId);
            if (application != null)
            {
                // 角色偏好未改变时什么都不需要做
                if (!application.IsChanged(e.CharacterPreference))
                    return;

                // 角色偏好改变时需要删除之前的申请
                application.Dequeue();
            }

            // CreateApplication overwrites the user's dictionary entry, so the dequeued
            // application is dropped from the index as well.
            application = CreateApplication(e.UserId, e.CharacterPreference, e.AISubtitutionMode);
        }

        /// <summary>
        /// The application is looked up by user id, so it must still be queued when the Ok event is
        /// applied.
        /// </summary>
        private void OnQuickBattleApplicationRenewaledEvent(QuickBattleApplicationRenewaledEvent e)
        {
            if (e.R != QuickBattleApplicationRenewaledEvent.Result.Ok)
                return;

            Application application = FindApplication(e.UserId);
            application.Renewal();
        }

        private void OnQuickBattleApplicationRemovedEvent(QuickBattleApplicationRemovedEvent e)
        {
            if (e.R != QuickBattleApplicationRemovedEvent.Result.Ok)
                return;

            RemoveApplication(e.UserId);
        }

        /// <summary>
        /// The seated users' applications are removed before the room is registered. The
        /// user-to-room map then makes further create and renew commands report the room.
        /// </summary>
        private void OnQuickBattleRoomCreatedEvent(QuickBattleRoomCreatedEvent e)
        {
            if (e.R != QuickBattleRoomCreatedEvent.Result.Ok)
                return;

            foreach (var userId in e.Cats)
                RemoveApplication(userId);

            foreach (var userId in e.Mice)
                RemoveApplication(userId);

            // The AI counts are set on every Ok result in CreateQuickBattleRoom, so Value is read
            // directly.
            CreateRoom(e.RoomId, e.Cats, e.Mice, e.AICats.Value, e.AIMice.Value);
        }

        private void OnQuickBattleRoomStartedEvent(QuickBattleRoomStartedEvent e)
        {
            if (e.R == QuickBattleRoomStartedEvent.Result.Ok)
            {
                Room room = FindRoom(e.RoomId);
                room.Start(e.ServerAddress, e.ServerPort);
            }
            else
            {
                // Dropping the room frees its users from m_roomsByUserId. Their applications were
                // already removed, so they have to apply again.
                RemoveRoom(e.RoomId);
            }
        }

        /// <summary>
        /// Moves the room from the active maps into the game-over store so QueryQuickBattleResult
        /// can still answer after the room itself is gone.
        /// </summary>
        private void OnQuickBattleRoomCompletedEvent(QuickBattleRoomCompletedEvent e)
        {
            if (e.R == QuickBattleRoomCompletedEvent.Result.Ok)
            {
                Room room = FindRoom(e.RoomId);
                room.Complete(e.GameResult, e.ExpireTime); // 保存比赛结果
                RemoveRoom(e.RoomId);

                // 防止有游戏结果未过期，防止重复 Id
                while (m_gameOverRooms.Count > 0)
                {
                    // Results join the queue in completion order, each with the same fixed
                    // lifetime, so expiries grow toward the tail and the purge can stop at the
                    // first unexpired head.
                    if (m_gameOverRooms.Peek().ExpireTime < e.Timestamp) // 把过期的游戏结果清除
                        m_gameOverRoomsById.Remove(m_gameOverRooms.Dequeue().Id);
                    else
                        break;
                }

                // Dictionary.Add throws on a room id that is already stored, which is why expired
                // results are purged first.
                m_gameOverRoomsById.Add(room.Id, room);
                m_gameOverRooms.Enqueue(room);
            }
        }

        #region Queries

        /// <summary>
        /// Reuses the matching logic as a dry run with AI disabled, so only real applicants count.
        /// The built event is only read here.
        /// </summary>
        public QueryLobbyStatusAck QueryLobbyStatus()
        {
            var ack = new QueryLobbyStatusAck();

            var clack = CreateQuickBattleRoom(false);
            if (clack.R == QuickBattleRoomCreatedEvent.Result.MaxRoomCount)
            {
                ack.IsLobbyFull = true;
            }
            else if (clack.R == QuickBattleRoomCreatedEvent.Result.Ok)
            {
                // When the waiting players could already fill a room, the full team sizes are
                // reported as the shortfall.
                ack.LackOfCats = m_config.CatCount;
                ack.LackOfMice = m_config.MouseCount;
            }
            else
            {
                ack.LackOfCats = clack.LackOfCats.Value;
                ack.LackOfMice = clack.LackOfMice.Value;
            }

            // Each queue is ordered by creation time, so comparing the three heads finds the
            // oldest waiting applicant. Example: heads created at 10:00:05, 10:00:02 and none give
            // 10:00:02.
            DateTime? longestWaitTime = null;

            if (m_applicationsOfCat.First != null)
                longestWaitTime = m_applicationsOfCat.First.Value.CreateTime;

            if (m_applicationsOfMouse.First != null && (longestWaitTime == null || m_applicationsOfMouse.First.Value.CreateTime < longestWaitTime))
                longestWaitTime = m_applicationsOfMouse.First.Value.CreateTime;

            if (m_applicationsOfRandom.First != null && (longestWaitTime == null || m_applicationsOfRandom.First.Value.CreateTime < longestWaitTime))
                longestWaitTime = m_applicationsOfRandom.First.Value.CreateTime;

            if (longestWaitTime != null)
                ack.LongestWaitTime = (ulong)(DateTime.UtcNow - longestWaitTime.Value).TotalMilliseconds;

            return ack;
        }

        /// <summary>
        /// Kept results are checked first; a room that is still active has no result yet. Anything
        /// else is unknown or has already expired from the store.
        /// </summary>
        public QueryQuickBattleResultAck QueryQuickBattleResult(QueryQuickBattleResult request)
        {
            var ack = new QueryQuickBattleResultAck
            {
                RoomId = request.RoomId
            };

            Room room;
            if (m_gameOverRoomsById.TryGetValue(request.RoomId, out room))
            {
                ack.R = QueryQuickBattleResultAck.Result.Ok;
                ack.GameResult = room.GameResult;
            }
            else if (m_roomsById.ContainsKey(request.RoomId))
            {
                ack.R = QueryQuickBattleResultAck.Result.NoGameResult;
            }
            else
            {
                ack.R = QueryQuickBattleResultAck.Result.RoomNotExist;
            }

            return ack;
        }

        #endregion

        #region Internal

        /// <summary>
        /// Returns null when the user has no application.
        /// </summary>
        private Application FindApplication(ulong userId)
        {
            Application app;
            m_applicationsByUserId.TryGetValue(userId, out app);

            return app;
        }

        private Application CreateApplication(ulong userId, ApplyQuickBattle.CharacterPreference characterPreference, ApplyQuickBattle.AISubtitutionMode aiSubtitutionMode)
        {
            var app = new Application(userId, characterPreference, aiSubtitutionMode);

            // The preference chooses the queue; an unknown preference throws before the
            // application is indexed.
            app.Enqueue(GetApplicationQueue(characterPreference));

            m_applicationsByUserId[userId] = app;
            return app;
        }

        private LinkedList<Application> GetApplicationQueue(ApplyQuickBattle.CharacterPreference characterPreference)
        {
            switch (characterPreference)
            {
                case ApplyQuickBattle.CharacterPreference.Cat:
                    return m_applicationsOfCat;

                case ApplyQuickBattle.CharacterPreference.Mouse:
                    return m_applicationsOfMouse;

                case ApplyQuickBattle.CharacterPreference.Random:
                    return m_applicationsOfRandom;

                default:
                    throw new NotSupportedException(characterPreference.ToString());
            }
        }

        /// <summary>
        /// The application must exist; the callers only pass users whose application is still
        /// indexed.
        /// </summary>
        private void RemoveApplication(ulong userId)
        {
            Application app = FindApplication(userId);
            app.Dequeue();

            m_applicationsByUserId.Remove(app.UserId);
        }

        /// <summary>
        /// Dictionary.Add throws if any of these users is already mapped to a room.
        /// </summary>
        private Room CreateRoom(string id, List<ulong> cats, List<ulong> mice, uint aiCats, uint aiMice)
        {
            var room = new Room(id, m_config.GetRandomScene(m_random), cats, mice, aiCats, aiMice);
            foreach (var user in room.Users)
                m_roomsByUserId.Add(user, room);

            m_roomsById.Add(id, room);
            return room;
        }

        /// <summary>
        /// Returns null for an unknown or completed room id.
        /// </summary>
        public Room FindRoom(string roomId)
        {
            Room room;
            m_roomsById.TryGetValue(roomId, out room);

            return room;
        }

        /// <summary>
        /// Returns false if the id is not active. Otherwise it clears both the id index and every
        /// user's room entry.
        /// </summary>
        public bool RemoveRoom(string roomId)
        {
            Room room;
            if (m_roomsById.TryGetValue(roomId, out room))
            {
                m_roomsById.Remove(roomId);
                foreach (var user in room.Users)
                    m_roomsByUserId.Remove(user);
                return true;
            }

            return false;
        }

        #endregion

        #region Properties

        public BattleGameplay GameplayMode
        {
            get { return Snapshot.GameplayMode; }
        }

        public BattleRoomSize RoomSize
        {
            get { return Snapshot.RoomSize; }
        }

        public uint LobbyId
        {
            get { return Snapshot.LobbyId; }
        }

        /// <summary>
        /// All waiting applications: cat queue, then mouse queue, then random queue.
        /// </summary>
        private IEnumerable<Application> Applications
        {
            get { return m_applicationsOfCat.Concat(m_applicationsOfMouse).Concat(m_applicationsOfRandom); }
        }

        /// <summary>
        /// Each application sits in exactly one of these queues and is indexed by user id in
        /// m_applicationsByUserId.
        /// </summary>
        private LinkedList<Application> m_applicationsOfCat = new LinkedList<Application>();
        private LinkedList<Application> m_applicationsOfMouse = new LinkedList<Application>();
        private LinkedList<Application> m_applicationsOfRandom = new LinkedList<Application>();
        private Dictionary<ulong, Application> m_applicationsByUserId = new Dictionary<ulong, Application>();

        /// <summary>
        /// Preparing and running rooms only. Both maps are filled in CreateRoom and cleared
        /// together in RemoveRoom.
        /// </summary>
        private Dictionary<string, Room> m_roomsById = new Dictionary<string, Room>();
        private Dictionary<ulong, Room> m_roomsByUserId = new Dictionary<ulong, Room>();

        /// <summary>
        /// Completed rooms kept for result queries. The dictionary serves lookups by id, and the
        /// queue keeps them in order of expiry for purging.
        /// </summary>
        private Dictionary<string, Room> m_gameOverRoomsById = new Dictionary<string, Room>();
        private Queue<Room> m_gameOverRooms = new Queue<Room>();

        #endregion
    }
}
