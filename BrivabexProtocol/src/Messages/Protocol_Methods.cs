/*
 * Defines message classes for relogin, the lobby snapshot and the quick-battle application, room
 * and result flow. Each class tags its fields with ProtoSharp field numbers and exposes a per-type
 * static MetaInfo through its Meta override. ProtocolMessages holds one uint code per message name
 * and builds the shared Dvm.SerializerSet once; callers must run InitializeSerializers before
 * reading Serializers. The two serializer classes turn a ValidateUserAck or ValidateUserSession
 * into bytes with ProtoWriter and back with ProtoReader, matching fields by tag number and
 * enforcing required fields. Every entry point of a serializer funnels into its Serialize_Static
 * or Deserialize_Static method, so argument checks and field layout sit in one place per type.
 */
namespace Brivabex.Protocol.Messages
{
    /// <summary>
    /// Request carrying a user id, a session token and an entity sequence; none of its three fields
    /// has the Optional rule, unlike the UserId and SessionToken of the reply below.
    /// </summary>
    [global::ProtoSharp.ProtoMessage()]
    public class ReloginUser : global::Dvm.Message
    {
        /// <summary>
        /// One value is shared by every ReloginUser instance and returned by Meta; it starts as
        /// null, so Meta yields null until something assigns it.
        /// </summary>
        static public Dvm.Message.MetaInfo s_metaInfo =  null;
    
        /// <summary>
        /// The number in ProtoField is the wire tag that a serializer matches on, as the switch
        /// statements in the serializer classes below do; renumbering a field makes previously
        /// encoded bytes land in a different member or be skipped.
        /// </summary>
        [global::ProtoSharp.ProtoField(1)]
        public ulong UserId;
    
        [global::ProtoSharp.ProtoField(2)]
        public string SessionToken;
    
        [global::ProtoSharp.ProtoField(3)]
        public ulong EntitySequence;
    
        /// <summary>
        /// Each class overrides Meta to hand the base type its own static s_metaInfo, so the
        /// metadata belongs to the message type rather than to an instance.
        /// </summary>
        protected override Dvm.Message.MetaInfo Meta
        {
            get { return s_metaInfo; }
        }
    }
    
    [global::ProtoSharp.ProtoMessage()]
    public class ReloginUserAck : global::Dvm.Message
    {
        static public Dvm.Message.MetaInfo s_metaInfo =  null;
    
        /// <summary>
        /// Members take the values 0 to 4 in declaration order, and Ok, being 0, is also what R
        /// holds on a freshly constructed instance. Inserting a member anywhere but the end
        /// renumbers those after it, which matters wherever an enum is written as an int, as
        /// ValidateUserAck_Serializer does with its own Result.
        /// </summary>
        public enum Result
        {
            Ok,
            InvalidUserId,
            InvalidSessionToken,
            InvalidEntitySequence,
            QuerySessionFailure,
        }
    
        [global::ProtoSharp.ProtoField(1)]
        public ReloginUserAck.Result R;
    
