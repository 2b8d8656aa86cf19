using System;
using ProtoSharp;
using ProtoSharp.Inspection;

// Serializers for the Brivabex.Protocol.Battle types that the serializer module binds.
// Each one writes its own fields by tag and nests the fields of a message base type as one blob
// under tag 127.
namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// SkatingBananaPeelSnapshot: own field BananaPeelEntityId (1).
    /// </summary>
    public class SkatingBananaPeelSnapshot_Serializer : IProtoSerializer<SkatingBananaPeelSnapshot>
    {
        public static readonly SkatingBananaPeelSnapshot_Serializer Instance = new SkatingBananaPeelSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("d190371c-7a79-3c96-94f7-6ee456a8e189");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(SkatingBananaPeelSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.BananaPeelEntityId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((SkatingBananaPeelSnapshot)message); }
        public byte[] Serialize(SkatingBananaPeelSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((SkatingBananaPeelSnapshot)message); }
        public static void DeserializeFields_Static(SkatingBananaPeelSnapshot message, ProtoReader reader)
        {
            bool hasRead_BananaPeelEntityId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // BananaPeelEntityId
                    {
                        message.BananaPeelEntityId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_BananaPeelEntityId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_BananaPeelEntityId) throw new ProtoMissingRequiredFieldException(typeof(SkatingBananaPeelSnapshot), 1, "BananaPeelEntityId");
        }
        public static SkatingBananaPeelSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(SkatingBananaPeelSnapshot), 1, "BananaPeelEntityId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new SkatingBananaPeelSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SkatingBananaPeelSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SkatingBananaPeelSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// BananaPeelSkatingCompletedEvent: no own fields.
    /// </summary>
    public class BananaPeelSkatingCompletedEvent_Serializer : IProtoSerializer<BananaPeelSkatingCompletedEvent>
    {
        public static readonly BananaPeelSkatingCompletedEvent_Serializer Instance = new BananaPeelSkatingCompletedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("1093095b-2459-3948-952b-1897a7ca3b63");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(BananaPeelSkatingCompletedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((BananaPeelSkatingCompletedEvent)message); }
        public byte[] Serialize(BananaPeelSkatingCompletedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((BananaPeelSkatingCompletedEvent)message); }
        public static void DeserializeFields_Static(BananaPeelSkatingCompletedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static BananaPeelSkatingCompletedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new BananaPeelSkatingCompletedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new BananaPeelSkatingCompletedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public BananaPeelSkatingCompletedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public BananaPeelSkatingCompletedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// AllBuffsRemovedEvent: no own fields.
    /// </summary>
    public class AllBuffsRemovedEvent_Serializer : IProtoSerializer<AllBuffsRemovedEvent>
    {
        public static readonly AllBuffsRemovedEvent_Serializer Instance = new AllBuffsRemovedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("5ba6e157-2ae1-3ece-ae2d-df4d736a5d3a");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(AllBuffsRemovedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((AllBuffsRemovedEvent)message); }
        public byte[] Serialize(AllBuffsRemovedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((AllBuffsRemovedEvent)message); }
        public static void DeserializeFields_Static(AllBuffsRemovedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static AllBuffsRemovedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new AllBuffsRemovedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new AllBuffsRemovedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public AllBuffsRemovedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public AllBuffsRemovedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// AttackCooldownCompletedEvent: no own fields.
    /// </summary>
    public class AttackCooldownCompletedEvent_Serializer : IProtoSerializer<AttackCooldownCompletedEvent>
    {
        public static readonly AttackCooldownCompletedEvent_Serializer Instance = new AttackCooldownCompletedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("2c9e2c1c-1a43-3891-9273-f920ca965040");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(AttackCooldownCompletedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((AttackCooldownCompletedEvent)message); }
        public byte[] Serialize(AttackCooldownCompletedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((AttackCooldownCompletedEvent)message); }
        public static void DeserializeFields_Static(AttackCooldownCompletedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static AttackCooldownCompletedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new AttackCooldownCompletedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new AttackCooldownCompletedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public AttackCooldownCompletedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public AttackCooldownCompletedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CancelChangedToMomentumMotionModeEvent: own field ModifierId (1).
    /// </summary>
    public class CancelChangedToMomentumMotionModeEvent_Serializer : IProtoSerializer<CancelChangedToMomentumMotionModeEvent>
    {
        public static readonly CancelChangedToMomentumMotionModeEvent_Serializer Instance = new CancelChangedToMomentumMotionModeEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("c0c70a4f-a660-3955-b3f8-e4fd910c5fe6");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CancelChangedToMomentumMotionModeEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.ModifierId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CancelChangedToMomentumMotionModeEvent)message); }
        public byte[] Serialize(CancelChangedToMomentumMotionModeEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CancelChangedToMomentumMotionModeEvent)message); }
        public static void DeserializeFields_Static(CancelChangedToMomentumMotionModeEvent message, ProtoReader reader)
        {
            bool hasRead_ModifierId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // ModifierId
                    {
                        message.ModifierId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_ModifierId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_ModifierId) throw new ProtoMissingRequiredFieldException(typeof(CancelChangedToMomentumMotionModeEvent), 1, "ModifierId");
        }
        public static CancelChangedToMomentumMotionModeEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(CancelChangedToMomentumMotionModeEvent), 1, "ModifierId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CancelChangedToMomentumMotionModeEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CancelChangedToMomentumMotionModeEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CancelChangedToMomentumMotionModeEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ChangedToUniformMotionModeEvent: own field ModifierId (1).
    /// </summary>
    public class ChangedToUniformMotionModeEvent_Serializer : IProtoSerializer<ChangedToUniformMotionModeEvent>
    {
        public static readonly ChangedToUniformMotionModeEvent_Serializer Instance = new ChangedToUniformMotionModeEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("0698803f-81ae-35f0-9eb0-8bc1b2ac050f");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ChangedToUniformMotionModeEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.ModifierId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ChangedToUniformMotionModeEvent)message); }
        public byte[] Serialize(ChangedToUniformMotionModeEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ChangedToUniformMotionModeEvent)message); }
        public static void DeserializeFields_Static(ChangedToUniformMotionModeEvent message, ProtoReader reader)
        {
            bool hasRead_ModifierId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // ModifierId
                    {
                        message.ModifierId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_ModifierId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_ModifierId) throw new ProtoMissingRequiredFieldException(typeof(ChangedToUniformMotionModeEvent), 1, "ModifierId");
        }
        public static ChangedToUniformMotionModeEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(ChangedToUniformMotionModeEvent), 1, "ModifierId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ChangedToUniformMotionModeEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ChangedToUniformMotionModeEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ChangedToUniformMotionModeEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CancelChangedToUniformMotionModeEvent: own field ModifierId (1).
    /// </summary>
    public class CancelChangedToUniformMotionModeEvent_Serializer : IProtoSerializer<CancelChangedToUniformMotionModeEvent>
    {
        public static readonly CancelChangedToUniformMotionModeEvent_Serializer Instance = new CancelChangedToUniformMotionModeEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("42e0fd12-4228-34d8-89b9-1fd465df439a");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CancelChangedToUniformMotionModeEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.ModifierId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CancelChangedToUniformMotionModeEvent)message); }
        public byte[] Serialize(CancelChangedToUniformMotionModeEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CancelChangedToUniformMotionModeEvent)message); }
        public static void DeserializeFields_Static(CancelChangedToUniformMotionModeEvent message, ProtoReader reader)
        {
            bool hasRead_ModifierId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // ModifierId
                    {
                        message.ModifierId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_ModifierId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_ModifierId) throw new ProtoMissingRequiredFieldException(typeof(CancelChangedToUniformMotionModeEvent), 1, "ModifierId");
        }
        public static CancelChangedToUniformMotionModeEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(CancelChangedToUniformMotionModeEvent), 1, "ModifierId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CancelChangedToUniformMotionModeEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CancelChangedToUniformMotionModeEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CancelChangedToUniformMotionModeEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CancelChangedToFollowMotionModeEvent: own field ModifierId (1).
    /// </summary>
    public class CancelChangedToFollowMotionModeEvent_Serializer : IProtoSerializer<CancelChangedToFollowMotionModeEvent>
    {
        public static readonly CancelChangedToFollowMotionModeEvent_Serializer Instance = new CancelChangedToFollowMotionModeEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("fa03c9b1-1e64-33fe-b7b7-48e22bcb1a6f");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CancelChangedToFollowMotionModeEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.ModifierId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CancelChangedToFollowMotionModeEvent)message); }
        public byte[] Serialize(CancelChangedToFollowMotionModeEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CancelChangedToFollowMotionModeEvent)message); }
        public static void DeserializeFields_Static(CancelChangedToFollowMotionModeEvent message, ProtoReader reader)
        {
            bool hasRead_ModifierId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // ModifierId
                    {
                        message.ModifierId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_ModifierId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_ModifierId) throw new ProtoMissingRequiredFieldException(typeof(CancelChangedToFollowMotionModeEvent), 1, "ModifierId");
        }
        public static CancelChangedToFollowMotionModeEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(CancelChangedToFollowMotionModeEvent), 1, "ModifierId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CancelChangedToFollowMotionModeEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CancelChangedToFollowMotionModeEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CancelChangedToFollowMotionModeEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ChangedToTunnelLayerMaskEvent: no own fields.
    /// </summary>
    public class ChangedToTunnelLayerMaskEvent_Serializer : IProtoSerializer<ChangedToTunnelLayerMaskEvent>
    {
        public static readonly ChangedToTunnelLayerMaskEvent_Serializer Instance = new ChangedToTunnelLayerMaskEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("43b0a58f-853f-3557-a431-677a036e1aaa");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ChangedToTunnelLayerMaskEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ChangedToTunnelLayerMaskEvent)message); }
        public byte[] Serialize(ChangedToTunnelLayerMaskEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ChangedToTunnelLayerMaskEvent)message); }
        public static void DeserializeFields_Static(ChangedToTunnelLayerMaskEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static ChangedToTunnelLayerMaskEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new ChangedToTunnelLayerMaskEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ChangedToTunnelLayerMaskEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ChangedToTunnelLayerMaskEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ChangedToTunnelLayerMaskEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CancelChangedToTunnelLayerMaskEvent: no own fields.
    /// </summary>
    public class CancelChangedToTunnelLayerMaskEvent_Serializer : IProtoSerializer<CancelChangedToTunnelLayerMaskEvent>
    {
        public static readonly CancelChangedToTunnelLayerMaskEvent_Serializer Instance = new CancelChangedToTunnelLayerMaskEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("3c7c8cee-94be-3f6c-bde7-79f77b612cca");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CancelChangedToTunnelLayerMaskEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CancelChangedToTunnelLayerMaskEvent)message); }
        public byte[] Serialize(CancelChangedToTunnelLayerMaskEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CancelChangedToTunnelLayerMaskEvent)message); }
        public static void DeserializeFields_Static(CancelChangedToTunnelLayerMaskEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static CancelChangedToTunnelLayerMaskEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CancelChangedToTunnelLayerMaskEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CancelChangedToTunnelLayerMaskEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CancelChangedToTunnelLayerMaskEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CancelChangedToTunnelLayerMaskEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CharacterRoleSnapshot: no own fields.
    /// </summary>
    public class CharacterRoleSnapshot_Serializer : IProtoSerializer<CharacterRoleSnapshot>
    {
        public static readonly CharacterRoleSnapshot_Serializer Instance = new CharacterRoleSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("d85c4d63-f59d-38f0-9251-1ad800d33ac3");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CharacterRoleSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CharacterRoleSnapshot)message); }
        public byte[] Serialize(CharacterRoleSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CharacterRoleSnapshot)message); }
        public static void DeserializeFields_Static(CharacterRoleSnapshot message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static CharacterRoleSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CharacterRoleSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CharacterRoleSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CharacterRoleSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CharacterRoleSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CheeseEatingAbortedEvent: no own fields.
    /// </summary>
    public class CheeseEatingAbortedEvent_Serializer : IProtoSerializer<CheeseEatingAbortedEvent>
    {
        public static readonly CheeseEatingAbortedEvent_Serializer Instance = new CheeseEatingAbortedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("34a29663-6c70-3eef-8c88-0de447ef5da0");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CheeseEatingAbortedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CheeseEatingAbortedEvent)message); }
        public byte[] Serialize(CheeseEatingAbortedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CheeseEatingAbortedEvent)message); }
        public static void DeserializeFields_Static(CheeseEatingAbortedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static CheeseEatingAbortedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CheeseEatingAbortedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CheeseEatingAbortedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CheeseEatingAbortedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CheeseEatingAbortedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CheeseEatingCompletedEvent: no own fields.
    /// </summary>
    public class CheeseEatingCompletedEvent_Serializer : IProtoSerializer<CheeseEatingCompletedEvent>
    {
        public static readonly CheeseEatingCompletedEvent_Serializer Instance = new CheeseEatingCompletedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("10a34ce0-7850-3794-a103-36893081837e");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CheeseEatingCompletedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CheeseEatingCompletedEvent)message); }
        public byte[] Serialize(CheeseEatingCompletedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CheeseEatingCompletedEvent)message); }
        public static void DeserializeFields_Static(CheeseEatingCompletedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static CheeseEatingCompletedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CheeseEatingCompletedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CheeseEatingCompletedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CheeseEatingCompletedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CheeseEatingCompletedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// AbortTransportingCheeseCommand: no own fields.
    /// </summary>
    public class AbortTransportingCheeseCommand_Serializer : IProtoSerializer<AbortTransportingCheeseCommand>
    {
        public static readonly AbortTransportingCheeseCommand_Serializer Instance = new AbortTransportingCheeseCommand_Serializer();
        public static readonly Guid MetaId_Static = new Guid("41300aca-d7c3-39aa-8622-9fdfe814b895");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(AbortTransportingCheeseCommand message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((AbortTransportingCheeseCommand)message); }
        public byte[] Serialize(AbortTransportingCheeseCommand message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((AbortTransportingCheeseCommand)message); }
        public static void DeserializeFields_Static(AbortTransportingCheeseCommand message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static AbortTransportingCheeseCommand Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new AbortTransportingCheeseCommand();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new AbortTransportingCheeseCommand();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public AbortTransportingCheeseCommand Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public AbortTransportingCheeseCommand Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CheeseTransportAbortedEvent: own field InterrupterEntityId (1).
    /// </summary>
    public class CheeseTransportAbortedEvent_Serializer : IProtoSerializer<CheeseTransportAbortedEvent>
    {
        public static readonly CheeseTransportAbortedEvent_Serializer Instance = new CheeseTransportAbortedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("30f5f788-b703-3c69-830b-ca5bd303beeb");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CheeseTransportAbortedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            if (message.InterrupterEntityId != null) writer.WriteUInt32(1, message.InterrupterEntityId.Value, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CheeseTransportAbortedEvent)message); }
        public byte[] Serialize(CheeseTransportAbortedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CheeseTransportAbortedEvent)message); }
        public static void DeserializeFields_Static(CheeseTransportAbortedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // InterrupterEntityId
                    {
                        message.InterrupterEntityId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static CheeseTransportAbortedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CheeseTransportAbortedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CheeseTransportAbortedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CheeseTransportAbortedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CheeseTransportAbortedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// AliveSnapshot: no own fields.
    /// </summary>
    public class AliveSnapshot_Serializer : IProtoSerializer<AliveSnapshot>
    {
        public static readonly AliveSnapshot_Serializer Instance = new AliveSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("01b32fdb-372d-30b7-abb7-4d4844107bc6");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(AliveSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((AliveSnapshot)message); }
        public byte[] Serialize(AliveSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((AliveSnapshot)message); }
        public static void DeserializeFields_Static(AliveSnapshot message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static AliveSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new AliveSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new AliveSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public AliveSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public AliveSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// DeadSnapshot: own field RespawnTime (1).
    /// </summary>
    public class DeadSnapshot_Serializer : IProtoSerializer<DeadSnapshot>
    {
        public static readonly DeadSnapshot_Serializer Instance = new DeadSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("6924b64c-7cec-3f35-b685-e3e55ea059e7");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(DeadSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.RespawnTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((DeadSnapshot)message); }
        public byte[] Serialize(DeadSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((DeadSnapshot)message); }
        public static void DeserializeFields_Static(DeadSnapshot message, ProtoReader reader)
        {
            bool hasRead_RespawnTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // RespawnTime
                    {
                        message.RespawnTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_RespawnTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_RespawnTime) throw new ProtoMissingRequiredFieldException(typeof(DeadSnapshot), 1, "RespawnTime");
        }
        public static DeadSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(DeadSnapshot), 1, "RespawnTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new DeadSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DeadSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DeadSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// RespawnedEvent: own field SpawnerEntityId (1).
    /// </summary>
    public class RespawnedEvent_Serializer : IProtoSerializer<RespawnedEvent>
    {
        public static readonly RespawnedEvent_Serializer Instance = new RespawnedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("325a1be5-5325-37ff-be4d-242e40de6f97");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(RespawnedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.SpawnerEntityId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((RespawnedEvent)message); }
        public byte[] Serialize(RespawnedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((RespawnedEvent)message); }
        public static void DeserializeFields_Static(RespawnedEvent message, ProtoReader reader)
        {
            bool hasRead_SpawnerEntityId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // SpawnerEntityId
                    {
                        message.SpawnerEntityId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_SpawnerEntityId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_SpawnerEntityId) throw new ProtoMissingRequiredFieldException(typeof(RespawnedEvent), 1, "SpawnerEntityId");
        }
        public static RespawnedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(RespawnedEvent), 1, "SpawnerEntityId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new RespawnedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public RespawnedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public RespawnedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// SPChangedEvent: own field SPChanged (1).
    /// </summary>
    public class SPChangedEvent_Serializer : IProtoSerializer<SPChangedEvent>
    {
        public static readonly SPChangedEvent_Serializer Instance = new SPChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("72343251-c2de-3624-be20-0a44c11a8af1");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(SPChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteInt32(1, message.SPChanged, ProtoFieldEncoding.VarintZigZag);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((SPChangedEvent)message); }
        public byte[] Serialize(SPChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((SPChangedEvent)message); }
        public static void DeserializeFields_Static(SPChangedEvent message, ProtoReader reader)
        {
            bool hasRead_SPChanged = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // SPChanged
                    {
                        message.SPChanged = field.ToInt32(ProtoFieldEncoding.VarintZigZag);
                        hasRead_SPChanged = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_SPChanged) throw new ProtoMissingRequiredFieldException(typeof(SPChangedEvent), 1, "SPChanged");
        }
        public static SPChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(SPChangedEvent), 1, "SPChanged");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new SPChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SPChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SPChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// TimeBombTransportAbortedEvent: own field TransporterEntityId (1).
    /// </summary>
    public class TimeBombTransportAbortedEvent_Serializer : IProtoSerializer<TimeBombTransportAbortedEvent>
    {
        public static readonly TimeBombTransportAbortedEvent_Serializer Instance = new TimeBombTransportAbortedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("67932df7-117e-3fd0-806d-2980b0339f72");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(TimeBombTransportAbortedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.TransporterEntityId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((TimeBombTransportAbortedEvent)message); }
        public byte[] Serialize(TimeBombTransportAbortedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((TimeBombTransportAbortedEvent)message); }
        public static void DeserializeFields_Static(TimeBombTransportAbortedEvent message, ProtoReader reader)
        {
            bool hasRead_TransporterEntityId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // TransporterEntityId
                    {
                        message.TransporterEntityId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_TransporterEntityId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_TransporterEntityId) throw new ProtoMissingRequiredFieldException(typeof(TimeBombTransportAbortedEvent), 1, "TransporterEntityId");
        }
        public static TimeBombTransportAbortedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(TimeBombTransportAbortedEvent), 1, "TransporterEntityId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new TimeBombTransportAbortedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public TimeBombTransportAbortedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public TimeBombTransportAbortedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// DrivingVehicleStartedEvent: no own fields.
    /// </summary>
    public class DrivingVehicleStartedEvent_Serializer : IProtoSerializer<DrivingVehicleStartedEvent>
    {
        public static readonly DrivingVehicleStartedEvent_Serializer Instance = new DrivingVehicleStartedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("09f71938-9494-3809-8b97-4a0bb6828905");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(DrivingVehicleStartedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((DrivingVehicleStartedEvent)message); }
        public byte[] Serialize(DrivingVehicleStartedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((DrivingVehicleStartedEvent)message); }
        public static void DeserializeFields_Static(DrivingVehicleStartedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static DrivingVehicleStartedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new DrivingVehicleStartedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new DrivingVehicleStartedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DrivingVehicleStartedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DrivingVehicleStartedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// GettingOffVehicleCompletedEvent: no own fields.
    /// </summary>
    public class GettingOffVehicleCompletedEvent_Serializer : IProtoSerializer<GettingOffVehicleCompletedEvent>
    {
        public static readonly GettingOffVehicleCompletedEvent_Serializer Instance = new GettingOffVehicleCompletedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("c0922f11-263e-3801-83e6-74f5173a43cf");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(GettingOffVehicleCompletedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((GettingOffVehicleCompletedEvent)message); }
        public byte[] Serialize(GettingOffVehicleCompletedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((GettingOffVehicleCompletedEvent)message); }
        public static void DeserializeFields_Static(GettingOffVehicleCompletedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static GettingOffVehicleCompletedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new GettingOffVehicleCompletedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new GettingOffVehicleCompletedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public GettingOffVehicleCompletedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public GettingOffVehicleCompletedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// VehicleDrivingInterruptedEvent: no own fields.
    /// </summary>
    public class VehicleDrivingInterruptedEvent_Serializer : IProtoSerializer<VehicleDrivingInterruptedEvent>
    {
        public static readonly VehicleDrivingInterruptedEvent_Serializer Instance = new VehicleDrivingInterruptedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("67bca190-b222-3a5d-b22a-cde44d4a05a3");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(VehicleDrivingInterruptedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((VehicleDrivingInterruptedEvent)message); }
        public byte[] Serialize(VehicleDrivingInterruptedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((VehicleDrivingInterruptedEvent)message); }
        public static void DeserializeFields_Static(VehicleDrivingInterruptedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static VehicleDrivingInterruptedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new VehicleDrivingInterruptedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new VehicleDrivingInterruptedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public VehicleDrivingInterruptedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public VehicleDrivingInterruptedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// AbortDrivingVehicleCommand: no own fields.
    /// </summary>
    public class AbortDrivingVehicleCommand_Serializer : IProtoSerializer<AbortDrivingVehicleCommand>
    {
        public static readonly AbortDrivingVehicleCommand_Serializer Instance = new AbortDrivingVehicleCommand_Serializer();
        public static readonly Guid MetaId_Static = new Guid("f3efb74d-fdc1-349e-97e5-7f69fbe321c7");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(AbortDrivingVehicleCommand message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((AbortDrivingVehicleCommand)message); }
        public byte[] Serialize(AbortDrivingVehicleCommand message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((AbortDrivingVehicleCommand)message); }
        public static void DeserializeFields_Static(AbortDrivingVehicleCommand message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static AbortDrivingVehicleCommand Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new AbortDrivingVehicleCommand();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new AbortDrivingVehicleCommand();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public AbortDrivingVehicleCommand Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public AbortDrivingVehicleCommand Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// FieldOfViewSettings: own field Radius (1).
    /// </summary>
    public class FieldOfViewSettings_Serializer : IProtoSerializer<FieldOfViewSettings>
    {
        public static readonly FieldOfViewSettings_Serializer Instance = new FieldOfViewSettings_Serializer();
        public static readonly Guid MetaId_Static = new Guid("536ced13-3de1-3eda-beac-12a90b2cba82");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(FieldOfViewSettings message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteFloat(1, message.Radius);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((FieldOfViewSettings)message); }
        public byte[] Serialize(FieldOfViewSettings message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((FieldOfViewSettings)message); }
        public static void DeserializeFields_Static(FieldOfViewSettings message, ProtoReader reader)
        {
            bool hasRead_Radius = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // Radius
                    {
                        message.Radius = field.ToFloat();
                        hasRead_Radius = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_Radius) throw new ProtoMissingRequiredFieldException(typeof(FieldOfViewSettings), 1, "Radius");
        }
        public static FieldOfViewSettings Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(FieldOfViewSettings), 1, "Radius");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new FieldOfViewSettings();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public FieldOfViewSettings Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public FieldOfViewSettings Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// TransformFollowEntityChangedEvent: own field FollowEntityId (1).
    /// </summary>
    public class TransformFollowEntityChangedEvent_Serializer : IProtoSerializer<TransformFollowEntityChangedEvent>
    {
        public static readonly TransformFollowEntityChangedEvent_Serializer Instance = new TransformFollowEntityChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("024b09c7-579f-3205-9e31-1657414e7c96");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(TransformFollowEntityChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            if (message.FollowEntityId != null) writer.WriteUInt32(1, message.FollowEntityId.Value, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((TransformFollowEntityChangedEvent)message); }
        public byte[] Serialize(TransformFollowEntityChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((TransformFollowEntityChangedEvent)message); }
        public static void DeserializeFields_Static(TransformFollowEntityChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // FollowEntityId
                    {
                        message.FollowEntityId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static TransformFollowEntityChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new TransformFollowEntityChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new TransformFollowEntityChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public TransformFollowEntityChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public TransformFollowEntityChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ClientConnectedEvent: own field InstanceId (1).
    /// </summary>
    public class ClientConnectedEvent_Serializer : IProtoSerializer<ClientConnectedEvent>
    {
        public static readonly ClientConnectedEvent_Serializer Instance = new ClientConnectedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("f648a919-6de3-3397-b1cb-adb27ee4c4ec");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ClientConnectedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.InstanceId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ClientConnectedEvent)message); }
        public byte[] Serialize(ClientConnectedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ClientConnectedEvent)message); }
        public static void DeserializeFields_Static(ClientConnectedEvent message, ProtoReader reader)
        {
            bool hasRead_InstanceId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // InstanceId
                    {
                        message.InstanceId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_InstanceId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_InstanceId) throw new ProtoMissingRequiredFieldException(typeof(ClientConnectedEvent), 1, "InstanceId");
        }
        public static ClientConnectedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(ClientConnectedEvent), 1, "InstanceId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ClientConnectedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ClientConnectedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ClientConnectedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ClientDisconnectedEvent: own field InstanceId (1).
    /// </summary>
    public class ClientDisconnectedEvent_Serializer : IProtoSerializer<ClientDisconnectedEvent>
    {
        public static readonly ClientDisconnectedEvent_Serializer Instance = new ClientDisconnectedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("7748a18c-cfd4-3c4c-b578-2e22c9108014");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ClientDisconnectedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.InstanceId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ClientDisconnectedEvent)message); }
        public byte[] Serialize(ClientDisconnectedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ClientDisconnectedEvent)message); }
        public static void DeserializeFields_Static(ClientDisconnectedEvent message, ProtoReader reader)
        {
            bool hasRead_InstanceId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // InstanceId
                    {
                        message.InstanceId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_InstanceId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_InstanceId) throw new ProtoMissingRequiredFieldException(typeof(ClientDisconnectedEvent), 1, "InstanceId");
        }
        public static ClientDisconnectedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(ClientDisconnectedEvent), 1, "InstanceId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ClientDisconnectedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ClientDisconnectedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ClientDisconnectedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// SceneLoadedEvent: no own fields.
    /// </summary>
    public class SceneLoadedEvent_Serializer : IProtoSerializer<SceneLoadedEvent>
    {
        public static readonly SceneLoadedEvent_Serializer Instance = new SceneLoadedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("35b09167-591a-357e-966e-dc50a98b31c3");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(SceneLoadedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((SceneLoadedEvent)message); }
        public byte[] Serialize(SceneLoadedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((SceneLoadedEvent)message); }
        public static void DeserializeFields_Static(SceneLoadedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static SceneLoadedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new SceneLoadedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new SceneLoadedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SceneLoadedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SceneLoadedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// WaitingPlayerConnectionSnapshot: own field StopTime (1).
    /// </summary>
    public class WaitingPlayerConnectionSnapshot_Serializer : IProtoSerializer<WaitingPlayerConnectionSnapshot>
    {
        public static readonly WaitingPlayerConnectionSnapshot_Serializer Instance = new WaitingPlayerConnectionSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("0e6046fb-4f8f-3642-8935-eeaf4ecac293");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(WaitingPlayerConnectionSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((WaitingPlayerConnectionSnapshot)message); }
        public byte[] Serialize(WaitingPlayerConnectionSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((WaitingPlayerConnectionSnapshot)message); }
        public static void DeserializeFields_Static(WaitingPlayerConnectionSnapshot message, ProtoReader reader)
        {
            bool hasRead_StopTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_StopTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_StopTime) throw new ProtoMissingRequiredFieldException(typeof(WaitingPlayerConnectionSnapshot), 1, "StopTime");
        }
        public static WaitingPlayerConnectionSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(WaitingPlayerConnectionSnapshot), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new WaitingPlayerConnectionSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public WaitingPlayerConnectionSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public WaitingPlayerConnectionSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ChoosingCharacterSnapshot: own field StopTime (1).
    /// </summary>
    public class ChoosingCharacterSnapshot_Serializer : IProtoSerializer<ChoosingCharacterSnapshot>
    {
        public static readonly ChoosingCharacterSnapshot_Serializer Instance = new ChoosingCharacterSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("26720e3b-47cd-3dd4-a910-1df1e9b286a6");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ChoosingCharacterSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ChoosingCharacterSnapshot)message); }
        public byte[] Serialize(ChoosingCharacterSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ChoosingCharacterSnapshot)message); }
        public static void DeserializeFields_Static(ChoosingCharacterSnapshot message, ProtoReader reader)
        {
            bool hasRead_StopTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_StopTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_StopTime) throw new ProtoMissingRequiredFieldException(typeof(ChoosingCharacterSnapshot), 1, "StopTime");
        }
        public static ChoosingCharacterSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(ChoosingCharacterSnapshot), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ChoosingCharacterSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ChoosingCharacterSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ChoosingCharacterSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// RunningSnapshot: own field StopTime (1).
    /// </summary>
    public class RunningSnapshot_Serializer : IProtoSerializer<RunningSnapshot>
    {
        public static readonly RunningSnapshot_Serializer Instance = new RunningSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("dda8c529-5ea1-3730-a805-59789a953c03");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(RunningSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((RunningSnapshot)message); }
        public byte[] Serialize(RunningSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((RunningSnapshot)message); }
        public static void DeserializeFields_Static(RunningSnapshot message, ProtoReader reader)
        {
            bool hasRead_StopTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_StopTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_StopTime) throw new ProtoMissingRequiredFieldException(typeof(RunningSnapshot), 1, "StopTime");
        }
        public static RunningSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(RunningSnapshot), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new RunningSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public RunningSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public RunningSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ClosingSnapshot: own field ConnectionTimeout (1).
    /// </summary>
    public class ClosingSnapshot_Serializer : IProtoSerializer<ClosingSnapshot>
    {
        public static readonly ClosingSnapshot_Serializer Instance = new ClosingSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("7ac412c7-5d44-3393-8f5b-e71208358707");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ClosingSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBool(1, message.ConnectionTimeout);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ClosingSnapshot)message); }
        public byte[] Serialize(ClosingSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ClosingSnapshot)message); }
        public static void DeserializeFields_Static(ClosingSnapshot message, ProtoReader reader)
        {
            bool hasRead_ConnectionTimeout = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // ConnectionTimeout
                    {
                        message.ConnectionTimeout = field.ToBool();
                        hasRead_ConnectionTimeout = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_ConnectionTimeout) throw new ProtoMissingRequiredFieldException(typeof(ClosingSnapshot), 1, "ConnectionTimeout");
        }
        public static ClosingSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(ClosingSnapshot), 1, "ConnectionTimeout");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ClosingSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ClosingSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ClosingSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// PlayerConnectionTimeoutedEvent: no own fields.
    /// </summary>
    public class PlayerConnectionTimeoutedEvent_Serializer : IProtoSerializer<PlayerConnectionTimeoutedEvent>
    {
        public static readonly PlayerConnectionTimeoutedEvent_Serializer Instance = new PlayerConnectionTimeoutedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("dd7e511e-0676-3329-a48c-51b4a079bedd");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(PlayerConnectionTimeoutedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((PlayerConnectionTimeoutedEvent)message); }
        public byte[] Serialize(PlayerConnectionTimeoutedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((PlayerConnectionTimeoutedEvent)message); }
        public static void DeserializeFields_Static(PlayerConnectionTimeoutedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static PlayerConnectionTimeoutedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new PlayerConnectionTimeoutedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new PlayerConnectionTimeoutedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public PlayerConnectionTimeoutedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public PlayerConnectionTimeoutedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// GameOverEvent: no own fields.
    /// </summary>
    public class GameOverEvent_Serializer : IProtoSerializer<GameOverEvent>
    {
        public static readonly GameOverEvent_Serializer Instance = new GameOverEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("fb1fe0e9-8dc6-354f-9a25-28840d00c4a2");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(GameOverEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((GameOverEvent)message); }
        public byte[] Serialize(GameOverEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((GameOverEvent)message); }
        public static void DeserializeFields_Static(GameOverEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static GameOverEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new GameOverEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new GameOverEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public GameOverEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public GameOverEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CharacterChoosingStartedEvent: own field StopTime (1).
    /// </summary>
    public class CharacterChoosingStartedEvent_Serializer : IProtoSerializer<CharacterChoosingStartedEvent>
    {
        public static readonly CharacterChoosingStartedEvent_Serializer Instance = new CharacterChoosingStartedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("ba8b9c0b-0e83-3262-9e25-b3cda9793849");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CharacterChoosingStartedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CharacterChoosingStartedEvent)message); }
        public byte[] Serialize(CharacterChoosingStartedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CharacterChoosingStartedEvent)message); }
        public static void DeserializeFields_Static(CharacterChoosingStartedEvent message, ProtoReader reader)
        {
            bool hasRead_StopTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_StopTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_StopTime) throw new ProtoMissingRequiredFieldException(typeof(CharacterChoosingStartedEvent), 1, "StopTime");
        }
        public static CharacterChoosingStartedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(CharacterChoosingStartedEvent), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CharacterChoosingStartedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CharacterChoosingStartedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CharacterChoosingStartedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// GameStartedEvent: own field StopTime (1).
    /// </summary>
    public class GameStartedEvent_Serializer : IProtoSerializer<GameStartedEvent>
    {
        public static readonly GameStartedEvent_Serializer Instance = new GameStartedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("93bd9d5b-72ee-3ae4-9e6b-2b4bd8c5a8e5");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(GameStartedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((GameStartedEvent)message); }
        public byte[] Serialize(GameStartedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((GameStartedEvent)message); }
        public static void DeserializeFields_Static(GameStartedEvent message, ProtoReader reader)
        {
            bool hasRead_StopTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_StopTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_StopTime) throw new ProtoMissingRequiredFieldException(typeof(GameStartedEvent), 1, "StopTime");
        }
        public static GameStartedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(GameStartedEvent), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new GameStartedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public GameStartedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public GameStartedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// BananaPeelIdleSnapshot: own field StopTime (1).
    /// </summary>
    public class BananaPeelIdleSnapshot_Serializer : IProtoSerializer<BananaPeelIdleSnapshot>
    {
        public static readonly BananaPeelIdleSnapshot_Serializer Instance = new BananaPeelIdleSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("8921f357-cd80-3ba9-90cb-5221dc417fcc");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(BananaPeelIdleSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((BananaPeelIdleSnapshot)message); }
        public byte[] Serialize(BananaPeelIdleSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((BananaPeelIdleSnapshot)message); }
        public static void DeserializeFields_Static(BananaPeelIdleSnapshot message, ProtoReader reader)
        {
            bool hasRead_StopTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_StopTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_StopTime) throw new ProtoMissingRequiredFieldException(typeof(BananaPeelIdleSnapshot), 1, "StopTime");
        }
        public static BananaPeelIdleSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(BananaPeelIdleSnapshot), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new BananaPeelIdleSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public BananaPeelIdleSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public BananaPeelIdleSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CatcherFlyingSnapshot: no own fields.
    /// </summary>
    public class CatcherFlyingSnapshot_Serializer : IProtoSerializer<CatcherFlyingSnapshot>
    {
        public static readonly CatcherFlyingSnapshot_Serializer Instance = new CatcherFlyingSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("3974c466-a6c4-3e6c-a160-0618668be33f");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CatcherFlyingSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CatcherFlyingSnapshot)message); }
        public byte[] Serialize(CatcherFlyingSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CatcherFlyingSnapshot)message); }
        public static void DeserializeFields_Static(CatcherFlyingSnapshot message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static CatcherFlyingSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CatcherFlyingSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CatcherFlyingSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CatcherFlyingSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CatcherFlyingSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CatcherWaitingSnapshot: own field StopTime (1).
    /// </summary>
    public class CatcherWaitingSnapshot_Serializer : IProtoSerializer<CatcherWaitingSnapshot>
    {
        public static readonly CatcherWaitingSnapshot_Serializer Instance = new CatcherWaitingSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("475bf13b-8919-3c36-a6fa-e7923c39bd99");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CatcherWaitingSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CatcherWaitingSnapshot)message); }
        public byte[] Serialize(CatcherWaitingSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CatcherWaitingSnapshot)message); }
        public static void DeserializeFields_Static(CatcherWaitingSnapshot message, ProtoReader reader)
        {
            bool hasRead_StopTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_StopTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_StopTime) throw new ProtoMissingRequiredFieldException(typeof(CatcherWaitingSnapshot), 1, "StopTime");
        }
        public static CatcherWaitingSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(CatcherWaitingSnapshot), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CatcherWaitingSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CatcherWaitingSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CatcherWaitingSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CatcherWaitingStartedEvent: no own fields.
    /// </summary>
    public class CatcherWaitingStartedEvent_Serializer : IProtoSerializer<CatcherWaitingStartedEvent>
    {
        public static readonly CatcherWaitingStartedEvent_Serializer Instance = new CatcherWaitingStartedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("41c811c4-428a-3c36-bcaf-17955aecc430");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CatcherWaitingStartedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CatcherWaitingStartedEvent)message); }
        public byte[] Serialize(CatcherWaitingStartedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CatcherWaitingStartedEvent)message); }
        public static void DeserializeFields_Static(CatcherWaitingStartedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static CatcherWaitingStartedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CatcherWaitingStartedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CatcherWaitingStartedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CatcherWaitingStartedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CatcherWaitingStartedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CatcherCaughtEvent: own field CaughtCharacterId (1).
    /// </summary>
    public class CatcherCaughtEvent_Serializer : IProtoSerializer<CatcherCaughtEvent>
    {
        public static readonly CatcherCaughtEvent_Serializer Instance = new CatcherCaughtEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("6faca6cc-35df-3853-acab-9ddf35451539");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CatcherCaughtEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.CaughtCharacterId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CatcherCaughtEvent)message); }
        public byte[] Serialize(CatcherCaughtEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CatcherCaughtEvent)message); }
        public static void DeserializeFields_Static(CatcherCaughtEvent message, ProtoReader reader)
        {
            bool hasRead_CaughtCharacterId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // CaughtCharacterId
                    {
                        message.CaughtCharacterId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_CaughtCharacterId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_CaughtCharacterId) throw new ProtoMissingRequiredFieldException(typeof(CatcherCaughtEvent), 1, "CaughtCharacterId");
        }
        public static CatcherCaughtEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(CatcherCaughtEvent), 1, "CaughtCharacterId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CatcherCaughtEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CatcherCaughtEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CatcherCaughtEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CheeseBeingEatenSnapshot: own field EaterEntityId (1).
    /// </summary>
    public class CheeseBeingEatenSnapshot_Serializer : IProtoSerializer<CheeseBeingEatenSnapshot>
    {
        public static readonly CheeseBeingEatenSnapshot_Serializer Instance = new CheeseBeingEatenSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("87b37319-27ef-3ff4-9d9f-6ea96d2fdd66");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CheeseBeingEatenSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.EaterEntityId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CheeseBeingEatenSnapshot)message); }
        public byte[] Serialize(CheeseBeingEatenSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CheeseBeingEatenSnapshot)message); }
        public static void DeserializeFields_Static(CheeseBeingEatenSnapshot message, ProtoReader reader)
        {
            bool hasRead_EaterEntityId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // EaterEntityId
                    {
                        message.EaterEntityId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_EaterEntityId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_EaterEntityId) throw new ProtoMissingRequiredFieldException(typeof(CheeseBeingEatenSnapshot), 1, "EaterEntityId");
        }
        public static CheeseBeingEatenSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(CheeseBeingEatenSnapshot), 1, "EaterEntityId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CheeseBeingEatenSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CheeseBeingEatenSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CheeseBeingEatenSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CheeseEatedSnapshot: no own fields.
    /// </summary>
    public class CheeseEatedSnapshot_Serializer : IProtoSerializer<CheeseEatedSnapshot>
    {
        public static readonly CheeseEatedSnapshot_Serializer Instance = new CheeseEatedSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("b3f15896-a67b-3846-9f70-34c9cd67b88e");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CheeseEatedSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CheeseEatedSnapshot)message); }
        public byte[] Serialize(CheeseEatedSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CheeseEatedSnapshot)message); }
        public static void DeserializeFields_Static(CheeseEatedSnapshot message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static CheeseEatedSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CheeseEatedSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CheeseEatedSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CheeseEatedSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CheeseEatedSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CheeseBeingTransportedSnapshot: own field TransporterEntityId (1).
    /// </summary>
    public class CheeseBeingTransportedSnapshot_Serializer : IProtoSerializer<CheeseBeingTransportedSnapshot>
    {
        public static readonly CheeseBeingTransportedSnapshot_Serializer Instance = new CheeseBeingTransportedSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("3af224fa-055c-3933-9fe8-53da34ca4040");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CheeseBeingTransportedSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.TransporterEntityId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CheeseBeingTransportedSnapshot)message); }
        public byte[] Serialize(CheeseBeingTransportedSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CheeseBeingTransportedSnapshot)message); }
        public static void DeserializeFields_Static(CheeseBeingTransportedSnapshot message, ProtoReader reader)
        {
            bool hasRead_TransporterEntityId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // TransporterEntityId
                    {
                        message.TransporterEntityId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_TransporterEntityId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_TransporterEntityId) throw new ProtoMissingRequiredFieldException(typeof(CheeseBeingTransportedSnapshot), 1, "TransporterEntityId");
        }
        public static CheeseBeingTransportedSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(CheeseBeingTransportedSnapshot), 1, "TransporterEntityId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CheeseBeingTransportedSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CheeseBeingTransportedSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CheeseBeingTransportedSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CheeseTransportedSnapshot: no own fields.
    /// </summary>
    public class CheeseTransportedSnapshot_Serializer : IProtoSerializer<CheeseTransportedSnapshot>
    {
        public static readonly CheeseTransportedSnapshot_Serializer Instance = new CheeseTransportedSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("3acbe9b4-843d-379b-8a06-31d1082cae92");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CheeseTransportedSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CheeseTransportedSnapshot)message); }
        public byte[] Serialize(CheeseTransportedSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CheeseTransportedSnapshot)message); }
        public static void DeserializeFields_Static(CheeseTransportedSnapshot message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static CheeseTransportedSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CheeseTransportedSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CheeseTransportedSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CheeseTransportedSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CheeseTransportedSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// LastCheeseTransporterResetEvent: no own fields.
    /// </summary>
    public class LastCheeseTransporterResetEvent_Serializer : IProtoSerializer<LastCheeseTransporterResetEvent>
    {
        public static readonly LastCheeseTransporterResetEvent_Serializer Instance = new LastCheeseTransporterResetEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("a179e65a-6358-3d82-b632-f1236a25a098");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(LastCheeseTransporterResetEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((LastCheeseTransporterResetEvent)message); }
        public byte[] Serialize(LastCheeseTransporterResetEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((LastCheeseTransporterResetEvent)message); }
        public static void DeserializeFields_Static(LastCheeseTransporterResetEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static LastCheeseTransporterResetEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new LastCheeseTransporterResetEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new LastCheeseTransporterResetEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public LastCheeseTransporterResetEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public LastCheeseTransporterResetEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// GluePuddleSnapshot: own field EndTime (1).
    /// </summary>
    public class GluePuddleSnapshot_Serializer : IProtoSerializer<GluePuddleSnapshot>
    {
        public static readonly GluePuddleSnapshot_Serializer Instance = new GluePuddleSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("6b02cb31-ba42-3038-8032-e00c028c1724");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(GluePuddleSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.EndTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((GluePuddleSnapshot)message); }
        public byte[] Serialize(GluePuddleSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((GluePuddleSnapshot)message); }
        public static void DeserializeFields_Static(GluePuddleSnapshot message, ProtoReader reader)
        {
            bool hasRead_EndTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // EndTime
                    {
                        message.EndTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_EndTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_EndTime) throw new ProtoMissingRequiredFieldException(typeof(GluePuddleSnapshot), 1, "EndTime");
        }
        public static GluePuddleSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(GluePuddleSnapshot), 1, "EndTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new GluePuddleSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public GluePuddleSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public GluePuddleSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ItemIdleMotionSnapshot: no own fields.
    /// </summary>
    public class ItemIdleMotionSnapshot_Serializer : IProtoSerializer<ItemIdleMotionSnapshot>
    {
        public static readonly ItemIdleMotionSnapshot_Serializer Instance = new ItemIdleMotionSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("82d2992d-cbf8-373c-9c58-d580de6c4e5b");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ItemIdleMotionSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ItemIdleMotionSnapshot)message); }
        public byte[] Serialize(ItemIdleMotionSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ItemIdleMotionSnapshot)message); }
        public static void DeserializeFields_Static(ItemIdleMotionSnapshot message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static ItemIdleMotionSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new ItemIdleMotionSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ItemIdleMotionSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ItemIdleMotionSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ItemIdleMotionSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ItemFollowMotionSnapshot: own field FollowTargetEntityId (1).
    /// </summary>
    public class ItemFollowMotionSnapshot_Serializer : IProtoSerializer<ItemFollowMotionSnapshot>
    {
        public static readonly ItemFollowMotionSnapshot_Serializer Instance = new ItemFollowMotionSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("70edb86e-bccd-301c-bbb5-ae0811f47087");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ItemFollowMotionSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.FollowTargetEntityId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ItemFollowMotionSnapshot)message); }
        public byte[] Serialize(ItemFollowMotionSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ItemFollowMotionSnapshot)message); }
        public static void DeserializeFields_Static(ItemFollowMotionSnapshot message, ProtoReader reader)
        {
            bool hasRead_FollowTargetEntityId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // FollowTargetEntityId
                    {
                        message.FollowTargetEntityId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_FollowTargetEntityId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_FollowTargetEntityId) throw new ProtoMissingRequiredFieldException(typeof(ItemFollowMotionSnapshot), 1, "FollowTargetEntityId");
        }
        public static ItemFollowMotionSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(ItemFollowMotionSnapshot), 1, "FollowTargetEntityId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ItemFollowMotionSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ItemFollowMotionSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ItemFollowMotionSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ItemLinearMotionSnapshot: own field StopTime (1).
    /// </summary>
    public class ItemLinearMotionSnapshot_Serializer : IProtoSerializer<ItemLinearMotionSnapshot>
    {
        public static readonly ItemLinearMotionSnapshot_Serializer Instance = new ItemLinearMotionSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("5281a273-32e9-3b1c-807c-a5288635f52c");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ItemLinearMotionSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ItemLinearMotionSnapshot)message); }
        public byte[] Serialize(ItemLinearMotionSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ItemLinearMotionSnapshot)message); }
        public static void DeserializeFields_Static(ItemLinearMotionSnapshot message, ProtoReader reader)
        {
            bool hasRead_StopTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_StopTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_StopTime) throw new ProtoMissingRequiredFieldException(typeof(ItemLinearMotionSnapshot), 1, "StopTime");
        }
        public static ItemLinearMotionSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(ItemLinearMotionSnapshot), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ItemLinearMotionSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ItemLinearMotionSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ItemLinearMotionSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ItemMomentumMotionSnapshot: own field Drag (1).
    /// </summary>
    public class ItemMomentumMotionSnapshot_Serializer : IProtoSerializer<ItemMomentumMotionSnapshot>
    {
        public static readonly ItemMomentumMotionSnapshot_Serializer Instance = new ItemMomentumMotionSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("1b20839e-32e7-3ef1-9880-8fe3c402f9d2");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ItemMomentumMotionSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteFloat(1, message.Drag);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ItemMomentumMotionSnapshot)message); }
        public byte[] Serialize(ItemMomentumMotionSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ItemMomentumMotionSnapshot)message); }
        public static void DeserializeFields_Static(ItemMomentumMotionSnapshot message, ProtoReader reader)
        {
            bool hasRead_Drag = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // Drag
                    {
                        message.Drag = field.ToFloat();
                        hasRead_Drag = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_Drag) throw new ProtoMissingRequiredFieldException(typeof(ItemMomentumMotionSnapshot), 1, "Drag");
        }
        public static ItemMomentumMotionSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(ItemMomentumMotionSnapshot), 1, "Drag");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ItemMomentumMotionSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ItemMomentumMotionSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ItemMomentumMotionSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ItemIdleMotionStartedEvent: no own fields.
    /// </summary>
    public class ItemIdleMotionStartedEvent_Serializer : IProtoSerializer<ItemIdleMotionStartedEvent>
    {
        public static readonly ItemIdleMotionStartedEvent_Serializer Instance = new ItemIdleMotionStartedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("ad6f7012-0a93-382c-bff0-789c97e5ad71");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ItemIdleMotionStartedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ItemIdleMotionStartedEvent)message); }
        public byte[] Serialize(ItemIdleMotionStartedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ItemIdleMotionStartedEvent)message); }
        public static void DeserializeFields_Static(ItemIdleMotionStartedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static ItemIdleMotionStartedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new ItemIdleMotionStartedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ItemIdleMotionStartedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ItemIdleMotionStartedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ItemIdleMotionStartedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ItemFollowMotionStartedEvent: own field FollowTargetEntityId (1).
    /// </summary>
    public class ItemFollowMotionStartedEvent_Serializer : IProtoSerializer<ItemFollowMotionStartedEvent>
    {
        public static readonly ItemFollowMotionStartedEvent_Serializer Instance = new ItemFollowMotionStartedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("3e5c958a-a989-3f40-8d17-1c39e512e76e");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ItemFollowMotionStartedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.FollowTargetEntityId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ItemFollowMotionStartedEvent)message); }
        public byte[] Serialize(ItemFollowMotionStartedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ItemFollowMotionStartedEvent)message); }
        public static void DeserializeFields_Static(ItemFollowMotionStartedEvent message, ProtoReader reader)
        {
            bool hasRead_FollowTargetEntityId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // FollowTargetEntityId
                    {
                        message.FollowTargetEntityId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_FollowTargetEntityId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_FollowTargetEntityId) throw new ProtoMissingRequiredFieldException(typeof(ItemFollowMotionStartedEvent), 1, "FollowTargetEntityId");
        }
        public static ItemFollowMotionStartedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(ItemFollowMotionStartedEvent), 1, "FollowTargetEntityId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ItemFollowMotionStartedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ItemFollowMotionStartedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ItemFollowMotionStartedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// SmokeScreenSnapshot: own field StopTime (1).
    /// </summary>
    public class SmokeScreenSnapshot_Serializer : IProtoSerializer<SmokeScreenSnapshot>
    {
        public static readonly SmokeScreenSnapshot_Serializer Instance = new SmokeScreenSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("04bcb394-e3a7-3361-8075-bfcd324194b9");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(SmokeScreenSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((SmokeScreenSnapshot)message); }
        public byte[] Serialize(SmokeScreenSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((SmokeScreenSnapshot)message); }
        public static void DeserializeFields_Static(SmokeScreenSnapshot message, ProtoReader reader)
        {
            bool hasRead_StopTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_StopTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_StopTime) throw new ProtoMissingRequiredFieldException(typeof(SmokeScreenSnapshot), 1, "StopTime");
        }
        public static SmokeScreenSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(SmokeScreenSnapshot), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new SmokeScreenSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SmokeScreenSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SmokeScreenSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// SmokeCountdownStartedEvent: own field StopTime (1).
    /// </summary>
    public class SmokeCountdownStartedEvent_Serializer : IProtoSerializer<SmokeCountdownStartedEvent>
    {
        public static readonly SmokeCountdownStartedEvent_Serializer Instance = new SmokeCountdownStartedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("78e02d5d-cfba-3330-9685-55549e02267f");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(SmokeCountdownStartedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((SmokeCountdownStartedEvent)message); }
        public byte[] Serialize(SmokeCountdownStartedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((SmokeCountdownStartedEvent)message); }
        public static void DeserializeFields_Static(SmokeCountdownStartedEvent message, ProtoReader reader)
        {
            bool hasRead_StopTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_StopTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_StopTime) throw new ProtoMissingRequiredFieldException(typeof(SmokeCountdownStartedEvent), 1, "StopTime");
        }
        public static SmokeCountdownStartedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(SmokeCountdownStartedEvent), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new SmokeCountdownStartedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SmokeCountdownStartedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SmokeCountdownStartedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// SmokeExplodedEvent: no own fields.
    /// </summary>
    public class SmokeExplodedEvent_Serializer : IProtoSerializer<SmokeExplodedEvent>
    {
        public static readonly SmokeExplodedEvent_Serializer Instance = new SmokeExplodedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("0a04028c-31d0-3baf-a521-b285e8aafad7");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(SmokeExplodedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((SmokeExplodedEvent)message); }
        public byte[] Serialize(SmokeExplodedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((SmokeExplodedEvent)message); }
        public static void DeserializeFields_Static(SmokeExplodedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static SmokeExplodedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new SmokeExplodedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new SmokeExplodedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SmokeExplodedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SmokeExplodedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// TimeBombFlyingSnapshot: no own fields.
    /// </summary>
    public class TimeBombFlyingSnapshot_Serializer : IProtoSerializer<TimeBombFlyingSnapshot>
    {
        public static readonly TimeBombFlyingSnapshot_Serializer Instance = new TimeBombFlyingSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("c4ca711b-4080-330b-be3f-9beadc75456e");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(TimeBombFlyingSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((TimeBombFlyingSnapshot)message); }
        public byte[] Serialize(TimeBombFlyingSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((TimeBombFlyingSnapshot)message); }
        public static void DeserializeFields_Static(TimeBombFlyingSnapshot message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static TimeBombFlyingSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new TimeBombFlyingSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new TimeBombFlyingSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public TimeBombFlyingSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public TimeBombFlyingSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// TimeBombWaitingSnapshot: own field StopTime (1).
    /// </summary>
    public class TimeBombWaitingSnapshot_Serializer : IProtoSerializer<TimeBombWaitingSnapshot>
    {
        public static readonly TimeBombWaitingSnapshot_Serializer Instance = new TimeBombWaitingSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("8c5e7a62-ca5b-37a9-84da-95ec631df89a");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(TimeBombWaitingSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((TimeBombWaitingSnapshot)message); }
        public byte[] Serialize(TimeBombWaitingSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((TimeBombWaitingSnapshot)message); }
        public static void DeserializeFields_Static(TimeBombWaitingSnapshot message, ProtoReader reader)
        {
            bool hasRead_StopTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_StopTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_StopTime) throw new ProtoMissingRequiredFieldException(typeof(TimeBombWaitingSnapshot), 1, "StopTime");
        }
        public static TimeBombWaitingSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(TimeBombWaitingSnapshot), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new TimeBombWaitingSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public TimeBombWaitingSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public TimeBombWaitingSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// TimeBombWaitingStartedEvent: own field StopTime (1).
    /// </summary>
    public class TimeBombWaitingStartedEvent_Serializer : IProtoSerializer<TimeBombWaitingStartedEvent>
    {
        public static readonly TimeBombWaitingStartedEvent_Serializer Instance = new TimeBombWaitingStartedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("908c22f6-48ea-3fda-982c-e67148f8a7b4");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(TimeBombWaitingStartedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((TimeBombWaitingStartedEvent)message); }
        public byte[] Serialize(TimeBombWaitingStartedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((TimeBombWaitingStartedEvent)message); }
        public static void DeserializeFields_Static(TimeBombWaitingStartedEvent message, ProtoReader reader)
        {
            bool hasRead_StopTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_StopTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_StopTime) throw new ProtoMissingRequiredFieldException(typeof(TimeBombWaitingStartedEvent), 1, "StopTime");
        }
        public static TimeBombWaitingStartedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(TimeBombWaitingStartedEvent), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new TimeBombWaitingStartedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public TimeBombWaitingStartedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public TimeBombWaitingStartedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// TimeBombExplodedEvent: own field TransporterEntityId (1).
    /// </summary>
    public class TimeBombExplodedEvent_Serializer : IProtoSerializer<TimeBombExplodedEvent>
    {
        public static readonly TimeBombExplodedEvent_Serializer Instance = new TimeBombExplodedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("4330db62-56eb-3a7d-8750-6910474a9a1a");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(TimeBombExplodedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            if (message.TransporterEntityId != null) writer.WriteUInt32(1, message.TransporterEntityId.Value, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((TimeBombExplodedEvent)message); }
        public byte[] Serialize(TimeBombExplodedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((TimeBombExplodedEvent)message); }
        public static void DeserializeFields_Static(TimeBombExplodedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // TransporterEntityId
                    {
                        message.TransporterEntityId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static TimeBombExplodedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new TimeBombExplodedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new TimeBombExplodedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public TimeBombExplodedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public TimeBombExplodedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// TireReleasingSnapshot: own field StopTime (1).
    /// </summary>
    public class TireReleasingSnapshot_Serializer : IProtoSerializer<TireReleasingSnapshot>
    {
        public static readonly TireReleasingSnapshot_Serializer Instance = new TireReleasingSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("5f213477-03f2-302f-a3a5-af41e374cabb");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(TireReleasingSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((TireReleasingSnapshot)message); }
        public byte[] Serialize(TireReleasingSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((TireReleasingSnapshot)message); }
        public static void DeserializeFields_Static(TireReleasingSnapshot message, ProtoReader reader)
        {
            bool hasRead_StopTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_StopTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_StopTime) throw new ProtoMissingRequiredFieldException(typeof(TireReleasingSnapshot), 1, "StopTime");
        }
        public static TireReleasingSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(TireReleasingSnapshot), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new TireReleasingSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public TireReleasingSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public TireReleasingSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// TireExplosionEvent: own field TargetEntityId (1).
    /// </summary>
    public class TireExplosionEvent_Serializer : IProtoSerializer<TireExplosionEvent>
    {
        public static readonly TireExplosionEvent_Serializer Instance = new TireExplosionEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("bb737376-7ea5-3d3d-93a9-6e650438ba3f");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(TireExplosionEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.TargetEntityId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((TireExplosionEvent)message); }
        public byte[] Serialize(TireExplosionEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((TireExplosionEvent)message); }
        public static void DeserializeFields_Static(TireExplosionEvent message, ProtoReader reader)
        {
            bool hasRead_TargetEntityId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // TargetEntityId
                    {
                        message.TargetEntityId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_TargetEntityId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_TargetEntityId) throw new ProtoMissingRequiredFieldException(typeof(TireExplosionEvent), 1, "TargetEntityId");
        }
        public static TireExplosionEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(TireExplosionEvent), 1, "TargetEntityId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new TireExplosionEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public TireExplosionEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public TireExplosionEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// Heartbeat: no own fields.
    /// </summary>
    public class Heartbeat_Serializer : IProtoSerializer<Heartbeat>
    {
        public static readonly Heartbeat_Serializer Instance = new Heartbeat_Serializer();
        public static readonly Guid MetaId_Static = new Guid("2a6a0e95-08c9-35a2-9740-bd869e42fd6d");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(Heartbeat message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((Heartbeat)message); }
        public byte[] Serialize(Heartbeat message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((Heartbeat)message); }
        public static void DeserializeFields_Static(Heartbeat message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static Heartbeat Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new Heartbeat();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new Heartbeat();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public Heartbeat Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public Heartbeat Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// HeartbeatAck: no own fields.
    /// </summary>
    public class HeartbeatAck_Serializer : IProtoSerializer<HeartbeatAck>
    {
        public static readonly HeartbeatAck_Serializer Instance = new HeartbeatAck_Serializer();
        public static readonly Guid MetaId_Static = new Guid("33cf1613-3b65-359a-84a3-b6f89adb7298");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(HeartbeatAck message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((HeartbeatAck)message); }
        public byte[] Serialize(HeartbeatAck message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((HeartbeatAck)message); }
        public static void DeserializeFields_Static(HeartbeatAck message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static HeartbeatAck Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new HeartbeatAck();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new HeartbeatAck();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public HeartbeatAck Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public HeartbeatAck Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CharacterManagerSnapshot: own field CharacterEntityId (1).
    /// </summary>
    public class CharacterManagerSnapshot_Serializer : IProtoSerializer<CharacterManagerSnapshot>
    {
        public static readonly CharacterManagerSnapshot_Serializer Instance = new CharacterManagerSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("ac2b71d3-5752-3a21-afaf-90b68255b16a");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CharacterManagerSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.CharacterEntityId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CharacterManagerSnapshot)message); }
        public byte[] Serialize(CharacterManagerSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CharacterManagerSnapshot)message); }
        public static void DeserializeFields_Static(CharacterManagerSnapshot message, ProtoReader reader)
        {
            bool hasRead_CharacterEntityId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // CharacterEntityId
                    {
                        message.CharacterEntityId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_CharacterEntityId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_CharacterEntityId) throw new ProtoMissingRequiredFieldException(typeof(CharacterManagerSnapshot), 1, "CharacterEntityId");
        }
        public static CharacterManagerSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(CharacterManagerSnapshot), 1, "CharacterEntityId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CharacterManagerSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CharacterManagerSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CharacterManagerSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CharacterSpawnedEvent: own field CharacterEntityId (1).
    /// </summary>
    public class CharacterSpawnedEvent_Serializer : IProtoSerializer<CharacterSpawnedEvent>
    {
        public static readonly CharacterSpawnedEvent_Serializer Instance = new CharacterSpawnedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("e1b385bd-2cc0-300c-811f-e8f70b697b63");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CharacterSpawnedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.CharacterEntityId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CharacterSpawnedEvent)message); }
        public byte[] Serialize(CharacterSpawnedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CharacterSpawnedEvent)message); }
        public static void DeserializeFields_Static(CharacterSpawnedEvent message, ProtoReader reader)
        {
            bool hasRead_CharacterEntityId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // CharacterEntityId
                    {
                        message.CharacterEntityId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_CharacterEntityId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_CharacterEntityId) throw new ProtoMissingRequiredFieldException(typeof(CharacterSpawnedEvent), 1, "CharacterEntityId");
        }
        public static CharacterSpawnedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(CharacterSpawnedEvent), 1, "CharacterEntityId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CharacterSpawnedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CharacterSpawnedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CharacterSpawnedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ConnectingSnapshot: no own fields.
    /// </summary>
    public class ConnectingSnapshot_Serializer : IProtoSerializer<ConnectingSnapshot>
    {
        public static readonly ConnectingSnapshot_Serializer Instance = new ConnectingSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("5740f5a1-91d0-365c-a99e-2f6c206e9b0f");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ConnectingSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ConnectingSnapshot)message); }
        public byte[] Serialize(ConnectingSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ConnectingSnapshot)message); }
        public static void DeserializeFields_Static(ConnectingSnapshot message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static ConnectingSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new ConnectingSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ConnectingSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ConnectingSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ConnectingSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ConnectedSnapshot: no own fields.
    /// </summary>
    public class ConnectedSnapshot_Serializer : IProtoSerializer<ConnectedSnapshot>
    {
        public static readonly ConnectedSnapshot_Serializer Instance = new ConnectedSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("189b45fd-3c1b-3002-9995-eb2edfda427c");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ConnectedSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ConnectedSnapshot)message); }
        public byte[] Serialize(ConnectedSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ConnectedSnapshot)message); }
        public static void DeserializeFields_Static(ConnectedSnapshot message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static ConnectedSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new ConnectedSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ConnectedSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ConnectedSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ConnectedSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// DisconnectedSnapshot: no own fields.
    /// </summary>
    public class DisconnectedSnapshot_Serializer : IProtoSerializer<DisconnectedSnapshot>
    {
        public static readonly DisconnectedSnapshot_Serializer Instance = new DisconnectedSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("fe3aa449-7a76-31e4-b85d-d358a1b1205c");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(DisconnectedSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((DisconnectedSnapshot)message); }
        public byte[] Serialize(DisconnectedSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((DisconnectedSnapshot)message); }
        public static void DeserializeFields_Static(DisconnectedSnapshot message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static DisconnectedSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new DisconnectedSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new DisconnectedSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DisconnectedSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DisconnectedSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// PlayerConnectCommand: no own fields.
    /// </summary>
    public class PlayerConnectCommand_Serializer : IProtoSerializer<PlayerConnectCommand>
    {
        public static readonly PlayerConnectCommand_Serializer Instance = new PlayerConnectCommand_Serializer();
        public static readonly Guid MetaId_Static = new Guid("a52d16b9-5179-376e-99dd-cc62544d8cc5");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(PlayerConnectCommand message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((PlayerConnectCommand)message); }
        public byte[] Serialize(PlayerConnectCommand message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((PlayerConnectCommand)message); }
        public static void DeserializeFields_Static(PlayerConnectCommand message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static PlayerConnectCommand Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new PlayerConnectCommand();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new PlayerConnectCommand();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public PlayerConnectCommand Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public PlayerConnectCommand Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// PlayerDisconnectCommand: no own fields.
    /// </summary>
    public class PlayerDisconnectCommand_Serializer : IProtoSerializer<PlayerDisconnectCommand>
    {
        public static readonly PlayerDisconnectCommand_Serializer Instance = new PlayerDisconnectCommand_Serializer();
        public static readonly Guid MetaId_Static = new Guid("e11d570c-0d0c-3d33-922a-b037def7c820");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(PlayerDisconnectCommand message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((PlayerDisconnectCommand)message); }
        public byte[] Serialize(PlayerDisconnectCommand message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((PlayerDisconnectCommand)message); }
        public static void DeserializeFields_Static(PlayerDisconnectCommand message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static PlayerDisconnectCommand Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new PlayerDisconnectCommand();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new PlayerDisconnectCommand();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public PlayerDisconnectCommand Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public PlayerDisconnectCommand Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// PlayerConnectedEvent: no own fields.
    /// </summary>
    public class PlayerConnectedEvent_Serializer : IProtoSerializer<PlayerConnectedEvent>
    {
        public static readonly PlayerConnectedEvent_Serializer Instance = new PlayerConnectedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("bcd8a00e-6cce-3981-be49-6c6259db9b01");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(PlayerConnectedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((PlayerConnectedEvent)message); }
        public byte[] Serialize(PlayerConnectedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((PlayerConnectedEvent)message); }
        public static void DeserializeFields_Static(PlayerConnectedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static PlayerConnectedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new PlayerConnectedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new PlayerConnectedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public PlayerConnectedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public PlayerConnectedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// PlayerDisconnectedEvent: no own fields.
    /// </summary>
    public class PlayerDisconnectedEvent_Serializer : IProtoSerializer<PlayerDisconnectedEvent>
    {
        public static readonly PlayerDisconnectedEvent_Serializer Instance = new PlayerDisconnectedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("c059a6f3-f54d-3d8a-8208-18a4aef8f66d");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(PlayerDisconnectedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((PlayerDisconnectedEvent)message); }
        public byte[] Serialize(PlayerDisconnectedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((PlayerDisconnectedEvent)message); }
        public static void DeserializeFields_Static(PlayerDisconnectedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static PlayerDisconnectedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new PlayerDisconnectedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new PlayerDisconnectedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public PlayerDisconnectedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public PlayerDisconnectedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// TeamScoreChangedEvent: own field IsCat (1).
    /// </summary>
    public class TeamScoreChangedEvent_Serializer : IProtoSerializer<TeamScoreChangedEvent>
    {
        public static readonly TeamScoreChangedEvent_Serializer Instance = new TeamScoreChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("d9020fa3-c570-3218-b51d-a442098a474c");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(TeamScoreChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBool(1, message.IsCat);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((TeamScoreChangedEvent)message); }
        public byte[] Serialize(TeamScoreChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((TeamScoreChangedEvent)message); }
        public static void DeserializeFields_Static(TeamScoreChangedEvent message, ProtoReader reader)
        {
            bool hasRead_IsCat = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // IsCat
                    {
                        message.IsCat = field.ToBool();
                        hasRead_IsCat = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_IsCat) throw new ProtoMissingRequiredFieldException(typeof(TeamScoreChangedEvent), 1, "IsCat");
        }
        public static TeamScoreChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(TeamScoreChangedEvent), 1, "IsCat");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new TeamScoreChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public TeamScoreChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public TeamScoreChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// EntityRemovedEvent: own field EntityId (1).
    /// </summary>
    public class EntityRemovedEvent_Serializer : IProtoSerializer<EntityRemovedEvent>
    {
        public static readonly EntityRemovedEvent_Serializer Instance = new EntityRemovedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("e2c9b5b2-dc55-35dd-913f-3e3adbfc613f");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(EntityRemovedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.EntityId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((EntityRemovedEvent)message); }
        public byte[] Serialize(EntityRemovedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((EntityRemovedEvent)message); }
        public static void DeserializeFields_Static(EntityRemovedEvent message, ProtoReader reader)
        {
            bool hasRead_EntityId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // EntityId
                    {
                        message.EntityId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_EntityId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_EntityId) throw new ProtoMissingRequiredFieldException(typeof(EntityRemovedEvent), 1, "EntityId");
        }
        public static EntityRemovedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(EntityRemovedEvent), 1, "EntityId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new EntityRemovedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public EntityRemovedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public EntityRemovedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CheeseAutoSpawnedEvent: no own fields.
    /// </summary>
    public class CheeseAutoSpawnedEvent_Serializer : IProtoSerializer<CheeseAutoSpawnedEvent>
    {
        public static readonly CheeseAutoSpawnedEvent_Serializer Instance = new CheeseAutoSpawnedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("02e5cc5f-b2b2-35e2-9877-7c03bb29bc88");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CheeseAutoSpawnedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CheeseAutoSpawnedEvent)message); }
        public byte[] Serialize(CheeseAutoSpawnedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CheeseAutoSpawnedEvent)message); }
        public static void DeserializeFields_Static(CheeseAutoSpawnedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static CheeseAutoSpawnedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CheeseAutoSpawnedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CheeseAutoSpawnedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CheeseAutoSpawnedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CheeseAutoSpawnedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CheeseManualSpawnedEvent: no own fields.
    /// </summary>
    public class CheeseManualSpawnedEvent_Serializer : IProtoSerializer<CheeseManualSpawnedEvent>
    {
        public static readonly CheeseManualSpawnedEvent_Serializer Instance = new CheeseManualSpawnedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("1e4c3bec-492d-3a15-821a-048076671310");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CheeseManualSpawnedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CheeseManualSpawnedEvent)message); }
        public byte[] Serialize(CheeseManualSpawnedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CheeseManualSpawnedEvent)message); }
        public static void DeserializeFields_Static(CheeseManualSpawnedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static CheeseManualSpawnedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CheeseManualSpawnedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CheeseManualSpawnedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CheeseManualSpawnedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CheeseManualSpawnedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// DoorClosedSnapshot: no own fields.
    /// </summary>
    public class DoorClosedSnapshot_Serializer : IProtoSerializer<DoorClosedSnapshot>
    {
        public static readonly DoorClosedSnapshot_Serializer Instance = new DoorClosedSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("242a6b1e-caa2-33e1-b178-dbb174e99dba");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(DoorClosedSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((DoorClosedSnapshot)message); }
        public byte[] Serialize(DoorClosedSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((DoorClosedSnapshot)message); }
        public static void DeserializeFields_Static(DoorClosedSnapshot message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static DoorClosedSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new DoorClosedSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new DoorClosedSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DoorClosedSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DoorClosedSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// DoorOpenSnapshot: own field StopTime (1).
    /// </summary>
    public class DoorOpenSnapshot_Serializer : IProtoSerializer<DoorOpenSnapshot>
    {
        public static readonly DoorOpenSnapshot_Serializer Instance = new DoorOpenSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("90461b57-1e62-3075-8572-e07cab7c97d0");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(DoorOpenSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((DoorOpenSnapshot)message); }
        public byte[] Serialize(DoorOpenSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((DoorOpenSnapshot)message); }
        public static void DeserializeFields_Static(DoorOpenSnapshot message, ProtoReader reader)
        {
            bool hasRead_StopTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_StopTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_StopTime) throw new ProtoMissingRequiredFieldException(typeof(DoorOpenSnapshot), 1, "StopTime");
        }
        public static DoorOpenSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(DoorOpenSnapshot), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new DoorOpenSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DoorOpenSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DoorOpenSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// DoorLockedSnapshot: own field StopTime (1).
    /// </summary>
    public class DoorLockedSnapshot_Serializer : IProtoSerializer<DoorLockedSnapshot>
    {
        public static readonly DoorLockedSnapshot_Serializer Instance = new DoorLockedSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("3996d100-bc93-3a15-96f8-7fb38b690d05");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(DoorLockedSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((DoorLockedSnapshot)message); }
        public byte[] Serialize(DoorLockedSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((DoorLockedSnapshot)message); }
        public static void DeserializeFields_Static(DoorLockedSnapshot message, ProtoReader reader)
        {
            bool hasRead_StopTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_StopTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_StopTime) throw new ProtoMissingRequiredFieldException(typeof(DoorLockedSnapshot), 1, "StopTime");
        }
        public static DoorLockedSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(DoorLockedSnapshot), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new DoorLockedSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DoorLockedSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DoorLockedSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// DoorOpenedEvent: own field StopTime (1).
    /// </summary>
    public class DoorOpenedEvent_Serializer : IProtoSerializer<DoorOpenedEvent>
    {
        public static readonly DoorOpenedEvent_Serializer Instance = new DoorOpenedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("3de1c13d-c623-3def-9d75-224769f464e0");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(DoorOpenedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((DoorOpenedEvent)message); }
        public byte[] Serialize(DoorOpenedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((DoorOpenedEvent)message); }
        public static void DeserializeFields_Static(DoorOpenedEvent message, ProtoReader reader)
        {
            bool hasRead_StopTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_StopTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_StopTime) throw new ProtoMissingRequiredFieldException(typeof(DoorOpenedEvent), 1, "StopTime");
        }
        public static DoorOpenedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(DoorOpenedEvent), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new DoorOpenedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DoorOpenedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DoorOpenedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// DoorLockedEvent: own field StopTime (1).
    /// </summary>
    public class DoorLockedEvent_Serializer : IProtoSerializer<DoorLockedEvent>
    {
        public static readonly DoorLockedEvent_Serializer Instance = new DoorLockedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("6a326114-502f-3df4-beb5-1ce8e47252f2");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(DoorLockedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((DoorLockedEvent)message); }
        public byte[] Serialize(DoorLockedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((DoorLockedEvent)message); }
        public static void DeserializeFields_Static(DoorLockedEvent message, ProtoReader reader)
        {
            bool hasRead_StopTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_StopTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_StopTime) throw new ProtoMissingRequiredFieldException(typeof(DoorLockedEvent), 1, "StopTime");
        }
        public static DoorLockedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(DoorLockedEvent), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new DoorLockedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DoorLockedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DoorLockedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// DoorUnlockedEvent: no own fields.
    /// </summary>
    public class DoorUnlockedEvent_Serializer : IProtoSerializer<DoorUnlockedEvent>
    {
        public static readonly DoorUnlockedEvent_Serializer Instance = new DoorUnlockedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("b04c31ee-af16-33ff-9efe-67078af9ac55");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(DoorUnlockedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((DoorUnlockedEvent)message); }
        public byte[] Serialize(DoorUnlockedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((DoorUnlockedEvent)message); }
        public static void DeserializeFields_Static(DoorUnlockedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static DoorUnlockedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new DoorUnlockedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new DoorUnlockedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DoorUnlockedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DoorUnlockedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// SPPotionFullSpawnedEvent: no own fields.
    /// </summary>
    public class SPPotionFullSpawnedEvent_Serializer : IProtoSerializer<SPPotionFullSpawnedEvent>
    {
        public static readonly SPPotionFullSpawnedEvent_Serializer Instance = new SPPotionFullSpawnedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("2fb6eecf-38d9-3dba-a9ab-71514f27a397");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(SPPotionFullSpawnedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((SPPotionFullSpawnedEvent)message); }
        public byte[] Serialize(SPPotionFullSpawnedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((SPPotionFullSpawnedEvent)message); }
        public static void DeserializeFields_Static(SPPotionFullSpawnedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static SPPotionFullSpawnedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new SPPotionFullSpawnedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new SPPotionFullSpawnedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SPPotionFullSpawnedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SPPotionFullSpawnedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// SPPotionSpawnedEvent: no own fields.
    /// </summary>
    public class SPPotionSpawnedEvent_Serializer : IProtoSerializer<SPPotionSpawnedEvent>
    {
        public static readonly SPPotionSpawnedEvent_Serializer Instance = new SPPotionSpawnedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("1b7966c3-6dee-36d3-a0ca-0206580a27c3");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(SPPotionSpawnedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((SPPotionSpawnedEvent)message); }
        public byte[] Serialize(SPPotionSpawnedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((SPPotionSpawnedEvent)message); }
        public static void DeserializeFields_Static(SPPotionSpawnedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static SPPotionSpawnedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new SPPotionSpawnedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new SPPotionSpawnedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SPPotionSpawnedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SPPotionSpawnedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// NotBeingDrivenSnapshot: own field LastDriverEntityId (1).
    /// </summary>
    public class NotBeingDrivenSnapshot_Serializer : IProtoSerializer<NotBeingDrivenSnapshot>
    {
        public static readonly NotBeingDrivenSnapshot_Serializer Instance = new NotBeingDrivenSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("332765fd-1ff8-3e45-9ba7-8ff1384b028b");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(NotBeingDrivenSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            if (message.LastDriverEntityId != null) writer.WriteUInt32(1, message.LastDriverEntityId.Value, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((NotBeingDrivenSnapshot)message); }
        public byte[] Serialize(NotBeingDrivenSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((NotBeingDrivenSnapshot)message); }
        public static void DeserializeFields_Static(NotBeingDrivenSnapshot message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // LastDriverEntityId
                    {
                        message.LastDriverEntityId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static NotBeingDrivenSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new NotBeingDrivenSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new NotBeingDrivenSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public NotBeingDrivenSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public NotBeingDrivenSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// BeingDrivenSnapshot: own field DriverEntityId (1).
    /// </summary>
    public class BeingDrivenSnapshot_Serializer : IProtoSerializer<BeingDrivenSnapshot>
    {
        public static readonly BeingDrivenSnapshot_Serializer Instance = new BeingDrivenSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("d3ca8cba-84a6-321d-a0fe-2c2fe7693e2b");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(BeingDrivenSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.DriverEntityId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((BeingDrivenSnapshot)message); }
        public byte[] Serialize(BeingDrivenSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((BeingDrivenSnapshot)message); }
        public static void DeserializeFields_Static(BeingDrivenSnapshot message, ProtoReader reader)
        {
            bool hasRead_DriverEntityId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // DriverEntityId
                    {
                        message.DriverEntityId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_DriverEntityId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_DriverEntityId) throw new ProtoMissingRequiredFieldException(typeof(BeingDrivenSnapshot), 1, "DriverEntityId");
        }
        public static BeingDrivenSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(BeingDrivenSnapshot), 1, "DriverEntityId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new BeingDrivenSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public BeingDrivenSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public BeingDrivenSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// DriverLeftVehicleEvent: no own fields.
    /// </summary>
    public class DriverLeftVehicleEvent_Serializer : IProtoSerializer<DriverLeftVehicleEvent>
    {
        public static readonly DriverLeftVehicleEvent_Serializer Instance = new DriverLeftVehicleEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("6482e737-746a-3f74-8873-a93df56cb97d");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(DriverLeftVehicleEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((DriverLeftVehicleEvent)message); }
        public byte[] Serialize(DriverLeftVehicleEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((DriverLeftVehicleEvent)message); }
        public static void DeserializeFields_Static(DriverLeftVehicleEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static DriverLeftVehicleEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new DriverLeftVehicleEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new DriverLeftVehicleEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DriverLeftVehicleEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DriverLeftVehicleEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// VehicleIdleMotionSnapshot: no own fields.
    /// </summary>
    public class VehicleIdleMotionSnapshot_Serializer : IProtoSerializer<VehicleIdleMotionSnapshot>
    {
        public static readonly VehicleIdleMotionSnapshot_Serializer Instance = new VehicleIdleMotionSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("db81f145-632f-319d-bddd-4d545e112dc5");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(VehicleIdleMotionSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((VehicleIdleMotionSnapshot)message); }
        public byte[] Serialize(VehicleIdleMotionSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((VehicleIdleMotionSnapshot)message); }
        public static void DeserializeFields_Static(VehicleIdleMotionSnapshot message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static VehicleIdleMotionSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new VehicleIdleMotionSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new VehicleIdleMotionSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public VehicleIdleMotionSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public VehicleIdleMotionSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// VehicleIdleMotionStartedEvent: no own fields.
    /// </summary>
    public class VehicleIdleMotionStartedEvent_Serializer : IProtoSerializer<VehicleIdleMotionStartedEvent>
    {
        public static readonly VehicleIdleMotionStartedEvent_Serializer Instance = new VehicleIdleMotionStartedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("d89d1db8-bb61-3328-95df-e8498134e9df");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(VehicleIdleMotionStartedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((VehicleIdleMotionStartedEvent)message); }
        public byte[] Serialize(VehicleIdleMotionStartedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((VehicleIdleMotionStartedEvent)message); }
        public static void DeserializeFields_Static(VehicleIdleMotionStartedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static VehicleIdleMotionStartedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new VehicleIdleMotionStartedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new VehicleIdleMotionStartedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public VehicleIdleMotionStartedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public VehicleIdleMotionStartedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// VehicleMomentumMotionStartedEvent: no own fields.
    /// </summary>
    public class VehicleMomentumMotionStartedEvent_Serializer : IProtoSerializer<VehicleMomentumMotionStartedEvent>
    {
        public static readonly VehicleMomentumMotionStartedEvent_Serializer Instance = new VehicleMomentumMotionStartedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("fc995247-4ed7-331d-b132-37de7a0b88e6");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(VehicleMomentumMotionStartedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((VehicleMomentumMotionStartedEvent)message); }
        public byte[] Serialize(VehicleMomentumMotionStartedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((VehicleMomentumMotionStartedEvent)message); }
        public static void DeserializeFields_Static(VehicleMomentumMotionStartedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static VehicleMomentumMotionStartedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new VehicleMomentumMotionStartedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new VehicleMomentumMotionStartedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public VehicleMomentumMotionStartedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public VehicleMomentumMotionStartedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// NoExposureEvent: own field StopTime (1).
    /// </summary>
    public class NoExposureEvent_Serializer : IProtoSerializer<NoExposureEvent>
    {
        public static readonly NoExposureEvent_Serializer Instance = new NoExposureEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("b19cf44d-0793-3e45-8589-4dce6849c378");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(NoExposureEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((NoExposureEvent)message); }
        public byte[] Serialize(NoExposureEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((NoExposureEvent)message); }
        public static void DeserializeFields_Static(NoExposureEvent message, ProtoReader reader)
        {
            bool hasRead_StopTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_StopTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_StopTime) throw new ProtoMissingRequiredFieldException(typeof(NoExposureEvent), 1, "StopTime");
        }
        public static NoExposureEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(NoExposureEvent), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new NoExposureEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public NoExposureEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public NoExposureEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ExposureEvent: own field StopTime (1).
    /// </summary>
    public class ExposureEvent_Serializer : IProtoSerializer<ExposureEvent>
    {
        public static readonly ExposureEvent_Serializer Instance = new ExposureEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("095f3f3a-4915-3948-8d09-3732c72f14ef");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ExposureEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ExposureEvent)message); }
        public byte[] Serialize(ExposureEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ExposureEvent)message); }
        public static void DeserializeFields_Static(ExposureEvent message, ProtoReader reader)
        {
            bool hasRead_StopTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_StopTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_StopTime) throw new ProtoMissingRequiredFieldException(typeof(ExposureEvent), 1, "StopTime");
        }
        public static ExposureEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(ExposureEvent), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ExposureEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ExposureEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ExposureEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// SkillSnapshot: no own fields.
    /// </summary>
    public class SkillSnapshot_Serializer : IProtoSerializer<SkillSnapshot>
    {
        public static readonly SkillSnapshot_Serializer Instance = new SkillSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("9f844937-8a82-3f48-aeb0-c19aa528847d");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(SkillSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((SkillSnapshot)message); }
        public byte[] Serialize(SkillSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((SkillSnapshot)message); }
        public static void DeserializeFields_Static(SkillSnapshot message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static SkillSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new SkillSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new SkillSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SkillSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SkillSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// UseSkillCommand: no own fields.
    /// </summary>
    public class UseSkillCommand_Serializer : IProtoSerializer<UseSkillCommand>
    {
        public static readonly UseSkillCommand_Serializer Instance = new UseSkillCommand_Serializer();
        public static readonly Guid MetaId_Static = new Guid("d9b83048-555a-36ca-bda4-4be6f8c7df34");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(UseSkillCommand message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((UseSkillCommand)message); }
        public byte[] Serialize(UseSkillCommand message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((UseSkillCommand)message); }
        public static void DeserializeFields_Static(UseSkillCommand message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static UseSkillCommand Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new UseSkillCommand();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new UseSkillCommand();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public UseSkillCommand Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public UseSkillCommand Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// AbortSkillCommand: no own fields.
    /// </summary>
    public class AbortSkillCommand_Serializer : IProtoSerializer<AbortSkillCommand>
    {
        public static readonly AbortSkillCommand_Serializer Instance = new AbortSkillCommand_Serializer();
        public static readonly Guid MetaId_Static = new Guid("0a966de8-4c14-31fd-9422-5005478f1ba6");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(AbortSkillCommand message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((AbortSkillCommand)message); }
        public byte[] Serialize(AbortSkillCommand message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((AbortSkillCommand)message); }
        public static void DeserializeFields_Static(AbortSkillCommand message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static AbortSkillCommand Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new AbortSkillCommand();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new AbortSkillCommand();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public AbortSkillCommand Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public AbortSkillCommand Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// SkillPreparingStartedEvent: own field StopTime (1).
    /// </summary>
    public class SkillPreparingStartedEvent_Serializer : IProtoSerializer<SkillPreparingStartedEvent>
    {
        public static readonly SkillPreparingStartedEvent_Serializer Instance = new SkillPreparingStartedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("669b4dc0-99ba-3758-9e69-aef4cfcd613a");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(SkillPreparingStartedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((SkillPreparingStartedEvent)message); }
        public byte[] Serialize(SkillPreparingStartedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((SkillPreparingStartedEvent)message); }
        public static void DeserializeFields_Static(SkillPreparingStartedEvent message, ProtoReader reader)
        {
            bool hasRead_StopTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_StopTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_StopTime) throw new ProtoMissingRequiredFieldException(typeof(SkillPreparingStartedEvent), 1, "StopTime");
        }
        public static SkillPreparingStartedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(SkillPreparingStartedEvent), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new SkillPreparingStartedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SkillPreparingStartedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SkillPreparingStartedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// SkillReleasingStartedEvent: own field StopTime (1).
    /// </summary>
    public class SkillReleasingStartedEvent_Serializer : IProtoSerializer<SkillReleasingStartedEvent>
    {
        public static readonly SkillReleasingStartedEvent_Serializer Instance = new SkillReleasingStartedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("7595d022-3cca-3d62-b8d2-2375e0c8dca5");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(SkillReleasingStartedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            if (message.StopTime != null) writer.WriteUInt32(1, message.StopTime.Value, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((SkillReleasingStartedEvent)message); }
        public byte[] Serialize(SkillReleasingStartedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((SkillReleasingStartedEvent)message); }
        public static void DeserializeFields_Static(SkillReleasingStartedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static SkillReleasingStartedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new SkillReleasingStartedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new SkillReleasingStartedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SkillReleasingStartedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SkillReleasingStartedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// SkillCooldownStartedEvent: own field StopTime (1).
    /// </summary>
    public class SkillCooldownStartedEvent_Serializer : IProtoSerializer<SkillCooldownStartedEvent>
    {
        public static readonly SkillCooldownStartedEvent_Serializer Instance = new SkillCooldownStartedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("983f7a03-ae35-3d4f-b99f-2e6d9361d897");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(SkillCooldownStartedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((SkillCooldownStartedEvent)message); }
        public byte[] Serialize(SkillCooldownStartedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((SkillCooldownStartedEvent)message); }
        public static void DeserializeFields_Static(SkillCooldownStartedEvent message, ProtoReader reader)
        {
            bool hasRead_StopTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // StopTime
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_StopTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_StopTime) throw new ProtoMissingRequiredFieldException(typeof(SkillCooldownStartedEvent), 1, "StopTime");
        }
        public static SkillCooldownStartedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(SkillCooldownStartedEvent), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new SkillCooldownStartedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SkillCooldownStartedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SkillCooldownStartedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// SkillCooldownCompletedEvent: no own fields.
    /// </summary>
    public class SkillCooldownCompletedEvent_Serializer : IProtoSerializer<SkillCooldownCompletedEvent>
    {
        public static readonly SkillCooldownCompletedEvent_Serializer Instance = new SkillCooldownCompletedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("748f7032-837b-39d5-a4ec-5d35eb099e03");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(SkillCooldownCompletedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((SkillCooldownCompletedEvent)message); }
        public byte[] Serialize(SkillCooldownCompletedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((SkillCooldownCompletedEvent)message); }
        public static void DeserializeFields_Static(SkillCooldownCompletedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static SkillCooldownCompletedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new SkillCooldownCompletedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new SkillCooldownCompletedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SkillCooldownCompletedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SkillCooldownCompletedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ChangableBooleanPropertyCancelChangedEvent: own field ModifierId (1).
    /// </summary>
    public class ChangableBooleanPropertyCancelChangedEvent_Serializer : IProtoSerializer<ChangableBooleanPropertyCancelChangedEvent>
    {
        public static readonly ChangableBooleanPropertyCancelChangedEvent_Serializer Instance = new ChangableBooleanPropertyCancelChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("2d100903-9178-38e6-972f-d992b6dcb8e7");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ChangableBooleanPropertyCancelChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.ModifierId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ChangableBooleanPropertyCancelChangedEvent)message); }
        public byte[] Serialize(ChangableBooleanPropertyCancelChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ChangableBooleanPropertyCancelChangedEvent)message); }
        public static void DeserializeFields_Static(ChangableBooleanPropertyCancelChangedEvent message, ProtoReader reader)
        {
            bool hasRead_ModifierId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // ModifierId
                    {
                        message.ModifierId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_ModifierId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_ModifierId) throw new ProtoMissingRequiredFieldException(typeof(ChangableBooleanPropertyCancelChangedEvent), 1, "ModifierId");
        }
        public static ChangableBooleanPropertyCancelChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(ChangableBooleanPropertyCancelChangedEvent), 1, "ModifierId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ChangableBooleanPropertyCancelChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ChangableBooleanPropertyCancelChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ChangableBooleanPropertyCancelChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ChangableBooleanPropertyCancelAllChangedEvent: no own fields.
    /// </summary>
    public class ChangableBooleanPropertyCancelAllChangedEvent_Serializer : IProtoSerializer<ChangableBooleanPropertyCancelAllChangedEvent>
    {
        public static readonly ChangableBooleanPropertyCancelAllChangedEvent_Serializer Instance = new ChangableBooleanPropertyCancelAllChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("1e9f71e4-92c9-35e7-b094-08f1812b229c");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ChangableBooleanPropertyCancelAllChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ChangableBooleanPropertyCancelAllChangedEvent)message); }
        public byte[] Serialize(ChangableBooleanPropertyCancelAllChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ChangableBooleanPropertyCancelAllChangedEvent)message); }
        public static void DeserializeFields_Static(ChangableBooleanPropertyCancelAllChangedEvent message, ProtoReader reader)
        {
            // No own fields: every tag is skipped.
            foreach (var field in reader) { }
        }
        public static ChangableBooleanPropertyCancelAllChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new ChangableBooleanPropertyCancelAllChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ChangableBooleanPropertyCancelAllChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ChangableBooleanPropertyCancelAllChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ChangableBooleanPropertyCancelAllChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ChangableEnumPropertyChangedEvent: own fields ModifierId (1), ModifierValue (2).
    /// </summary>
    public class ChangableEnumPropertyChangedEvent_Serializer : IProtoSerializer<ChangableEnumPropertyChangedEvent>
    {
        public static readonly ChangableEnumPropertyChangedEvent_Serializer Instance = new ChangableEnumPropertyChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("a26ce3cb-611c-3be3-aa6a-0c0a8d518dea");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ChangableEnumPropertyChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.ModifierId, ProtoFieldEncoding.Varint);
            writer.WriteInt32(2, message.ModifierValue, ProtoFieldEncoding.VarintZigZag);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ChangableEnumPropertyChangedEvent)message); }
        public byte[] Serialize(ChangableEnumPropertyChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ChangableEnumPropertyChangedEvent)message); }
        public static void DeserializeFields_Static(ChangableEnumPropertyChangedEvent message, ProtoReader reader)
        {
            bool hasRead_ModifierId = false;
            bool hasRead_ModifierValue = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // ModifierId
                    {
                        message.ModifierId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_ModifierId = true;
                        break;
                    }
                    case 2:     // ModifierValue
                    {
                        message.ModifierValue = field.ToInt32(ProtoFieldEncoding.VarintZigZag);
                        hasRead_ModifierValue = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_ModifierId) throw new ProtoMissingRequiredFieldException(typeof(ChangableEnumPropertyChangedEvent), 1, "ModifierId");
            if (!hasRead_ModifierValue) throw new ProtoMissingRequiredFieldException(typeof(ChangableEnumPropertyChangedEvent), 2, "ModifierValue");
        }
        public static ChangableEnumPropertyChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(ChangableEnumPropertyChangedEvent), 1, "ModifierId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ChangableEnumPropertyChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ChangableEnumPropertyChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ChangableEnumPropertyChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ChangableEnumPropertyCancelChangedEvent: own field ModifierId (1).
    /// </summary>
    public class ChangableEnumPropertyCancelChangedEvent_Serializer : IProtoSerializer<ChangableEnumPropertyCancelChangedEvent>
    {
        public static readonly ChangableEnumPropertyCancelChangedEvent_Serializer Instance = new ChangableEnumPropertyCancelChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("c21558a3-962d-3a53-a568-f27ff9966633");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ChangableEnumPropertyCancelChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.ModifierId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ChangableEnumPropertyCancelChangedEvent)message); }
        public byte[] Serialize(ChangableEnumPropertyCancelChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ChangableEnumPropertyCancelChangedEvent)message); }
        public static void DeserializeFields_Static(ChangableEnumPropertyCancelChangedEvent message, ProtoReader reader)
        {
            bool hasRead_ModifierId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // ModifierId
                    {
                        message.ModifierId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_ModifierId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_ModifierId) throw new ProtoMissingRequiredFieldException(typeof(ChangableEnumPropertyCancelChangedEvent), 1, "ModifierId");
        }
        public static ChangableEnumPropertyCancelChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(ChangableEnumPropertyCancelChangedEvent), 1, "ModifierId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ChangableEnumPropertyCancelChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ChangableEnumPropertyCancelChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ChangableEnumPropertyCancelChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ChangableFloatPropertyChangedEvent: own fields ModifierId (1), ModifierType (2),
    /// ModifierValue (3).
    /// </summary>
    public class ChangableFloatPropertyChangedEvent_Serializer : IProtoSerializer<ChangableFloatPropertyChangedEvent>
    {
        public static readonly ChangableFloatPropertyChangedEvent_Serializer Instance = new ChangableFloatPropertyChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("7ccdbecf-ee35-344a-bb45-210139e49dcf");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ChangableFloatPropertyChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.ModifierId, ProtoFieldEncoding.Varint);
            writer.WriteInt32(2, (int)message.ModifierType, ProtoFieldEncoding.Varint);
            writer.WriteFloat(3, message.ModifierValue);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ChangableFloatPropertyChangedEvent)message); }
        public byte[] Serialize(ChangableFloatPropertyChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ChangableFloatPropertyChangedEvent)message); }
        public static void DeserializeFields_Static(ChangableFloatPropertyChangedEvent message, ProtoReader reader)
        {
            bool hasRead_ModifierId = false;
            bool hasRead_ModifierType = false;
            bool hasRead_ModifierValue = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // ModifierId
                    {
                        message.ModifierId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_ModifierId = true;
                        break;
                    }
                    case 2:     // ModifierType
                    {
                        message.ModifierType = (ChangableFloatProperty.ModifierType)field.ToInt32(ProtoFieldEncoding.Varint);
                        hasRead_ModifierType = true;
                        break;
                    }
                    case 3:     // ModifierValue
                    {
                        message.ModifierValue = field.ToFloat();
                        hasRead_ModifierValue = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_ModifierId) throw new ProtoMissingRequiredFieldException(typeof(ChangableFloatPropertyChangedEvent), 1, "ModifierId");
            if (!hasRead_ModifierType) throw new ProtoMissingRequiredFieldException(typeof(ChangableFloatPropertyChangedEvent), 2, "ModifierType");
            if (!hasRead_ModifierValue) throw new ProtoMissingRequiredFieldException(typeof(ChangableFloatPropertyChangedEvent), 3, "ModifierValue");
        }
        public static ChangableFloatPropertyChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(ChangableFloatPropertyChangedEvent), 1, "ModifierId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ChangableFloatPropertyChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ChangableFloatPropertyChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ChangableFloatPropertyChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ChangableFloatPropertyCancelChangedEvent: own field ModifierId (1).
    /// </summary>
    public class ChangableFloatPropertyCancelChangedEvent_Serializer : IProtoSerializer<ChangableFloatPropertyCancelChangedEvent>
    {
        public static readonly ChangableFloatPropertyCancelChangedEvent_Serializer Instance = new ChangableFloatPropertyCancelChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("ce746cf4-9644-3600-8dde-275e940c190d");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ChangableFloatPropertyCancelChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.ModifierId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ChangableFloatPropertyCancelChangedEvent)message); }
        public byte[] Serialize(ChangableFloatPropertyCancelChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ChangableFloatPropertyCancelChangedEvent)message); }
        public static void DeserializeFields_Static(ChangableFloatPropertyCancelChangedEvent message, ProtoReader reader)
        {
            bool hasRead_ModifierId = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // ModifierId
                    {
                        message.ModifierId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_ModifierId = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_ModifierId) throw new ProtoMissingRequiredFieldException(typeof(ChangableFloatPropertyCancelChangedEvent), 1, "ModifierId");
        }
        public static ChangableFloatPropertyCancelChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(ChangableFloatPropertyCancelChangedEvent), 1, "ModifierId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ChangableFloatPropertyCancelChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ChangableFloatPropertyCancelChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ChangableFloatPropertyCancelChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// GameResult.PlayerScore: own fields UserId (1), IsAI (2), Score (3), TeamScore (4).
    /// </summary>
    public class GameResult_PlayerScore_Serializer : IProtoSerializer<GameResult.PlayerScore>
    {
        public static readonly GameResult_PlayerScore_Serializer Instance = new GameResult_PlayerScore_Serializer();
        public static readonly Guid MetaId_Static = new Guid("e0066d67-0986-3fe5-935e-3d81cd6fb2a1");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(GameResult.PlayerScore message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt64(1, message.UserId, ProtoFieldEncoding.Varint);
            writer.WriteBool(2, message.IsAI);
            writer.WriteUInt32(3, message.Score, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(4, message.TeamScore, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((GameResult.PlayerScore)message); }
        public byte[] Serialize(GameResult.PlayerScore message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((GameResult.PlayerScore)message); }
        public static void DeserializeFields_Static(GameResult.PlayerScore message, ProtoReader reader)
        {
            bool hasRead_UserId = false;
            bool hasRead_IsAI = false;
            bool hasRead_Score = false;
            bool hasRead_TeamScore = false;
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
                    case 2:     // IsAI
                    {
                        message.IsAI = field.ToBool();
                        hasRead_IsAI = true;
                        break;
                    }
                    case 3:     // Score
                    {
                        message.Score = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_Score = true;
                        break;
                    }
                    case 4:     // TeamScore
                    {
                        message.TeamScore = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_TeamScore = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_UserId) throw new ProtoMissingRequiredFieldException(typeof(GameResult.PlayerScore), 1, "UserId");
            if (!hasRead_IsAI) throw new ProtoMissingRequiredFieldException(typeof(GameResult.PlayerScore), 2, "IsAI");
            if (!hasRead_Score) throw new ProtoMissingRequiredFieldException(typeof(GameResult.PlayerScore), 3, "Score");
            if (!hasRead_TeamScore) throw new ProtoMissingRequiredFieldException(typeof(GameResult.PlayerScore), 4, "TeamScore");
        }
        public static GameResult.PlayerScore Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(GameResult.PlayerScore), 1, "UserId");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new GameResult.PlayerScore();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public GameResult.PlayerScore Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public GameResult.PlayerScore Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CheeseSpawnerSnapshot.SpawnRequest: own field SpawnTime (1).
    /// </summary>
    public class CheeseSpawnerSnapshot_SpawnRequest_Serializer : IProtoSerializer<CheeseSpawnerSnapshot.SpawnRequest>
    {
        public static readonly CheeseSpawnerSnapshot_SpawnRequest_Serializer Instance = new CheeseSpawnerSnapshot_SpawnRequest_Serializer();
        public static readonly Guid MetaId_Static = new Guid("630a5b17-20c6-3685-beb7-6c028e46acfd");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CheeseSpawnerSnapshot.SpawnRequest message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, message.SpawnTime, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CheeseSpawnerSnapshot.SpawnRequest)message); }
        public byte[] Serialize(CheeseSpawnerSnapshot.SpawnRequest message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CheeseSpawnerSnapshot.SpawnRequest)message); }
        public static void DeserializeFields_Static(CheeseSpawnerSnapshot.SpawnRequest message, ProtoReader reader)
        {
            bool hasRead_SpawnTime = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // SpawnTime
                    {
                        message.SpawnTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_SpawnTime = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            if (!hasRead_SpawnTime) throw new ProtoMissingRequiredFieldException(typeof(CheeseSpawnerSnapshot.SpawnRequest), 1, "SpawnTime");
        }
        public static CheeseSpawnerSnapshot.SpawnRequest Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(CheeseSpawnerSnapshot.SpawnRequest), 1, "SpawnTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CheeseSpawnerSnapshot.SpawnRequest();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CheeseSpawnerSnapshot.SpawnRequest Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CheeseSpawnerSnapshot.SpawnRequest Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CanAttackChangedEvent: no own fields; ChangableBooleanPropertyChangedEvent fields under tag
    /// 127.
    /// </summary>
    public class CanAttackChangedEvent_Serializer : IProtoSerializer<CanAttackChangedEvent>
    {
        public static readonly CanAttackChangedEvent_Serializer Instance = new CanAttackChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("86c8c8a9-8f86-3bed-8a7a-89bf4024b0ad");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CanAttackChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableBooleanPropertyChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CanAttackChangedEvent)message); }
        public byte[] Serialize(CanAttackChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CanAttackChangedEvent)message); }
        public static void DeserializeFields_Static(CanAttackChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableBooleanPropertyChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableBooleanPropertyChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static CanAttackChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CanAttackChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CanAttackChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanAttackChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanAttackChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CanAttackCancelChangedEvent: no own fields; ChangableBooleanPropertyCancelChangedEvent
    /// fields under tag 127.
    /// </summary>
    public class CanAttackCancelChangedEvent_Serializer : IProtoSerializer<CanAttackCancelChangedEvent>
    {
        public static readonly CanAttackCancelChangedEvent_Serializer Instance = new CanAttackCancelChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("d7ef505b-aaf2-36ab-bdb5-674d2376a112");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CanAttackCancelChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableBooleanPropertyCancelChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CanAttackCancelChangedEvent)message); }
        public byte[] Serialize(CanAttackCancelChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CanAttackCancelChangedEvent)message); }
        public static void DeserializeFields_Static(CanAttackCancelChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableBooleanPropertyCancelChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableBooleanPropertyCancelChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static CanAttackCancelChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CanAttackCancelChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CanAttackCancelChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanAttackCancelChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanAttackCancelChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// MaxSpeedChangedEvent: no own fields; ChangableFloatPropertyChangedEvent fields under tag
    /// 127.
    /// </summary>
    public class MaxSpeedChangedEvent_Serializer : IProtoSerializer<MaxSpeedChangedEvent>
    {
        public static readonly MaxSpeedChangedEvent_Serializer Instance = new MaxSpeedChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("133801b9-d20e-3c54-83ab-2dc15cfa7e9a");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(MaxSpeedChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableFloatPropertyChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((MaxSpeedChangedEvent)message); }
        public byte[] Serialize(MaxSpeedChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((MaxSpeedChangedEvent)message); }
        public static void DeserializeFields_Static(MaxSpeedChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableFloatPropertyChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableFloatPropertyChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static MaxSpeedChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new MaxSpeedChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new MaxSpeedChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public MaxSpeedChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public MaxSpeedChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// MaxSpeedCancelChangedEvent: no own fields; ChangableFloatPropertyCancelChangedEvent fields
    /// under tag 127.
    /// </summary>
    public class MaxSpeedCancelChangedEvent_Serializer : IProtoSerializer<MaxSpeedCancelChangedEvent>
    {
        public static readonly MaxSpeedCancelChangedEvent_Serializer Instance = new MaxSpeedCancelChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("ddfcd092-1f74-3a86-b464-29d1e5e7de8a");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(MaxSpeedCancelChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableFloatPropertyCancelChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((MaxSpeedCancelChangedEvent)message); }
        public byte[] Serialize(MaxSpeedCancelChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((MaxSpeedCancelChangedEvent)message); }
        public static void DeserializeFields_Static(MaxSpeedCancelChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableFloatPropertyCancelChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableFloatPropertyCancelChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static MaxSpeedCancelChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new MaxSpeedCancelChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new MaxSpeedCancelChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public MaxSpeedCancelChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public MaxSpeedCancelChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// MomentumAccelerationChangedEvent: no own fields; ChangableFloatPropertyChangedEvent fields
    /// under tag 127.
    /// </summary>
    public class MomentumAccelerationChangedEvent_Serializer : IProtoSerializer<MomentumAccelerationChangedEvent>
    {
        public static readonly MomentumAccelerationChangedEvent_Serializer Instance = new MomentumAccelerationChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("39b97e8d-21df-3c95-82e1-ccb1fa341e26");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(MomentumAccelerationChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableFloatPropertyChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((MomentumAccelerationChangedEvent)message); }
        public byte[] Serialize(MomentumAccelerationChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((MomentumAccelerationChangedEvent)message); }
        public static void DeserializeFields_Static(MomentumAccelerationChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableFloatPropertyChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableFloatPropertyChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static MomentumAccelerationChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new MomentumAccelerationChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new MomentumAccelerationChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public MomentumAccelerationChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public MomentumAccelerationChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// MomentumAccelerationCancelChangedEvent: no own fields;
    /// ChangableFloatPropertyCancelChangedEvent fields under tag 127.
    /// </summary>
    public class MomentumAccelerationCancelChangedEvent_Serializer : IProtoSerializer<MomentumAccelerationCancelChangedEvent>
    {
        public static readonly MomentumAccelerationCancelChangedEvent_Serializer Instance = new MomentumAccelerationCancelChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("988238f3-6c43-3adb-94ad-e5bd33b03beb");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(MomentumAccelerationCancelChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableFloatPropertyCancelChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((MomentumAccelerationCancelChangedEvent)message); }
        public byte[] Serialize(MomentumAccelerationCancelChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((MomentumAccelerationCancelChangedEvent)message); }
        public static void DeserializeFields_Static(MomentumAccelerationCancelChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableFloatPropertyCancelChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableFloatPropertyCancelChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static MomentumAccelerationCancelChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new MomentumAccelerationCancelChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new MomentumAccelerationCancelChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public MomentumAccelerationCancelChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public MomentumAccelerationCancelChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// MotionModeChangedEvent: no own fields; ChangableEnumPropertyChangedEvent fields under tag
    /// 127.
    /// </summary>
    public class MotionModeChangedEvent_Serializer : IProtoSerializer<MotionModeChangedEvent>
    {
        public static readonly MotionModeChangedEvent_Serializer Instance = new MotionModeChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("bb2b2d5f-694f-3907-bd61-40b28a18ff19");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(MotionModeChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableEnumPropertyChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((MotionModeChangedEvent)message); }
        public byte[] Serialize(MotionModeChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((MotionModeChangedEvent)message); }
        public static void DeserializeFields_Static(MotionModeChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableEnumPropertyChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableEnumPropertyChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static MotionModeChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new MotionModeChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new MotionModeChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public MotionModeChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public MotionModeChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// MotionModeCancelChangedEvent: no own fields; ChangableEnumPropertyCancelChangedEvent fields
    /// under tag 127.
    /// </summary>
    public class MotionModeCancelChangedEvent_Serializer : IProtoSerializer<MotionModeCancelChangedEvent>
    {
        public static readonly MotionModeCancelChangedEvent_Serializer Instance = new MotionModeCancelChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("2c535af8-436b-3b90-8049-76cd9e6abd5e");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(MotionModeCancelChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableEnumPropertyCancelChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((MotionModeCancelChangedEvent)message); }
        public byte[] Serialize(MotionModeCancelChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((MotionModeCancelChangedEvent)message); }
        public static void DeserializeFields_Static(MotionModeCancelChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableEnumPropertyCancelChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableEnumPropertyCancelChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static MotionModeCancelChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new MotionModeCancelChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new MotionModeCancelChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public MotionModeCancelChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public MotionModeCancelChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CanMoveChangedEvent: no own fields; ChangableBooleanPropertyChangedEvent fields under tag
    /// 127.
    /// </summary>
    public class CanMoveChangedEvent_Serializer : IProtoSerializer<CanMoveChangedEvent>
    {
        public static readonly CanMoveChangedEvent_Serializer Instance = new CanMoveChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("c96f8dfc-bcb6-38ff-ba45-b7226eba9826");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CanMoveChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableBooleanPropertyChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CanMoveChangedEvent)message); }
        public byte[] Serialize(CanMoveChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CanMoveChangedEvent)message); }
        public static void DeserializeFields_Static(CanMoveChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableBooleanPropertyChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableBooleanPropertyChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static CanMoveChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CanMoveChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CanMoveChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanMoveChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanMoveChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CanMoveCancelChangedEvent: no own fields; ChangableBooleanPropertyCancelChangedEvent fields
    /// under tag 127.
    /// </summary>
    public class CanMoveCancelChangedEvent_Serializer : IProtoSerializer<CanMoveCancelChangedEvent>
    {
        public static readonly CanMoveCancelChangedEvent_Serializer Instance = new CanMoveCancelChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("ca86942e-0e3e-37c8-b69d-e5e1423674a5");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CanMoveCancelChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableBooleanPropertyCancelChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CanMoveCancelChangedEvent)message); }
        public byte[] Serialize(CanMoveCancelChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CanMoveCancelChangedEvent)message); }
        public static void DeserializeFields_Static(CanMoveCancelChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableBooleanPropertyCancelChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableBooleanPropertyCancelChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static CanMoveCancelChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CanMoveCancelChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CanMoveCancelChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanMoveCancelChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanMoveCancelChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CanRotateChangedEvent: no own fields; ChangableBooleanPropertyChangedEvent fields under tag
    /// 127.
    /// </summary>
    public class CanRotateChangedEvent_Serializer : IProtoSerializer<CanRotateChangedEvent>
    {
        public static readonly CanRotateChangedEvent_Serializer Instance = new CanRotateChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("da16a3d0-ca59-3799-8e6f-517a2f9ca29f");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CanRotateChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableBooleanPropertyChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CanRotateChangedEvent)message); }
        public byte[] Serialize(CanRotateChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CanRotateChangedEvent)message); }
        public static void DeserializeFields_Static(CanRotateChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableBooleanPropertyChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableBooleanPropertyChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static CanRotateChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CanRotateChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CanRotateChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanRotateChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanRotateChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CanRotateCancelChangedEvent: no own fields; ChangableBooleanPropertyCancelChangedEvent
    /// fields under tag 127.
    /// </summary>
    public class CanRotateCancelChangedEvent_Serializer : IProtoSerializer<CanRotateCancelChangedEvent>
    {
        public static readonly CanRotateCancelChangedEvent_Serializer Instance = new CanRotateCancelChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("2f6d0cc1-5cc3-33e4-b9be-f89a02f94496");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CanRotateCancelChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableBooleanPropertyCancelChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CanRotateCancelChangedEvent)message); }
        public byte[] Serialize(CanRotateCancelChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CanRotateCancelChangedEvent)message); }
        public static void DeserializeFields_Static(CanRotateCancelChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableBooleanPropertyCancelChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableBooleanPropertyCancelChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static CanRotateCancelChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CanRotateCancelChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CanRotateCancelChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanRotateCancelChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanRotateCancelChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CanTransportCheeseChangedEvent: no own fields; ChangableBooleanPropertyChangedEvent fields
    /// under tag 127.
    /// </summary>
    public class CanTransportCheeseChangedEvent_Serializer : IProtoSerializer<CanTransportCheeseChangedEvent>
    {
        public static readonly CanTransportCheeseChangedEvent_Serializer Instance = new CanTransportCheeseChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("6c36c984-f5da-3287-94f7-cdee245a4540");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CanTransportCheeseChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableBooleanPropertyChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CanTransportCheeseChangedEvent)message); }
        public byte[] Serialize(CanTransportCheeseChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CanTransportCheeseChangedEvent)message); }
        public static void DeserializeFields_Static(CanTransportCheeseChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableBooleanPropertyChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableBooleanPropertyChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static CanTransportCheeseChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CanTransportCheeseChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CanTransportCheeseChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanTransportCheeseChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanTransportCheeseChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CanTransportCheeseCancelChangedEvent: no own fields;
    /// ChangableBooleanPropertyCancelChangedEvent fields under tag 127.
    /// </summary>
    public class CanTransportCheeseCancelChangedEvent_Serializer : IProtoSerializer<CanTransportCheeseCancelChangedEvent>
    {
        public static readonly CanTransportCheeseCancelChangedEvent_Serializer Instance = new CanTransportCheeseCancelChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("1fd5b75c-62d3-3ff1-be9c-59c91d998ff9");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CanTransportCheeseCancelChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableBooleanPropertyCancelChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CanTransportCheeseCancelChangedEvent)message); }
        public byte[] Serialize(CanTransportCheeseCancelChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CanTransportCheeseCancelChangedEvent)message); }
        public static void DeserializeFields_Static(CanTransportCheeseCancelChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableBooleanPropertyCancelChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableBooleanPropertyCancelChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static CanTransportCheeseCancelChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CanTransportCheeseCancelChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CanTransportCheeseCancelChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanTransportCheeseCancelChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanTransportCheeseCancelChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CanBeAttackChangedEvent: no own fields; ChangableBooleanPropertyChangedEvent fields under
    /// tag 127.
    /// </summary>
    public class CanBeAttackChangedEvent_Serializer : IProtoSerializer<CanBeAttackChangedEvent>
    {
        public static readonly CanBeAttackChangedEvent_Serializer Instance = new CanBeAttackChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("f2467773-6d1f-3d54-ba1f-3fa61558cc6d");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CanBeAttackChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableBooleanPropertyChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CanBeAttackChangedEvent)message); }
        public byte[] Serialize(CanBeAttackChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CanBeAttackChangedEvent)message); }
        public static void DeserializeFields_Static(CanBeAttackChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableBooleanPropertyChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableBooleanPropertyChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static CanBeAttackChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CanBeAttackChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CanBeAttackChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanBeAttackChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanBeAttackChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CanBeAttackCancelChangedEvent: no own fields; ChangableBooleanPropertyCancelChangedEvent
    /// fields under tag 127.
    /// </summary>
    public class CanBeAttackCancelChangedEvent_Serializer : IProtoSerializer<CanBeAttackCancelChangedEvent>
    {
        public static readonly CanBeAttackCancelChangedEvent_Serializer Instance = new CanBeAttackCancelChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("c2b78378-aeb1-31cc-aece-f86ef9686e9f");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CanBeAttackCancelChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableBooleanPropertyCancelChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CanBeAttackCancelChangedEvent)message); }
        public byte[] Serialize(CanBeAttackCancelChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CanBeAttackCancelChangedEvent)message); }
        public static void DeserializeFields_Static(CanBeAttackCancelChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableBooleanPropertyCancelChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableBooleanPropertyCancelChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static CanBeAttackCancelChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CanBeAttackCancelChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CanBeAttackCancelChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanBeAttackCancelChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanBeAttackCancelChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CanDrinkSPPotionChangedEvent: no own fields; ChangableBooleanPropertyChangedEvent fields
    /// under tag 127.
    /// </summary>
    public class CanDrinkSPPotionChangedEvent_Serializer : IProtoSerializer<CanDrinkSPPotionChangedEvent>
    {
        public static readonly CanDrinkSPPotionChangedEvent_Serializer Instance = new CanDrinkSPPotionChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("0ab8fd2b-9dae-313b-a021-49bf6c161ce0");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CanDrinkSPPotionChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableBooleanPropertyChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CanDrinkSPPotionChangedEvent)message); }
        public byte[] Serialize(CanDrinkSPPotionChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CanDrinkSPPotionChangedEvent)message); }
        public static void DeserializeFields_Static(CanDrinkSPPotionChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableBooleanPropertyChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableBooleanPropertyChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static CanDrinkSPPotionChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CanDrinkSPPotionChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CanDrinkSPPotionChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanDrinkSPPotionChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanDrinkSPPotionChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CanDrinkSPPotionCancelChangedEvent: no own fields; ChangableBooleanPropertyChangedEvent
    /// fields under tag 127.
    /// </summary>
    public class CanDrinkSPPotionCancelChangedEvent_Serializer : IProtoSerializer<CanDrinkSPPotionCancelChangedEvent>
    {
        public static readonly CanDrinkSPPotionCancelChangedEvent_Serializer Instance = new CanDrinkSPPotionCancelChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("dad661d3-6ba9-3eb6-b38b-991707649aa7");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CanDrinkSPPotionCancelChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableBooleanPropertyChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CanDrinkSPPotionCancelChangedEvent)message); }
        public byte[] Serialize(CanDrinkSPPotionCancelChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CanDrinkSPPotionCancelChangedEvent)message); }
        public static void DeserializeFields_Static(CanDrinkSPPotionCancelChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableBooleanPropertyChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableBooleanPropertyChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static CanDrinkSPPotionCancelChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CanDrinkSPPotionCancelChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CanDrinkSPPotionCancelChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanDrinkSPPotionCancelChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanDrinkSPPotionCancelChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CanUseSkillChangedEvent: no own fields; ChangableBooleanPropertyChangedEvent fields under
    /// tag 127.
    /// </summary>
    public class CanUseSkillChangedEvent_Serializer : IProtoSerializer<CanUseSkillChangedEvent>
    {
        public static readonly CanUseSkillChangedEvent_Serializer Instance = new CanUseSkillChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("90fa8ae9-03ab-3840-ba83-a5ad0948561c");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CanUseSkillChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableBooleanPropertyChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CanUseSkillChangedEvent)message); }
        public byte[] Serialize(CanUseSkillChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CanUseSkillChangedEvent)message); }
        public static void DeserializeFields_Static(CanUseSkillChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableBooleanPropertyChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableBooleanPropertyChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static CanUseSkillChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CanUseSkillChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CanUseSkillChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanUseSkillChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanUseSkillChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CanUseSkillCancelChangedEvent: no own fields; ChangableBooleanPropertyCancelChangedEvent
    /// fields under tag 127.
    /// </summary>
    public class CanUseSkillCancelChangedEvent_Serializer : IProtoSerializer<CanUseSkillCancelChangedEvent>
    {
        public static readonly CanUseSkillCancelChangedEvent_Serializer Instance = new CanUseSkillCancelChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("0608365b-05a6-3e91-b769-1b8dbc1343e1");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CanUseSkillCancelChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableBooleanPropertyCancelChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CanUseSkillCancelChangedEvent)message); }
        public byte[] Serialize(CanUseSkillCancelChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CanUseSkillCancelChangedEvent)message); }
        public static void DeserializeFields_Static(CanUseSkillCancelChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableBooleanPropertyCancelChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableBooleanPropertyCancelChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static CanUseSkillCancelChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CanUseSkillCancelChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CanUseSkillCancelChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanUseSkillCancelChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanUseSkillCancelChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// IsHidingCancelAllChangedEvent: no own fields; ChangableBooleanPropertyCancelAllChangedEvent
    /// fields under tag 127.
    /// </summary>
    public class IsHidingCancelAllChangedEvent_Serializer : IProtoSerializer<IsHidingCancelAllChangedEvent>
    {
        public static readonly IsHidingCancelAllChangedEvent_Serializer Instance = new IsHidingCancelAllChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("7e89178e-ad18-3af7-b7d1-da64758ac4b4");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(IsHidingCancelAllChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableBooleanPropertyCancelAllChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((IsHidingCancelAllChangedEvent)message); }
        public byte[] Serialize(IsHidingCancelAllChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((IsHidingCancelAllChangedEvent)message); }
        public static void DeserializeFields_Static(IsHidingCancelAllChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableBooleanPropertyCancelAllChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableBooleanPropertyCancelAllChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static IsHidingCancelAllChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new IsHidingCancelAllChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new IsHidingCancelAllChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public IsHidingCancelAllChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public IsHidingCancelAllChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CanDriveVehicleChangedEvent: no own fields; ChangableBooleanPropertyChangedEvent fields
    /// under tag 127.
    /// </summary>
    public class CanDriveVehicleChangedEvent_Serializer : IProtoSerializer<CanDriveVehicleChangedEvent>
    {
        public static readonly CanDriveVehicleChangedEvent_Serializer Instance = new CanDriveVehicleChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("eb1e7bfa-41bd-392d-95c3-260ee5287488");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CanDriveVehicleChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableBooleanPropertyChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CanDriveVehicleChangedEvent)message); }
        public byte[] Serialize(CanDriveVehicleChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CanDriveVehicleChangedEvent)message); }
        public static void DeserializeFields_Static(CanDriveVehicleChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableBooleanPropertyChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableBooleanPropertyChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static CanDriveVehicleChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CanDriveVehicleChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CanDriveVehicleChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanDriveVehicleChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanDriveVehicleChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CanDriveVehicleCancelChangedEvent: no own fields; ChangableBooleanPropertyCancelChangedEvent
    /// fields under tag 127.
    /// </summary>
    public class CanDriveVehicleCancelChangedEvent_Serializer : IProtoSerializer<CanDriveVehicleCancelChangedEvent>
    {
        public static readonly CanDriveVehicleCancelChangedEvent_Serializer Instance = new CanDriveVehicleCancelChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("64d3725e-31fd-379a-a0da-96df3c7279de");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CanDriveVehicleCancelChangedEvent message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, ChangableBooleanPropertyCancelChangedEvent_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CanDriveVehicleCancelChangedEvent)message); }
        public byte[] Serialize(CanDriveVehicleCancelChangedEvent message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CanDriveVehicleCancelChangedEvent)message); }
        public static void DeserializeFields_Static(CanDriveVehicleCancelChangedEvent message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // ChangableBooleanPropertyCancelChangedEvent
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) ChangableBooleanPropertyCancelChangedEvent_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static CanDriveVehicleCancelChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CanDriveVehicleCancelChangedEvent();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CanDriveVehicleCancelChangedEvent();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanDriveVehicleCancelChangedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CanDriveVehicleCancelChangedEvent Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// VehicleMomentumMotionPredictiveSnapshot: no own fields; VehicleMomentumMotionSnapshot fields
    /// under tag 127.
    /// </summary>
    public class VehicleMomentumMotionPredictiveSnapshot_Serializer : IProtoSerializer<VehicleMomentumMotionPredictiveSnapshot>
    {
        public static readonly VehicleMomentumMotionPredictiveSnapshot_Serializer Instance = new VehicleMomentumMotionPredictiveSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("0ad407fb-ac57-3eff-a12b-9904a52978d4");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(VehicleMomentumMotionPredictiveSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, VehicleMomentumMotionSnapshot_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((VehicleMomentumMotionPredictiveSnapshot)message); }
        public byte[] Serialize(VehicleMomentumMotionPredictiveSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((VehicleMomentumMotionPredictiveSnapshot)message); }
        public static void DeserializeFields_Static(VehicleMomentumMotionPredictiveSnapshot message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // VehicleMomentumMotionSnapshot
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) VehicleMomentumMotionSnapshot_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static VehicleMomentumMotionPredictiveSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new VehicleMomentumMotionPredictiveSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new VehicleMomentumMotionPredictiveSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public VehicleMomentumMotionPredictiveSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public VehicleMomentumMotionPredictiveSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// SkillIdleSnapshot: no own fields; SkillSnapshot fields under tag 127.
    /// </summary>
    public class SkillIdleSnapshot_Serializer : IProtoSerializer<SkillIdleSnapshot>
    {
        public static readonly SkillIdleSnapshot_Serializer Instance = new SkillIdleSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("eac62255-6dbd-32b9-a009-75e97113f77d");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(SkillIdleSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, SkillSnapshot_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((SkillIdleSnapshot)message); }
        public byte[] Serialize(SkillIdleSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((SkillIdleSnapshot)message); }
        public static void DeserializeFields_Static(SkillIdleSnapshot message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // SkillSnapshot
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) SkillSnapshot_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static SkillIdleSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new SkillIdleSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new SkillIdleSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SkillIdleSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SkillIdleSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// BlockableElementTemplate: no own fields; SceneElementTemplate fields under tag 127.
    /// </summary>
    public class BlockableElementTemplate_Serializer : IProtoSerializer<BlockableElementTemplate>
    {
        public static readonly BlockableElementTemplate_Serializer Instance = new BlockableElementTemplate_Serializer();
        public static readonly Guid MetaId_Static = new Guid("ac7e6525-7d1d-3ab1-a886-746a364b8b8d");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(BlockableElementTemplate message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, SceneElementTemplate_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((BlockableElementTemplate)message); }
        public byte[] Serialize(BlockableElementTemplate message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((BlockableElementTemplate)message); }
        public static void DeserializeFields_Static(BlockableElementTemplate message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // SceneElementTemplate
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) SceneElementTemplate_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static BlockableElementTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new BlockableElementTemplate();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new BlockableElementTemplate();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public BlockableElementTemplate Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public BlockableElementTemplate Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// HidableElementTemplate: no own fields; SceneElementTemplate fields under tag 127.
    /// </summary>
    public class HidableElementTemplate_Serializer : IProtoSerializer<HidableElementTemplate>
    {
        public static readonly HidableElementTemplate_Serializer Instance = new HidableElementTemplate_Serializer();
        public static readonly Guid MetaId_Static = new Guid("5963e7f8-215d-35f4-81de-76d2916e4084");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(HidableElementTemplate message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, SceneElementTemplate_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((HidableElementTemplate)message); }
        public byte[] Serialize(HidableElementTemplate message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((HidableElementTemplate)message); }
        public static void DeserializeFields_Static(HidableElementTemplate message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // SceneElementTemplate
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) SceneElementTemplate_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static HidableElementTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new HidableElementTemplate();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new HidableElementTemplate();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public HidableElementTemplate Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public HidableElementTemplate Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// NonBlockableElementTemplate: no own fields; SceneElementTemplate fields under tag 127.
    /// </summary>
    public class NonBlockableElementTemplate_Serializer : IProtoSerializer<NonBlockableElementTemplate>
    {
        public static readonly NonBlockableElementTemplate_Serializer Instance = new NonBlockableElementTemplate_Serializer();
        public static readonly Guid MetaId_Static = new Guid("6ce46aee-704d-3af1-a2f6-7868561733fb");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(NonBlockableElementTemplate message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, SceneElementTemplate_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((NonBlockableElementTemplate)message); }
        public byte[] Serialize(NonBlockableElementTemplate message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((NonBlockableElementTemplate)message); }
        public static void DeserializeFields_Static(NonBlockableElementTemplate message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // SceneElementTemplate
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) SceneElementTemplate_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static NonBlockableElementTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new NonBlockableElementTemplate();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new NonBlockableElementTemplate();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public NonBlockableElementTemplate Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public NonBlockableElementTemplate Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// NoExposureSnapshot: no own fields; SkillReleasingSnapshot fields under tag 127.
    /// </summary>
    public class NoExposureSnapshot_Serializer : IProtoSerializer<NoExposureSnapshot>
    {
        public static readonly NoExposureSnapshot_Serializer Instance = new NoExposureSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("678b9e00-21c7-3e5b-81a2-f7db3a894589");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(NoExposureSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, SkillReleasingSnapshot_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((NoExposureSnapshot)message); }
        public byte[] Serialize(NoExposureSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((NoExposureSnapshot)message); }
        public static void DeserializeFields_Static(NoExposureSnapshot message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // SkillReleasingSnapshot
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) SkillReleasingSnapshot_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static NoExposureSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new NoExposureSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new NoExposureSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public NoExposureSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public NoExposureSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// ExposureSnapshot: no own fields; SkillReleasingSnapshot fields under tag 127.
    /// </summary>
    public class ExposureSnapshot_Serializer : IProtoSerializer<ExposureSnapshot>
    {
        public static readonly ExposureSnapshot_Serializer Instance = new ExposureSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("c89ae0e1-78a6-397c-869b-9d765e248c9a");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(ExposureSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, SkillReleasingSnapshot_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ExposureSnapshot)message); }
        public byte[] Serialize(ExposureSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ExposureSnapshot)message); }
        public static void DeserializeFields_Static(ExposureSnapshot message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // SkillReleasingSnapshot
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) SkillReleasingSnapshot_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static ExposureSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new ExposureSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new ExposureSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ExposureSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public ExposureSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// PerceivingEnemiesSnapshot: no own fields; SkillReleasingSnapshot fields under tag 127.
    /// </summary>
    public class PerceivingEnemiesSnapshot_Serializer : IProtoSerializer<PerceivingEnemiesSnapshot>
    {
        public static readonly PerceivingEnemiesSnapshot_Serializer Instance = new PerceivingEnemiesSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("ff14d756-01cf-3d72-8983-610e03aa3c62");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(PerceivingEnemiesSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, SkillReleasingSnapshot_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((PerceivingEnemiesSnapshot)message); }
        public byte[] Serialize(PerceivingEnemiesSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((PerceivingEnemiesSnapshot)message); }
        public static void DeserializeFields_Static(PerceivingEnemiesSnapshot message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // SkillReleasingSnapshot
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) SkillReleasingSnapshot_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static PerceivingEnemiesSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new PerceivingEnemiesSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new PerceivingEnemiesSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public PerceivingEnemiesSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public PerceivingEnemiesSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// NotEatingCheeseSnapshot: no own fields; CheeseEaterSnapshot fields under tag 127.
    /// </summary>
    public class NotEatingCheeseSnapshot_Serializer : IProtoSerializer<NotEatingCheeseSnapshot>
    {
        public static readonly NotEatingCheeseSnapshot_Serializer Instance = new NotEatingCheeseSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("71b626f9-9b37-369f-973c-537720ec3f26");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(NotEatingCheeseSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, CheeseEaterSnapshot_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((NotEatingCheeseSnapshot)message); }
        public byte[] Serialize(NotEatingCheeseSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((NotEatingCheeseSnapshot)message); }
        public static void DeserializeFields_Static(NotEatingCheeseSnapshot message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // CheeseEaterSnapshot
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) CheeseEaterSnapshot_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static NotEatingCheeseSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new NotEatingCheeseSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new NotEatingCheeseSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public NotEatingCheeseSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public NotEatingCheeseSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// NotTransportingCheeseSnapshot: no own fields; CheeseTransporterSnapshot fields under tag
    /// 127.
    /// </summary>
    public class NotTransportingCheeseSnapshot_Serializer : IProtoSerializer<NotTransportingCheeseSnapshot>
    {
        public static readonly NotTransportingCheeseSnapshot_Serializer Instance = new NotTransportingCheeseSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("e2f1c1fd-0327-371c-99dd-7b87e34e3436");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(NotTransportingCheeseSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, CheeseTransporterSnapshot_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((NotTransportingCheeseSnapshot)message); }
        public byte[] Serialize(NotTransportingCheeseSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((NotTransportingCheeseSnapshot)message); }
        public static void DeserializeFields_Static(NotTransportingCheeseSnapshot message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // CheeseTransporterSnapshot
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) CheeseTransporterSnapshot_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static NotTransportingCheeseSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new NotTransportingCheeseSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new NotTransportingCheeseSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public NotTransportingCheeseSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public NotTransportingCheeseSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// NotTransportingTimeBombSnapshot: no own fields; TimeBombTransporterSnapshot fields under tag
    /// 127.
    /// </summary>
    public class NotTransportingTimeBombSnapshot_Serializer : IProtoSerializer<NotTransportingTimeBombSnapshot>
    {
        public static readonly NotTransportingTimeBombSnapshot_Serializer Instance = new NotTransportingTimeBombSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("8e70baa7-c152-302e-9351-861949d60422");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(NotTransportingTimeBombSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, TimeBombTransporterSnapshot_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((NotTransportingTimeBombSnapshot)message); }
        public byte[] Serialize(NotTransportingTimeBombSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((NotTransportingTimeBombSnapshot)message); }
        public static void DeserializeFields_Static(NotTransportingTimeBombSnapshot message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // TimeBombTransporterSnapshot
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) TimeBombTransporterSnapshot_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static NotTransportingTimeBombSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new NotTransportingTimeBombSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new NotTransportingTimeBombSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public NotTransportingTimeBombSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public NotTransportingTimeBombSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// NotDrivingVehicleSnapshot: no own fields; VehicleDriverSnapshot fields under tag 127.
    /// </summary>
    public class NotDrivingVehicleSnapshot_Serializer : IProtoSerializer<NotDrivingVehicleSnapshot>
    {
        public static readonly NotDrivingVehicleSnapshot_Serializer Instance = new NotDrivingVehicleSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("d3102aab-b2ad-3d48-b2a8-b23f4b91681e");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(NotDrivingVehicleSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, VehicleDriverSnapshot_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((NotDrivingVehicleSnapshot)message); }
        public byte[] Serialize(NotDrivingVehicleSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((NotDrivingVehicleSnapshot)message); }
        public static void DeserializeFields_Static(NotDrivingVehicleSnapshot message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // VehicleDriverSnapshot
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) VehicleDriverSnapshot_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static NotDrivingVehicleSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new NotDrivingVehicleSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new NotDrivingVehicleSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public NotDrivingVehicleSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public NotDrivingVehicleSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CatSpawnerTemplate: no own fields; CharacterSpawnerTemplate fields under tag 127.
    /// </summary>
    public class CatSpawnerTemplate_Serializer : IProtoSerializer<CatSpawnerTemplate>
    {
        public static readonly CatSpawnerTemplate_Serializer Instance = new CatSpawnerTemplate_Serializer();
        public static readonly Guid MetaId_Static = new Guid("d144d1cf-b956-3699-bf51-0239e1344a8d");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CatSpawnerTemplate message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, CharacterSpawnerTemplate_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CatSpawnerTemplate)message); }
        public byte[] Serialize(CatSpawnerTemplate message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CatSpawnerTemplate)message); }
        public static void DeserializeFields_Static(CatSpawnerTemplate message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // CharacterSpawnerTemplate
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) CharacterSpawnerTemplate_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static CatSpawnerTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new CatSpawnerTemplate();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CatSpawnerTemplate();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CatSpawnerTemplate Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CatSpawnerTemplate Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// MouseSpawnerTemplate: no own fields; CharacterSpawnerTemplate fields under tag 127.
    /// </summary>
    public class MouseSpawnerTemplate_Serializer : IProtoSerializer<MouseSpawnerTemplate>
    {
        public static readonly MouseSpawnerTemplate_Serializer Instance = new MouseSpawnerTemplate_Serializer();
        public static readonly Guid MetaId_Static = new Guid("f9d38e6d-6e5b-3303-bd36-77f5e836e986");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(MouseSpawnerTemplate message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, CharacterSpawnerTemplate_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((MouseSpawnerTemplate)message); }
        public byte[] Serialize(MouseSpawnerTemplate message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((MouseSpawnerTemplate)message); }
        public static void DeserializeFields_Static(MouseSpawnerTemplate message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // CharacterSpawnerTemplate
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) CharacterSpawnerTemplate_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static MouseSpawnerTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new MouseSpawnerTemplate();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new MouseSpawnerTemplate();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public MouseSpawnerTemplate Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public MouseSpawnerTemplate Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// SkateboardTemplate: no own fields; VehicleTemplate fields under tag 127.
    /// </summary>
    public class SkateboardTemplate_Serializer : IProtoSerializer<SkateboardTemplate>
    {
        public static readonly SkateboardTemplate_Serializer Instance = new SkateboardTemplate_Serializer();
        public static readonly Guid MetaId_Static = new Guid("2e6d0bf0-7782-3411-a526-86e19d45afc4");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(SkateboardTemplate message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, VehicleTemplate_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((SkateboardTemplate)message); }
        public byte[] Serialize(SkateboardTemplate message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((SkateboardTemplate)message); }
        public static void DeserializeFields_Static(SkateboardTemplate message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // VehicleTemplate
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) VehicleTemplate_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static SkateboardTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new SkateboardTemplate();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new SkateboardTemplate();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SkateboardTemplate Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public SkateboardTemplate Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// DrivingVehicleSnapshot: no own fields; VehicleAttachedSnapshot fields under tag 127.
    /// </summary>
    public class DrivingVehicleSnapshot_Serializer : IProtoSerializer<DrivingVehicleSnapshot>
    {
        public static readonly DrivingVehicleSnapshot_Serializer Instance = new DrivingVehicleSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("c8b5015e-098f-3848-9b7a-c70fa7567104");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(DrivingVehicleSnapshot message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            writer.WriteBytes(127, VehicleAttachedSnapshot_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((DrivingVehicleSnapshot)message); }
        public byte[] Serialize(DrivingVehicleSnapshot message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((DrivingVehicleSnapshot)message); }
        public static void DeserializeFields_Static(DrivingVehicleSnapshot message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // VehicleAttachedSnapshot
                    {
                        var baseRef = field.ToBytesRef();
                        if (baseRef.Length > 0) VehicleAttachedSnapshot_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static DrivingVehicleSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) return new DrivingVehicleSnapshot();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new DrivingVehicleSnapshot();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DrivingVehicleSnapshot Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public DrivingVehicleSnapshot Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }
}
