/*
 * Converts Event and Snapshot messages to tagged byte buffers and back. Serialize_Static writes
 * the message's properties through a fresh ProtoWriter and returns its buffer. Deserialize_Static
 * checks the requested range, creates an empty message and gives a ProtoReader over that range to
 * DeserializeFields_Static, which fills the properties tag by tag and then requires every own tag
 * to have appeared. The instance members and the object-typed members only cast and forward to
 * these static methods, so any change to the encoding belongs in the static methods.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;

// Serializers for the Brivabex.Protocol.EventSourcing types that the serializer module binds.
// Each one writes its own fields by tag and nests the fields of a message base type as one blob
// under tag 127.
namespace Brivabex.Protocol.EventSourcing
{
    /// <summary>
    /// Event: own fields EntityId (1), Sequence (2), Timestamp (3).
    /// </summary>
    public class Event_Serializer : IProtoSerializer<Event>
    {
        /// <summary>
        /// Shared instance with no per-call state: each call creates its own ProtoWriter or
        /// ProtoReader, so one object can serve every caller.
        /// </summary>
        public static readonly Event_Serializer Instance = new Event_Serializer();
        /// <summary>
        /// Fixed schema identifier for Event, returned unchanged by MetaId.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("6886899d-8d8a-3abc-9509-5ea6416af6f7");
        public Guid MetaId { get { return MetaId_Static; } }
        /// <summary>
        /// Both metadata members are null for this type, so anyone reading MetaData or
        /// ReferenceMetaProviders from this serializer gets null.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(Event message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            // EntityId and Sequence are unsigned and use plain varints. Timestamp is signed and
            // uses ZigZag, which maps 0 to 0, -1 to 1 and 1 to 2, so small negative times stay
            // short.
            writer.WriteUInt64(1, message.EntityId, ProtoFieldEncoding.Varint);
            writer.WriteUInt64(2, message.Sequence, ProtoFieldEncoding.Varint);
            writer.WriteInt64(3, message.Timestamp, ProtoFieldEncoding.VarintZigZag);
            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// The object overloads cast first. A null message casts to null and then hits
        /// ArgumentNullException. An object of another type throws InvalidCastException at the
        /// cast.
        /// </summary>
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((Event)message); }
        public byte[] Serialize(Event message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((Event)message); }
        /// <summary>
        /// A repeated tag overwrites the earlier value, so the last occurrence wins. Unknown tags
        /// fall to default and are skipped, so a buffer with extra fields still parses.
        /// </summary>
        public static void DeserializeFields_Static(Event message, ProtoReader reader)
        {
            bool hasRead_EntityId = false;
            bool hasRead_Sequence = false;
            bool hasRead_Timestamp = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // EntityId
                    {
                        message.EntityId = field.ToUInt64(ProtoFieldEncoding.Varint);
                        hasRead_EntityId = true;
                        break;
                    }
                    case 2:     // Sequence
                    {
                        message.Sequence = field.ToUInt64(ProtoFieldEncoding.Varint);
                        hasRead_Sequence = true;
                        break;
                    }
                    case 3:     // Timestamp
                    {
                        message.Timestamp = field.ToInt64(ProtoFieldEncoding.VarintZigZag);
                        hasRead_Timestamp = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            // These checks run only after the whole range has been read, so tags may arrive in any
            // order. They run in tag order, so only the lowest missing tag is reported.
            if (!hasRead_EntityId) throw new ProtoMissingRequiredFieldException(typeof(Event), 1, "EntityId");
            if (!hasRead_Sequence) throw new ProtoMissingRequiredFieldException(typeof(Event), 2, "Sequence");
            if (!hasRead_Timestamp) throw new ProtoMissingRequiredFieldException(typeof(Event), 3, "Timestamp");
        }
        public static Event Deserialize_Static(byte[] buffer, int start, int length)
        {
            // An empty input cannot hold tag 1, so a null buffer, an empty buffer or length 0 is
            // reported as a missing EntityId. Because this check comes first,
            // Deserialize_Static(buf, 99, 0) gives the missing-field error even when 99 is past
            // the end.
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(Event), 1, "EntityId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            // Example: with a 10-byte buffer, start 4 and length 7 end at 11 > 10 and throw for
            // "length". Start 4 with length 6 ends exactly at 10 and is accepted.
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new Event();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public Event Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        /// <summary>
        /// A null buffer is turned into (null, 0, 0), so it gets the same missing-field exception
        /// instead of a NullReferenceException from buffer.Length.
        /// </summary>
        public Event Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// Snapshot: own fields EntityId (1), Sequence (2).
    /// </summary>
    public class Snapshot_Serializer : IProtoSerializer<Snapshot>
    {
        public static readonly Snapshot_Serializer Instance = new Snapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("877c3d43-dfd6-3263-ad41-a089e729f926");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        /// <summary>
        /// Same layout as Event without tag 3. Both fields are unsigned plain varints.
        /// </summary>
        public static byte[] Serialize_Static(Snapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt64(1, message.EntityId, ProtoFieldEncoding.Varint);
            writer.WriteUInt64(2, message.Sequence, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((Snapshot)message); }
        public byte[] Serialize(Snapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((Snapshot)message); }
        /// <summary>
        /// Both tags are required. A repeated tag keeps its last value, and any other tag, such as
        /// an Event's Timestamp, is ignored.
        /// </summary>
        public static void DeserializeFields_Static(Snapshot message, ProtoReader reader)
        {
            bool hasRead_EntityId = false;
            bool hasRead_Sequence = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // EntityId
                    {
                        message.EntityId = field.ToUInt64(ProtoFieldEncoding.Varint);
                        hasRead_EntityId = true;
                        break;
                    }
                    case 2:     // Sequence
                    {
                        message.Sequence = field.ToUInt64(ProtoFieldEncoding.Varint);
                        hasRead_Sequence = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_EntityId) throw new ProtoMissingRequiredFieldException(typeof(Snapshot), 1, "EntityId");
            if (!hasRead_Sequence) throw new ProtoMissingRequiredFieldException(typeof(Snapshot), 2, "Sequence");
        }
        public static Snapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            // As for Event, empty or null input is reported as a missing EntityId before start and
            // length are checked.
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(Snapshot), 1, "EntityId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new Snapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public Snapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public Snapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }
}
