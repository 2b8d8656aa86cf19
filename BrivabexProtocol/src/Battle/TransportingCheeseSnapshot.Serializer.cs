using System;
using ProtoSharp;
using ProtoSharp.Inspection;
namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Serializer for TransportingCheeseSnapshot. The base CheeseTransporterSnapshot data travels
    /// as a nested byte field under tag 127, and the cheese entity id is a required uint under tag
    /// 1.
    /// </summary>
    public class TransportingCheeseSnapshot_Serializer:
        IProtoSerializer<TransportingCheeseSnapshot>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// Shared stateless instance. Every instance member only forwards to the static methods.
        /// </summary>
        public static readonly TransportingCheeseSnapshot_Serializer Instance = new TransportingCheeseSnapshot_Serializer();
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
        public static readonly System.Guid MetaId_Static = new System.Guid("31dd12e8-62e1-3f91-ada2-635cfab7f0bf");
        public static readonly byte[] MetaData_Static = null;
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        #endregion
        public static byte[] Serialize_Static(TransportingCheeseSnapshot message)
        {
            if (message == null)
            {
                throw new System.ArgumentNullException("message");
            }
            var output = new ProtoWriter();
            // The base part is serialized by the CheeseTransporterSnapshot serializer, so the
            // message must be usable as that type. Its bytes are embedded whole, so changing the
            // base layout never shifts tag 1.
            output.WriteBytes((int)127, global::Brivabex.Protocol.Battle.CheeseTransporterSnapshot_Serializer.Serialize_Static(message));
            // Always written, even when the id is zero, so a round trip always satisfies the
            // required-field check on read.
            output.WriteUInt32((int)1, message.CheeseEntityId, ProtoFieldEncoding.Default);
            return output.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((TransportingCheeseSnapshot)message);
        }
        public byte[] Serialize(TransportingCheeseSnapshot message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((TransportingCheeseSnapshot)message);
        }
        /// <summary>
        /// Fills an existing message in place, which lets derived serializers reuse it. Unknown
        /// tags are ignored. If tag 1 repeats, the last value wins.
        /// </summary>
        public static void DeserializeFields_Static(TransportingCheeseSnapshot message, ProtoReader reader)
        {
            bool hasRequiredFields = false;
            foreach (var _track_ in reader)
            {
                switch (_track_.Tag)
                {
                    case 1:
                        message.CheeseEntityId = _track_.ToUInt32(ProtoFieldEncoding.Default);
                        hasRequiredFields = true;
                        break;
                    case 127:
                        var _fieldBufferRef = _track_.ToBytesRef();
                        // An empty nested buffer leaves the base fields at their current values
                        // instead of opening a zero-length reader.
                        if (_fieldBufferRef.Length > 0)
                        {
                            var _fieldReader = new ProtoReader(_fieldBufferRef.Buffer, _fieldBufferRef.Start, _fieldBufferRef.Length);
                            // Reads the base fields straight into the same message object.
                            global::Brivabex.Protocol.Battle.CheeseTransporterSnapshot_Serializer.DeserializeFields_Static(message, _fieldReader);
                        }
                        break;
                }
            }
            // Only tag 1 is checked. A missing tag 127 is accepted and leaves the base part unset.
            if (!hasRequiredFields)
            {
                throw new ProtoMissingRequiredFieldException(typeof(TransportingCheeseSnapshot), 1, "CheeseEntityId");
            }
            return;
        }
        public static TransportingCheeseSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            // A null buffer, an empty buffer or a zero length can't carry tag 1, so they fail as a
            // missing required field rather than as a range error.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(TransportingCheeseSnapshot), 1, "CheeseEntityId");
            }
            // start must index an existing byte. For example, with a 10-byte buffer, start 10 is
            // rejected even if the length were 0.
            if (start < 0 || start >= buffer.Length)
            {
                throw new System.ArgumentOutOfRangeException("start");
            }
            // The range must fit the buffer. start 4 with length 7 on 10 bytes fails because 4 + 7
            // = 11 > 10.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new System.ArgumentOutOfRangeException("length");
            }
            var message = new TransportingCheeseSnapshot();
            var input = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, input);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public TransportingCheeseSnapshot Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public TransportingCheeseSnapshot Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                // A null buffer is routed through the static path so it raises the same
                // missing-field error as an empty one.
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
