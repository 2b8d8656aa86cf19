/*
 * Converts three battle messages to and from ProtoSharp tagged byte arrays, with one serializer
 * class per message type. Each class keeps its real work in static methods, and the instance
 * methods, the explicit interface members and the shared `Instance` singleton all forward to those
 * statics. To encode, the class writes each field by tag into a `ProtoWriter`; a `Vector2D` field
 * is first serialized by `Vector2DSerializer` and then embedded as a bytes field. To decode,
 * `Deserialize_Static` checks the buffer range, creates an empty message and hands it to
 * `DeserializeFields_Static`. That method fills the message tag by tag and throws
 * `ProtoMissingRequiredFieldException` for any required field it never saw.
 */
namespace Brivabex.Protocol.Battle
{
    # region Type serializer: Brivabex.Protocol.Battle.PushStartedEvent
    /// <summary>
    /// Encodes `PushStartedEvent` as an optional tag 1 (`TargetEntityId`) and a required tag 2
    /// (`Direction`). The class holds no per-call state, so callers can share the single
    /// `Instance`.
    /// </summary>
    public class PushStartedEvent_Serializer : global::ProtoSharp.IProtoSerializer<global::Brivabex.Protocol.Battle.PushStartedEvent>, global::ProtoSharp.IProtoSerializer, global::ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly PushStartedEvent_Serializer Instance = new PushStartedEvent_Serializer();
        /// <summary>
        /// This fixed Guid is returned through `MetaId`. The metadata bytes and the referenced
        /// providers below are null, so inspection callers get a Guid but no schema bytes and no
        /// nested providers.
        /// </summary>
        public static readonly global::System.Guid MetaId_Static = new global::System.Guid("d770bc8c-a3c6-38e1-b76d-e4279cd79633");
        public static readonly byte[] MetaData_Static = null;

