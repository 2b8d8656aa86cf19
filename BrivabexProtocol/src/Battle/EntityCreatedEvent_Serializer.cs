/*
 * Converts EntityCreatedEvent to and from the ProtoSharp wire format. Serialize_Static writes the
 * required EntityId, then each non-null nested settings message as a length-delimited field
 * encoded by that type's own serializer. Deserialize_Static checks the buffer range, builds an
 * empty message and hands a ProtoReader to DeserializeFields_Static, which fills the message field
 * by field. Every other Serialize and Deserialize entry point, whether typed, object-based or
 * explicit interface, forwards to these two static methods, so a change to the wire layout belongs
 * there.
 */
using Brivabex.Protocol.Battle;
using ProtoSharp;
using System;
namespace Brivabex.Protocol.Battle
{
    // Generated class.
    public class EntityCreatedEvent_Serializer : IProtoSerializer<EntityCreatedEvent>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// Shared instance; all the work is done in static methods, so one object can serve every
        /// caller.
        /// </summary>
        public static readonly EntityCreatedEvent_Serializer Instance = new EntityCreatedEvent_Serializer();
        public Guid MetaId { get { return MetaId_Static; } }
        public byte[] MetaData { get { return MetaData_Static; } }
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        /// <summary>
        /// Fixed identifier reported through MetaId; the metadata and referenced providers below
        /// are null, so MetaData and ReferenceMetaProviders both return null.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("fe9fdd38-aec6-33b1-8587-0425521fb06a");
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        // Method Serialize_Static.
        public static byte[] Serialize_Static(EntityCreatedEvent message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            var writer = new ProtoWriter();
            // EntityId is written on every call as a varint, so a value of 0 is still emitted and
            // the reader finds tag 1.
            writer.WriteUInt32(1, message.EntityId, ProtoFieldEncoding.Varint);
            // Fields 2 to 6 are optional: a null sub-message writes nothing and stays null after a
            // round trip, while a set one is serialized first and embedded as raw bytes.
            if (message.GameManager != null)
            {
                writer.WriteBytes(2, Brivabex.Protocol.Battle.GameManagerSettings_Serializer.Serialize_Static(message.GameManager));
            }
            if (message.SceneElement != null)
            {
                writer.WriteBytes(3, Brivabex.Protocol.Battle.SceneElementSettings_Serializer.Serialize_Static(message.SceneElement));
            }
            if (message.Character != null)
            {
                writer.WriteBytes(4, Brivabex.Protocol.Battle.CharacterSettings_Serializer.Serialize_Static(message.Character));
            }
            if (message.Player != null)
            {
                writer.WriteBytes(5, Brivabex.Protocol.Battle.PlayerSettings_Serializer.Serialize_Static(message.Player));
            }
            if (message.Item != null)
            {
                writer.WriteBytes(6, Brivabex.Protocol.Battle.ItemSettings_Serializer.Serialize_Static(message.Item));
            }
            return writer.ToBytesBuffer();
        }

        // Method SerializeObject_Static.
        public static byte[] SerializeObject_Static(object message)
        {
            // A wrong runtime type fails the cast with InvalidCastException; null passes the cast
            // and reaches the ArgumentNullException check in Serialize_Static.
            return Serialize_Static((EntityCreatedEvent)message);
        }

        // Method Serialize.
        public byte[] Serialize(EntityCreatedEvent message)
        {
            return Serialize_Static(message);
        }

        // Method Serialize.
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((EntityCreatedEvent)message);
        }

        // Method DeserializeFields_Static.
        public static void DeserializeFields_Static(EntityCreatedEvent message, ProtoReader reader)
        {
            bool hasTag1 = false;
            // Fields arrive in wire order; a tag without a case is skipped, and a repeated tag
            // overwrites the earlier value, so the last occurrence wins.
            foreach (var fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 1:
                        message.EntityId = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
                        hasTag1 = true;
                        break;
                    case 2:
                        // The field is passed on as buffer, start and length and decoded by the
                        // nested type's Deserialize_Static.
                        var bufferRef2 = fieldReader.ToBytesRef();
                        message.GameManager = Brivabex.Protocol.Battle.GameManagerSettings_Serializer.Deserialize_Static(bufferRef2.Buffer, bufferRef2.Start, bufferRef2.Length);
                        break;
                    case 3:
                        var bufferRef3 = fieldReader.ToBytesRef();
                        message.SceneElement = Brivabex.Protocol.Battle.SceneElementSettings_Serializer.Deserialize_Static(bufferRef3.Buffer, bufferRef3.Start, bufferRef3.Length);
                        break;
                    case 4:
                        var bufferRef4 = fieldReader.ToBytesRef();
                        message.Character = Brivabex.Protocol.Battle.CharacterSettings_Serializer.Deserialize_Static(bufferRef4.Buffer, bufferRef4.Start, bufferRef4.Length);
                        break;
                    case 5:
                        var bufferRef5 = fieldReader.ToBytesRef();
                        message.Player = Brivabex.Protocol.Battle.PlayerSettings_Serializer.Deserialize_Static(bufferRef5.Buffer, bufferRef5.Start, bufferRef5.Length);
                        break;
                    case 6:
                        var bufferRef6 = fieldReader.ToBytesRef();
                        message.Item = Brivabex.Protocol.Battle.ItemSettings_Serializer.Deserialize_Static(bufferRef6.Buffer, bufferRef6.Start, bufferRef6.Length);
                        break;
                }
            }
            // Checked only after the whole buffer is read, because tag 1 may appear anywhere in
            // the stream.
            if (!hasTag1) { throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.EntityCreatedEvent), 1, "EntityId"); }
        }

        // Method Deserialize_Static.
        public static EntityCreatedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            // A null or empty input is reported as the missing required EntityId rather than as an
            // argument error, because an empty message cannot carry tag 1.
            if (buffer == null || buffer.Length == 0 || length == 0) { throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.EntityCreatedEvent), 1, "EntityId"); }
            // start must index inside the buffer, and start plus length must not run past its end;
            // for a 10-byte buffer, start 8 with length 3 reaches 11 and throws for length.
            if (start < 0 || start >= buffer.Length) { throw new ArgumentOutOfRangeException("start"); }
            if (length < 0 || start + length > buffer.Length) { throw new ArgumentOutOfRangeException("length"); }
            var message = new EntityCreatedEvent();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        // Method DeserializeObject_Static.
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }


        // Method Deserialize.
        public EntityCreatedEvent Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        // Method Deserialize.
        public EntityCreatedEvent Deserialize(byte[] buffer)
        {
            // A null buffer is forwarded with length 0, so it raises the same missing-field
            // exception as an empty one.
            if (buffer == null) { return Deserialize_Static(null, 0, 0); }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        // Method Deserialize.
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        // Method Deserialize.
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null) { return Deserialize_Static(null, 0, 0); }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

    }

}
