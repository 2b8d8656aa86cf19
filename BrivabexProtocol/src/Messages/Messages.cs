/*
 * Defines the message, event and snapshot types of a game service protocol, plus serializers for
 * three of them. Each of the three serializer classes has a shared Instance, a fixed MetaId, and
 * static Serialize_Static and Deserialize_Static methods. Its instance and explicit
 * IProtoSerializer members only forward to those statics, so each type's encoding logic sits in
 * one place. Serializing writes tagged fields into a ProtoWriter and returns its buffer.
 * Deserializing validates the byte range, walks the tagged fields with a ProtoReader, then checks
 * that every required field was seen. Nested UserSnapshot and BattleSceneSettings values travel as
 * length-delimited byte fields built by their own serializers' statics.
 */
using System;
using System.Runtime.CompilerServices;
using Dvm;
using ProtoSharp;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.BattleLobbies;
using Brivabex.Protocol.Characters;
using Brivabex.Protocol.EventSourcing;
using Brivabex.Protocol.Utils;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Messages
{
    /// <summary>
    /// Encodes LoginUserAck as a tag 1 result code, an optional tag 2 session token and an optional
    /// tag 11 nested user snapshot. Tags 3 to 10 are not used by this serializer.
    /// </summary>
    public class LoginUserAck_Serializer : IProtoSerializer<LoginUserAck>
    {
         #region __inner_structures__
         #endregion

        /// <summary>
        /// Shared instance with no per-object state: every member reads only static readonly data,
        /// so one object can serve all callers.
        /// </summary>
        public static readonly LoginUserAck_Serializer Instance = new LoginUserAck_Serializer();

        /// <summary>
        /// Fixed identifier that MetaId returns for every instance of this serializer.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("c855a2df-4cfe-3104-b59e-9ddf2022a36e");

        public Guid MetaId
        {
            get
            {
                return MetaId_Static;
            }
        }

        /// <summary>
        /// No metadata bytes or referenced meta providers are supplied here, so the MetaData and
        /// ReferenceMetaProviders properties both return null and callers must handle that.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;

        public byte[] MetaData
        {
            get
            {
                return MetaData_Static;
            }
        }

        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public IProtoMetaProvider[] ReferenceMetaProviders
        {
            get
            {
                return ReferenceMetaProviders_Static;
            }
        }
        
        /// <summary>
        /// Writes fields in ascending tag order. R is written unconditionally, even when its value
        /// is 0, because it is the one field the reader insists on. A null SessionToken or
        /// UserSnapshot is omitted, but an empty token string is still written.
        /// </summary>
        public static byte[] Serialize_Static(LoginUserAck message)
        {
            // A null message is rejected here. A non-null one always yields at least the tag 1
            // field, so its output is never the empty buffer that Deserialize_Static refuses.
            if (message == null) throw new ArgumentNullException("message");
            
            var writer = new ProtoWriter();
            
            writer.WriteInt32(1, (int)message.R, ProtoFieldEncoding.Varint);
            
            if (message.SessionToken != null)
            {
                writer.WriteString(2, message.SessionToken, ProtoFieldEncoding.Utf8);
            }
            
            if (message.UserSnapshot != null)
            {
                // The snapshot is first serialized into its own byte array and then embedded as
                // one length-delimited field, so the reader can hand exactly that slice back to
                // UserSnapshot_Serializer.
                writer.WriteBytes(11, UserSnapshot_Serializer.Serialize_Static(message.UserSnapshot));
            }
            
            return writer.ToBytesBuffer();
        }

        /// <summary>
        /// Untyped entry point: an argument of another type fails the cast with
        /// InvalidCastException before anything is written, while null passes the cast and hits the
        /// ArgumentNullException check.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((LoginUserAck)message);
        }

        public byte[] Serialize(LoginUserAck message)
        {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((LoginUserAck)message);
        }

        /// <summary>
        /// Fills an existing message from the reader. Tags missing from the switch are skipped
        /// without error. A tag that appears twice overwrites the earlier value, so the last
        /// occurrence wins. Only R is tracked as required, so an absent token or snapshot leaves
        /// that field as the message already held it.
        /// </summary>
        public static void DeserializeFields_Static(LoginUserAck message, ProtoReader reader)
        {
            bool hasReadR = false;
            
            foreach (var pb in reader)
            {
                switch (pb.Tag)
                {
                case 1:
                    // The integer is cast to the enum without a range check, so an unknown code
                    // such as 42 is stored as-is.
                    message.R = (LoginUserAck.Result)pb.ToInt32(ProtoFieldEncoding.Varint);
                    hasReadR = true;
                    break;
                case 2:
                    message.SessionToken = pb.ToString(ProtoFieldEncoding.Utf8);
                    break;
                case 11:
                    {
                        // ToBytesRef exposes the buffer, offset and length of the nested field,
                        // and all three go straight to the nested deserializer.
                        var b = pb.ToBytesRef();

                        message.UserSnapshot = UserSnapshot_Serializer.Deserialize_Static(b.Buffer, b.Start, b.Length);
                        break;
                    }
                }
            }
            // The check runs after the loop, so R may appear at any position among the fields.
            if (!hasReadR) throw new ProtoMissingRequiredFieldException(typeof(LoginUserAck), 1, "R");
            
        }

        /// <summary>
        /// Validates the input before any reading. A null buffer, an empty buffer or a zero length
        /// is reported as a missing required R rather than as a bad argument, because no field
        /// could be present.
        /// </summary>
        public static LoginUserAck Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(LoginUserAck), 1, "R");
            }
            
            // start must index an existing byte. For a 10-byte buffer, start 10 throws here even
            // though it sits exactly at the end.
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            // The slice must end inside the buffer. For a 10-byte buffer, start 8 with length 5
            // reaches 13 > 10 and throws, while start 8 with length 2 reads the last two bytes.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            
            // A new message is built on every call, so each result is independent of earlier ones.
            var message = new LoginUserAck();
            
            var reader = new ProtoReader(buffer, start, length);
            
            DeserializeFields_Static(message, reader);
            
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public LoginUserAck Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer is forwarded as (null, 0, 0) so it fails like an empty one, with the
        /// missing-field exception, instead of failing on buffer.Length.
        /// </summary>
        public LoginUserAck Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Mirrors the typed overload, so untyped callers get the same null handling and
        /// exceptions.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }

    /// <summary>
    /// Encodes CreateBattleRoom. All six of its fields are required, and both the write path and
    /// the read path enforce that.
    /// </summary>
    public class CreateBattleRoom_Serializer : IProtoSerializer<CreateBattleRoom>
    {
         #region __inner_structures__
         #endregion

        public static readonly CreateBattleRoom_Serializer Instance = new CreateBattleRoom_Serializer();

        public static readonly Guid MetaId_Static = new Guid("0bd74ce1-0076-341b-a482-8c7849314524");

        public Guid MetaId
        {
            get
            {
                return MetaId_Static;
            }
        }

        public static readonly byte[] MetaData_Static = null;

        public byte[] MetaData
        {
            get
            {
                return MetaData_Static;
            }
        }

        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public IProtoMetaProvider[] ReferenceMetaProviders
        {
            get
            {
                return ReferenceMetaProviders_Static;
            }
        }
        
        /// <summary>
        /// Fields 1 to 3 are value types and are always written. The three reference fields are
        /// then checked for null in tag order, and the first null one throws with its tag and name.
        /// The partly filled writer is simply dropped, so no truncated buffer is ever returned.
        /// </summary>
        public static byte[] Serialize_Static(CreateBattleRoom message)
        {
            if (message == null) throw new ArgumentNullException("message");
            
            var writer = new ProtoWriter();
            
            // Enums go on the wire as their int value. LobbyId uses WriteUInt32 so that values
            // above int.MaxValue keep their unsigned meaning.
            writer.WriteInt32(1, (int)message.LobbyBattleGameplay, ProtoFieldEncoding.Varint);
            
            writer.WriteInt32(2, (int)message.LobbyBattleRoomSize, ProtoFieldEncoding.Varint);
            
            writer.WriteUInt32(3, message.LobbyId, ProtoFieldEncoding.Varint);
            
            if (message.RoomId == null) throw new ProtoMissingRequiredFieldException(typeof(CreateBattleRoom), 4, "RoomId");
            writer.WriteString(4, message.RoomId, ProtoFieldEncoding.Utf8);
            
            if (message.LoginToken == null) throw new ProtoMissingRequiredFieldException(typeof(CreateBattleRoom), 5, "LoginToken");
            writer.WriteString(5, message.LoginToken, ProtoFieldEncoding.Utf8);
            
            if (message.Scene == null) throw new ProtoMissingRequiredFieldException(typeof(CreateBattleRoom), 6, "Scene");
            // The scene settings are embedded as a nested length-delimited field produced by their
            // own serializer.
            writer.WriteBytes(6, Brivabex.Protocol.Battle.BattleSceneSettings_Serializer.Serialize_Static(message.Scene));
            
            return writer.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((CreateBattleRoom)message);
        }

        public byte[] Serialize(CreateBattleRoom message)
        {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((CreateBattleRoom)message);
        }

        /// <summary>
        /// Each field has its own seen-flag because a default value, such as 0 for LobbyId, cannot
        /// show whether the tag was present. The flags are checked in tag order, so the exception
        /// names the lowest missing tag. For example, a payload holding only tags 2 and 4 reports
        /// tag 1, LobbyBattleGameplay.
        /// </summary>
        public static void DeserializeFields_Static(CreateBattleRoom message, ProtoReader reader)
        {
            bool hasReadLobbyBattleGameplay = false;
            
            bool hasReadLobbyBattleRoomSize = false;
            
            bool hasReadLobbyId = false;
            
            bool hasReadRoomId = false;
            
            bool hasReadLoginToken = false;
            
            bool hasReadScene = false;
            
            foreach (var pb in reader)
            {
                switch (pb.Tag)
                {
                case 1:
                    // Enum casts are unchecked, so any integer on the wire becomes an enum value
                    // even when no member matches it.
                    message.LobbyBattleGameplay = (Brivabex.Protocol.Battle.BattleGameplay)pb.ToInt32(ProtoFieldEncoding.Varint);
                    hasReadLobbyBattleGameplay = true;
                    break;
                case 2:
                    message.LobbyBattleRoomSize = (Brivabex.Protocol.BattleLobbies.BattleRoomSize)pb.ToInt32(ProtoFieldEncoding.Varint);
                    hasReadLobbyBattleRoomSize = true;
                    break;
                case 3:
                    message.LobbyId = pb.ToUInt32(ProtoFieldEncoding.Varint);
                    hasReadLobbyId = true;
                    break;
                case 4:
                    message.RoomId = pb.ToString(ProtoFieldEncoding.Utf8);
                    hasReadRoomId = true;
                    break;
                case 5:
                    message.LoginToken = pb.ToString(ProtoFieldEncoding.Utf8);
                    hasReadLoginToken = true;
                    break;
                case 6:
                    {
                        var b = pb.ToBytesRef();

                        // The flag is set only after the nested call returns, so an exception from
                        // the scene serializer propagates instead of leaving Scene marked as read.
                        message.Scene = Brivabex.Protocol.Battle.BattleSceneSettings_Serializer.Deserialize_Static(b.Buffer, b.Start, b.Length);
                        hasReadScene = true;
                        break;
                    }
                }
            }
            if (!hasReadLobbyBattleGameplay) throw new ProtoMissingRequiredFieldException(typeof(CreateBattleRoom), 1, "LobbyBattleGameplay");
            if (!hasReadLobbyBattleRoomSize) throw new ProtoMissingRequiredFieldException(typeof(CreateBattleRoom), 2, "LobbyBattleRoomSize");
            if (!hasReadLobbyId) throw new ProtoMissingRequiredFieldException(typeof(CreateBattleRoom), 3, "LobbyId");
            if (!hasReadRoomId) throw new ProtoMissingRequiredFieldException(typeof(CreateBattleRoom), 4, "RoomId");
            if (!hasReadLoginToken) throw new ProtoMissingRequiredFieldException(typeof(CreateBattleRoom), 5, "LoginToken");
            if (!hasReadScene) throw new ProtoMissingRequiredFieldException(typeof(CreateBattleRoom), 6, "Scene");
            
        }

        /// <summary>
        /// Uses the same range rules as the LoginUserAck path. Empty input is reported as missing
        /// tag 1, the first required field of this type.
        /// </summary>
        public static CreateBattleRoom Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(CreateBattleRoom), 1, "LobbyBattleGameplay");
            }
            
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            
            var message = new CreateBattleRoom();
            
            var reader = new ProtoReader(buffer, start, length);
            
            DeserializeFields_Static(message, reader);
            
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public CreateBattleRoom Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer is routed through Deserialize_Static, so the caller gets the missing-field
        /// exception rather than a NullReferenceException.
        /// </summary>
        public CreateBattleRoom Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }

    /// <summary>
    /// Follows the LoginUserAck_Serializer pattern, but places the snapshot at tag 2 and has no
    /// session token.
    /// </summary>
    public class QueryUserSnapshotAck_Serializer : IProtoSerializer<QueryUserSnapshotAck>
    {
         #region __inner_structures__
         #endregion

        public static readonly QueryUserSnapshotAck_Serializer Instance = new QueryUserSnapshotAck_Serializer();

        public static readonly Guid MetaId_Static = new Guid("9b623172-a2a8-3226-83bc-8adb26399715");

        public Guid MetaId
        {
            get
            {
                return MetaId_Static;
            }
        }

        public static readonly byte[] MetaData_Static = null;

        public byte[] MetaData
        {
            get
            {
                return MetaData_Static;
            }
        }

        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public IProtoMetaProvider[] ReferenceMetaProviders
        {
            get
            {
                return ReferenceMetaProviders_Static;
            }
        }
        
        /// <summary>
        /// Only R is mandatory. A null UserSnapshot is left out, and decoding that output leaves
        /// the new message's snapshot field at whatever QueryUserSnapshotAck initializes it to.
        /// </summary>
        public static byte[] Serialize_Static(QueryUserSnapshotAck message)
        {
            if (message == null) throw new ArgumentNullException("message");
            
            var writer = new ProtoWriter();
            
            writer.WriteInt32(1, (int)message.R, ProtoFieldEncoding.Varint);
            
            if (message.UserSnapshot != null)
            {
                writer.WriteBytes(2, UserSnapshot_Serializer.Serialize_Static(message.UserSnapshot));
            }
            
            return writer.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((QueryUserSnapshotAck)message);
        }

        public byte[] Serialize(QueryUserSnapshotAck message)
        {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((QueryUserSnapshotAck)message);
        }

        /// <summary>
        /// Tags other than 1 and 2 are ignored, so a payload with extra fields still decodes. Only
        /// a missing tag 1 makes it fail.
        /// </summary>
        public static void DeserializeFields_Static(QueryUserSnapshotAck message, ProtoReader reader)
        {
            bool hasReadR = false;
            
            foreach (var pb in reader)
            {
                switch (pb.Tag)
                {
                case 1:
                    message.R = (QueryUserSnapshotAck.Result)pb.ToInt32(ProtoFieldEncoding.Varint);
                    hasReadR = true;
                    break;
                case 2:
                    {
                        var b = pb.ToBytesRef();

                        message.UserSnapshot = UserSnapshot_Serializer.Deserialize_Static(b.Buffer, b.Start, b.Length);
                        break;
                    }
                }
            }
            if (!hasReadR) throw new ProtoMissingRequiredFieldException(typeof(QueryUserSnapshotAck), 1, "R");
            
        }

        /// <summary>
        /// Rejects empty or out-of-range input exactly as the other two serializers do, naming R
        /// when there is nothing to read.
        /// </summary>
        public static QueryUserSnapshotAck Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(QueryUserSnapshotAck), 1, "R");
            }
            
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            
            var message = new QueryUserSnapshotAck();
            
            var reader = new ProtoReader(buffer, start, length);
            
            DeserializeFields_Static(message, reader);
            
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public QueryUserSnapshotAck Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public QueryUserSnapshotAck Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }

    /// <summary>
    /// An attribute-described message with no code of its own. The numbers in its ProtoField
    /// attributes fix where each value sits on the wire, so renumbering a field changes the format.
    /// UserId and Score both start at 0.
    /// </summary>
    [ProtoMessage]
    public class UpdateWorldScore : Message
    {
         #region __inner_structures__
         #endregion
        /// <summary>
        /// Meta returns the static s_metaInfo, so all instances of the type report one shared
        /// metadata object, which starts as null here.
        /// </summary>
        protected override Dvm.Message.MetaInfo Meta { get { return s_metaInfo; } }
        public static Dvm.Message.MetaInfo s_metaInfo = null;
        [ProtoField(1)]
        
        public ulong UserId = 0;
        
        [ProtoField(2)]
        
        public uint Score = 0;
    }

    [ProtoMessage]
    public class UpdateWorldScoreAck : Message
    {
        /// <summary>
        /// Result codes carry explicit integers because they travel as numbers. Any new member
        /// needs a new value so that existing encoded codes keep their meaning.
        /// </summary>
        public enum Result
        {
            Ok = 0,
            UpdateFailure = 1,
        }
         #region __inner_structures__
         #endregion
        protected override Dvm.Message.MetaInfo Meta { get { return s_metaInfo; } }
        public static Dvm.Message.MetaInfo s_metaInfo = null;
        [ProtoField(1)]
        
        public UpdateWorldScoreAck.Result R;
    }

    [ProtoMessage]
    public class QueryWorldRanking : Message
    {
         #region __inner_structures__
         #endregion
        protected override Dvm.Message.MetaInfo Meta { get { return s_metaInfo; } }
        public static Dvm.Message.MetaInfo s_metaInfo = null;
        /// <summary>
        /// UserId is the only field of this request and starts at 0.
        /// </summary>
        [ProtoField(1)]
        
        public ulong UserId = 0;
    }

    [ProtoMessage]
    public class QueryWorldRankingAck : Message
    {
        public enum Result
        {
            Ok = 0,
            QueryRankingFailure = 1,
        }
         #region __inner_structures__
         #endregion
        protected override Dvm.Message.MetaInfo Meta { get { return s_metaInfo; } }
        public static Dvm.Message.MetaInfo s_metaInfo = null;
        [ProtoField(1)]
        
        public QueryWorldRankingAck.Result R;
        
        /// <summary>
        /// Ranking is nullable, so an absent ranking can be told apart from a rank of 0.
        /// </summary>
        [ProtoField(2, Rule = ProtoFieldRule.Optional)]
        
        public uint? Ranking;
    }

    /// <summary>
    /// 创建一场战斗
    /// </summary>
    [ProtoMessage]
    public class CreateBattleRoom : Message
    {
         #region __inner_structures__
         #endregion
        protected override Dvm.Message.MetaInfo Meta { get { return s_metaInfo; } }
        public static Dvm.Message.MetaInfo s_metaInfo = null;
        /// <summary>
        ///大厅定制的战斗玩法
        /// </summary>
        [ProtoField(1)]
        
        public Brivabex.Protocol.Battle.BattleGameplay LobbyBattleGameplay;
        
        /// <summary>
        ///大厅定制的房间可容许的玩家数\n服务器暂时未提供这个功能, 每个Lobby的房间大小是一样的, 也就是跟gameplay有关系 (PlayerCountForEachSide * Gameplay.TeamCount)
        /// </summary>
        [ProtoField(2)]
        
        public Brivabex.Protocol.BattleLobbies.BattleRoomSize LobbyBattleRoomSize;
        
        /// <summary>
        /// LobbyId is required by CreateBattleRoom_Serializer even though 0 is a legal stored
        /// value. The reader tracks whether the tag was present separately from its value.
        /// </summary>
        [ProtoField(3)]
        
        public uint LobbyId = 0;
        
        /// <summary>
        ///战斗房间的唯一Id, 客户端可以保存这个Id来重新连接至战场服务器
        /// </summary>
        [ProtoField(4)]
        
        public string RoomId;
        
        /// <summary>
        ///登录Token, 战场服务器通过此Token, 可以向服务器获取到玩家数据(不包含视图)
        /// </summary>
        [ProtoField(5)]
        
        public string LoginToken;
        
        /// <summary>
        /// Scene has no initializer and starts null. The serializer throws in that case rather than
        /// writing an empty nested field.
        /// </summary>
        [ProtoField(6)]
        
        public Brivabex.Protocol.Battle.BattleSceneSettings Scene;
    }

    /// <summary>
    /// 创建战场房间Ack
    /// </summary>
    [ProtoMessage]
    public class CreateBattleRoomAck : Message
    {
        public enum Result
        {
            /// <summary>
            /// 成功
            /// </summary>
            Ok = 0,
            /// <summary>
            /// 已经创建战场
            /// </summary>
            AlreadyCreated = 1,
            /// <summary>
            /// 端口被占用
            /// </summary>
            PortOccupied = 2,
            /// <summary>
            /// 查询玩家信息操作失败
            /// </summary>
            QueryPlayerSettingsFailed = 3,
            /// <summary>
            /// 达到最大战场房间数量
            /// </summary>
            MaxRoomCount = 4,
            /// <summary>
            /// 配对超时
            /// </summary>
            Timeout = 5,
        }
         #region __inner_structures__
         #endregion
        protected override Dvm.Message.MetaInfo Meta { get { return s_metaInfo; } }
        public static Dvm.Message.MetaInfo s_metaInfo = null;
        /// <summary>
        /// Field 1 carries the outcome. The address and port are optional, and ServerPort falls
        /// back to 0 when no value is assigned.
        /// </summary>
        [ProtoField(1)]
        
        public CreateBattleRoomAck.Result R;
        
        [ProtoField(2)]
        
        public string RoomId;
        
        [ProtoField(3, Rule = ProtoFieldRule.Optional)]
        
        public string ServerAddress;
        
        [ProtoField(4, Rule = ProtoFieldRule.Optional)]
        
        public ushort ServerPort = 0;
    }

    /// <summary>
    /// 将Service发送的用户消息包装到userId
    /// </summary>
    [ProtoMessage]
    public class UserServiceMessageEnvelop : Message
    {
         #region __inner_structures__
         #endregion
        protected override Dvm.Message.MetaInfo Meta { get { return s_metaInfo; } }
        public static Dvm.Message.MetaInfo s_metaInfo = null;
        /// <summary>
        /// Pairs a user id with a payload.
        /// </summary>
        [ProtoField(1)]
        
        public ulong UserId;
        
        /// <summary>
        /// The payload is typed as the base BasicMessage, so the envelope can carry any message
        /// derived from it.
        /// </summary>
        [ProtoField(2)]
        
        public Dvm.BasicMessage Message;
    }

    /// <summary>
    /// 用户快照, 主要提供给战场服务器和运营服务器
    /// </summary>
    [ProtoMessage]
    public class UserSnapshot : Brivabex.Protocol.EventSourcing.Snapshot
    {
        #region __inner_structures__
        /// <summary>
        /// Empty abstract base that PlayerSnapshot, BattleSnapshot and CharactersSnapshot derive
        /// from. It adds no members and only gives the three sections a common type.
        /// </summary>
        public abstract class GameplaySnapshot
        {
        }
        #endregion
        
        protected override Dvm.Message.MetaInfo Meta { get { return s_metaInfo; } }
        public static Dvm.Message.MetaInfo s_metaInfo = null;
        /// <summary>
        /// UserId takes tag 1, while the three section snapshots use tags 11 to 13.
        /// </summary>
        [ProtoField(1)]
        
        public ulong UserId;
        
        /// <summary>
        /// Each section is created eagerly, so a new UserSnapshot starts with non-null Player,
        /// Battle and Characters until something assigns null.
        /// </summary>
        [ProtoField(11)]
        
        public PlayerSnapshot Player = new PlayerSnapshot();
        
        [ProtoField(12)]
        
        public BattleSnapshot Battle = new BattleSnapshot();
        
        [ProtoField(13)]
        
        public CharactersSnapshot Characters = new CharactersSnapshot();
    }

    /// <summary>
    /// Tags do not follow declaration order: Exp is tag 3 and Level is tag 2. The wire format uses
    /// the number in each attribute, not the field's position.
    /// </summary>
    [ProtoMessage]
    public class PlayerSnapshot : UserSnapshot.GameplaySnapshot
    {
         #region __inner_structures__
         #endregion
        [ProtoField(1, Rule = ProtoFieldRule.Optional)]
        
        public string DisplayName;
        
        [ProtoField(3)]
        
        public uint Exp = 0;
        
        /// <summary>
        /// Level starts at 1, not 0, so a freshly built snapshot describes a level 1 player with 0
        /// Exp.
        /// </summary>
        [ProtoField(2)]
        
        public uint Level = 1;
        
        /// <summary>
        /// Both currency holders are constructed up front, so Gold and Diamonds are non-null on a
        /// new instance.
        /// </summary>
        [ProtoField(4)]
        
        public Brivabex.Protocol.Utils.CurrencyPropertyProps Gold = new Brivabex.Protocol.Utils.CurrencyPropertyProps();
        
        [ProtoField(5)]
        
        public Brivabex.Protocol.Utils.CurrencyPropertyProps Diamonds = new Brivabex.Protocol.Utils.CurrencyPropertyProps();
    }

    /// <summary>
    /// Tags 3 and 4 are unused here. The two template ids sit at tags 5 and 6 after the two
    /// optional arrays.
    /// </summary>
    [ProtoMessage]
    public class CharactersSnapshot : UserSnapshot.GameplaySnapshot
    {
         #region __inner_structures__
         #endregion
        /// <summary>
        /// 已拥有的角色Props列表
        /// </summary>
        [ProtoField(1, Rule = ProtoFieldRule.Optional)]
        
        public Brivabex.Protocol.Characters.CharacterProps[] Characters;
        
        /// <summary>
        /// 已拥有的技能Id(模板Id)列表
        /// </summary>
        [ProtoField(2, Rule = ProtoFieldRule.Optional)]
        
        public string[] PlayerSkills;
        
        /// <summary>
        ///猫咪的角色模板Id
        /// </summary>
        [ProtoField(5)]
        public string DefaultCatTemplateId;
        
        /// <summary>
        ///老鼠的角色模板Id
        /// </summary>
        [ProtoField(6)]
        public string DefaultMouseTemplateId;
    }

    [ProtoMessage]
    public class BattleSnapshot : UserSnapshot.GameplaySnapshot
    {
        #region __inner_structures__
        /// <summary>
        /// Stores one battle's parameters, plus two computed properties, ServerAddress and State,
        /// which derive from the stored fields and carry no ProtoField attribute.
        /// </summary>
        [ProtoMessage]
        public class BattleInfo
        {
            /// <summary>
            /// State values are never stored. The State property recomputes them from GameResult
            /// and RoomId on every read.
            /// </summary>
            public enum BattleState
            {
                InQueue = 0,
                Start = 1,
                End = 2,
            }
            
            /// <summary>
            /// Returns null when ServerHost is null or empty, and otherwise joins host and port
            /// with a colon. Host "arena" with port 7000 gives "arena:7000", while a null port
            /// leaves nothing after the colon, giving "arena:".
            /// </summary>
            public string ServerAddress {
                get => string.IsNullOrEmpty(ServerHost) ? null : $"{ServerHost}:{ServerPort}";
            }
            
            /// <summary>
            /// A non-null GameResult takes priority, so a battle reads End even if RoomId is empty.
            /// Otherwise a null or empty RoomId means InQueue and any other RoomId means Start. For
            /// example, RoomId "r1" with no result gives Start, and adding a result gives End.
            /// </summary>
            public BattleState State {
                get {
                    if (GameResult != null) return BattleState.End;
                    else if (string.IsNullOrEmpty(RoomId)) return BattleState.InQueue;
                    else return BattleState.Start;
                }
            }
            
            
            [ProtoField(1)]
            
            public Brivabex.Protocol.Battle.BattleGameplay GameplayMode;
            
            [ProtoField(2)]
            
            public Brivabex.Protocol.BattleLobbies.BattleRoomSize RoomSize;
            
            /// <summary>
            /// 此战斗所属的大厅Id
            /// </summary>
            [ProtoField(3)]
            
            public uint LobbyId;
            
            /// <summary>
            /// Assigning a RoomId is what moves State from InQueue to Start while GameResult is
            /// still null.
            /// </summary>
            [ProtoField(4, Rule = ProtoFieldRule.Optional)]
            
            public string RoomId;
            
            [ProtoField(5, Rule = ProtoFieldRule.Optional)]
            
            public string ServerHost;
            
            /// <summary>
            /// The port is nullable, so an unassigned port is distinct from 0. ServerAddress
            /// formats a null port as an empty string.
            /// </summary>
            [ProtoField(6, Rule = ProtoFieldRule.Optional)]
            
            public ushort? ServerPort;
            
            /// <summary>
            /// 玩家进入战场所使用的Token
            /// </summary>
            [ProtoField(7, Rule = ProtoFieldRule.Optional)]
            
            public string LoginToken;
            
            [ProtoField(8, Rule = ProtoFieldRule.Optional)]
            
            public string SceneName;
            
            /// <summary>
            /// Assigning any GameResult switches State to End, whatever RoomId holds.
            /// </summary>
            [ProtoField(9, Rule = ProtoFieldRule.Optional)]
            
            public Brivabex.Protocol.Battle.GameResult GameResult;
            
            /// <summary>
            /// 是否是训练模式
            /// </summary>
            [ProtoField(10, Rule = ProtoFieldRule.Optional)]
            
            public bool IsTraining = false;
            
        }
        #endregion
        
        /// <summary>
        /// 玩家的战斗点数(BP, BattlePoint)
        /// </summary>
        [ProtoField(1)]
        
        public uint BattlePoints = 0;
        
        /// <summary>
        ///上次的战斗信息
        /// </summary>
        [ProtoField(2, Rule = ProtoFieldRule.Optional)]
        
        public BattleSnapshot.BattleInfo LastBattle;
        
        /// <summary>
        ///玩家的分数
        /// </summary>
        [ProtoField(3, Rule = ProtoFieldRule.Optional)]
        
        public uint Score = 0;
        
        /// <summary>
        /// 已战斗次数
        /// </summary>
        [ProtoField(4, Rule = ProtoFieldRule.Optional)]
        
        public uint PlayCount;
        
        /// <summary>
        /// 玩家当前的布局
        /// </summary>
        [ProtoField(5, Rule = ProtoFieldRule.Optional)]
        public string BattleLayout;
        
        /// <summary>
        /// 玩家的世界排名
        /// </summary>
        [ProtoField(6, Rule = ProtoFieldRule.Optional)]
        public uint WorldRanking;
    }

    /// <summary>
    /// 修改昵称
    /// </summary>
    [ProtoMessage]
    public class ChangePlayerName : Message
    {
         #region __inner_structures__
         #endregion
        protected override Dvm.Message.MetaInfo Meta { get { return s_metaInfo; } }
        public static Dvm.Message.MetaInfo s_metaInfo = null;
        /// <summary>
        /// NewName is the only field. This type applies no length or content check; it just carries
        /// the string.
        /// </summary>
        [ProtoField(1)]
        
        public string NewName;
    }

    /// <summary>
    /// 快速战斗(玩家自身进行配对), 此协议会直接分配一场战斗, 战斗开始停止由服务器控制
    /// </summary>
    [ProtoMessage]
    public class ApplyQuickBattle : Message
    {
        #region __inner_structures__
        /// <summary>
        /// 角色AI代练模式. 当角色所有者下线后, 仍然处于游戏或排队中的角色, 会启用AI进行游戏
        /// </summary>
        public enum AISubtitutionMode : byte
        {
            /// <summary>
            /// 默认的. 正常思考. { 结果: 仍然要等很久才能结束游戏 }
            /// </summary>
            Default = 0,
            /// <summary>
            /// 快速. 很快分配游戏中的资源并打开传送门逃脱. { 副作用: 可能会死亡 }
            /// </summary>
            Fast = 1,
            /// <summary>
            /// 不使用AI指挥角色
            /// </summary>
            None = 2,
        }
        
        /// <summary>
        /// Random has a different numeric value here (3) than in CharacterPreference (2), so the
        /// two enums must not be compared or converted by number.
        /// </summary>
        public enum BattleRoomSizePreference : byte
        {
            Small = 0,
            Medium = 1,
            Large = 2,
            Random = 3,
        }
        
        public enum CharacterPreference : byte
        {
            Cat = 0,
            Mouse = 1,
            Random = 2,
        }
        #endregion
        
        protected override Dvm.Message.MetaInfo Meta { get { return s_metaInfo; } }
        public static Dvm.Message.MetaInfo s_metaInfo = null;
        /// <summary>
        /// GameplayMode has no initializer and starts at its enum's zero value. Small, Cat and
        /// Default, the other three defaults, are also 0, so a new instance holds all zeros.
        /// </summary>
        [ProtoField(1)]
        
        public Brivabex.Protocol.Battle.BattleGameplay GameplayMode;
        
        [ProtoField(2)]
        
        public ApplyQuickBattle.BattleRoomSizePreference RoomSizePref = ApplyQuickBattle.BattleRoomSizePreference.Small;
        
        [ProtoField(3)]
        
        public ApplyQuickBattle.CharacterPreference CharacterPref = ApplyQuickBattle.CharacterPreference.Cat;
        
        /// <summary>
        /// Only this preference is marked optional. The other three fields of the message are not.
        /// </summary>
        [ProtoField(4, Rule = ProtoFieldRule.Optional)]
        public ApplyQuickBattle.AISubtitutionMode AISubMode = ApplyQuickBattle.AISubtitutionMode.Default;
    }

    /// <summary>
    /// 放弃快速战斗
    /// </summary>
    [ProtoMessage]
    public class AbortQuickBattle : Message
    {
         #region __inner_structures__
         #endregion
        /// <summary>
        /// A message with no fields: beyond its shared metadata it carries no data, so only its
        /// type tells it apart from other messages.
        /// </summary>
        protected override Dvm.Message.MetaInfo Meta { get { return s_metaInfo; } }
        public static Dvm.Message.MetaInfo s_metaInfo = null;
    }

    /// <summary>
    /// 完成快速战斗的预加载, 可以开始此场战斗
    /// </summary>
    [ProtoMessage]
    public class StartQuickBattle : Message
    {
         #region __inner_structures__
         #endregion
        /// <summary>
        /// Like AbortQuickBattle, it carries no payload.
        /// </summary>
        protected override Dvm.Message.MetaInfo Meta { get { return s_metaInfo; } }
        public static Dvm.Message.MetaInfo s_metaInfo = null;
    }

    /// <summary>
    /// 完成快速战斗
    /// </summary>
    [ProtoMessage]
    public class CompleteQuickBattle : Message
    {
         #region __inner_structures__
         #endregion
        /// <summary>
        /// A payload-free message as well. It holds no battle outcome itself.
        /// </summary>
        protected override Dvm.Message.MetaInfo Meta { get { return s_metaInfo; } }
        public static Dvm.Message.MetaInfo s_metaInfo = null;
    }

    [ProtoMessage]
    public class SaveBattleLayout : Message
    {
         #region __inner_structures__
         #endregion
        protected override Dvm.Message.MetaInfo Meta { get { return s_metaInfo; } }
        public static Dvm.Message.MetaInfo s_metaInfo = null;
        /// <summary>
        /// Layout is kept as an opaque string. This type enforces no length or format on it.
        /// </summary>
        [ProtoField(1)]
        public string Layout;
    }

    [ProtoMessage]
    public class UpdateWorldRanking : Message
    {
         #region __inner_structures__
         #endregion
        /// <summary>
        /// Carries no fields; the request is identified by its type alone.
        /// </summary>
        protected override Dvm.Message.MetaInfo Meta { get { return s_metaInfo; } }
        public static Dvm.Message.MetaInfo s_metaInfo = null;
    }

    /// <summary>
    /// Derives from the event-sourcing Event base rather than Message. R records the outcome, and
    /// the optional NewName may be null.
    /// </summary>
    [ProtoMessage]
    public class PlayerNameChangedEvent : Brivabex.Protocol.EventSourcing.Event
    {
        /// <summary>
        /// Codes are fixed integers 0 to 8. A new outcome needs a new number at the end so that
        /// previously encoded values keep their meaning.
        /// </summary>
        public enum Result
        {
            Ok = 0,
            InvalidNewName = 1,
            SameAsOldName = 2,
            DuplicateName = 3,
            NotEnoughGold = 4,
            NotEnoughDiamonds = 5,
            DatabaseFailure = 6,
            OutOfMaxLength = 7,
            ForbiddenKeywords = 8,
        }
         #region __inner_structures__
         #endregion
        protected override Dvm.Message.MetaInfo Meta { get { return s_metaInfo; } }
        public static Dvm.Message.MetaInfo s_metaInfo = null;
        [ProtoField(1)]
        
        public PlayerNameChangedEvent.Result R;
        
        [ProtoField(2, Rule = ProtoFieldRule.Optional)]
        
        public string NewName;
    }

    [ProtoMessage]
    public class QuickBattleAppliedEvent : Brivabex.Protocol.EventSourcing.Event
    {
        /// <summary>
        /// Ok is the only defined code, so any other number cast into this enum has no named
        /// member.
        /// </summary>
        public enum Result
        {
            Ok = 0,
        }
         #region __inner_structures__
         #endregion
        protected override Dvm.Message.MetaInfo Meta { get { return s_metaInfo; } }
        public static Dvm.Message.MetaInfo s_metaInfo = null;
        /// <summary>
        /// Tag 1 holds the result. The remaining fields use tags 2 to 5, whereas fields with the
        /// same names and types in BattleSnapshot.BattleInfo use tags 1, 2, 3 and 10.
        /// </summary>
        [ProtoField(1)]
        
        public QuickBattleAppliedEvent.Result R;
        
        [ProtoField(2)]
        
        public Brivabex.Protocol.Battle.BattleGameplay GameplayMode;
        
        [ProtoField(3)]
        
        public Brivabex.Protocol.BattleLobbies.BattleRoomSize RoomSize;
        
        /// <summary>
        /// LobbyId starts at 0 like the other numeric defaults in this file.
        /// </summary>
        [ProtoField(4)]
        
        public uint LobbyId = 0;
        
        /// <summary>
        ///是否是训练模式
        /// </summary>
        [ProtoField(5, Rule = ProtoFieldRule.Optional)]
        
        public bool IsTraining = false;
    }
}
