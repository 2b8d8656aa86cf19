/*
 * Converts CurrencyPropertyProps, a message with one required unsigned value under tag 1, to and
 * from a tagged byte buffer. Serialize_Static writes the value as a varint. Reading sets the value
 * from the field and throws if the buffer never contained tag 1.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;

// Serializers for the Brivabex.Protocol.Utils types that the serializer module binds.
// Each one writes its own fields by tag and nests the fields of a message base type as one blob
// under tag 127.
namespace Brivabex.Protocol.Utils
{
    /// <summary>
    /// CurrencyPropertyProps: own field Value (1).
    /// </summary>
    public class CurrencyPropertyProps_Serializer : IProtoSerializer<CurrencyPropertyProps>
    {
        public static readonly CurrencyPropertyProps_Serializer Instance = new CurrencyPropertyProps_Serializer();
        public static readonly Guid MetaId_Static = new Guid("c0abedbe-5c77-31bb-bc57-61e43bae9932");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CurrencyPropertyProps message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            // Passed to the writer unconditionally, including when Value is 0. There is no null
            // check because Value is a value type.
            writer.WriteUInt32(1, message.Value, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CurrencyPropertyProps)message); }
        public byte[] Serialize(CurrencyPropertyProps message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CurrencyPropertyProps)message); }
        public static void DeserializeFields_Static(CurrencyPropertyProps message, ProtoReader reader)
        {
            // Presence is tracked separately from the value, so a 0 that was actually read still
            // satisfies the requirement.
            bool hasRead_Value = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // Value
                    {
                        // A repeated tag 1 overwrites the earlier value, so the last one read is
                        // kept.
                        message.Value = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_Value = true;
                        break;
                    }
                    default:
                        break;
                }
            }
            // Runs after the loop, so a buffer holding only unknown tags is rejected here rather
            // than yielding Value 0.
            if (!hasRead_Value) throw new ProtoMissingRequiredFieldException(typeof(CurrencyPropertyProps), 1, "Value");
        }
        public static CurrencyPropertyProps Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty or null input throws at once instead of producing a default instance, because
            // the value is required.
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(CurrencyPropertyProps), 1, "Value");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CurrencyPropertyProps();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CurrencyPropertyProps Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        /// <summary>
        /// A null buffer is routed to the empty case and therefore throws the missing-field
        /// exception.
        /// </summary>
        public CurrencyPropertyProps Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }
}
