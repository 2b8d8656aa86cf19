/*
 * Converts five user-service messages to and from a tagged-field wire format, with one serializer
 * class per message. Each class sends every entry point (static, generic interface and non-generic
 * object interface) into one Serialize_Static and one Deserialize_Static, so the result does not
 * depend on which path a caller takes. Serialization writes fields by tag number through a
 * ProtoWriter and rejects a null message or a null required reference field. Deserialization
 * checks the buffer range, creates a new message and lets DeserializeFields_Static fill it from a
 * ProtoReader, then throws if a required tag never appeared. The envelope serializer nests a
 * BasicMessage by handing its bytes to BasicMessageSerializer.
 */
using System;
using Dvm;
using ProtoSharp;
using ProtoSharp.Extensions;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Messages
{
    /// <summary>
    /// Handles QueryWorldRankingAck. Tag 1 carries the result enum as a varint and is required; tag
    /// 2 carries the optional unsigned ranking.
    /// </summary>
    public class QueryWorldRankingAck_Serializer : IProtoSerializer<QueryWorldRankingAck>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// Shared object for callers that need an IProtoSerializer instance. The class has no
        /// instance fields, so every call through it behaves like the matching static method.
        /// </summary>
        public static readonly QueryWorldRankingAck_Serializer Instance = new QueryWorldRankingAck_Serializer();
        /// <summary>
        /// Constant identifier returned through MetaId for this class; changing it changes what
        /// every IProtoMetaProvider consumer reads for this message.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("f63c44b5-30f6-3c8a-a57b-bdd34e026341");
        /// <summary>
        /// Both metadata arrays are null, so MetaData and ReferenceMetaProviders return null to
        /// interface callers.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        /// <summary>
        /// These properties only forward to the static fields, so static and interface-based
        /// callers read the same values.
        /// </summary>
        public Guid MetaId { get { return MetaId_Static; } }
        public byte[] MetaData { get { return MetaData_Static; } }
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        /// <summary>
        /// Writes tag 1 every time and tag 2 only when Ranking has a value. An unset ranking
        /// therefore adds no bytes and stays unset after a round trip.
        /// </summary>
        public static byte[] Serialize_Static(QueryWorldRankingAck message)
        {
            if (message == null)
                throw new ArgumentNullException("message");

            var writer = new ProtoWriter();
            // The enum is cast to int before writing and the reader casts it back, so any int
            // value round-trips, including one the enum does not define.
            writer.WriteInt32(1, (int)message.R, ProtoFieldEncoding.Varint);
            if (message.Ranking.HasValue)
                writer.WriteUInt32(2, message.Ranking.Value, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }

        /// <summary>
        /// Object-typed entry point. A message of another type makes the cast throw
        /// InvalidCastException; null passes the cast and reaches the null check.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((QueryWorldRankingAck)message);
        }

        public byte[] Serialize(QueryWorldRankingAck message)
        {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((QueryWorldRankingAck)message);
        }

        /// <summary>
        /// Reads every field in the buffer in order. Tags not listed are ignored by the switch, and
        /// a repeated tag overwrites the earlier value, so the last occurrence wins. hasR is needed
        /// because R is an enum value, and its default cannot tell an absent field from one sent as
        /// zero.
        /// </summary>
        public static void DeserializeFields_Static(QueryWorldRankingAck message, ProtoReader reader)
        {
            bool hasR = false;
            foreach (ProtoFieldReader field in reader)
            {
                switch (field.Tag)
                {
                    case 1:
                        message.R = (QueryWorldRankingAck.Result)field.ToInt32(ProtoFieldEncoding.Varint);
                        hasR = true;
                        break;
                    case 2:
                        message.Ranking = field.ToUInt32(ProtoFieldEncoding.Varint);
                        break;
                }
            }
            // Runs after the loop because tag order in the buffer is not assumed. A buffer that
            // holds only tag 2 throws here.
            if (!hasR)
                throw new ProtoMissingRequiredFieldException(typeof(QueryWorldRankingAck), 1, "R");
        }

        /// <summary>
        /// Checks the range before parsing. A null buffer, an empty array and a zero length all
        /// count as a message with no fields, so each throws the missing-field error for tag 1
        /// rather than an argument error. That check runs first, so start is never examined when
        /// length is 0.
        /// </summary>
        public static QueryWorldRankingAck Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
                throw new ProtoMissingRequiredFieldException(typeof(QueryWorldRankingAck), 1, "R");
            if (start < 0 || start >= buffer.Length)
                throw new ArgumentOutOfRangeException("start");
            // With start already inside the buffer, this rejects a slice that runs past the end.
            // For a 10-byte buffer with start 8, length 3 gives 11 > 10 and throws for length,
            // while length 2 is accepted.
            if (length < 0 || start + length > buffer.Length)
                throw new ArgumentOutOfRangeException("length");

            // Creates a new message for each call and fills it in place. Any field absent from the
            // buffer keeps the value the new instance starts with.
            var message = new QueryWorldRankingAck();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public QueryWorldRankingAck Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer goes to Deserialize_Static with zero length. It therefore raises the
        /// missing-required-field exception instead of failing on buffer.Length.
        /// </summary>
        public QueryWorldRankingAck Deserialize(byte[] buffer)
        {
            return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Calls the public single-argument overload rather than Deserialize_Static, so the
        /// non-generic path gets the same null-buffer handling.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            return Deserialize(buffer);
        }
    }

    /// <summary>
    /// Handles CreateBattleRoomAck. The result enum at tag 1 and the room id string at tag 2 are
    /// required, and the server address string at tag 3 is optional. The port at tag 4 is always
    /// written but is not required on read.
    /// </summary>
    public class CreateBattleRoomAck_Serializer : IProtoSerializer<CreateBattleRoomAck>, IProtoSerializer, IProtoMetaProvider
    {
        public static readonly CreateBattleRoomAck_Serializer Instance = new CreateBattleRoomAck_Serializer();
        public static readonly Guid MetaId_Static = new Guid("a5a26357-1be0-35cf-91a1-7328695e986f");
        public static readonly byte[] MetaData_Static = null;
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public Guid MetaId { get { return MetaId_Static; } }
        public byte[] MetaData { get { return MetaData_Static; } }
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(CreateBattleRoomAck message)
        {
            if (message == null)
                throw new ArgumentNullException("message");

            var writer = new ProtoWriter();
            // Tag 1 is written before RoomId is checked. If RoomId is null, the exception abandons
            // the partly filled writer and nothing is returned.
            writer.WriteInt32(1, (int)message.R, ProtoFieldEncoding.Varint);
            if (message.RoomId == null)
                throw new ProtoMissingRequiredFieldException(typeof(CreateBattleRoomAck), 2, "RoomId");
            writer.WriteString(2, message.RoomId, ProtoFieldEncoding.Utf8);
            // A null ServerAddress writes no tag 3. On read, the field then keeps the new
            // instance's value.
            if (message.ServerAddress != null)
                writer.WriteString(3, message.ServerAddress, ProtoFieldEncoding.Utf8);
            // ServerPort is passed as an int and written on every call, even when it is zero.
            writer.WriteInt32(4, message.ServerPort, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((CreateBattleRoomAck)message);
        }

        public byte[] Serialize(CreateBattleRoomAck message)
        {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((CreateBattleRoomAck)message);
        }

        /// <summary>
        /// Only the two required tags have flags. ServerAddress and ServerPort have none, so a
        /// buffer without them is accepted.
        /// </summary>
        public static void DeserializeFields_Static(CreateBattleRoomAck message, ProtoReader reader)
        {
            bool hasR = false;
            bool hasRoomId = false;
            foreach (ProtoFieldReader field in reader)
            {
                switch (field.Tag)
                {
                    case 1:
                        message.R = (CreateBattleRoomAck.Result)field.ToInt32(ProtoFieldEncoding.Varint);
                        hasR = true;
                        break;
                    case 2:
                        message.RoomId = field.ToString(ProtoFieldEncoding.Utf8);
                        hasRoomId = true;
                        break;
                    case 3:
                        message.ServerAddress = field.ToString(ProtoFieldEncoding.Utf8);
                        break;
                    case 4:
                        // The varint is read as an int and narrowed to ushort. In an unchecked
                        // context only the low 16 bits survive, so 65537 would become 1.
                        message.ServerPort = (ushort)field.ToInt32(ProtoFieldEncoding.Varint);
                        break;
                }
            }
            if (!hasR)
                throw new ProtoMissingRequiredFieldException(typeof(CreateBattleRoomAck), 1, "R");
            // Both required checks run after the whole buffer is read. When both tags are missing,
            // R is the one reported.
            if (!hasRoomId)
                throw new ProtoMissingRequiredFieldException(typeof(CreateBattleRoomAck), 2, "RoomId");
        }

        public static CreateBattleRoomAck Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input reports tag 1, the first required field, even though RoomId is missing
            // as well.
            if (buffer == null || buffer.Length == 0 || length == 0)
                throw new ProtoMissingRequiredFieldException(typeof(CreateBattleRoomAck), 1, "R");
            if (start < 0 || start >= buffer.Length)
                throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length)
                throw new ArgumentOutOfRangeException("length");

            var message = new CreateBattleRoomAck();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public CreateBattleRoomAck Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public CreateBattleRoomAck Deserialize(byte[] buffer)
        {
            // A null buffer ends in the missing-field exception for R through the zero-length
            // path, not in an argument exception.
            return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            return Deserialize(buffer);
        }
    }

    /// <summary>
    /// Wraps a BasicMessage together with a user id. Tag 1 holds the id as a fixed-width unsigned
    /// 64-bit value; tag 2 holds the nested message's bytes, produced by BasicMessageSerializer.
    /// </summary>
    public class UserServiceMessageEnvelop_Serializer : IProtoSerializer<UserServiceMessageEnvelop>, IProtoSerializer, IProtoMetaProvider
    {
        public static readonly UserServiceMessageEnvelop_Serializer Instance = new UserServiceMessageEnvelop_Serializer();
        public static readonly Guid MetaId_Static = new Guid("080d16d8-80f9-3181-8dbb-b516748fdeef");
        public static readonly byte[] MetaData_Static = null;
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public Guid MetaId { get { return MetaId_Static; } }
        public byte[] MetaData { get { return MetaData_Static; } }
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(UserServiceMessageEnvelop message)
        {
            if (message == null)
                throw new ArgumentNullException("message");

            var writer = new ProtoWriter();
            // Fixed encoding writes the id at the same width whatever its size, unlike the varint
            // fields elsewhere in this file. The reader must use the same encoding for tag 1.
            writer.WriteUInt64(1, message.UserId, ProtoFieldEncoding.Fixed);
            if (message.Message == null)
                throw new ProtoMissingRequiredFieldException(typeof(UserServiceMessageEnvelop), 2, "Message");
            // The nested message is first serialized into its own byte array, which is then
            // written as the bytes of tag 2. The cast picks the
            // ProtoCustomSerializer<BasicMessage> view of BasicMessageSerializer.Instance, and the
            // reader uses the same view so both sides agree on the format.
            writer.WriteBytes(2, ((ProtoCustomSerializer<BasicMessage>)BasicMessageSerializer.Instance).Serialize(message.Message));
            return writer.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((UserServiceMessageEnvelop)message);
        }

        public byte[] Serialize(UserServiceMessageEnvelop message)
        {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((UserServiceMessageEnvelop)message);
        }

        /// <summary>
        /// Both fields are required, so each has a flag. UserId needs one because zero is a legal
        /// id and cannot signal absence.
        /// </summary>
        public static void DeserializeFields_Static(UserServiceMessageEnvelop message, ProtoReader reader)
        {
            bool hasUserId = false;
            bool hasMessage = false;
            foreach (ProtoFieldReader field in reader)
            {
                switch (field.Tag)
                {
                    case 1:
                        message.UserId = field.ToUInt64(ProtoFieldEncoding.Fixed);
                        hasUserId = true;
                        break;
                    case 2:
                        // ToBytesRef gives the field's payload as a buffer, start and length,
                        // which go straight to the nested deserializer. Any exception it throws
                        // passes out of this method unchanged.
                        ProtoBufferRef bytes = field.ToBytesRef();
                        message.Message = ((ProtoCustomSerializer<BasicMessage>)BasicMessageSerializer.Instance).Deserialize(bytes.Buffer, bytes.Start, bytes.Length);
                        hasMessage = true;
                        break;
                }
            }
            // An envelope without tag 1 fails even when a nested message was read successfully.
            if (!hasUserId)
                throw new ProtoMissingRequiredFieldException(typeof(UserServiceMessageEnvelop), 1, "UserId");
            if (!hasMessage)
                throw new ProtoMissingRequiredFieldException(typeof(UserServiceMessageEnvelop), 2, "Message");
        }

        public static UserServiceMessageEnvelop Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input reports UserId, the first required tag, as missing.
            if (buffer == null || buffer.Length == 0 || length == 0)
                throw new ProtoMissingRequiredFieldException(typeof(UserServiceMessageEnvelop), 1, "UserId");
            if (start < 0 || start >= buffer.Length)
                throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length)
                throw new ArgumentOutOfRangeException("length");

            var message = new UserServiceMessageEnvelop();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public UserServiceMessageEnvelop Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public UserServiceMessageEnvelop Deserialize(byte[] buffer)
        {
            // A null buffer takes the zero-length path and throws the missing-field exception for
            // UserId.
            return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            return Deserialize(buffer);
        }
    }

    /// <summary>
    /// Handles ChangePlayerName, whose only field is the required new-name string at tag 1.
    /// </summary>
    public class ChangePlayerName_Serializer : IProtoSerializer<ChangePlayerName>, IProtoSerializer, IProtoMetaProvider
    {
        public static readonly ChangePlayerName_Serializer Instance = new ChangePlayerName_Serializer();
        public static readonly Guid MetaId_Static = new Guid("fa28549d-40ea-38ec-b153-eb06f1639d64");
        public static readonly byte[] MetaData_Static = null;
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public Guid MetaId { get { return MetaId_Static; } }
        public byte[] MetaData { get { return MetaData_Static; } }
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(ChangePlayerName message)
        {
            if (message == null)
                throw new ArgumentNullException("message");

            var writer = new ProtoWriter();
            // Only null is rejected here; the length and content of the name are not checked.
            if (message.NewName == null)
                throw new ProtoMissingRequiredFieldException(typeof(ChangePlayerName), 1, "NewName");
            writer.WriteString(1, message.NewName, ProtoFieldEncoding.Utf8);
            return writer.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((ChangePlayerName)message);
        }

        public byte[] Serialize(ChangePlayerName message)
        {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((ChangePlayerName)message);
        }

        /// <summary>
        /// Tag 1 is the only field, so a buffer holding only other tags still throws after the
        /// loop.
        /// </summary>
        public static void DeserializeFields_Static(ChangePlayerName message, ProtoReader reader)
        {
            bool hasNewName = false;
            foreach (ProtoFieldReader field in reader)
            {
                switch (field.Tag)
                {
                    case 1:
                        message.NewName = field.ToString(ProtoFieldEncoding.Utf8);
                        hasNewName = true;
                        break;
                }
            }
            if (!hasNewName)
                throw new ProtoMissingRequiredFieldException(typeof(ChangePlayerName), 1, "NewName");
        }

        public static ChangePlayerName Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input fails with the same exception type and field that the loop check
            // reports.
            if (buffer == null || buffer.Length == 0 || length == 0)
                throw new ProtoMissingRequiredFieldException(typeof(ChangePlayerName), 1, "NewName");
            if (start < 0 || start >= buffer.Length)
                throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length)
                throw new ArgumentOutOfRangeException("length");

            var message = new ChangePlayerName();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public ChangePlayerName Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public ChangePlayerName Deserialize(byte[] buffer)
        {
            // A null buffer reaches the missing-field exception for NewName through the
            // zero-length path.
            return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            return Deserialize(buffer);
        }
    }

    /// <summary>
    /// Handles ApplyQuickBattle: four enum preferences written as varints at tags 1 to 4. The first
    /// three are required on read; the fourth is not.
    /// </summary>
    public class ApplyQuickBattle_Serializer : IProtoSerializer<ApplyQuickBattle>, IProtoSerializer, IProtoMetaProvider
    {
        public static readonly ApplyQuickBattle_Serializer Instance = new ApplyQuickBattle_Serializer();
        public static readonly Guid MetaId_Static = new Guid("093bac24-0fe0-30a9-9615-207e2e189157");
        public static readonly byte[] MetaData_Static = null;
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public Guid MetaId { get { return MetaId_Static; } }
        public byte[] MetaData { get { return MetaData_Static; } }
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(ApplyQuickBattle message)
        {
            if (message == null)
                throw new ArgumentNullException("message");

            var writer = new ProtoWriter();
            // All four fields are written on every call, so output from this method always passes
            // the required checks on read.
            writer.WriteInt32(1, (int)message.GameplayMode, ProtoFieldEncoding.Varint);
            writer.WriteInt32(2, (int)message.RoomSizePref, ProtoFieldEncoding.Varint);
            writer.WriteInt32(3, (int)message.CharacterPref, ProtoFieldEncoding.Varint);
            writer.WriteInt32(4, (int)message.AISubMode, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((ApplyQuickBattle)message);
        }

        public byte[] Serialize(ApplyQuickBattle message)
        {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((ApplyQuickBattle)message);
        }

        /// <summary>
        /// Tag 4 has no flag, so a buffer with only tags 1 to 3 is accepted and AISubMode keeps the
        /// new instance's value.
        /// </summary>
        public static void DeserializeFields_Static(ApplyQuickBattle message, ProtoReader reader)
        {
            bool hasGameplayMode = false;
            bool hasRoomSizePref = false;
            bool hasCharacterPref = false;
            foreach (ProtoFieldReader field in reader)
            {
                switch (field.Tag)
                {
                    case 1:
                        // Each int is cast to its enum type without a range check, so an undefined
                        // number is stored as it is.
                        message.GameplayMode = (Battle.BattleGameplay)field.ToInt32(ProtoFieldEncoding.Varint);
                        hasGameplayMode = true;
                        break;
                    case 2:
                        message.RoomSizePref = (ApplyQuickBattle.BattleRoomSizePreference)field.ToInt32(ProtoFieldEncoding.Varint);
                        hasRoomSizePref = true;
                        break;
                    case 3:
                        message.CharacterPref = (ApplyQuickBattle.CharacterPreference)field.ToInt32(ProtoFieldEncoding.Varint);
                        hasCharacterPref = true;
                        break;
                    case 4:
                        message.AISubMode = (ApplyQuickBattle.AISubtitutionMode)field.ToInt32(ProtoFieldEncoding.Varint);
                        break;
                }
            }
            // The checks run in tag order, so when several fields are missing, the lowest tag is
            // the one reported.
            if (!hasGameplayMode)
                throw new ProtoMissingRequiredFieldException(typeof(ApplyQuickBattle), 1, "GameplayMode");
            if (!hasRoomSizePref)
                throw new ProtoMissingRequiredFieldException(typeof(ApplyQuickBattle), 2, "RoomSizePref");
            if (!hasCharacterPref)
                throw new ProtoMissingRequiredFieldException(typeof(ApplyQuickBattle), 3, "CharacterPref");
        }

        public static ApplyQuickBattle Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input reports GameplayMode, tag 1, as missing.
            if (buffer == null || buffer.Length == 0 || length == 0)
                throw new ProtoMissingRequiredFieldException(typeof(ApplyQuickBattle), 1, "GameplayMode");
            if (start < 0 || start >= buffer.Length)
                throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length)
                throw new ArgumentOutOfRangeException("length");

            var message = new ApplyQuickBattle();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public ApplyQuickBattle Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public ApplyQuickBattle Deserialize(byte[] buffer)
        {
            // A null buffer takes the zero-length path and throws the missing-field exception for
            // GameplayMode.
            return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            // Goes through the public overload so the object interface keeps the same null-buffer
            // behavior.
            return Deserialize(buffer);
        }
    }
}