        public global::System.Guid MetaId
        {
            get { return MetaId_Static; }
        }

        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }

        public static readonly global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }

        /// <summary>
        /// Throws on a null message. Otherwise it writes tag 1 only when an id is present and
        /// always writes tag 2, then returns the writer's finished buffer.
        /// </summary>
        public static byte[] Serialize_Static(global::Brivabex.Protocol.Battle.PushStartedEvent message)
        {
            if (message == null)
            {
                throw new global::System.ArgumentNullException("message");
            }

            global::ProtoSharp.ProtoWriter writer = new global::ProtoSharp.ProtoWriter();
            // A null `TargetEntityId` leaves tag 1 out of the output entirely. On decode, the
            // property is then never assigned and keeps whatever value a new instance starts with.
            if (message.TargetEntityId.HasValue)
            {
                writer.WriteUInt32(1, message.TargetEntityId.Value, global::ProtoSharp.ProtoFieldEncoding.Varint);
            }
            // The vector is serialized into its own byte array first and then embedded as a
            // length-delimited bytes field. This lets the reader later pull it back out as a slice
            // with `ToBytesRef`.
            writer.WriteBytes(2, global::Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Serialize(message.Direction));
            return writer.ToBytesBuffer();
        }

        /// <summary>
        /// The cast throws `InvalidCastException` for a message of another type. A null message
        /// passes the cast and then hits the `ArgumentNullException` inside `Serialize_Static`.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((global::Brivabex.Protocol.Battle.PushStartedEvent)message);
        }

        public byte[] Serialize(global::Brivabex.Protocol.Battle.PushStartedEvent message)
        {
            return Serialize_Static(message);
        }

        /// <summary>
        /// Explicit interface form for callers that only hold the untyped `IProtoSerializer`. It
        /// shares the cast behaviour of `SerializeObject_Static`.
        /// </summary>
        byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((global::Brivabex.Protocol.Battle.PushStartedEvent)message);
        }

        /// <summary>
        /// Walks every field the reader yields. Tags without a `case` are skipped silently, and a
        /// tag that appears twice overwrites the earlier value, so the last one wins. Only
        /// `Direction` needs a presence flag, because tag 1 is optional.
        /// </summary>
        public static void DeserializeFields_Static(global::Brivabex.Protocol.Battle.PushStartedEvent message, global::ProtoSharp.ProtoReader reader)
        {
            bool GotField_Direction = false;
            foreach (global::ProtoSharp.ProtoFieldReader fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 1:
                        message.TargetEntityId = fieldReader.ToUInt32(global::ProtoSharp.ProtoFieldEncoding.Varint);
                        break;
                    case 2:
                        {
                            // The reference is a (Buffer, Start, Length) slice of the enclosing
                            // data. The vector deserializer reads that range directly, with no
                            // separate copy made here.
                            global::ProtoSharp.ProtoBufferRef bufferRef = fieldReader.ToBytesRef();
                            message.Direction = global::Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Deserialize(bufferRef.Buffer, bufferRef.Start, bufferRef.Length);
                            GotField_Direction = true;
                        }
                        break;
                }
            }
            // The presence check runs after the loop, so tags may arrive in any order. A buffer
            // holding only tag 1 still throws here for field 2.
            if (!GotField_Direction)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.PushStartedEvent), 2, "Direction");
            }
        }

        /// <summary>
        /// Null or zero-length input is reported as a missing required field rather than an
        /// argument error, since such input cannot contain tag 2. For a nonempty slice, `start`
        /// must index inside the buffer and `start + length` must not pass its end. For example, a
        /// 10-byte buffer with start 8 and length 3 gives 11 &gt; 10 and throws for "length".
        /// </summary>
        public static global::Brivabex.Protocol.Battle.PushStartedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.PushStartedEvent), 2, "Direction");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new global::System.ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new global::System.ArgumentOutOfRangeException("length");
            }
            // The message starts empty and is populated only by `DeserializeFields_Static`. Fields
            // absent from the bytes therefore keep their constructor defaults.
            global::Brivabex.Protocol.Battle.PushStartedEvent message = new global::Brivabex.Protocol.Battle.PushStartedEvent();
            global::ProtoSharp.ProtoReader reader = new global::ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public global::Brivabex.Protocol.Battle.PushStartedEvent Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer is routed to `Deserialize_Static(null, 0, 0)` rather than reading
        /// `buffer.Length`. Callers therefore get the same missing-field exception as for an empty
        /// array, instead of a null dereference.
        /// </summary>
        public global::Brivabex.Protocol.Battle.PushStartedEvent Deserialize(byte[] buffer)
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
        /// Untyped twin of the single-argument `Deserialize`, with the same handling of a null
        /// buffer.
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
    #endregion

    #region Type serializer: Brivabex.Protocol.Battle.DropCheeseStartedEvent
    /// <summary>
    /// Encodes `DropCheeseStartedEvent`, whose two tags are both required: tag 1 `CheeseEntityId`
    /// and tag 2 `Direction`.
    /// </summary>
    public class DropCheeseStartedEvent_Serializer : global::ProtoSharp.IProtoSerializer<global::Brivabex.Protocol.Battle.DropCheeseStartedEvent>, global::ProtoSharp.IProtoSerializer, global::ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly DropCheeseStartedEvent_Serializer Instance = new DropCheeseStartedEvent_Serializer();
        public static readonly global::System.Guid MetaId_Static = new global::System.Guid("a76ea967-272f-356a-ad0b-f8ef10bdbb58");
        public static readonly byte[] MetaData_Static = null;

        public global::System.Guid MetaId
        {
            get { return MetaId_Static; }
        }

        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }

        public static readonly global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }

        public static byte[] Serialize_Static(global::Brivabex.Protocol.Battle.DropCheeseStartedEvent message)
        {
            if (message == null)
            {
                throw new global::System.ArgumentNullException("message");
            }

            global::ProtoSharp.ProtoWriter writer = new global::ProtoSharp.ProtoWriter();
            // The id is written unconditionally, including when it is 0. The reader therefore
            // always sees tag 1 from output produced here, and its required check passes.
            writer.WriteUInt32(1, message.CheeseEntityId, global::ProtoSharp.ProtoFieldEncoding.Varint);
            writer.WriteBytes(2, global::Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Serialize(message.Direction));
            return writer.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((global::Brivabex.Protocol.Battle.DropCheeseStartedEvent)message);
        }

        public byte[] Serialize(global::Brivabex.Protocol.Battle.DropCheeseStartedEvent message)
        {
            return Serialize_Static(message);
        }

        byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((global::Brivabex.Protocol.Battle.DropCheeseStartedEvent)message);
        }

        public static void DeserializeFields_Static(global::Brivabex.Protocol.Battle.DropCheeseStartedEvent message, global::ProtoSharp.ProtoReader reader)
        {
            // One flag per required field. The checks after the loop test tag 1 first, so input
            // missing both fields reports `CheeseEntityId`.
            bool GotField_CheeseEntityId = false;
            bool GotField_Direction = false;
            foreach (global::ProtoSharp.ProtoFieldReader fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 1:
                        message.CheeseEntityId = fieldReader.ToUInt32(global::ProtoSharp.ProtoFieldEncoding.Varint);
                        GotField_CheeseEntityId = true;
                        break;
                    case 2:
                        {
                            global::ProtoSharp.ProtoBufferRef bufferRef = fieldReader.ToBytesRef();
                            message.Direction = global::Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Deserialize(bufferRef.Buffer, bufferRef.Start, bufferRef.Length);
                            GotField_Direction = true;
                        }
                        break;
                }
            }
            if (!GotField_CheeseEntityId)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.DropCheeseStartedEvent), 1, "CheeseEntityId");
            }
            if (!GotField_Direction)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.DropCheeseStartedEvent), 2, "Direction");
            }
        }

        /// <summary>
        /// Empty or null input names field 1, the first required field, which matches the order of
        /// the checks in `DeserializeFields_Static`.
        /// </summary>
        public static global::Brivabex.Protocol.Battle.DropCheeseStartedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.DropCheeseStartedEvent), 1, "CheeseEntityId");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new global::System.ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new global::System.ArgumentOutOfRangeException("length");
            }
            global::Brivabex.Protocol.Battle.DropCheeseStartedEvent message = new global::Brivabex.Protocol.Battle.DropCheeseStartedEvent();
            // The reader is bounded to [start, start + length), so bytes outside that range of a
            // larger buffer are never parsed.
            global::ProtoSharp.ProtoReader reader = new global::ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public global::Brivabex.Protocol.Battle.DropCheeseStartedEvent Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Maps a null buffer onto the empty-input path of `Deserialize_Static`, which throws the
        /// missing-field exception for `CheeseEntityId`.
        /// </summary>
        public global::Brivabex.Protocol.Battle.DropCheeseStartedEvent Deserialize(byte[] buffer)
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

        object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
    #endregion

    #region Type serializer: Brivabex.Protocol.Battle.SkillSettings
    /// <summary>
    /// Encodes `SkillSettings` as a required string tag 1 (`TemplateId`) and a required bool tag 2
    /// (`IsPlayerSkill`).
    /// </summary>
    public class SkillSettings_Serializer : global::ProtoSharp.IProtoSerializer<global::Brivabex.Protocol.Battle.SkillSettings>, global::ProtoSharp.IProtoSerializer, global::ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly SkillSettings_Serializer Instance = new SkillSettings_Serializer();
        public static readonly global::System.Guid MetaId_Static = new global::System.Guid("5a333e3d-6c75-317c-aa11-d31c30dcddff");
        public static readonly byte[] MetaData_Static = null;

        public global::System.Guid MetaId
        {
            get { return MetaId_Static; }
        }

        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }

        public static readonly global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }

        public static byte[] Serialize_Static(global::Brivabex.Protocol.Battle.SkillSettings message)
        {
            if (message == null)
            {
                throw new global::System.ArgumentNullException("message");
            }

            global::ProtoSharp.ProtoWriter writer = new global::ProtoSharp.ProtoWriter();
            // A null `TemplateId` is rejected before any field is written, with the same exception
            // type the decoder uses. An empty string is not null and is encoded normally.
            if (message.TemplateId == null)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.SkillSettings), 1, "TemplateId");
            }
            // The string is written with the encoding argument `Varint`. The reader passes the
            // same argument to `ToString`, and the two must stay paired for a round trip.
            writer.WriteString(1, message.TemplateId, global::ProtoSharp.ProtoFieldEncoding.Varint);
            // The bool is always written, even when false. This guarantees tag 2 is present so the
            // decoder's required check succeeds.
            writer.WriteBool(2, message.IsPlayerSkill);
            return writer.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((global::Brivabex.Protocol.Battle.SkillSettings)message);
        }

        public byte[] Serialize(global::Brivabex.Protocol.Battle.SkillSettings message)
        {
            return Serialize_Static(message);
        }

        byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((global::Brivabex.Protocol.Battle.SkillSettings)message);
        }

        /// <summary>
        /// Both fields are required, so each case records its tag. A missing `TemplateId` is
        /// reported before a missing `IsPlayerSkill`.
        /// </summary>
        public static void DeserializeFields_Static(global::Brivabex.Protocol.Battle.SkillSettings message, global::ProtoSharp.ProtoReader reader)
        {
            bool GotField_TemplateId = false;
            bool GotField_IsPlayerSkill = false;
            foreach (global::ProtoSharp.ProtoFieldReader fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 1:
                        // Uses the same `Varint` encoding argument that `Serialize_Static` passed
                        // to `WriteString`.
                        message.TemplateId = fieldReader.ToString(global::ProtoSharp.ProtoFieldEncoding.Varint);
                        GotField_TemplateId = true;
                        break;
                    case 2:
                        message.IsPlayerSkill = fieldReader.ToBool();
                        GotField_IsPlayerSkill = true;
                        break;
                }
            }
            if (!GotField_TemplateId)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.SkillSettings), 1, "TemplateId");
            }
            if (!GotField_IsPlayerSkill)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.SkillSettings), 2, "IsPlayerSkill");
            }
        }

        /// <summary>
        /// Empty or null input is reported against `TemplateId`, field 1. A nonempty slice must
        /// satisfy the same range rules as the other serializers.
        /// </summary>
        public static global::Brivabex.Protocol.Battle.SkillSettings Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.SkillSettings), 1, "TemplateId");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new global::System.ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new global::System.ArgumentOutOfRangeException("length");
            }
            global::Brivabex.Protocol.Battle.SkillSettings message = new global::Brivabex.Protocol.Battle.SkillSettings();
            global::ProtoSharp.ProtoReader reader = new global::ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public global::Brivabex.Protocol.Battle.SkillSettings Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer reuses the empty-input path, so the caller gets the `TemplateId`
        /// missing-field exception.
        /// </summary>
        public global::Brivabex.Protocol.Battle.SkillSettings Deserialize(byte[] buffer)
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
        /// Explicit interface form that returns the decoded `SkillSettings` as an object, with the
        /// same handling of a null buffer.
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
    #endregion
}
