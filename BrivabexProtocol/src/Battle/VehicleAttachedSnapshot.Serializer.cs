using System;
using ProtoSharp;
using ProtoSharp.Inspection;
namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Serializer for VehicleAttachedSnapshot. The base VehicleDriverSnapshot data is nested as
    /// bytes under tag 127, and the vehicle entity id is a required uint under tag 1.
    /// </summary>
    public class VehicleAttachedSnapshot_Serializer:
        IProtoSerializer<VehicleAttachedSnapshot>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// Shared stateless instance. All instance methods forward to the statics.
        /// </summary>
        public static readonly VehicleAttachedSnapshot_Serializer Instance = new VehicleAttachedSnapshot_Serializer();
        #region IProtoMetaProvider
        public System.Guid MetaId
        {
            get
            {
                return MetaId_Static;
            }
        }
        public byte[] MetaData
        {
            get
            {
                return MetaData_Static;
            }
        }
        public IProtoMetaProvider[] ReferenceMetaProviders
        {
            get
            {
                return ReferenceMetaProviders_Static;
            }
        }
        public static readonly System.Guid MetaId_Static = new System.Guid("f9056cb9-792b-3a7f-9971-efcf24219c78");
        public static readonly byte[] MetaData_Static = null;
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        #endregion
        public static byte[] Serialize_Static(VehicleAttachedSnapshot message)
        {
            if (message == null)
            {
                throw new System.ArgumentNullException("message");
            }
            var output = new ProtoWriter();
            // The base part is serialized by the VehicleDriverSnapshot serializer, so the message
            // must be usable as that type. Its output is wrapped as one bytes field so base
            // changes don't affect tag 1.
            output.WriteBytes((int)127, global::Brivabex.Protocol.Battle.VehicleDriverSnapshot_Serializer.Serialize_Static(message));
            // Always emitted, zero included, so anything written here can be read back without a
            // missing-field error.
            output.WriteUInt32((int)1, message.VehicleEntityId, ProtoFieldEncoding.Default);
            return output.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((VehicleAttachedSnapshot)message);
        }
        public byte[] Serialize(VehicleAttachedSnapshot message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((VehicleAttachedSnapshot)message);
        }
        /// <summary>
        /// Fills the supplied message in place. Unknown tags are ignored, and the last tag 1 seen
        /// wins.
        /// </summary>
        public static void DeserializeFields_Static(VehicleAttachedSnapshot message, ProtoReader reader)
        {
            bool hasRequiredFields = false;
            foreach (var _track_ in reader)
            {
                switch (_track_.Tag)
                {
                    case 1:
                        message.VehicleEntityId = _track_.ToUInt32(ProtoFieldEncoding.Default);
                        hasRequiredFields = true;
                        break;
                    case 127:
                        var _fieldBufferRef = _track_.ToBytesRef();
                        // An empty nested field leaves the base fields untouched rather than
                        // opening an empty reader.
                        if (_fieldBufferRef.Length > 0)
                        {
                            var _fieldReader = new ProtoReader(_fieldBufferRef.Buffer, _fieldBufferRef.Start, _fieldBufferRef.Length);
                            // The base fields land on the same message instance.
                            global::Brivabex.Protocol.Battle.VehicleDriverSnapshot_Serializer.DeserializeFields_Static(message, _fieldReader);
                        }
                        break;
                }
            }
            // Only tag 1 is required. A missing tag 127 leaves the base part at its defaults.
            if (!hasRequiredFields)
            {
                throw new ProtoMissingRequiredFieldException(typeof(VehicleAttachedSnapshot), 1, "VehicleEntityId");
            }
            return;
        }
        public static VehicleAttachedSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            // A null buffer, an empty buffer or a zero length can't contain tag 1, so they raise a
            // missing-field error before any range check.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(VehicleAttachedSnapshot), 1, "VehicleEntityId");
            }
            // start must name a real byte. For example, on a 5-byte buffer, start 5 throws.
            if (start < 0 || start >= buffer.Length)
            {
                throw new System.ArgumentOutOfRangeException("start");
            }
            // The range must end inside the buffer. start 2 with length 4 on 5 bytes throws, since
            // 2 + 4 = 6 > 5.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new System.ArgumentOutOfRangeException("length");
            }
            var message = new VehicleAttachedSnapshot();
            var input = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, input);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public VehicleAttachedSnapshot Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public VehicleAttachedSnapshot Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                // Null input reuses the static path so it gets the same missing-field error as an
                // empty buffer.
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}
