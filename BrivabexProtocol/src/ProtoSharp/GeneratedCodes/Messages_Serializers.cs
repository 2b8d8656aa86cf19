/*
 * Converts this namespace's request, acknowledgement and notification messages to tagged byte
 * buffers and back, using the same path for every type: Serialize_Static writes through a fresh
 * ProtoWriter, and Deserialize_Static checks the range, creates the message and lets
 * DeserializeFields_Static fill it. The types fall into three groups. Four of them carry one
 * required field (UserId or R) and throw when it is absent. Five carry no fields, write nothing
 * and accept any input, including none. RequestMessage and ResponseMessage place
 * ProtocolMessage_Serializer's output under tag 127 and return that blob to the same serializer on
 * read.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;

// Serializers for the Brivabex.Protocol.Messages types that the serializer module binds.
// Each one writes its own fields by tag and nests the fields of a message base type as one blob
// under tag 127.
namespace Brivabex.Protocol.Messages
{
    /// <summary>
    /// RenewalQuickBattleApplication: own field UserId (1).
    /// </summary>
    public class RenewalQuickBattleApplication_Serializer : IProtoSerializer<RenewalQuickBattleApplication>
    {
        /// <summary>
        /// Shared instance with no per-call state; every call builds its own writer or reader.
        /// </summary>
        public static readonly RenewalQuickBattleApplication_Serializer Instance = new RenewalQuickBattleApplication_Serializer();
        /// <summary>
        /// Fixed schema identifier, returned through MetaId. Each serializer in this namespace has
        /// a different one.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("ad8a4ea1-24b4-3b82-a15a-d95a6b6fbe42");
        public Guid MetaId { get { return MetaId_Static; } }
        /// <summary>
        /// MetaData and ReferenceMetaProviders are null for this type, and callers reading them get
        /// null.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        /// <summary>
        /// Writes only tag 1. UserId is unsigned, so it uses a plain varint; in standard varint
        /// encoding, 300 takes two bytes and values below 128 take one.
        /// </summary>
        public static byte[] Serialize_Static(RenewalQuickBattleApplication message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt64(1, message.UserId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// A null object reaches ArgumentNullException through the cast. An object of any other
        /// type throws InvalidCastException before any bytes are written.
        /// </summary>
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((RenewalQuickBattleApplication)message); }
        public byte[] Serialize(RenewalQuickBattleApplication message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((RenewalQuickBattleApplication)message); }
        /// <summary>
        /// UserId is the only known tag. Other tags are skipped, and if tag 1 repeats, the last
        /// value is kept.
        /// </summary>
        public static void DeserializeFields_Static(RenewalQuickBattleApplication message, ProtoReader reader)
        {
            bool hasRead_UserId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // UserId
                    {
                        message.UserId = field.ToUInt64(ProtoFieldEncoding.Varint);
                        hasRead_UserId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            // Checked only after the loop, so a buffer whose tag 1 comes after unknown tags still
            // parses.
            if (!hasRead_UserId) throw new ProtoMissingRequiredFieldException(typeof(RenewalQuickBattleApplication), 1, "UserId");
        }
        public static RenewalQuickBattleApplication Deserialize_Static(byte[] buffer, int start, int length)
        {
            // A null buffer, an empty buffer or length 0 cannot contain UserId, so this is
            // reported as the missing field. It is checked before the range, so an out-of-range
            // start paired with length 0 still gives this error.
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(RenewalQuickBattleApplication), 1, "UserId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            // Example: for a 10-byte buffer, start 9 with length 1 is accepted, and start 9 with
            // length 2 ends at 11 and throws for "length".
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new RenewalQuickBattleApplication();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public RenewalQuickBattleApplication Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        /// <summary>
        /// A null buffer becomes (null, 0, 0), so it gets the missing-field exception rather than a
        /// NullReferenceException.
        /// </summary>
        public RenewalQuickBattleApplication Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// RemoveQuickBattleApplication: own field UserId (1).
    /// </summary>
    public class RemoveQuickBattleApplication_Serializer : IProtoSerializer<RemoveQuickBattleApplication>
    {
        public static readonly RemoveQuickBattleApplication_Serializer Instance = new RemoveQuickBattleApplication_Serializer();
        public static readonly Guid MetaId_Static = new Guid("bda5faa7-708c-37e5-a56f-23b5204babb8");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        /// <summary>
        /// The wire shape matches RenewalQuickBattleApplication's: one unsigned varint under tag 1.
        /// The bytes of the two types look the same, so the caller must already know which type it
        /// is decoding.
        /// </summary>
        public static byte[] Serialize_Static(RemoveQuickBattleApplication message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt64(1, message.UserId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// A null object reaches ArgumentNullException through the cast. An object of another type,
        /// even RenewalQuickBattleApplication, throws InvalidCastException.
        /// </summary>
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((RemoveQuickBattleApplication)message); }
        public byte[] Serialize(RemoveQuickBattleApplication message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((RemoveQuickBattleApplication)message); }
        /// <summary>
        /// Fills UserId from tag 1 and ignores every other tag. A repeated tag 1 keeps the last
        /// value.
        /// </summary>
        public static void DeserializeFields_Static(RemoveQuickBattleApplication message, ProtoReader reader)
        {
            bool hasRead_UserId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // UserId
                    {
                        message.UserId = field.ToUInt64(ProtoFieldEncoding.Varint);
                        hasRead_UserId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            // Thrown after the full range has been read, so a buffer with only unknown tags fails
            // here rather than inside the loop.
            if (!hasRead_UserId) throw new ProtoMissingRequiredFieldException(typeof(RemoveQuickBattleApplication), 1, "UserId");
        }
        public static RemoveQuickBattleApplication Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty or null input is reported as a missing UserId, before start and length are
            // validated.
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(RemoveQuickBattleApplication), 1, "UserId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            // Requires start + length to stay within the buffer. For example, with 8 bytes, start
            // 3 and length 5 is the largest range that begins at 3.
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new RemoveQuickBattleApplication();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public RemoveQuickBattleApplication Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        /// <summary>
        /// Null is routed through Deserialize_Static so it fails with the missing-field exception.
        /// </summary>
        public RemoveQuickBattleApplication Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// QueryLobbyStatus: no own fields.
    /// </summary>
    public class QueryLobbyStatus_Serializer : IProtoSerializer<QueryLobbyStatus>
    {
        public static readonly QueryLobbyStatus_Serializer Instance = new QueryLobbyStatus_Serializer();
        public static readonly Guid MetaId_Static = new Guid("af9039cb-8410-3044-a233-953b61f74428");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        /// <summary>
        /// There are no fields to write, so the returned buffer holds no fields. The null check
        /// still applies, so a null message throws even though nothing would be read from it.
        /// </summary>
        public static byte[] Serialize_Static(QueryLobbyStatus message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// Casting a wrong type throws InvalidCastException, even though the message contents are
        /// never used.
        /// </summary>
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((QueryLobbyStatus)message); }
        public byte[] Serialize(QueryLobbyStatus message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((QueryLobbyStatus)message); }
        /// <summary>
        /// The reader still walks the whole range, so whatever the reader does on each field still
        /// happens for every field, but nothing is assigned.
        /// </summary>
        public static void DeserializeFields_Static(QueryLobbyStatus message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static QueryLobbyStatus Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input is a valid encoding for a message with no fields, so a null buffer, an
            // empty buffer or length 0 returns a new message instead of throwing. This is why
            // Deserialize(null) succeeds for this type.
            if (buffer == null || buffer.Length == 0 || length == 0) return new QueryLobbyStatus();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            // Non-empty ranges must still be valid. For example, start 0 and length 4 on a 3-byte
            // buffer throws for "length".
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new QueryLobbyStatus();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public QueryLobbyStatus Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        /// <summary>
        /// A null buffer becomes (null, 0, 0) and so returns a fresh QueryLobbyStatus.
        /// </summary>
        public QueryLobbyStatus Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// UpdateWorldScoreAck: own field R (1).
    /// </summary>
    public class UpdateWorldScoreAck_Serializer : IProtoSerializer<UpdateWorldScoreAck>
    {
        public static readonly UpdateWorldScoreAck_Serializer Instance = new UpdateWorldScoreAck_Serializer();
        public static readonly Guid MetaId_Static = new Guid("993a9a8d-7a18-3c02-bf59-102a8382e4fc");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        /// <summary>
        /// Writes R as its integer value under tag 1 using a plain varint, not ZigZag.
        /// </summary>
        public static byte[] Serialize_Static(UpdateWorldScoreAck message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            // The cast to int writes the enum's numeric value, so renumbering Result members
            // changes what is sent and how old buffers are read.
            writer.WriteInt32(1, (int)message.R, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((UpdateWorldScoreAck)message); }
        public byte[] Serialize(UpdateWorldScoreAck message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((UpdateWorldScoreAck)message); }
        /// <summary>
        /// R is required. Other tags are skipped, and a repeated tag 1 keeps its last value.
        /// </summary>
        public static void DeserializeFields_Static(UpdateWorldScoreAck message, ProtoReader reader)
        {
            bool hasRead_R = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // R
                    {
                        // Casting an int to an enum does not check the value in C#, so a number
                        // with no named Result member is stored unchanged.
                        message.R = (UpdateWorldScoreAck.Result)field.ToInt32(ProtoFieldEncoding.Varint);
                        hasRead_R = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            // Checked after the loop, so R may follow any number of unknown tags.
            if (!hasRead_R) throw new ProtoMissingRequiredFieldException(typeof(UpdateWorldScoreAck), 1, "R");
        }
        public static UpdateWorldScoreAck Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty or null input is reported as a missing R, before any range checks.
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(UpdateWorldScoreAck), 1, "R");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            // Rejects a range that ends past the buffer. For example, with 5 bytes, start 2 and
            // length 4 ends at 6 and throws.
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new UpdateWorldScoreAck();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public UpdateWorldScoreAck Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        /// <summary>
        /// A null buffer is routed through Deserialize_Static and fails with the missing-R
        /// exception.
        /// </summary>
        public UpdateWorldScoreAck Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// QueryWorldRanking: own field UserId (1).
    /// </summary>
    public class QueryWorldRanking_Serializer : IProtoSerializer<QueryWorldRanking>
    {
        public static readonly QueryWorldRanking_Serializer Instance = new QueryWorldRanking_Serializer();
        public static readonly Guid MetaId_Static = new Guid("4ab6707b-dd95-30a3-8819-de8d555100d2");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        /// <summary>
        /// UserId goes under tag 1 as a plain unsigned varint, the same shape as the two
        /// quick-battle application messages.
        /// </summary>
        public static byte[] Serialize_Static(QueryWorldRanking message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt64(1, message.UserId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// Casting a null object gives ArgumentNullException; casting a wrong type gives
        /// InvalidCastException.
        /// </summary>
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((QueryWorldRanking)message); }
        public byte[] Serialize(QueryWorldRanking message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((QueryWorldRanking)message); }
        /// <summary>
        /// Only tag 1 is read. A repeated tag keeps the last value, and unknown tags are skipped.
        /// </summary>
        public static void DeserializeFields_Static(QueryWorldRanking message, ProtoReader reader)
        {
            bool hasRead_UserId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // UserId
                    {
                        message.UserId = field.ToUInt64(ProtoFieldEncoding.Varint);
                        hasRead_UserId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            // Thrown only after the whole range has been read, so UserId may appear anywhere in
            // it.
            if (!hasRead_UserId) throw new ProtoMissingRequiredFieldException(typeof(QueryWorldRanking), 1, "UserId");
        }
        public static QueryWorldRanking Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Null or empty input is reported as a missing UserId before start and length are
            // examined.
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(QueryWorldRanking), 1, "UserId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            // Example: with 6 bytes, start 1 and length 5 ends at 6 and is accepted; length 6
            // would end at 7 and throw.
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new QueryWorldRanking();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public QueryWorldRanking Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        /// <summary>
        /// A null buffer becomes (null, 0, 0), so it reports the missing UserId.
        /// </summary>
        public QueryWorldRanking Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// AbortQuickBattle: no own fields.
    /// </summary>
    public class AbortQuickBattle_Serializer : IProtoSerializer<AbortQuickBattle>
    {
        public static readonly AbortQuickBattle_Serializer Instance = new AbortQuickBattle_Serializer();
        public static readonly Guid MetaId_Static = new Guid("d0b12f55-3ca6-3e65-a862-0c31b6d749b4");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        /// <summary>
        /// No fields are written. Only the null check and the empty writer's buffer are involved.
        /// </summary>
        public static byte[] Serialize_Static(AbortQuickBattle message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// Casting a null object gives ArgumentNullException; casting a wrong type gives
        /// InvalidCastException.
        /// </summary>
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((AbortQuickBattle)message); }
        public byte[] Serialize(AbortQuickBattle message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((AbortQuickBattle)message); }
        /// <summary>
        /// Walks the range without assigning anything, so any bytes produce the same default
        /// message.
        /// </summary>
        public static void DeserializeFields_Static(AbortQuickBattle message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static AbortQuickBattle Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty or null input returns a new AbortQuickBattle, because an empty buffer is a
            // complete encoding of it.
            if (buffer == null || buffer.Length == 0 || length == 0) return new AbortQuickBattle();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            // A non-empty range must lie inside the buffer even though its contents are ignored.
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new AbortQuickBattle();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public AbortQuickBattle Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        /// <summary>
        /// Deserialize(null) returns a fresh AbortQuickBattle instead of throwing.
        /// </summary>
        public AbortQuickBattle Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// StartQuickBattle: no own fields.
    /// </summary>
    public class StartQuickBattle_Serializer : IProtoSerializer<StartQuickBattle>
    {
        public static readonly StartQuickBattle_Serializer Instance = new StartQuickBattle_Serializer();
        public static readonly Guid MetaId_Static = new Guid("b063d545-417d-314d-8897-8e8960d6c2fc");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        /// <summary>
        /// Writes no fields. Its output looks the same as that of the other field-less messages
        /// here, so the bytes alone do not identify the type.
        /// </summary>
        public static byte[] Serialize_Static(StartQuickBattle message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// Casting a null object gives ArgumentNullException; casting a wrong type gives
        /// InvalidCastException.
        /// </summary>
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((StartQuickBattle)message); }
        public byte[] Serialize(StartQuickBattle message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((StartQuickBattle)message); }
        /// <summary>
        /// The reader covers the range, but every field is dropped, so the result matches what a
        /// new StartQuickBattle holds.
        /// </summary>
        public static void DeserializeFields_Static(StartQuickBattle message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static StartQuickBattle Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty or null input is a valid encoding and yields a new message. This check comes
            // before the range checks, so length 0 with any start succeeds.
            if (buffer == null || buffer.Length == 0 || length == 0) return new StartQuickBattle();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            // For a non-empty range, start must be below the buffer length and start + length must
            // not exceed it.
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new StartQuickBattle();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public StartQuickBattle Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        /// <summary>
        /// A null buffer becomes (null, 0, 0) and returns a fresh StartQuickBattle.
        /// </summary>
        public StartQuickBattle Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CompleteQuickBattle: no own fields.
    /// </summary>
    public class CompleteQuickBattle_Serializer : IProtoSerializer<CompleteQuickBattle>
    {
        public static readonly CompleteQuickBattle_Serializer Instance = new CompleteQuickBattle_Serializer();
        public static readonly Guid MetaId_Static = new Guid("a696062c-bb60-3bce-ac0d-29fa52f7c893");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        /// <summary>
        /// No fields are written. The message is checked for null only.
        /// </summary>
        public static byte[] Serialize_Static(CompleteQuickBattle message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// Casting a null object gives ArgumentNullException; casting a wrong type gives
        /// InvalidCastException.
        /// </summary>
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CompleteQuickBattle)message); }
        public byte[] Serialize(CompleteQuickBattle message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CompleteQuickBattle)message); }
        /// <summary>
        /// Nothing is assigned, so any tags present in the range are ignored.
        /// </summary>
        public static void DeserializeFields_Static(CompleteQuickBattle message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static CompleteQuickBattle Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty or null input returns a new CompleteQuickBattle instead of throwing.
            if (buffer == null || buffer.Length == 0 || length == 0) return new CompleteQuickBattle();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            // Example: with a 4-byte buffer, start 4 throws for "start" because start must be
            // below the buffer length.
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CompleteQuickBattle();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CompleteQuickBattle Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        /// <summary>
        /// Deserialize(null) yields a fresh CompleteQuickBattle.
        /// </summary>
        public CompleteQuickBattle Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// UpdateWorldRanking: no own fields.
    /// </summary>
    public class UpdateWorldRanking_Serializer : IProtoSerializer<UpdateWorldRanking>
    {
        public static readonly UpdateWorldRanking_Serializer Instance = new UpdateWorldRanking_Serializer();
        public static readonly Guid MetaId_Static = new Guid("99f7f5b9-93ec-3f65-9793-0670f4266395");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        /// <summary>
        /// Writes no fields; a non-null message is the only requirement.
        /// </summary>
        public static byte[] Serialize_Static(UpdateWorldRanking message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// Casting a null object gives ArgumentNullException; casting a wrong type gives
        /// InvalidCastException.
        /// </summary>
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((UpdateWorldRanking)message); }
        public byte[] Serialize(UpdateWorldRanking message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((UpdateWorldRanking)message); }
        /// <summary>
        /// Every field in the range is dropped, so the returned message keeps its constructor
        /// state.
        /// </summary>
        public static void DeserializeFields_Static(UpdateWorldRanking message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static UpdateWorldRanking Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty or null input is a complete encoding and returns a new UpdateWorldRanking.
            if (buffer == null || buffer.Length == 0 || length == 0) return new UpdateWorldRanking();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            // A non-empty range must still end within the buffer; start 2 with length 3 on 4 bytes
            // throws for "length".
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new UpdateWorldRanking();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public UpdateWorldRanking Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        /// <summary>
        /// A null buffer becomes (null, 0, 0) and returns a fresh UpdateWorldRanking.
        /// </summary>
        public UpdateWorldRanking Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// RequestMessage: no own fields; ProtocolMessage fields under tag 127.
    /// </summary>
    public class RequestMessage_Serializer : IProtoSerializer<RequestMessage>
    {
        public static readonly RequestMessage_Serializer Instance = new RequestMessage_Serializer();
        public static readonly Guid MetaId_Static = new Guid("9dd90a34-d395-36c4-a8d2-c52b1799f39d");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        /// <summary>
        /// RequestMessage has no fields of its own. All of its content is what
        /// ProtocolMessage_Serializer writes, nested as one bytes field under tag 127.
        /// </summary>
        public static byte[] Serialize_Static(RequestMessage message)
        {
            // Checked here first, so ProtocolMessage_Serializer.Serialize_Static is never handed
            // null from this path.
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            // The message itself is passed to ProtocolMessage_Serializer, which serializes it
            // through its ProtocolMessage parameter type. Only the ProtocolMessage part of a
            // RequestMessage is sent.
            writer.WriteBytes(127, ProtocolMessage_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// Casting a null object gives ArgumentNullException; casting a wrong type gives
        /// InvalidCastException before the nested serializer runs.
        /// </summary>
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((RequestMessage)message); }
        public byte[] Serialize(RequestMessage message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((RequestMessage)message); }
        /// <summary>
        /// This method has no required-field check. If tag 127 is absent, the message keeps its
        /// constructor state and no ProtocolMessage fields are read.
        /// </summary>
        public static void DeserializeFields_Static(RequestMessage message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ProtocolMessage
                    {
                        // ToBytesRef gives the blob's Buffer, Start and Length, and the nested
                        // ProtoReader covers only that range, so the nested reader cannot run into
                        // neighboring fields.
                        var baseRef = field.ToBytesRef();
                        // An empty blob is skipped, so
                        // ProtocolMessage_Serializer.DeserializeFields_Static runs only when there
                        // is content. It fills the same message instance. If tag 127 appears
                        // twice, each non-empty blob is applied in turn.
                        if (baseRef.Length > 0) ProtocolMessage_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static RequestMessage Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Null or empty input returns a new RequestMessage without calling
            // ProtocolMessage_Serializer at all.
            if (buffer == null || buffer.Length == 0 || length == 0) return new RequestMessage();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            // A non-empty range must fit inside the buffer before the outer reader is created.
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new RequestMessage();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public RequestMessage Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        /// <summary>
        /// A null buffer becomes (null, 0, 0) and returns a fresh RequestMessage.
        /// </summary>
        public RequestMessage Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ResponseMessage: no own fields; ProtocolMessage fields under tag 127.
    /// </summary>
    public class ResponseMessage_Serializer : IProtoSerializer<ResponseMessage>
    {
        public static readonly ResponseMessage_Serializer Instance = new ResponseMessage_Serializer();
        public static readonly Guid MetaId_Static = new Guid("1bb0f5b0-0d73-36e4-bc51-e7a9aaaf2ad2");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        /// <summary>
        /// Same layout as RequestMessage: no own fields, with the ProtocolMessage content nested
        /// under tag 127. A buffer from one type can therefore be read by the other's serializer.
        /// </summary>
        public static byte[] Serialize_Static(ResponseMessage message)
        {
            // Rejects null before ProtocolMessage_Serializer.Serialize_Static receives the
            // message.
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            // Only the ProtocolMessage part is written; the bytes come from
            // ProtocolMessage_Serializer and are stored as one bytes field.
            writer.WriteBytes(127, ProtocolMessage_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// Casting a null object gives ArgumentNullException; casting a wrong type gives
        /// InvalidCastException.
        /// </summary>
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ResponseMessage)message); }
        public byte[] Serialize(ResponseMessage message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ResponseMessage)message); }
        /// <summary>
        /// Only tag 127 is read, and all other tags are skipped. No check requires tag 127 to be
        /// present.
        /// </summary>
        public static void DeserializeFields_Static(ResponseMessage message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ProtocolMessage
                    {
                        // The blob's range inside the outer buffer is taken, and a second reader
                        // is opened over just that range.
                        var baseRef = field.ToBytesRef();
                        // Skipped when the blob is empty. Otherwise ProtocolMessage_Serializer
                        // fills this same ResponseMessage, and a repeated tag 127 is applied again
                        // on top of the earlier values.
                        if (baseRef.Length > 0) ProtocolMessage_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static ResponseMessage Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Null or empty input returns a new ResponseMessage, and the nested serializer is not
            // called.
            if (buffer == null || buffer.Length == 0 || length == 0) return new ResponseMessage();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            // Example: with 12 bytes, start 10 and length 2 is accepted; length 3 ends at 13 and
            // throws for "length".
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ResponseMessage();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ResponseMessage Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        /// <summary>
        /// A null buffer becomes (null, 0, 0) and yields a fresh ResponseMessage.
        /// </summary>
        public ResponseMessage Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }
}