        /// <summary>
        /// Marked Optional and declared nullable, so absence is null rather than 0; in
        /// ValidateUserAck_Serializer below, the same pattern writes such a field only when
        /// HasValue is true.
        /// </summary>
        [global::ProtoSharp.ProtoField(2, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public ulong? UserId;
    
        [global::ProtoSharp.ProtoField(3, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public string SessionToken;
    
        protected override Dvm.Message.MetaInfo Meta
        {
            get { return s_metaInfo; }
        }
    }
}

namespace Brivabex.Protocol.Messages
{
    /// <summary>
    /// Derives from the event-sourcing Snapshot base instead of Dvm.Message, yet overrides Meta
    /// with the same signature, so that base exposes the same overridable Meta property.
    /// </summary>
    [global::ProtoSharp.ProtoMessage()]
    public class LobbySnapshot : global::Brivabex.Protocol.EventSourcing.Snapshot
    {
        static public Dvm.Message.MetaInfo s_metaInfo =  null;
    
        [global::ProtoSharp.ProtoField(1)]
        public global::Brivabex.Protocol.Battle.BattleGameplay GameplayMode;
    
        [global::ProtoSharp.ProtoField(2)]
        public global::Brivabex.Protocol.BattleLobbies.BattleRoomSize RoomSize;
    
        [global::ProtoSharp.ProtoField(3)]
        public uint LobbyId;
    
        protected override Dvm.Message.MetaInfo Meta
        {
            get { return s_metaInfo; }
        }
    }
}

namespace Brivabex.Protocol.Messages
{
    /// <summary>
    /// Reuses the nested CharacterPreference and AISubtitutionMode types of ApplyQuickBattle rather
    /// than declaring its own.
    /// </summary>
    [global::ProtoSharp.ProtoMessage()]
    public class CreateQuickBattleApplication : global::Dvm.Message
    {
        static public Dvm.Message.MetaInfo s_metaInfo =  null;
    
        [global::ProtoSharp.ProtoField(1)]
        public ulong UserId;
    
        [global::ProtoSharp.ProtoField(2)]
        public ApplyQuickBattle.CharacterPreference CharacterPreference;
    
        /// <summary>
        /// The initializer makes a new instance hold AISubtitutionMode.Default, so a decoder that
        /// only assigns the fields present in its input leaves Default in place when tag 3 is
        /// absent.
        /// </summary>
        [global::ProtoSharp.ProtoField(3, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public ApplyQuickBattle.AISubtitutionMode AISubtitutionMode = Brivabex.Protocol.Messages.ApplyQuickBattle.AISubtitutionMode.Default;
    
        protected override Dvm.Message.MetaInfo Meta
        {
            get { return s_metaInfo; }
        }
    }
    
    /// <summary>
    /// Carries only the user id; RemoveQuickBattleApplication below has the same single-field
    /// shape, so the two are told apart by type and by their distinct codes in ProtocolMessages.
    /// </summary>
    [global::ProtoSharp.ProtoMessage()]
    public class RenewalQuickBattleApplication : global::Dvm.Message
    {
        static public Dvm.Message.MetaInfo s_metaInfo =  null;
    
        [global::ProtoSharp.ProtoField(1)]
        public ulong UserId;
    
        protected override Dvm.Message.MetaInfo Meta
        {
            get { return s_metaInfo; }
        }
    }
    
    [global::ProtoSharp.ProtoMessage()]
    public class RemoveQuickBattleApplication : global::Dvm.Message
    {
        static public Dvm.Message.MetaInfo s_metaInfo =  null;
    
        [global::ProtoSharp.ProtoField(1)]
        public ulong UserId;
    
        protected override Dvm.Message.MetaInfo Meta
        {
            get { return s_metaInfo; }
        }
    }
    
    /// <summary>
    /// RoomId, GameResult and RoomServiceId have no Optional rule; ReplayName is the only field
    /// marked Optional.
    /// </summary>
    [global::ProtoSharp.ProtoMessage()]
    public class CompleteQuickBattleRoom : global::Dvm.Message
    {
        static public Dvm.Message.MetaInfo s_metaInfo =  null;
    
        [global::ProtoSharp.ProtoField(1)]
        public string RoomId;
    
        [global::ProtoSharp.ProtoField(2)]
        public global::Brivabex.Protocol.Battle.GameResult GameResult;
    
        [global::ProtoSharp.ProtoField(3)]
        public uint RoomServiceId;
    
        [global::ProtoSharp.ProtoField(4, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public string ReplayName;
    
        protected override Dvm.Message.MetaInfo Meta
        {
            get { return s_metaInfo; }
        }
    }
}

namespace Brivabex.Protocol.Messages
{
    /// <summary>
    /// This and the other classes named as events derive from EventSourcing.Event instead of
    /// Dvm.Message, and each reports its outcome through its own nested Result enum whose first
    /// member, Ok, is 0.
    /// </summary>
    [global::ProtoSharp.ProtoMessage()]
    public class QuickBattleApplicationCreatedEvent : global::Brivabex.Protocol.EventSourcing.Event
    {
        static public Dvm.Message.MetaInfo s_metaInfo =  null;
    
        public enum Result
        {
            Ok,
            InOtherRoom,
        }
    
        [global::ProtoSharp.ProtoField(1)]
        public QuickBattleApplicationCreatedEvent.Result R;
    
        [global::ProtoSharp.ProtoField(2)]
        public ulong UserId;
    
        [global::ProtoSharp.ProtoField(3)]
        public ApplyQuickBattle.CharacterPreference CharacterPreference;
    
        [global::ProtoSharp.ProtoField(4, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public ApplyQuickBattle.AISubtitutionMode AISubtitutionMode = Brivabex.Protocol.Messages.ApplyQuickBattle.AISubtitutionMode.Default;
    
        protected override Dvm.Message.MetaInfo Meta
        {
            get { return s_metaInfo; }
        }
    }
    
    [global::ProtoSharp.ProtoMessage()]
    public class QuickBattleApplicationRemovedEvent : global::Brivabex.Protocol.EventSourcing.Event
    {
        static public Dvm.Message.MetaInfo s_metaInfo =  null;
    
        public enum Result
        {
            Ok,
            NoApplicationExist,
            RoomCreated,
        }
    
        [global::ProtoSharp.ProtoField(1)]
        public QuickBattleApplicationRemovedEvent.Result R;
    
        [global::ProtoSharp.ProtoField(2)]
        public ulong UserId;
    
        protected override Dvm.Message.MetaInfo Meta
        {
            get { return s_metaInfo; }
        }
    }
    
    /// <summary>
    /// Every field but R is Optional, so the type itself does not require a room id, id lists or
    /// counts alongside a non-Ok result such as NotEnoughApplications.
    /// </summary>
    [global::ProtoSharp.ProtoMessage()]
    public class QuickBattleRoomCreatedEvent : global::Brivabex.Protocol.EventSourcing.Event
    {
        static public Dvm.Message.MetaInfo s_metaInfo =  null;
    
        public enum Result
        {
            Ok,
            NotEnoughApplications,
            MaxRoomCount,
        }
    
        [global::ProtoSharp.ProtoField(1)]
        public QuickBattleRoomCreatedEvent.Result R;
    
        [global::ProtoSharp.ProtoField(2, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public string RoomId;
    
        /// <summary>
        /// Cats and Mice start as null because no initializer creates the lists, so code reading an
        /// instance should check for null before iterating.
        /// </summary>
        [global::ProtoSharp.ProtoField(3, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public global::System.Collections.Generic.List<ulong> Cats;
    
        [global::ProtoSharp.ProtoField(4, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public global::System.Collections.Generic.List<ulong> Mice;
    
        /// <summary>
        /// The four counts are uint? so that an omitted count is null, kept apart from an explicit
        /// zero.
        /// </summary>
        [global::ProtoSharp.ProtoField(5, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public uint? AICats;
    
        [global::ProtoSharp.ProtoField(6, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public uint? AIMice;
    
        [global::ProtoSharp.ProtoField(7, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public uint? LackOfCats;
    
        [global::ProtoSharp.ProtoField(8, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public uint? LackOfMice;
    
        protected override Dvm.Message.MetaInfo Meta
        {
            get { return s_metaInfo; }
        }
    }
    
    /// <summary>
    /// Only R and UserId lack the Optional rule; the counts, the connection fields (ServerAddress,
    /// ServerPort, LoginToken, SceneName), RoomId and IsLobbyFull may each be absent.
    /// </summary>
    [global::ProtoSharp.ProtoMessage()]
    public class QuickBattleApplicationRenewaledEvent : global::Brivabex.Protocol.EventSourcing.Event
    {
        static public Dvm.Message.MetaInfo s_metaInfo =  null;
    
        public enum Result
        {
            Ok,
            RoomCreated,
            RoomPreparing,
            NoApplicationExist,
        }
    
        [global::ProtoSharp.ProtoField(1)]
        public QuickBattleApplicationRenewaledEvent.Result R;
    
        [global::ProtoSharp.ProtoField(2)]
        public ulong UserId;
    
        [global::ProtoSharp.ProtoField(3, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public uint? LackOfCats;
    
        [global::ProtoSharp.ProtoField(4, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public uint? LackOfMice;
    
        [global::ProtoSharp.ProtoField(5, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public string ServerAddress;
    
        /// <summary>
        /// ushort? covers ports 0 to 65535, with null meaning no port was set.
        /// </summary>
        [global::ProtoSharp.ProtoField(6, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public ushort? ServerPort;
    
        [global::ProtoSharp.ProtoField(7, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public string LoginToken;
    
        [global::ProtoSharp.ProtoField(8, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public string SceneName;
    
        [global::ProtoSharp.ProtoField(9, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public string RoomId;
    
        /// <summary>
        /// bool? gives three states: null when unset, plus true and false.
        /// </summary>
        [global::ProtoSharp.ProtoField(10, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public bool? IsLobbyFull;
    
        protected override Dvm.Message.MetaInfo Meta
        {
            get { return s_metaInfo; }
        }
    }
    
    [global::ProtoSharp.ProtoMessage()]
    public class QuickBattleRoomStartedEvent : global::Brivabex.Protocol.EventSourcing.Event
    {
        static public Dvm.Message.MetaInfo s_metaInfo =  null;
    
        public enum Result
        {
            Ok,
            PortOccupied,
            MaxRoomCount,
            CreateRoomFailure,
        }
    
        [global::ProtoSharp.ProtoField(1)]
        public QuickBattleRoomStartedEvent.Result R;
    
        [global::ProtoSharp.ProtoField(2)]
        public string RoomId;
    
        [global::ProtoSharp.ProtoField(3, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public string ServerAddress;
    
        /// <summary>
        /// Here ServerPort is a plain ushort although the field is Optional, so an instance that
        /// never sets it holds 0 rather than null.
        /// </summary>
        [global::ProtoSharp.ProtoField(4, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public ushort ServerPort;
    
        protected override Dvm.Message.MetaInfo Meta
        {
            get { return s_metaInfo; }
        }
    }
    
    [global::ProtoSharp.ProtoMessage()]
    public class QuickBattleRoomCompletedEvent : global::Brivabex.Protocol.EventSourcing.Event
    {
        static public Dvm.Message.MetaInfo s_metaInfo =  null;
    
        public enum Result
        {
            Ok,
            RoomNotExist,
        }
    
        [global::ProtoSharp.ProtoField(1)]
        public QuickBattleRoomCompletedEvent.Result R;
    
        [global::ProtoSharp.ProtoField(2, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public string RoomId;
    
        [global::ProtoSharp.ProtoField(3, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public global::Brivabex.Protocol.Battle.GameResult GameResult;
    
        /// <summary>
        /// A plain long, so it holds 0 until assigned and has no null state to mark absence.
        /// </summary>
        [global::ProtoSharp.ProtoField(4, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public long ExpireTime;
    
        protected override Dvm.Message.MetaInfo Meta
        {
            get { return s_metaInfo; }
        }
    }
    
    /// <summary>
    /// Has no fields; the message type alone makes up the request.
    /// </summary>
    [global::ProtoSharp.ProtoMessage()]
    public class QueryLobbyStatus : global::Dvm.Message
    {
        static public Dvm.Message.MetaInfo s_metaInfo =  null;
    
        protected override Dvm.Message.MetaInfo Meta
        {
            get { return s_metaInfo; }
        }
    }
    
    /// <summary>
    /// The three counts are Optional and nullable, while IsLobbyFull has no Optional rule and is a
    /// plain bool that defaults to false.
    /// </summary>
    [global::ProtoSharp.ProtoMessage()]
    public class QueryLobbyStatusAck : global::Dvm.Message
    {
        static public Dvm.Message.MetaInfo s_metaInfo =  null;
    
        [global::ProtoSharp.ProtoField(1, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public uint? LackOfCats;
    
        [global::ProtoSharp.ProtoField(2, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public uint? LackOfMice;
    
        [global::ProtoSharp.ProtoField(3, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public ulong? LongestWaitTime;
    
        [global::ProtoSharp.ProtoField(4)]
        public bool IsLobbyFull;
    
        protected override Dvm.Message.MetaInfo Meta
        {
            get { return s_metaInfo; }
        }
    }
    
    [global::ProtoSharp.ProtoMessage()]
    public class QueryQuickBattleResult : global::Dvm.Message
    {
        static public Dvm.Message.MetaInfo s_metaInfo =  null;
    
        [global::ProtoSharp.ProtoField(1)]
        public string RoomId;
    
        protected override Dvm.Message.MetaInfo Meta
        {
            get { return s_metaInfo; }
        }
    }
    
    /// <summary>
    /// RoomId has no Optional rule, so it is expected with every R, including RoomNotExist and
    /// NoGameResult; only GameResult is Optional.
    /// </summary>
    [global::ProtoSharp.ProtoMessage()]
    public class QueryQuickBattleResultAck : global::Dvm.Message
    {
        static public Dvm.Message.MetaInfo s_metaInfo =  null;
    
        public enum Result
        {
            Ok,
            RoomNotExist,
            NoGameResult,
        }
    
        [global::ProtoSharp.ProtoField(1)]
        public QueryQuickBattleResultAck.Result R;
    
        [global::ProtoSharp.ProtoField(2)]
        public string RoomId;
    
        [global::ProtoSharp.ProtoField(3, Rule = global::ProtoSharp.ProtoFieldRule.Optional)]
        public global::Brivabex.Protocol.Battle.GameResult GameResult;
    
        protected override Dvm.Message.MetaInfo Meta
        {
            get { return s_metaInfo; }
        }
    }
}

namespace Brivabex.Protocol.Messages
{
    /// <summary>
    /// Static holder for the shared serializer set and a table of uint message codes; its two
    /// static fields are shared by every caller in the process.
    /// </summary>
    static public class ProtocolMessages
    {
        /// <summary>
        /// Stays null until InitializeSerializers runs; Serializers throws while it is null.
        /// </summary>
        static private Dvm.SerializerSet s_instance;
        /// <summary>
        /// Becomes true only after the reflective Initialize call has returned, so it can lag
        /// behind s_instance.
        /// </summary>
        static private bool s_initialized;
    
        /// <summary>
        /// Codes fall into blocks 0x01-0x1D, 0x33-0x36, 0x65-0x68, 0xC9-0xE0, 0x12D-0x13B,
        /// 0x191-0x192 and 0x1F5-0x1F8; in decimal the blocks start at 1, 51, 101, 201, 301, 401
        /// and 501. Each name maps to a distinct value, and a new code must not reuse one.
        /// </summary>
        public const uint ProtocolMessage = 0x00000001U;
        public const uint RequestMessage = 0x00000002U;
        public const uint ResponseMessage = 0x00000003U;
        public const uint Event = 0x0000000BU;
        public const uint Snapshot = 0x0000000CU;
        public const uint CommandFrame = 0x00000015U;
        public const uint FullSyncFrame = 0x00000016U;
        public const uint DeltaSyncFrame = 0x00000017U;
        public const uint LoginBattleUser = 0x00000018U;
        public const uint LoginBattleUserAck = 0x00000019U;
        public const uint LoginDevBattleUser = 0x0000001AU;
        public const uint LoginDevBattleUserAck = 0x0000001BU;
        public const uint Heartbeat = 0x0000001CU;
        public const uint HeartbeatAck = 0x0000001DU;
        public const uint LoginUser = 0x00000033U;
        public const uint LoginUserAck = 0x00000034U;
        /// <summary>
        /// ReloginUser and its ack take 0x35 and 0x36, directly after LoginUser and LoginUserAck at
        /// 0x33 and 0x34.
        /// </summary>
        public const uint ReloginUser = 0x00000035U;
        public const uint ReloginUserAck = 0x00000036U;
        public const uint ValidateUser = 0x00000065U;
        public const uint ValidateUserAck = 0x00000066U;
        public const uint ValidateUserSession = 0x00000067U;
        public const uint ValidateUserSessionAck = 0x00000068U;
        public const uint UserSnapshot = 0x000000C9U;
        public const uint UserServiceMessageEnvelop = 0x000000CAU;
        public const uint QueryUserSnapshot = 0x000000CBU;
        public const uint QueryUserSnapshotAck = 0x000000CCU;
        public const uint ChangePlayerName = 0x000000CDU;
        public const uint PlayerNameChangedEvent = 0x000000CEU;
        public const uint CurrencyIncreasedEvent = 0x000000CFU;
        public const uint CurrencyDecreasedEvent = 0x000000D0U;
        public const uint ApplyQuickBattle = 0x000000D1U;
        public const uint QuickBattleAppliedEvent = 0x000000D2U;
        public const uint QuickBattleAbortedEvent = 0x000000D3U;
        public const uint StartQuickBattle = 0x000000D4U;
        public const uint QuickBattleStartedEvent = 0x000000D5U;
        public const uint AbortQuickBattle = 0x000000D6U;
        public const uint QueryPlayerSettings = 0x000000D7U;
        public const uint QueryPlayerSettingsAck = 0x000000D8U;
        public const uint QueryUserSequence = 0x000000D9U;
        public const uint QueryUserSequenceAck = 0x000000DAU;
        public const uint CompleteQuickBattle = 0x000000DBU;
        public const uint QuickBattleCompletedEvent = 0x000000DCU;
        public const uint SaveBattleLayout = 0x000000DDU;
        public const uint BattleLayoutSavedEvent = 0x000000DEU;
        public const uint UpdateWorldRanking = 0x000000DFU;
        public const uint WorldRankingUpdatedEvent = 0x000000E0U;
        /// <summary>
        /// The lobby block runs from 0x12D (301) to 0x13B (315) with no gaps, and every message
        /// class declared above has a constant of the same name here.
        /// </summary>
        public const uint LobbySnapshot = 0x0000012DU;
        public const uint CreateQuickBattleApplication = 0x0000012EU;
        public const uint QuickBattleApplicationCreatedEvent = 0x0000012FU;
        public const uint QuickBattleApplicationRemovedEvent = 0x00000130U;
        public const uint QuickBattleRoomCreatedEvent = 0x00000131U;
        public const uint RenewalQuickBattleApplication = 0x00000132U;
        public const uint QuickBattleApplicationRenewaledEvent = 0x00000133U;
        public const uint RemoveQuickBattleApplication = 0x00000134U;
        public const uint QuickBattleRoomStartedEvent = 0x00000135U;
        public const uint CompleteQuickBattleRoom = 0x00000136U;
        public const uint QuickBattleRoomCompletedEvent = 0x00000137U;
        public const uint QueryLobbyStatus = 0x00000138U;
        public const uint QueryLobbyStatusAck = 0x00000139U;
        public const uint QueryQuickBattleResult = 0x0000013AU;
        public const uint QueryQuickBattleResultAck = 0x0000013BU;
        public const uint CreateBattleRoom = 0x00000191U;
        public const uint CreateBattleRoomAck = 0x00000192U;
        public const uint QueryWorldRanking = 0x000001F5U;
        public const uint QueryWorldRankingAck = 0x000001F6U;
        public const uint UpdateWorldScore = 0x000001F7U;
        public const uint UpdateWorldScoreAck = 0x000001F8U;
    
        /// <summary>
        /// Throws InvalidOperationException rather than returning null, so a caller that skipped
        /// InitializeSerializers fails at its first access.
        /// </summary>
        static public Dvm.SerializerSet Serializers {
            get {
                if (s_instance == null)
                    throw new System.InvalidOperationException("SerializerSet should be initialized before using.");
                return  s_instance;
            }
        }
        static public bool Initialized {
            get {
                return s_initialized;
            }
        }
        static public void InitializeSerializers()
        {
            // The null check makes repeat calls return at once without touching the set or the
            // flag.
            if (s_instance != null) return;
    
            // s_instance is assigned before the reflective setup, so from here on the early return
            // above and the Serializers getter treat it as set, while Initialized turns true only
            // once Initialize has returned.
            s_instance = new global::Dvm.SerializerSet();
            // Looks up the serializer module by its full name in the assembly that defines
            // DataConfig; Assembly.GetType returns null when no such type exists, and
            // Activator.CreateInstance then throws ArgumentNullException.
            System.Type type_Protocol_Serializers = typeof(DataConfig).Assembly.GetType("ProtoSharp.GeneratedCodes._Protocol_Serializers_SerializerModule");
            // Needs a public parameterless constructor on that type.
            object o = System.Activator.CreateInstance(type_Protocol_Serializers);
            // Only a public instance method named Initialize matches; since Invoke passes a null
            // argument array, that method must take no parameters.
            System.Reflection.MethodInfo mi = type_Protocol_Serializers.GetMethod("Initialize", System.Reflection.BindingFlags.Public|System.Reflection.BindingFlags.Instance);
            // An exception thrown inside Initialize reaches the caller wrapped in
            // TargetInvocationException, and s_initialized then stays false.
            mi.Invoke(o, null);
            s_initialized = true;
        }
    }
}

namespace Brivabex.Protocol.Messages
{
    /// <summary>
    /// Encodes and decodes ValidateUserAck; every public and interface entry point forwards to
    /// Serialize_Static or Deserialize_Static, so the checks and the tag layout live in those two
    /// methods.
    /// </summary>
    public class ValidateUserAck_Serializer : global::ProtoSharp.IProtoSerializer<ValidateUserAck>, global::ProtoSharp.IProtoSerializer, global::ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// The class holds no per-instance state, so this one shared instance can serve every
        /// caller.
        /// </summary>
        public static readonly ValidateUserAck_Serializer Instance =  new ValidateUserAck_Serializer();
        /// <summary>
        /// Fixed identifier returned through MetaId; MetaData and ReferenceMetaProviders are null
        /// for this type.
        /// </summary>
        public static readonly global::System.Guid MetaId_Static =  new System.Guid("124c7b9c-d111-3af1-9585-ad635070e825");
        public static readonly byte[] MetaData_Static =  null;
        public static readonly global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static =  null;
        public global::System.Guid MetaId { get { return MetaId_Static; } }
        public byte[] MetaData { get { return MetaData_Static; } }
        public global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ValidateUserAck message)
        {
            if (message == null)
            {
                throw new global::System.ArgumentNullException("message");
            }
    
            global::ProtoSharp.ProtoWriter writer = new global::ProtoSharp.ProtoWriter();
            // R is always written as tag 1 with the enum cast to int, so its numeric value, not
            // its name, goes on the wire.
            writer.WriteInt32(1, (int)message.R, global::ProtoSharp.ProtoFieldEncoding.Default);
            // Nullable fields are written only when they hold a value, so a null UserId or ShardId
            // adds no bytes; UserId uses the Fixed encoding while R and ShardId use Default.
            if (message.UserId.HasValue)
            {
                writer.WriteUInt64(2, message.UserId.Value, global::ProtoSharp.ProtoFieldEncoding.Fixed);
            }
            if (message.ShardId.HasValue)
            {
                // ShardId is widened to int on the way out; decoding narrows it back with a ushort
                // cast.
                writer.WriteInt32(3, (int)message.ShardId.Value, global::ProtoSharp.ProtoFieldEncoding.Default);
            }
            // A null SessionToken is omitted, while an empty string is not null and is still
            // written as tag 4.
            if (message.SessionToken != null)
            {
                writer.WriteString(4, message.SessionToken, global::ProtoSharp.ProtoFieldEncoding.Utf8);
            }
            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// A message of another type fails the cast with InvalidCastException, while null passes
        /// the cast and reaches the ArgumentNullException check in Serialize_Static.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((ValidateUserAck)message);
        }
        public byte[] Serialize(ValidateUserAck message)
        {
            return Serialize_Static(message);
        }
        byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((ValidateUserAck)message);
        }
    
        /// <summary>
        /// Fills an existing instance from reader in input order. Tags without a case are skipped,
        /// so fields this switch does not know do not break decoding, and a repeated tag overwrites
        /// the earlier value, so the last occurrence wins.
        /// </summary>
        public static void DeserializeFields_Static(ValidateUserAck message, global::ProtoSharp.ProtoReader reader)
        {
            // R is the only field checked after the loop; UserId, ShardId and SessionToken may be
            // absent and then keep whatever the instance already held.
            bool has_R =  false;
            foreach (global::ProtoSharp.ProtoFieldReader field_reader in reader)
            {
                switch (field_reader.Tag)
                {
                    case 1:
                        {
                            message.R = (ValidateUserAck.Result)field_reader.ToInt32(global::ProtoSharp.ProtoFieldEncoding.Default);
                            has_R = true;
                            break;
                        }
                    case 2:
                        {
                            message.UserId = field_reader.ToUInt64(global::ProtoSharp.ProtoFieldEncoding.Fixed);
                            break;
                        }
                    case 3:
                        {
                            // In an unchecked context the ushort cast keeps only the low 16 bits,
                            // so an encoded 65537 decodes as 1.
                            message.ShardId = (ushort)field_reader.ToInt32(global::ProtoSharp.ProtoFieldEncoding.Default);
                            break;
                        }
                    case 4:
                        {
                            message.SessionToken = field_reader.ToString(global::ProtoSharp.ProtoFieldEncoding.Utf8);
                            break;
                        }
                }
            }
            // A missing R fails the whole decode even if other fields were read, and the exception
            // names tag 1 and R.
            if (!has_R)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(ValidateUserAck), 1, "R");
            }
        }
        public static ValidateUserAck Deserialize_Static(byte[] buffer, int start, int length)
        {
            // A null or empty buffer, or a zero length, counts as a message with no fields, so it
            // throws the same missing-R exception as input lacking tag 1, before any range check
            // runs.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(ValidateUserAck), 1, "R");
            }
            // start must index into the buffer: with a 10-byte buffer, start 10 or -1 throws here.
            if (start < 0 || start >= buffer.Length)
            {
                throw new global::System.ArgumentOutOfRangeException("start");
            }
            // The slice must end within the buffer: for a 10-byte buffer, start 8 with length 3
            // gives 11 > 10 and throws.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new global::System.ArgumentOutOfRangeException("length");
            }
            // A fresh instance is filled in place, so fields absent from the input keep the values
            // ValidateUserAck gives a new instance.
            ValidateUserAck message = new ValidateUserAck();
            global::ProtoSharp.ProtoReader reader = new global::ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public ValidateUserAck Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer is routed to Deserialize_Static(null, 0, 0), so it raises the missing-R
        /// exception instead of a NullReferenceException from reading Length.
        /// </summary>
        public ValidateUserAck Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
        object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// Same null routing as the typed overload, so both interfaces report a null buffer the
        /// same way.
        /// </summary>
        object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}

namespace Brivabex.Protocol.Messages
{
    /// <summary>
    /// Same structure as ValidateUserAck_Serializer, but both fields are required: SessionToken
    /// must be non-null to encode, and both tags must be present to decode.
    /// </summary>
    public class ValidateUserSession_Serializer : global::ProtoSharp.IProtoSerializer<ValidateUserSession>, global::ProtoSharp.IProtoSerializer, global::ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly ValidateUserSession_Serializer Instance =  new ValidateUserSession_Serializer();
        public static readonly global::System.Guid MetaId_Static =  new System.Guid("9d81aa02-55da-310c-bf28-889edfe68ca8");
        public static readonly byte[] MetaData_Static =  null;
        public static readonly global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static =  null;
        public global::System.Guid MetaId { get { return MetaId_Static; } }
        public byte[] MetaData { get { return MetaData_Static; } }
        public global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ValidateUserSession message)
        {
            if (message == null)
            {
                throw new global::System.ArgumentNullException("message");
            }
    
            global::ProtoSharp.ProtoWriter writer = new global::ProtoSharp.ProtoWriter();
            // UserId is a value type, so it is written unconditionally as tag 1 with the Fixed
            // encoding; 0 is encoded like any other value.
            writer.WriteUInt64(1, message.UserId, global::ProtoSharp.ProtoFieldEncoding.Fixed);
            // Although tag 1 is already in the writer, the throw stops the method before
            // ToBytesBuffer, so a null SessionToken yields an exception and no bytes.
            if (message.SessionToken == null)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(ValidateUserSession), 2, "SessionToken");
            }
            writer.WriteString(2, message.SessionToken, global::ProtoSharp.ProtoFieldEncoding.Utf8);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((ValidateUserSession)message);
        }
        public byte[] Serialize(ValidateUserSession message)
        {
            return Serialize_Static(message);
        }
        byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((ValidateUserSession)message);
        }
    
        public static void DeserializeFields_Static(ValidateUserSession message, global::ProtoSharp.ProtoReader reader)
        {
            // Both flags must be true after the loop; when both tags are missing, UserId is
            // reported because its check runs first.
            bool has_UserId =  false;
            bool has_SessionToken =  false;
            foreach (global::ProtoSharp.ProtoFieldReader field_reader in reader)
            {
                switch (field_reader.Tag)
                {
                    case 1:
                        {
                            message.UserId = field_reader.ToUInt64(global::ProtoSharp.ProtoFieldEncoding.Fixed);
                            has_UserId = true;
                            break;
                        }
                    case 2:
                        {
                            message.SessionToken = field_reader.ToString(global::ProtoSharp.ProtoFieldEncoding.Utf8);
                            has_SessionToken = true;
                            break;
                        }
                }
            }
            if (!has_UserId)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(ValidateUserSession), 1, "UserId");
            }
            if (!has_SessionToken)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(ValidateUserSession), 2, "SessionToken");
            }
        }
        public static ValidateUserSession Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                // Empty input reports UserId, the lowest-numbered required field, as missing.
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(ValidateUserSession), 1, "UserId");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new global::System.ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new global::System.ArgumentOutOfRangeException("length");
            }
            ValidateUserSession message = new ValidateUserSession();
            global::ProtoSharp.ProtoReader reader = new global::ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public ValidateUserSession Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public ValidateUserSession Deserialize(byte[] buffer)
        {
            // A null buffer goes through Deserialize_Static(null, 0, 0) and raises the
            // missing-UserId exception rather than a NullReferenceException.
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
        object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}
