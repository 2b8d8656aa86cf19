/*
 * Converts HideTemplate objects to and from the tagged field format, using
 * SkillTemplate_Serializer for the inherited part. Serialization writes the base fields as a
 * nested byte field under tag 127, then MaxExposureDuration as tag 1 and HideDuration as tag 2,
 * both as varints. Deserialization creates the object, reads the fields in whatever order they
 * arrive, decodes the tag-127 bytes into the same object, and then demands that both tags 1 and 2
 * were seen. The object-typed and instance methods only cast or forward to the static ones.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Skills;
using Brivabex.Protocol;

namespace Brivabex.Protocol.Battle
{
    public class HideTemplate_Serializer : IProtoSerializer<HideTemplate>, IProtoSerializer, IProtoMetaProvider
    {
        public Guid MetaId
        {
            get { return MetaId_Static; }
        }
        /// <summary>
        /// The single shared serializer. It carries no per-instance data, and every member reads
        /// static fields.
        /// </summary>
        public static readonly HideTemplate_Serializer Instance = new HideTemplate_Serializer();
        public static readonly Guid MetaId_Static = new Guid(@"138fda83-5a01-3384-8d1b-b9588ef491f5");
        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }
        public static readonly byte[] MetaData_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        /// <summary>
        /// The base part is written first, but the reader dispatches on tag, so that ordering is
        /// not required for reading. Both unsigned fields are always written, even when they are
        /// zero.
        /// </summary>
        public static byte[] Serialize_Static(HideTemplate message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(@"message");
            }
            ProtoWriter writer = new ProtoWriter();
            writer.WriteBytes(127, Brivabex.Protocol.Skills.SkillTemplate_Serializer.Serialize_Static(message));
            writer.WriteUInt32(1, message.MaxExposureDuration, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(2, message.HideDuration, ProtoFieldEncoding.Varint);

            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// Unboxes through a cast, so passing an object of another type throws
        /// InvalidCastException.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((HideTemplate)message);
        }
        public byte[] Serialize(HideTemplate message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((HideTemplate)message);
        }
        /// <summary>
        /// Decodes into the caller's object. Only the two own fields are tracked with flags, and
        /// the base fields are left to SkillTemplate_Serializer, which reads the tag-127 slice
        /// through its own ProtoReader.
        /// </summary>
        public static void DeserializeFields_Static(HideTemplate message, ProtoReader reader)
        {
            bool has_MaxExposureDuration = false;
            bool has_HideDuration = false;
            foreach (ProtoFieldReader fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 127:
                        {
                            ProtoBufferRef valueBRef = fieldReader.ToBytesRef();
                            // Skips base decoding when the nested field is empty, instead of
                            // building a reader over zero bytes.
                            if (valueBRef.Length > 0)
                            {
                                ProtoReader valueReader = new ProtoReader(valueBRef.Buffer, valueBRef.Start, valueBRef.Length);
                                Brivabex.Protocol.Skills.SkillTemplate_Serializer.DeserializeFields_Static(message, valueReader);
                            }
                            break;
                        }
                    case 1:
                        {
                            // A varint above the uint range depends on ToUInt32's handling. A
                            // repeated tag 1 simply replaces the earlier value.
                            message.MaxExposureDuration = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);

                            has_MaxExposureDuration = true;
                            break;
                        }
                    case 2:
                        {
                            message.HideDuration = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);

                            has_HideDuration = true;
                            break;
                        }

                }
            }
            // The first missing field found in tag order is the one reported. A stream holding
            // only tag 127 fails here, naming MaxExposureDuration.
            if (!has_MaxExposureDuration)
            {
                throw new ProtoMissingRequiredFieldException(typeof(HideTemplate), 1, @"MaxExposureDuration");
            }
            if (!has_HideDuration)
            {
                throw new ProtoMissingRequiredFieldException(typeof(HideTemplate), 2, @"HideDuration");
            }
        }
        /// <summary>
        /// Checks the buffer before allocating: empty input counts as a missing field, and a bad
        /// slice counts as an argument error.
        /// </summary>
        public static HideTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(HideTemplate), 1, @"MaxExposureDuration");
            }
            // start must point inside the buffer. For a 5-byte buffer, start 5 throws even though
            // no bytes would be read.
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException(@"start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException(@"length");
            }
            HideTemplate message = new HideTemplate();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public HideTemplate Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer is turned into a (null, 0, 0) call rather than dereferenced, so the result
        /// is the missing-field exception.
        /// </summary>
        public HideTemplate Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            else
            {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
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
            else
            {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
    }
}
