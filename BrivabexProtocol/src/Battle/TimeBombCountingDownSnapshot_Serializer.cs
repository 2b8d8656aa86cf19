/*
 * Turns a snapshot message holding two unsigned 32-bit values into bytes and back, using tags 1
 * and 2 with fixed encoding in both directions. Every serialize overload ends in Serialize_Static,
 * and every deserialize overload ends in Deserialize_Static, which checks the buffer, window and
 * length, creates an empty message and hands it to DeserializeFields_Static to populate and
 * validate. Nothing is cached between calls, and Instance exists so the static methods can be used
 * wherever a serializer interface is expected.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Serializer for <see cref="Brivabex.Protocol.Battle.TimeBombCountingDownSnapshot" />
    /// </summary>
    public class TimeBombCountingDownSnapshot_Serializer : IProtoSerializer<TimeBombCountingDownSnapshot>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// Instance of a serializer used as a typed interface proxy
        /// </summary>
        public static readonly TimeBombCountingDownSnapshot_Serializer Instance = new TimeBombCountingDownSnapshot_Serializer();

        /// <summary>
        /// The unique provider id.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid(0x464634cb, 0xfaa7, 0x3534, 0xa6, 0xf4, 0x46, 0x5d, 0x32, 0x89, 0xcd, 0x4c);

        /// <summary>
        /// Gets the unique provider id.
        /// </summary>
        public Guid MetaId => MetaId_Static;

        /// <summary>
        /// The used message byte meta flags.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;

        /// <summary>
        /// Gets the used message byte meta flags.
        /// </summary>
        public byte[] MetaData => MetaData_Static;

        /// <summary>
        /// The providers for all referenced messages.
        /// </summary>
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        /// <summary>
        /// Gets the providers for all referenced messages.
        /// </summary>
        public IProtoMetaProvider[] ReferenceMetaProviders => ReferenceMetaProviders_Static;

        public static byte[] Serialize_Static(Brivabex.Protocol.Battle.TimeBombCountingDownSnapshot message)
        {
            // Throws ArgumentNullException before any writer is created, so null never produces an
            // empty buffer.
            if (message == null) throw new ArgumentNullException(nameof(message));
            ProtoWriter proto = new ProtoWriter();
            // Writing both fields unconditionally keeps every output acceptable to
            // DeserializeFields_Static, which insists on both tags; the encoding here must stay in
            // step with the ToUInt32 calls there.
            proto.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Fixed);
            proto.WriteUInt32(2, message.TransporterEntityId, ProtoFieldEncoding.Fixed);
            return proto.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            // Passing an object of a different type throws InvalidCastException at this cast.
            return Serialize_Static((Brivabex.Protocol.Battle.TimeBombCountingDownSnapshot)message);
        }

        public byte[] Serialize(Brivabex.Protocol.Battle.TimeBombCountingDownSnapshot message)
        {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Battle.TimeBombCountingDownSnapshot)message);
        }

        public static void DeserializeFields_Static(Brivabex.Protocol.Battle.TimeBombCountingDownSnapshot message, ProtoReader reader)
        {
            bool hasStopTime = false;
            bool hasTransporterEntityId = false;
            // The loop is order-independent: tag 2 before tag 1 decodes the same, a duplicated tag
            // keeps its last value, and any other tag is ignored.
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasStopTime = true;
                        break;
                    case 2:
                        message.TransporterEntityId = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasTransporterEntityId = true;
                        break;
                    default:
                        break;
                }
            }
            // These checks run only after the whole buffer is read, so an exception reports the
            // first missing field in tag order, StopTime before TransporterEntityId.
            if (!hasStopTime) throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.TimeBombCountingDownSnapshot), 1, "StopTime");
            if (!hasTransporterEntityId) throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.TimeBombCountingDownSnapshot), 2, "TransporterEntityId");
        }

        public static Brivabex.Protocol.Battle.TimeBombCountingDownSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            // An absent or empty buffer, or a zero length, is treated as a message with no fields
            // and reported as the missing tag 1, ahead of any range validation.
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.TimeBombCountingDownSnapshot), 1, "StopTime");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException(nameof(start));
            // With a 10-byte buffer, start 8 and length 2 end at 10 and pass, while start 8 and
            // length 3 end at 11 and throw for length.
            if (length < 0 || (start + length) > buffer.Length) throw new ArgumentOutOfRangeException(nameof(length));
            // A fresh instance per call means no state carries over from earlier decodes.
            var result = new Brivabex.Protocol.Battle.TimeBombCountingDownSnapshot();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(result, reader);
            return result;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public Brivabex.Protocol.Battle.TimeBombCountingDownSnapshot Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public Brivabex.Protocol.Battle.TimeBombCountingDownSnapshot Deserialize(byte[] buffer)
        {
            // A null buffer is mapped to an empty window so callers get the same missing-field
            // exception as for an empty array.
            if (buffer == null) return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            // Mirrors the typed single-buffer overload so both interfaces treat null identically.
            if (buffer == null) return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    } // class
} // namespace
