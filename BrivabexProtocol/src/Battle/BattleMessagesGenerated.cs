/*
 * Converts three battle event messages to and from a tagged binary field format, with one
 * serializer class per message. In each class, every instance and interface entry point ends up in
 * a pair of static methods. Serialize_Static writes each field by tag number with varint encoding
 * through a ProtoWriter. Deserialize_Static validates the buffer range, creates an empty message
 * and passes a ProtoReader over that range to DeserializeFields_Static. That method assigns the
 * known tags, skips the rest, and throws after the loop if a required tag never appeared.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;
namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Holds no instance fields, so the shared Instance and any other instance behave identically;
    /// every member delegates to the static methods below.
    /// </summary>
    public class CheeseTransportStartedEvent_Serializer : IProtoSerializer<CheeseTransportStartedEvent>, IProtoSerializer, IProtoMetaProvider
    {
        public readonly static CheeseTransportStartedEvent_Serializer Instance = new CheeseTransportStartedEvent_Serializer();
        public Guid MetaId { get { return MetaId_Static; } }
        /// <summary>
        /// A fixed identifier for this message layout, exposed through IProtoMetaProvider.MetaId.
        /// </summary>
        public readonly static Guid MetaId_Static = new Guid("2e953db0-db05-328c-ad03-ee582bc7b1bf");
        public byte[] MetaData { get { return MetaData_Static; } }
        /// <summary>
        /// No metadata bytes and no referenced providers are supplied, so callers reading MetaData
        /// or ReferenceMetaProviders receive null.
        /// </summary>
        public readonly static byte[] MetaData_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public readonly static IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public static byte[] Serialize_Static(CheeseTransportStartedEvent message)
        {
            if (message == null)
                throw new ArgumentNullException("message");
            // Both fields are written unconditionally, even when zero, so any serialized message
            // passes the required-field checks in DeserializeFields_Static.
            ProtoWriter writer = new ProtoWriter();
            writer.WriteUInt32(1, message.TransporterEntityId, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(2, message.CheeseEntityId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            // A wrong runtime type fails the cast with InvalidCastException, while null passes the
            // cast and reaches the ArgumentNullException in Serialize_Static.
            return Serialize_Static((CheeseTransportStartedEvent)message);
        }
        public byte[] Serialize(CheeseTransportStartedEvent message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((CheeseTransportStartedEvent)message);
        }
        public static void DeserializeFields_Static(CheeseTransportStartedEvent message, ProtoReader reader)
        {
            // These flags track which required tags were seen; if a tag repeats, the later value
            // overwrites the earlier one.
            var ReadTransporterEntityId = false;
            var ReadCheeseEntityId = false;
            foreach (var protoField in reader)
            {
                switch (protoField.Tag)
                {
                    case 1:
                        message.TransporterEntityId = protoField.ToUInt32(ProtoFieldEncoding.Varint);
                        ReadTransporterEntityId = true;
                        break;
                    case 2:
                        message.CheeseEntityId = protoField.ToUInt32(ProtoFieldEncoding.Varint);
                        ReadCheeseEntityId = true;
                        break;
                }
            }
            // The checks run only after the whole buffer is consumed and in tag order, so when
            // both fields are absent the exception names tag 1.
            if (!ReadTransporterEntityId)
                throw new ProtoMissingRequiredFieldException(typeof(CheeseTransportStartedEvent), 1, "TransporterEntityId");
            if (!ReadCheeseEntityId)
                throw new ProtoMissingRequiredFieldException(typeof(CheeseTransportStartedEvent), 2, "CheeseEntityId");
        }
        public static CheeseTransportStartedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            // A null or empty buffer, or a zero length, holds no fields at all, so it is reported
            // as the first required field missing. This test must come before the range checks,
            // which read buffer.Length.
            if ((buffer == null || buffer.Length == 0) || length == 0)
                throw new ProtoMissingRequiredFieldException(typeof(CheeseTransportStartedEvent), 1, "TransporterEntityId");
            // Start must point inside the buffer. For a 10-byte buffer, start 10 is rejected even
            // though no bytes would be read.
            if (start < 0 || start >= buffer.Length)
                throw new ArgumentOutOfRangeException("start");
            // Example: with a 10-byte buffer, start 4 and length 7 give 11 > 10, so this throws;
            // start 4 and length 6 end exactly at the buffer end and are accepted.
            if (length < 0 || start + length > buffer.Length)
                throw new ArgumentOutOfRangeException("length");
            CheeseTransportStartedEvent message = new CheeseTransportStartedEvent();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            // The reader covers only the given range, so bytes outside start..start+length never
            // affect the message.
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public CheeseTransportStartedEvent Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public CheeseTransportStartedEvent Deserialize(byte[] buffer)
        {
            // A null buffer is routed through Deserialize_Static as (null, 0, 0), so the caller
            // gets the missing-field exception instead of a NullReferenceException from
            // buffer.Length.
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            // Same null routing as the typed overload, so both interface paths report an absent
            // buffer in the same way.
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}
namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Same structure as the started-event serializer, with a third required field for the storage
    /// spot.
    /// </summary>
    public class CheeseTransportCompletedEvent_Serializer : IProtoSerializer<CheeseTransportCompletedEvent>, IProtoSerializer, IProtoMetaProvider
    {
        public readonly static CheeseTransportCompletedEvent_Serializer Instance = new CheeseTransportCompletedEvent_Serializer();
        public Guid MetaId { get { return MetaId_Static; } }
        public readonly static Guid MetaId_Static = new Guid("03fabfc2-bf99-3178-af2c-ea1ffd7df16f");
        public byte[] MetaData { get { return MetaData_Static; } }
        public readonly static byte[] MetaData_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public readonly static IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public static byte[] Serialize_Static(CheeseTransportCompletedEvent message)
        {
            if (message == null)
                throw new ArgumentNullException("message");
            // All three tags are written unconditionally, so a round-tripped message always
            // carries every field the reader requires.
            ProtoWriter writer = new ProtoWriter();
            writer.WriteUInt32(1, message.TransporterEntityId, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(2, message.CheeseEntityId, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(3, message.StorageSpotEntityId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((CheeseTransportCompletedEvent)message);
        }
        public byte[] Serialize(CheeseTransportCompletedEvent message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((CheeseTransportCompletedEvent)message);
        }
        public static void DeserializeFields_Static(CheeseTransportCompletedEvent message, ProtoReader reader)
        {
            var ReadTransporterEntityId = false;
            var ReadCheeseEntityId = false;
            // One flag per required tag; all three tags of this message are required.
            var ReadStorageSpotEntityId = false;
            foreach (var protoField in reader)
            {
                switch (protoField.Tag)
                {
                    case 1:
                        message.TransporterEntityId = protoField.ToUInt32(ProtoFieldEncoding.Varint);
                        ReadTransporterEntityId = true;
                        break;
                    case 2:
                        message.CheeseEntityId = protoField.ToUInt32(ProtoFieldEncoding.Varint);
                        ReadCheeseEntityId = true;
                        break;
                    case 3:
                        message.StorageSpotEntityId = protoField.ToUInt32(ProtoFieldEncoding.Varint);
                        ReadStorageSpotEntityId = true;
                        break;
                }
            }
            // Missing fields are reported lowest tag first. A buffer containing only tag 3 fails
            // on tag 1, not on tag 2.
            if (!ReadTransporterEntityId)
                throw new ProtoMissingRequiredFieldException(typeof(CheeseTransportCompletedEvent), 1, "TransporterEntityId");
            if (!ReadCheeseEntityId)
                throw new ProtoMissingRequiredFieldException(typeof(CheeseTransportCompletedEvent), 2, "CheeseEntityId");
            if (!ReadStorageSpotEntityId)
                throw new ProtoMissingRequiredFieldException(typeof(CheeseTransportCompletedEvent), 3, "StorageSpotEntityId");
        }
        public static CheeseTransportCompletedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input is reported as tag 1 missing, which matches what
            // DeserializeFields_Static would report for a buffer with no fields.
            if ((buffer == null || buffer.Length == 0) || length == 0)
                throw new ProtoMissingRequiredFieldException(typeof(CheeseTransportCompletedEvent), 1, "TransporterEntityId");
            if (start < 0 || start >= buffer.Length)
                throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length)
                throw new ArgumentOutOfRangeException("length");
            CheeseTransportCompletedEvent message = new CheeseTransportCompletedEvent();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public CheeseTransportCompletedEvent Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public CheeseTransportCompletedEvent Deserialize(byte[] buffer)
        {
            // A null buffer becomes (null, 0, 0) and is rejected by the emptiness check rather
            // than by dereferencing the buffer.
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}
namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Serializes a message with two required fields and one optional field. The optional tag 2 may
    /// be absent from the output and is not checked on input.
    /// </summary>
    public class DiedEvent_Serializer : IProtoSerializer<DiedEvent>, IProtoSerializer, IProtoMetaProvider
    {
        public readonly static DiedEvent_Serializer Instance = new DiedEvent_Serializer();
        public Guid MetaId { get { return MetaId_Static; } }
        public readonly static Guid MetaId_Static = new Guid("4c5ea067-c066-35b4-862c-06124f2666db");
        public byte[] MetaData { get { return MetaData_Static; } }
        public readonly static byte[] MetaData_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public readonly static IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public static byte[] Serialize_Static(DiedEvent message)
        {
            if (message == null)
                throw new ArgumentNullException("message");
            ProtoWriter writer = new ProtoWriter();
            // RespawnTime (tag 1) and Reason (tag 3) are always written. KillerEntityId (tag 2) is
            // written only when it has a value, so the output tags can skip from 1 to 3.
            writer.WriteUInt32(1, message.RespawnTime, ProtoFieldEncoding.Varint);
            if (message.KillerEntityId.HasValue)
            {
                writer.WriteUInt32(2, message.KillerEntityId.Value, ProtoFieldEncoding.Varint);
            }
            // The enum is cast to int and written as a signed varint; tag 3 reads it back with
            // ToInt32 and casts it to DiedEvent.DeathReason.
            writer.WriteInt32(3, (int)message.Reason, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((DiedEvent)message);
        }
        public byte[] Serialize(DiedEvent message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((DiedEvent)message);
        }
        public static void DeserializeFields_Static(DiedEvent message, ProtoReader reader)
        {
            // There is no flag for tag 2 because KillerEntityId is optional. When that tag is
            // absent, the property keeps whatever value new DiedEvent() gave it.
            var ReadRespawnTime = false;
            var ReadReason = false;
            foreach (var protoField in reader)
            {
                switch (protoField.Tag)
                {
                    case 1:
                        message.RespawnTime = protoField.ToUInt32(ProtoFieldEncoding.Varint);
                        ReadRespawnTime = true;
                        break;
                    case 2:
                        // Assigning the uint converts it to the nullable KillerEntityId, so a
                        // present tag 2 always yields HasValue true, even when the value is zero.
                        message.KillerEntityId = protoField.ToUInt32(ProtoFieldEncoding.Varint);
                        break;
                    case 3:
                        // The cast performs no range check, so an integer with no named
                        // DeathReason member is stored as that raw number.
                        message.Reason = (DiedEvent.DeathReason)protoField.ToInt32(ProtoFieldEncoding.Varint);
                        ReadReason = true;
                        break;
                }
            }
            // The required checks skip tag 2, so a buffer holding only tags 1 and 3 deserializes
            // successfully.
            if (!ReadRespawnTime)
                throw new ProtoMissingRequiredFieldException(typeof(DiedEvent), 1, "RespawnTime");
            if (!ReadReason)
                throw new ProtoMissingRequiredFieldException(typeof(DiedEvent), 3, "Reason");
        }
        public static DiedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input is reported as RespawnTime (tag 1) missing, the first required field,
            // even though Reason is also absent.
            if ((buffer == null || buffer.Length == 0) || length == 0)
                throw new ProtoMissingRequiredFieldException(typeof(DiedEvent), 1, "RespawnTime");
            if (start < 0 || start >= buffer.Length)
                throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length)
                throw new ArgumentOutOfRangeException("length");
            DiedEvent message = new DiedEvent();
            // The reader is limited to the validated range, so trailing bytes beyond start+length
            // are never read.
            ProtoReader reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public DiedEvent Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public DiedEvent Deserialize(byte[] buffer)
        {
            // A null buffer passes through as (null, 0, 0) and surfaces as the RespawnTime
            // missing-field exception.
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            // This interface path mirrors the typed Deserialize(byte[]) overload, including the
            // null handling, and returns the message as object.
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}
