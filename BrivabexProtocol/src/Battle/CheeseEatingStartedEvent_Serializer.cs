/*
 * Converts a CheeseEatingStartedEvent to and from a tagged binary buffer holding three required
 * unsigned 32-bit fields: the eater's entity id (tag 1), the cheese's entity id (tag 2) and
 * EatCompletionTime (tag 3). Serialize_Static writes all three, and the object-typed and interface
 * members only cast and delegate to it. On reading, Deserialize_Static validates the buffer range
 * and passes a fresh message to DeserializeFields_Static. That method assigns fields by tag and
 * then demands that all three were present.
 */
using System;
using System.Runtime.CompilerServices;
using ProtoSharp;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Battle
{

    /// <summary />
    public class CheeseEatingStartedEvent_Serializer : IProtoSerializer<CheeseEatingStartedEvent>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary />
        public static readonly CheeseEatingStartedEvent_Serializer Instance = new CheeseEatingStartedEvent_Serializer();

        /// <summary />
        public static readonly Guid MetaId_Static = new Guid("6edfd0b6-27cb-35e5-81e5-fbb09d3d4e65");

        /// <summary />
        public Guid MetaId { get { return MetaId_Static; } }

        /// <summary />
        public static readonly byte[] MetaData_Static = null;

        /// <summary />
        public byte[] MetaData { get { return MetaData_Static; } }

        /// <summary />
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        /// <summary />
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        /// <summary />
        public static byte[] Serialize_Static(CheeseEatingStartedEvent message)
        {
            // A null message throws before a writer is created, so no partial output is produced.
            if (message == null) { throw new ArgumentNullException("message"); }
            ProtoWriter writer = new ProtoWriter();
            // Each tag and encoding written here must match the case of the same number in
            // DeserializeFields_Static, or the required-field check there rejects the message.
            writer.WriteUInt32(1, message.CheeseEaterEntityId, ProtoFieldEncoding.Fixed);
            writer.WriteUInt32(2, message.CheeseEntityId, ProtoFieldEncoding.Fixed);
            // EatCompletionTime travels as a plain 32-bit unsigned value. Nothing here converts or
            // checks its units.
            writer.WriteUInt32(3, message.EatCompletionTime, ProtoFieldEncoding.Fixed);
            return writer.ToBytesBuffer();
        }

        /// <summary />
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CheeseEatingStartedEvent)message); }

        /// <summary />
        public byte[] Serialize(CheeseEatingStartedEvent message) { return Serialize_Static(message); }

        /// <summary />
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CheeseEatingStartedEvent)message); }

        /// <summary />
        public static void DeserializeFields_Static(CheeseEatingStartedEvent message, ProtoReader reader)
        {
            // One flag per required tag. A field sent with value zero still counts as present.
            bool hasCheeseEaterEntityId = false;
            bool hasCheeseEntityId = false;
            bool hasEatCompletionTime = false;
            // Fields are handled in buffer order. Unknown tags are skipped silently, and a
            // duplicate tag replaces the earlier value.
            foreach (ProtoFieldReader field in reader)
            {
                switch (field.Tag)
                {
                    case 1:
                        message.CheeseEaterEntityId = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasCheeseEaterEntityId = true;
                        break;
                    case 2:
                        message.CheeseEntityId = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasCheeseEntityId = true;
                        break;
                    case 3:
                        message.EatCompletionTime = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasEatCompletionTime = true;
                        break;
                }
            }

            // The checks go in tag order, so the first missing field is the one reported. For
            // example, a buffer holding only tag 2 fails on tag 1.
            if (!hasCheeseEaterEntityId) { throw new ProtoMissingRequiredFieldException(typeof(CheeseEatingStartedEvent), 1u, "CheeseEaterEntityId"); }
            if (!hasCheeseEntityId) { throw new ProtoMissingRequiredFieldException(typeof(CheeseEatingStartedEvent), 2u, "CheeseEntityId"); }
            if (!hasEatCompletionTime) { throw new ProtoMissingRequiredFieldException(typeof(CheeseEatingStartedEvent), 3u, "EatCompletionTime"); }
        }

        /// <summary />
        public static CheeseEatingStartedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            // An empty input can contain no fields, so it is reported as tag 1 missing. A zero
            // length throws here even when start is out of range, because this test comes first.
            if (buffer == null || buffer.Length == 0 || length == 0) { throw new ProtoMissingRequiredFieldException(typeof(CheeseEatingStartedEvent), 1u, "CheeseEaterEntityId"); }
            // Start must point inside the buffer. For a 5-byte buffer, only start values 0 through
            // 4 pass.
            if (start < 0 || start >= buffer.Length) { throw new ArgumentOutOfRangeException("start"); }
            // The slice must end within the buffer. For example, a 20-byte buffer with start 16
            // allows length up to 4.
            if (length < 0 || start + length > buffer.Length) { throw new ArgumentOutOfRangeException("length"); }
            CheeseEatingStartedEvent message = new CheeseEatingStartedEvent();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            // The reader is limited to the given slice, so bytes outside start..start+length are
            // never parsed.
            DeserializeFields_Static(message, reader);
            return message;
        }

        /// <summary />
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }

        /// <summary />
        public CheeseEatingStartedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }

        /// <summary />
        public CheeseEatingStartedEvent Deserialize(byte[] buffer) { return buffer != null ? Deserialize_Static(buffer, 0, buffer.Length) : Deserialize_Static(null, 0, 0); }

        /// <summary />
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }

        /// <summary />
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer != null ? Deserialize_Static(buffer, 0, buffer.Length) : Deserialize_Static(null, 0, 0); }
    }
}
