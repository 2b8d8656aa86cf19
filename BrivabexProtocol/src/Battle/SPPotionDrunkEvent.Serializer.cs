/*
 * Converts SPPotionDrunkEvent messages to and from ProtoSharp's tagged wire format. Serialization
 * first embeds the fields handled by SPChangedEvent_Serializer as one length-delimited blob under
 * tag 127, then writes PotionEntityId as a varint under tag 1. Deserialization walks the fields in
 * whatever order they arrive, passes the tag-127 blob to SPChangedEvent_Serializer through its own
 * reader, and fails if tag 1 never appeared. The instance, object-typed and interface members all
 * forward to the static methods, and no state is kept between calls.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Battle
{
    public class SPPotionDrunkEvent_Serializer : IProtoSerializer<SPPotionDrunkEvent>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// Shared instance; the serializer holds no per-call state, so one object can serve every
        /// caller.
        /// </summary>
        public static readonly SPPotionDrunkEvent_Serializer Instance = new SPPotionDrunkEvent_Serializer();

        public static readonly Guid MetaId_Static = new Guid(0x355caa0d, 0x1ad3, 0x3bec, 0xbe, 0x20, 0xa9, 0xe3, 0x0f, 0x9e, 0x07, 0xcb);
        public Guid MetaId { get { return MetaId_Static; } }

        /// <summary>
        /// No metadata blob is published, so callers reading MetaData, like ReferenceMetaProviders
        /// below, get null.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }

        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        //
        // Serializer
        //

        public static byte[] Serialize_Static(SPPotionDrunkEvent message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            var writer = new ProtoWriter();

            // The SPChangedEvent fields are serialized on their own and nested as a single
            // length-prefixed field, which lets DeserializeFields_Static replay them through a
            // dedicated reader.
            writer.WriteBytes(127, SPChangedEvent_Serializer.Serialize_Static(message));

            writer.WriteUInt32(1, message.PotionEntityId, ProtoFieldEncoding.Varint);

            return writer.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            // The cast throws InvalidCastException for objects of another type, while null passes
            // the cast and meets the ArgumentNullException in Serialize_Static.
            return Serialize_Static((SPPotionDrunkEvent)message);
        }

        public byte[] Serialize(SPPotionDrunkEvent message)
        {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((SPPotionDrunkEvent)message);
        }

        //
        // Deserializer
        //

        public static void DeserializeFields_Static(SPPotionDrunkEvent message, ProtoReader reader)
        {
            // Tracks whether tag 1 was read, since PotionEntityId is required; a zero value read
            // from the wire still counts as set.
            bool isRequiredFieldSet_PotionEntityId = false;

            foreach (var fieldReader in reader)
            {
                // Tags other than 1 and 127 match no case and are skipped, and a repeated tag 1
                // keeps the last value read.
                switch (fieldReader.Tag)
                {
                    case 1:
                    {
                        message.PotionEntityId = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
                        isRequiredFieldSet_PotionEntityId = true;
                        break;
                    }
                    case 127:
                    {
                        var buffer = fieldReader.ToBytesRef();
                        // An empty nested blob is skipped, leaving the SPChangedEvent fields as
                        // the constructor set them.
                        if (buffer.Length > 0)
                        {
                            var lengthPrefixedreader = new ProtoReader(buffer.Buffer, buffer.Start, buffer.Length);
                            SPChangedEvent_Serializer.DeserializeFields_Static(message, lengthPrefixedreader);
                        }
                        break;
                    }
                }
            }

            if (!isRequiredFieldSet_PotionEntityId)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SPPotionDrunkEvent), 1, "PotionEntityId");
            }
        }

        public static SPPotionDrunkEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            // A null or empty input cannot contain tag 1, so it is reported as the missing
            // required field rather than as an argument error.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SPPotionDrunkEvent), 1, "PotionEntityId");
            }

            // A start of 0 is accepted without further checks; any other start must point inside
            // the buffer.
            if (start < 0 || (start != 0 && start >= buffer.Length))
            {
                throw new ArgumentOutOfRangeException("start");
            }

            // For a 10-byte buffer, start 4 with length 7 ends at 11 and is rejected, while length
            // 6 ends exactly at 10 and passes.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }

            var message = new SPPotionDrunkEvent();
            var reader = new ProtoReader(buffer, start, length);

            DeserializeFields_Static(message, reader);

            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public SPPotionDrunkEvent Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public SPPotionDrunkEvent Deserialize(byte[] buffer)
        {
            // A null buffer is still routed through Deserialize_Static, so it throws
            // ProtoMissingRequiredFieldException instead of ArgumentNullException.
            return buffer == null
                ? Deserialize_Static(null, 0, 0)
                : Deserialize_Static(buffer, 0, buffer.Length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            return buffer == null
                ? Deserialize_Static(null, 0, 0)
                : Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}
