using System;
using ProtoSharp;
using ProtoSharp.Extensions;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Battle {

    /// <summary>
    /// Protocol serializer for type <see cref="TimeBombTransportStartedEvent"/>.
    /// Message ID: "4a378db3-d814-32f3-b2ee-c28af4b77519"
    /// </summary>
    public class TimeBombTransportStartedEvent_Serializer : IProtoSerializer<TimeBombTransportStartedEvent>, IProtoMetaProvider {

        /// <summary>
        /// Instance of protocol serializer type <see cref="TimeBombTransportStartedEvent_Serializer"/>.
        /// </summary>
        public static readonly TimeBombTransportStartedEvent_Serializer Instance = new TimeBombTransportStartedEvent_Serializer();

        /// <summary>
        /// Identifier of protocol meta type <see cref="TimeBombTransportStartedEvent"/>.
        /// Message ID: "4a378db3-d814-32f3-b2ee-c28af4b77519"
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("4a378db3-d814-32f3-b2ee-c28af4b77519");

        /// <summary>
        /// Dynamically compiled protocol meta data for type <see cref="TimeBombTransportStartedEvent"/>.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;

        /// <summary>
        /// Protocol meta providers of the referenced types for type <see cref="TimeBombTransportStartedEvent"/>.
        /// </summary>
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        /// <summary>
        /// Identifier of protocol meta type <see cref="TimeBombTransportStartedEvent"/>.
        /// Message ID: "4a378db3-d814-32f3-b2ee-c28af4b77519"
        /// </summary>
        public Guid MetaId {
            get {
                return MetaId_Static;
            }
        }

        /// <summary>
        /// Dynamically compiled protocol meta data for type <see cref="TimeBombTransportStartedEvent"/>.
        /// </summary>
        public byte[] MetaData {
            get {
                return MetaData_Static;
            }
        }

        /// <summary>
        /// Protocol meta providers of the referenced types for type <see cref="TimeBombTransportStartedEvent"/>.
        /// </summary>
        public IProtoMetaProvider[] ReferenceMetaProviders {
            get {
                return ReferenceMetaProviders_Static;
            }
        }

        /// <summary>
        /// Serialize <see cref="TimeBombTransportStartedEvent"/> to buffer.
        /// </summary>
        public static byte[] Serialize_Static(TimeBombTransportStartedEvent message) {
            if (message == null) {
                throw new ArgumentNullException("message");
            }
            // A new writer per call, so concurrent calls through the shared Instance do not share
            // state.
            ProtoWriter writer = new ProtoWriter();
            // Tag numbers here must match the cases in DeserializeFields_Static; changing one side
            // alone makes every message fail with a missing required field.
            writer.WriteUInt32(1, message.TransporterEntityId, ProtoFieldEncoding.Default);
            // Both fields are written unconditionally, so a zero id is still sent and still counts
            // as present on the reading side.
            writer.WriteUInt32(2, message.TimeBombEntityId, ProtoFieldEncoding.Default);
            return writer.ToBytesBuffer();
        }

        /// <summary>
        /// Serialize <see cref="TimeBombTransportStartedEvent"/> to buffer.
        /// </summary>
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static((TimeBombTransportStartedEvent)message);
        }

        /// <summary>
        /// Serialize <see cref="TimeBombTransportStartedEvent"/> to buffer.
        /// </summary>
        public byte[] Serialize(TimeBombTransportStartedEvent message) {
            return Serialize_Static(message);
        }

        /// <summary>
        /// Serialize <see cref="TimeBombTransportStartedEvent"/> to buffer.
        /// </summary>
        byte[] IProtoSerializer.Serialize(object message) {
            return Serialize_Static((TimeBombTransportStartedEvent)message);
        }

        /// <summary>
        /// Deserialize <see cref="TimeBombTransportStartedEvent"/> from <see cref="ProtoReader"/>.
        /// </summary>
        public static void DeserializeFields_Static(TimeBombTransportStartedEvent message, ProtoReader reader) {
            // Each required field is tracked by flag rather than by value, because zero is a legal
            // id and cannot mark absence.
            bool hasTransporterEntityId = false;
            bool hasTimeBombEntityId = false;
            // Tags other than 1 and 2 fall through the switch and are skipped, so newer senders
            // may add fields without breaking this reader.
            foreach (ProtoFieldReader fieldReader in reader) {
                switch (fieldReader.Tag) {
                    case 1:
                        // A tag seen twice overwrites the earlier value; the last occurrence wins.
                        message.TransporterEntityId = fieldReader.ToUInt32(ProtoFieldEncoding.Default);
                        hasTransporterEntityId = true;
                        break;
                    case 2:
                        message.TimeBombEntityId = fieldReader.ToUInt32(ProtoFieldEncoding.Default);
                        hasTimeBombEntityId = true;
                        break;
                }
            }
            // Checks run after the whole loop so field order in the buffer does not matter; the
            // first missing field in tag order is the one reported.
            if (!hasTransporterEntityId) {
                throw new ProtoMissingRequiredFieldException(typeof(TimeBombTransportStartedEvent), 1, "TransporterEntityId");
            }
            if (!hasTimeBombEntityId) {
                throw new ProtoMissingRequiredFieldException(typeof(TimeBombTransportStartedEvent), 2, "TimeBombEntityId");
            }
        }

        /// <summary>
        /// Deserialize buffer to <see cref="TimeBombTransportStartedEvent"/>.
        /// </summary>
        public static TimeBombTransportStartedEvent Deserialize_Static(byte[] buffer, int start, int length) {
            // An empty or null input is reported as the first required field being missing rather
            // than as an argument error, so callers see one exception type for absent data.
            if (buffer == null || buffer.Length == 0 || length == 0) {
                throw new ProtoMissingRequiredFieldException(typeof(TimeBombTransportStartedEvent), 1, "TransporterEntityId");
            }
            // This check follows the empty test, so start equal to buffer.Length is rejected only
            // for non-empty input.
            if (start < 0 || start >= buffer.Length) {
                throw new ArgumentOutOfRangeException("start");
            }
            // Example: buffer of 10 bytes, start 4, length 7 gives 11 past the end and is
            // rejected; length 6 is accepted.
            if (length < 0 || start + length > buffer.Length) {
                throw new ArgumentOutOfRangeException("length");
            }
            TimeBombTransportStartedEvent message = new TimeBombTransportStartedEvent();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            // The message is filled in place and returned only if every required field was read.
            DeserializeFields_Static(message, reader);
            return message;
        }

        /// <summary>
        /// Deserialize buffer to <see cref="TimeBombTransportStartedEvent"/>.
        /// </summary>
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Deserialize buffer to <see cref="TimeBombTransportStartedEvent"/>.
        /// </summary>
        public TimeBombTransportStartedEvent Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Deserialize buffer to <see cref="TimeBombTransportStartedEvent"/>.
        /// </summary>
        public TimeBombTransportStartedEvent Deserialize(byte[] buffer) {
            // Null is passed on with zero length so it reaches the same missing-field exception as
            // an empty buffer.
            if (buffer == null) {
                return Deserialize_Static(null, 0, 0);
            } else {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }

        /// <summary>
        /// Deserialize buffer to <see cref="TimeBombTransportStartedEvent"/>.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Deserialize buffer to <see cref="TimeBombTransportStartedEvent"/>.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer) {
            // Same null handling as the public overload, keeping both entry points consistent.
            if (buffer == null) {
                return Deserialize_Static(null, 0, 0);
            } else {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
    }
}
