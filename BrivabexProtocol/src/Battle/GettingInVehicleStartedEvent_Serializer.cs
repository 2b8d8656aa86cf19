using System;
using ProtoSharp;
using ProtoSharp.Extensions;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Battle {

    /// <summary>
    /// Protocol serializer for type <see cref="GettingInVehicleStartedEvent"/>.
    /// Message ID: "bb047c43-87a7-3de0-91ea-4282b71e0bce"
    /// </summary>
    public class GettingInVehicleStartedEvent_Serializer : IProtoSerializer<GettingInVehicleStartedEvent>, IProtoMetaProvider {

        /// <summary>
        /// Instance of protocol serializer type <see cref="GettingInVehicleStartedEvent_Serializer"/>.
        /// </summary>
        public static readonly GettingInVehicleStartedEvent_Serializer Instance = new GettingInVehicleStartedEvent_Serializer();

        /// <summary>
        /// Identifier of protocol meta type <see cref="GettingInVehicleStartedEvent"/>.
        /// Message ID: "bb047c43-87a7-3de0-91ea-4282b71e0bce"
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("bb047c43-87a7-3de0-91ea-4282b71e0bce");

        /// <summary>
        /// Dynamically compiled protocol meta data for type <see cref="GettingInVehicleStartedEvent"/>.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;

        /// <summary>
        /// Protocol meta providers of the referenced types for type <see cref="GettingInVehicleStartedEvent"/>.
        /// </summary>
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        /// <summary>
        /// Identifier of protocol meta type <see cref="GettingInVehicleStartedEvent"/>.
        /// Message ID: "bb047c43-87a7-3de0-91ea-4282b71e0bce"
        /// </summary>
        public Guid MetaId {
            get {
                return MetaId_Static;
            }
        }

        /// <summary>
        /// Dynamically compiled protocol meta data for type <see cref="GettingInVehicleStartedEvent"/>.
        /// </summary>
        public byte[] MetaData {
            get {
                return MetaData_Static;
            }
        }

        /// <summary>
        /// Protocol meta providers of the referenced types for type <see cref="GettingInVehicleStartedEvent"/>.
        /// </summary>
        public IProtoMetaProvider[] ReferenceMetaProviders {
            get {
                return ReferenceMetaProviders_Static;
            }
        }

        /// <summary>
        /// Serialize <see cref="GettingInVehicleStartedEvent"/> to buffer.
        /// </summary>
        public static byte[] Serialize_Static(GettingInVehicleStartedEvent message) {
            if (message == null) {
                throw new ArgumentNullException("message");
            }
            // A fresh writer per call keeps the shared Instance free of per-call state.
            ProtoWriter writer = new ProtoWriter();
            // Tags 1 to 3 must stay in step with the cases in DeserializeFields_Static; a mismatch
            // turns every read into a missing-field failure.
            writer.WriteUInt32(1, message.DriverEntityId, ProtoFieldEncoding.Default);
            writer.WriteUInt32(2, message.VehicleEntityId, ProtoFieldEncoding.Default);
            // StopTime is written even when zero, so the reader always finds tag 3 in output from
            // this method.
            writer.WriteUInt32(3, message.StopTime, ProtoFieldEncoding.Default);
            return writer.ToBytesBuffer();
        }

        /// <summary>
        /// Serialize <see cref="GettingInVehicleStartedEvent"/> to buffer.
        /// </summary>
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static((GettingInVehicleStartedEvent)message);
        }

        /// <summary>
        /// Serialize <see cref="GettingInVehicleStartedEvent"/> to buffer.
        /// </summary>
        public byte[] Serialize(GettingInVehicleStartedEvent message) {
            return Serialize_Static(message);
        }

        /// <summary>
        /// Serialize <see cref="GettingInVehicleStartedEvent"/> to buffer.
        /// </summary>
        byte[] IProtoSerializer.Serialize(object message) {
            return Serialize_Static((GettingInVehicleStartedEvent)message);
        }

        /// <summary>
        /// Deserialize <see cref="GettingInVehicleStartedEvent"/> from <see cref="ProtoReader"/>.
        /// </summary>
        public static void DeserializeFields_Static(GettingInVehicleStartedEvent message, ProtoReader reader) {
            // Presence is tracked with flags because a zero id or zero time is a valid value and
            // cannot signal absence.
            bool hasDriverEntityId = false;
            bool hasVehicleEntityId = false;
            bool hasStopTime = false;
            // Unknown tags are ignored by the switch, so extra fields from a sender do not stop
            // decoding.
            foreach (ProtoFieldReader fieldReader in reader) {
                switch (fieldReader.Tag) {
                    case 1:
                        // If a tag repeats, the later value replaces the earlier one.
                        message.DriverEntityId = fieldReader.ToUInt32(ProtoFieldEncoding.Default);
                        hasDriverEntityId = true;
                        break;
                    case 2:
                        message.VehicleEntityId = fieldReader.ToUInt32(ProtoFieldEncoding.Default);
                        hasVehicleEntityId = true;
                        break;
                    case 3:
                        message.StopTime = fieldReader.ToUInt32(ProtoFieldEncoding.Default);
                        hasStopTime = true;
                        break;
                }
            }
            // Required checks run only after all fields are read, so their order in the buffer is
            // free; the lowest missing tag is reported first.
            if (!hasDriverEntityId) {
                throw new ProtoMissingRequiredFieldException(typeof(GettingInVehicleStartedEvent), 1, "DriverEntityId");
            }
            if (!hasVehicleEntityId) {
                throw new ProtoMissingRequiredFieldException(typeof(GettingInVehicleStartedEvent), 2, "VehicleEntityId");
            }
            if (!hasStopTime) {
                throw new ProtoMissingRequiredFieldException(typeof(GettingInVehicleStartedEvent), 3, "StopTime");
            }
        }

        /// <summary>
        /// Deserialize buffer to <see cref="GettingInVehicleStartedEvent"/>.
        /// </summary>
        public static GettingInVehicleStartedEvent Deserialize_Static(byte[] buffer, int start, int length) {
            // Null or empty input throws as if DriverEntityId were missing, giving callers a
            // single exception type for absent data.
            if (buffer == null || buffer.Length == 0 || length == 0) {
                throw new ProtoMissingRequiredFieldException(typeof(GettingInVehicleStartedEvent), 1, "DriverEntityId");
            }
            // Start must point inside a non-empty buffer; start equal to buffer.Length is out of
            // range here.
            if (start < 0 || start >= buffer.Length) {
                throw new ArgumentOutOfRangeException("start");
            }
            // Example: 12-byte buffer, start 2, length 10 ends exactly at the end and passes;
            // length 11 fails.
            if (length < 0 || start + length > buffer.Length) {
                throw new ArgumentOutOfRangeException("length");
            }
            GettingInVehicleStartedEvent message = new GettingInVehicleStartedEvent();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            // The message is returned only after all three required fields were found.
            DeserializeFields_Static(message, reader);
            return message;
        }

        /// <summary>
        /// Deserialize buffer to <see cref="GettingInVehicleStartedEvent"/>.
        /// </summary>
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Deserialize buffer to <see cref="GettingInVehicleStartedEvent"/>.
        /// </summary>
        public GettingInVehicleStartedEvent Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Deserialize buffer to <see cref="GettingInVehicleStartedEvent"/>.
        /// </summary>
        public GettingInVehicleStartedEvent Deserialize(byte[] buffer) {
            // Null maps to zero length so it fails with the same missing-field exception as an
            // empty buffer.
            if (buffer == null) {
                return Deserialize_Static(null, 0, 0);
            } else {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }

        /// <summary>
        /// Deserialize buffer to <see cref="GettingInVehicleStartedEvent"/>.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Deserialize buffer to <see cref="GettingInVehicleStartedEvent"/>.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer) {
            // Mirrors the typed overload so the interface path treats null the same way.
            if (buffer == null) {
                return Deserialize_Static(null, 0, 0);
            } else {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
    }
}
