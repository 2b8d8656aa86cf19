/*
 * Converts ShootEvent to and from a tagged field buffer with ProtoSharp. Direction (tag 1) and
 * Destination (tag 3) are nested through Vector2DSerializer as embedded byte fields, ShootTime is
 * varint tag 2, and an optional TargetId is varint tag 4. Serialize_Static writes the fields.
 * Deserialize_Static checks the buffer window, makes an empty ShootEvent and hands a ProtoReader
 * to DeserializeFields_Static. Every typed, object and interface overload funnels into these two
 * static methods.
 */
namespace Brivabex.Protocol.Battle
{
    using Brivabex.Physics;
    using Pelretix.Protocol.FixedMath;
    using ProtoSharp;
    using ProtoSharp.Inspection;
    using System;

    public class ShootEvent_Serializer : IProtoSerializer<ShootEvent>, IProtoSerializer, IProtoMetaProvider
    {
        public static readonly ShootEvent_Serializer Instance = new ShootEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("d9559c14-94db-3e13-9e60-306df4a14dcf");
        public static readonly byte[] MetaData_Static = null;
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public Guid MetaId { get { return MetaId_Static; } }
        public byte[] MetaData { get { return MetaData_Static; } }
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        #region Serialization

        public static byte[] Serialize_Static(ShootEvent message)
        {
            if (message == null)
                throw new ArgumentNullException("message");

            var writer = new ProtoWriter();
            // The vector is serialized to its own byte array first and then written as a byte
            // field, so on read that span can be handed back whole to Vector2DSerializer.
            writer.WriteBytes(1, Vector2DSerializer.Instance.Serialize(message.Direction));
            writer.WriteUInt32(2, message.ShootTime, ProtoFieldEncoding.Varint);
            writer.WriteBytes(3, Vector2DSerializer.Instance.Serialize(message.Destination));
            // TargetId is the only optional field. With no value, tag 4 is left out entirely, and
            // on read TargetId then stays as a newly constructed ShootEvent has it.
            if (message.TargetId.HasValue)
                writer.WriteUInt32(4, message.TargetId.Value, ProtoFieldEncoding.Varint);

            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((ShootEvent)message);
        }
        public byte[] Serialize(ShootEvent message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((ShootEvent)message);
        }

        #endregion
        #region Deserialization

        public static void DeserializeFields_Static(ShootEvent message, ProtoReader reader)
        {
            bool hasDirection = false;
            bool hasShootTime = false;
            bool hasDestination = false;

            // A tag other than 1 to 4 matches no case and is passed over. A repeated tag
            // overwrites the earlier value, so the last one in the buffer is kept.
            foreach (var fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 1: // Direction
                    {
                        // ToBytesRef gives the buffer, start and length of this field's bytes,
                        // which are passed straight to Vector2DSerializer. Any exception it throws
                        // for a bad vector propagates out of this method.
                        var typedRef = fieldReader.ToBytesRef();
                        message.Direction = Vector2DSerializer.Instance.Deserialize(typedRef.Buffer, typedRef.Start, typedRef.Length);
                        hasDirection = true;
                        break;
                    }
                    case 2: // ShootTime
                        message.ShootTime = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
                        hasShootTime = true;
                        break;
                    case 3: // Destination
                    {
                        var typedRef = fieldReader.ToBytesRef();
                        message.Destination = Vector2DSerializer.Instance.Deserialize(typedRef.Buffer, typedRef.Start, typedRef.Length);
                        hasDestination = true;
                        break;
                    }
                    case 4: // TargetId
                        // TargetId has no presence flag because it may be absent. A decoded value
                        // is stored even when it is 0.
                        message.TargetId = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
                        break;
                }
            }

            // The checks run in tag order, so a buffer that lacks several fields reports Direction
            // first. TargetId is never checked.
            if (!hasDirection)
                throw new ProtoMissingRequiredFieldException(typeof(ShootEvent), 1, "Direction");
            if (!hasShootTime)
                throw new ProtoMissingRequiredFieldException(typeof(ShootEvent), 2, "ShootTime");
            if (!hasDestination)
                throw new ProtoMissingRequiredFieldException(typeof(ShootEvent), 3, "Destination");
        }
        public static ShootEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input reports Direction as missing, which is the same exception type as a
            // buffer that decodes but lacks tag 1.
            if (buffer == null || buffer.Length == 0 || length == 0)
                throw new ProtoMissingRequiredFieldException(typeof(ShootEvent), 1, "Direction");
            if (start < 0 || start >= buffer.Length)
                throw new ArgumentOutOfRangeException("start");
            // For example, a 20-byte buffer with start 5 and length 16 ends at 21 and throws for
            // length, while length 15 fits exactly.
            if (length < 0 || start + length > buffer.Length)
                throw new ArgumentOutOfRangeException("length");

            var message = new ShootEvent();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public ShootEvent Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public ShootEvent Deserialize(byte[] buffer)
        {
            // Null goes through the window check with length 0, so it raises the missing-field
            // exception instead of dereferencing buffer.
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

        #endregion
    }
}
