using System;
using ProtoSharp;
using ProtoSharp.Inspection;
namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Serializer for TransportingTimeBombSnapshot. The base TimeBombTransporterSnapshot data is
    /// nested as bytes under tag 127, and the time bomb entity id is a required uint under tag 1.
    /// </summary>
    public class TransportingTimeBombSnapshot_Serializer:
        IProtoSerializer<TransportingTimeBombSnapshot>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// Shared stateless instance. The instance members only delegate to the static methods.
        /// </summary>
        public static readonly TransportingTimeBombSnapshot_Serializer Instance = new TransportingTimeBombSnapshot_Serializer();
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
        public static readonly System.Guid MetaId_Static = new System.Guid("3dd6ed5d-5aa8-3283-aa36-56489adb599e");
        public static readonly byte[] MetaData_Static = null;
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        #endregion
        public static byte[] Serialize_Static(TransportingTimeBombSnapshot message)
        {
            if (message == null)
            {
                throw new System.ArgumentNullException("message");
            }
            var output = new ProtoWriter();
            // The base part is written by the TimeBombTransporterSnapshot serializer, so the
            // message must be usable as that type. Its bytes are embedded as one field, keeping
            // tag 1 independent of the base layout.
            output.WriteBytes((int)127, global::Brivabex.Protocol.Battle.TimeBombTransporterSnapshot_Serializer.Serialize_Static(message));
            // Written unconditionally, even when zero, so serialized output always passes the
            // required-field check on read.
            output.WriteUInt32((int)1, message.TimeBombEntityId, ProtoFieldEncoding.Default);
            return output.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((TransportingTimeBombSnapshot)message);
        }
        public byte[] Serialize(TransportingTimeBombSnapshot message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((TransportingTimeBombSnapshot)message);
        }
        /// <summary>
        /// Populates an existing message so callers can reuse it. Unrecognised tags are skipped,
        /// and a repeated tag 1 keeps the last value.
        /// </summary>
        public static void DeserializeFields_Static(TransportingTimeBombSnapshot message, ProtoReader reader)
        {
            bool hasRequiredFields = false;
            foreach (var _track_ in reader)
            {
                switch (_track_.Tag)
                {
                    case 1:
                        message.TimeBombEntityId = _track_.ToUInt32(ProtoFieldEncoding.Default);
                        hasRequiredFields = true;
                        break;
                    case 127:
                        var _fieldBufferRef = _track_.ToBytesRef();
                        // A zero-length nested field is skipped, leaving the base fields as they
                        // were.
                        if (_fieldBufferRef.Length > 0)
                        {
                            var _fieldReader = new ProtoReader(_fieldBufferRef.Buffer, _fieldBufferRef.Start, _fieldBufferRef.Length);
                            // Base fields are decoded into this same object, not into a separate
                            // one.
                            global::Brivabex.Protocol.Battle.TimeBombTransporterSnapshot_Serializer.DeserializeFields_Static(message, _fieldReader);
                        }
                        break;
                }
            }
            // Only tag 1 is required. Without tag 127 the base part keeps its default state.
            if (!hasRequiredFields)
            {
                throw new ProtoMissingRequiredFieldException(typeof(TransportingTimeBombSnapshot), 1, "TimeBombEntityId");
            }
            return;
        }
        public static TransportingTimeBombSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            // A null buffer, an empty buffer or a zero length can't hold tag 1, so they are
            // reported as a missing required field rather than a bad range.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(TransportingTimeBombSnapshot), 1, "TimeBombEntityId");
            }
            // start must point inside the buffer. For example, on an 8-byte buffer, start 8
            // throws.
            if (start < 0 || start >= buffer.Length)
            {
                throw new System.ArgumentOutOfRangeException("start");
            }
            // The end must not run past the buffer. start 3 with length 6 on 8 bytes throws, since
            // 3 + 6 = 9 > 8.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new System.ArgumentOutOfRangeException("length");
            }
            var message = new TransportingTimeBombSnapshot();
            var input = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, input);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public TransportingTimeBombSnapshot Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public TransportingTimeBombSnapshot Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                // A null buffer takes the static path so it produces the missing-field error
                // instead of a null dereference.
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
