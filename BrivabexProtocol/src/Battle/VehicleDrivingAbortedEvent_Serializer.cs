using System;
using ProtoSharp;
using ProtoSharp.Extensions;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Battle {

    /// <summary>
    /// Protocol serializer for type <see cref="VehicleDrivingAbortedEvent"/>.
    /// Message ID: "b889d474-a045-3a3a-88fc-c3b4b80ec5bc"
    /// </summary>
    public class VehicleDrivingAbortedEvent_Serializer : IProtoSerializer<VehicleDrivingAbortedEvent>, IProtoMetaProvider {

        /// <summary>
        /// Instance of protocol serializer type <see cref="VehicleDrivingAbortedEvent_Serializer"/>.
        /// </summary>
        public static readonly VehicleDrivingAbortedEvent_Serializer Instance = new VehicleDrivingAbortedEvent_Serializer();

        /// <summary>
        /// Identifier of protocol meta type <see cref="VehicleDrivingAbortedEvent"/>.
        /// Message ID: "b889d474-a045-3a3a-88fc-c3b4b80ec5bc"
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("b889d474-a045-3a3a-88fc-c3b4b80ec5bc");

        /// <summary>
        /// Dynamically compiled protocol meta data for type <see cref="VehicleDrivingAbortedEvent"/>.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;

        /// <summary>
        /// Protocol meta providers of the referenced types for type <see cref="VehicleDrivingAbortedEvent"/>.
        /// </summary>
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        /// <summary>
        /// Identifier of protocol meta type <see cref="VehicleDrivingAbortedEvent"/>.
        /// Message ID: "b889d474-a045-3a3a-88fc-c3b4b80ec5bc"
        /// </summary>
        public Guid MetaId {
            get {
                return MetaId_Static;
            }
        }

        /// <summary>
        /// Dynamically compiled protocol meta data for type <see cref="VehicleDrivingAbortedEvent"/>.
        /// </summary>
        public byte[] MetaData {
            get {
                return MetaData_Static;
            }
        }

        /// <summary>
        /// Protocol meta providers of the referenced types for type <see cref="VehicleDrivingAbortedEvent"/>.
        /// </summary>
        public IProtoMetaProvider[] ReferenceMetaProviders {
            get {
                return ReferenceMetaProviders_Static;
            }
        }

        /// <summary>
        /// Serialize <see cref="VehicleDrivingAbortedEvent"/> to buffer.
        /// </summary>
        public static byte[] Serialize_Static(VehicleDrivingAbortedEvent message) {
            if (message == null) {
                throw new ArgumentNullException("message");
            }
            // A new writer per call, so the shared Instance can serve concurrent callers.
            ProtoWriter writer = new ProtoWriter();
            // Tag numbers must match DeserializeFields_Static; StopTime is written even when zero
            // and so is always present on read.
            writer.WriteUInt32(1, message.StopTime, ProtoFieldEncoding.Default);
            // The position is stored as a nested byte field produced by the custom vector
            // serializer, and the read side must use the same serializer for tag 2.
            writer.WriteBytes(2, ((ProtoCustomSerializer<Brivabex.Physics.Vector2D>)Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance).Serialize(message.GettingOffPosition));
            return writer.ToBytesBuffer();
        }

        /// <summary>
        /// Serialize <see cref="VehicleDrivingAbortedEvent"/> to buffer.
        /// </summary>
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static((VehicleDrivingAbortedEvent)message);
        }

        /// <summary>
        /// Serialize <see cref="VehicleDrivingAbortedEvent"/> to buffer.
        /// </summary>
        public byte[] Serialize(VehicleDrivingAbortedEvent message) {
            return Serialize_Static(message);
        }

        /// <summary>
        /// Serialize <see cref="VehicleDrivingAbortedEvent"/> to buffer.
        /// </summary>
        byte[] IProtoSerializer.Serialize(object message) {
            return Serialize_Static((VehicleDrivingAbortedEvent)message);
        }

        /// <summary>
        /// Deserialize <see cref="VehicleDrivingAbortedEvent"/> from <see cref="ProtoReader"/>.
        /// </summary>
        public static void DeserializeFields_Static(VehicleDrivingAbortedEvent message, ProtoReader reader) {
            // Flags record presence because zero is a valid StopTime and cannot mark a missing
            // field.
            bool hasStopTime = false;
            bool hasGettingOffPosition = false;
            // Unknown tags are skipped, so added fields do not break this reader; a repeated tag
            // keeps its last value.
            foreach (ProtoFieldReader fieldReader in reader) {
                switch (fieldReader.Tag) {
                    case 1:
                        message.StopTime = fieldReader.ToUInt32(ProtoFieldEncoding.Default);
                        hasStopTime = true;
                        break;
                    case 2: {
                            // The field bytes are taken as a reference into the source buffer, so
                            // the vector is decoded from that slice by start and length.
                            ProtoBufferRef _fieldBuffer = fieldReader.ToBytesRef();
                            // Any failure in the vector serializer propagates out, and the message
                            // is then not returned.
                            message.GettingOffPosition = ((ProtoCustomSerializer<Brivabex.Physics.Vector2D>)Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance).Deserialize(_fieldBuffer.Buffer, _fieldBuffer.Start, _fieldBuffer.Length);
                            hasGettingOffPosition = true;
                        }
                        break;
                }
            }
            // Checks run after the loop so field order does not matter; StopTime is reported
            // before the position when both are absent.
            if (!hasStopTime) {
                throw new ProtoMissingRequiredFieldException(typeof(VehicleDrivingAbortedEvent), 1, "StopTime");
            }
            if (!hasGettingOffPosition) {
                throw new ProtoMissingRequiredFieldException(typeof(VehicleDrivingAbortedEvent), 2, "GettingOffPosition");
            }
        }

        /// <summary>
        /// Deserialize buffer to <see cref="VehicleDrivingAbortedEvent"/>.
        /// </summary>
        public static VehicleDrivingAbortedEvent Deserialize_Static(byte[] buffer, int start, int length) {
            // Null or empty input is reported as a missing StopTime, the first required field,
            // rather than as an argument error.
            if (buffer == null || buffer.Length == 0 || length == 0) {
                throw new ProtoMissingRequiredFieldException(typeof(VehicleDrivingAbortedEvent), 1, "StopTime");
            }
            // This runs after the empty test, so buffer.Length is known non-zero and start must
            // index inside it.
            if (start < 0 || start >= buffer.Length) {
                throw new ArgumentOutOfRangeException("start");
            }
            // Example: 8-byte buffer, start 3, length 5 ends at the end and passes; length 6 is
            // rejected.
            if (length < 0 || start + length > buffer.Length) {
                throw new ArgumentOutOfRangeException("length");
            }
            VehicleDrivingAbortedEvent message = new VehicleDrivingAbortedEvent();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            // The message is only returned once both required fields were decoded.
            DeserializeFields_Static(message, reader);
            return message;
        }

        /// <summary>
        /// Deserialize buffer to <see cref="VehicleDrivingAbortedEvent"/>.
        /// </summary>
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Deserialize buffer to <see cref="VehicleDrivingAbortedEvent"/>.
        /// </summary>
        public VehicleDrivingAbortedEvent Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Deserialize buffer to <see cref="VehicleDrivingAbortedEvent"/>.
        /// </summary>
        public VehicleDrivingAbortedEvent Deserialize(byte[] buffer) {
            // Null becomes zero length so it hits the same missing-field exception as an empty
            // buffer.
            if (buffer == null) {
                return Deserialize_Static(null, 0, 0);
            } else {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }

        /// <summary>
        /// Deserialize buffer to <see cref="VehicleDrivingAbortedEvent"/>.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Deserialize buffer to <see cref="VehicleDrivingAbortedEvent"/>.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer) {
            // Same null handling as the typed overload, so both entry points fail alike.
            if (buffer == null) {
                return Deserialize_Static(null, 0, 0);
            } else {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
    }
}
