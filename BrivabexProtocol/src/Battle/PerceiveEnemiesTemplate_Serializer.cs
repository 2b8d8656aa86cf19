/*
 * Converts PerceiveEnemiesTemplate objects to and from the tagged field format. The message's
 * SkillTemplate part is serialized by SkillTemplate_Serializer and stored as bytes under tag 127.
 * The own fields follow: PerceiveBuffTemplateId as a UTF-8 string (tag 1), PerceiveBuffDuration as
 * a varint (tag 2) and PerceiveRadius as a float (tag 3). Reading restores all of these onto one
 * new object and throws if tag 1, 2 or 3 never appeared. Every public and explicit interface
 * method delegates to the two static routines.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Skills;
using Brivabex.Protocol;

namespace Brivabex.Protocol.Battle
{
    public class PerceiveEnemiesTemplate_Serializer : IProtoSerializer<PerceiveEnemiesTemplate>, IProtoSerializer, IProtoMetaProvider
    {
        public Guid MetaId
        {
            get { return MetaId_Static; }
        }
        /// <summary>
        /// Ready-made instance for registration or interface use. It holds nothing beyond the
        /// static fields.
        /// </summary>
        public static readonly PerceiveEnemiesTemplate_Serializer Instance = new PerceiveEnemiesTemplate_Serializer();
        public static readonly Guid MetaId_Static = new Guid(@"e26e24ce-0a05-3769-b88f-beb266a0f597");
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
        /// Fails early on a null message. A null PerceiveBuffTemplateId throws
        /// ProtoMissingRequiredFieldException after only the base bytes have been written to the
        /// writer.
        /// </summary>
        public static byte[] Serialize_Static(PerceiveEnemiesTemplate message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(@"message");
            }
            ProtoWriter writer = new ProtoWriter();
            // Serializing the base part through its own serializer lets the SkillTemplate fields
            // keep their own tag numbers inside the nested field, separate from tags 1 to 3 here.
            writer.WriteBytes(127, Brivabex.Protocol.Skills.SkillTemplate_Serializer.Serialize_Static(message));
            if (message.PerceiveBuffTemplateId == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(PerceiveEnemiesTemplate), 1, @"PerceiveBuffTemplateId");
            }
            writer.WriteString(1, message.PerceiveBuffTemplateId, ProtoFieldEncoding.Utf8);
            writer.WriteUInt32(2, message.PerceiveBuffDuration, ProtoFieldEncoding.Varint);
            // The radius goes through WriteFloat, and the reader decodes it with ToFloat under the
            // same tag.
            writer.WriteFloat(3, message.PerceiveRadius);

            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// Entry point for callers that hold the message as object. The cast fails with
        /// InvalidCastException for any other type.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((PerceiveEnemiesTemplate)message);
        }
        public byte[] Serialize(PerceiveEnemiesTemplate message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((PerceiveEnemiesTemplate)message);
        }
        /// <summary>
        /// Walks the reader field by field and writes each decoded value into the given object. The
        /// flags are set only for tags 1 to 3, so they detect missing own fields but not a missing
        /// base part.
        /// </summary>
        public static void DeserializeFields_Static(PerceiveEnemiesTemplate message, ProtoReader reader)
        {
            bool has_PerceiveBuffTemplateId = false;
            bool has_PerceiveBuffDuration = false;
            bool has_PerceiveRadius = false;
            foreach (ProtoFieldReader fieldReader in reader)
            {
                // A tag with no case here, such as tag 4, is passed over without touching the
                // object or any flag.
                switch (fieldReader.Tag)
                {
                    case 127:
                        {
                            ProtoBufferRef valueBRef = fieldReader.ToBytesRef();
                            // When the nested payload has length zero, the base fields are left as
                            // the fresh object set them.
                            if (valueBRef.Length > 0)
                            {
                                ProtoReader valueReader = new ProtoReader(valueBRef.Buffer, valueBRef.Start, valueBRef.Length);
                                Brivabex.Protocol.Skills.SkillTemplate_Serializer.DeserializeFields_Static(message, valueReader);
                            }
                            break;
                        }
                    case 1:
                        {
                            message.PerceiveBuffTemplateId = fieldReader.ToString(ProtoFieldEncoding.Utf8);

                            has_PerceiveBuffTemplateId = true;
                            break;
                        }
                    case 2:
                        {
                            message.PerceiveBuffDuration = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);

                            has_PerceiveBuffDuration = true;
                            break;
                        }
                    case 3:
                        {
                            // Any float value is accepted, including zero or negative. No range
                            // check is made on read.
                            message.PerceiveRadius = fieldReader.ToFloat();

                            has_PerceiveRadius = true;
                            break;
                        }

                }
            }
            // Validation happens only after the loop, so the object may already be partly filled
            // when an exception is thrown. Deserialize_Static does not return that object in that
            // case.
            if (!has_PerceiveBuffTemplateId)
            {
                throw new ProtoMissingRequiredFieldException(typeof(PerceiveEnemiesTemplate), 1, @"PerceiveBuffTemplateId");
            }
            if (!has_PerceiveBuffDuration)
            {
                throw new ProtoMissingRequiredFieldException(typeof(PerceiveEnemiesTemplate), 2, @"PerceiveBuffDuration");
            }
            if (!has_PerceiveRadius)
            {
                throw new ProtoMissingRequiredFieldException(typeof(PerceiveEnemiesTemplate), 3, @"PerceiveRadius");
            }
        }
        /// <summary>
        /// Returns a new object per call. Its callers only pick the slice bounds or cast the
        /// result.
        /// </summary>
        public static PerceiveEnemiesTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Zero-length input is treated as a message with no fields, which surfaces as the
            // first required field, PerceiveBuffTemplateId, being missing.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(PerceiveEnemiesTemplate), 1, @"PerceiveBuffTemplateId");
            }
            // A start at or beyond the buffer end is rejected. For a 4-byte buffer, valid starts
            // are 0 to 3.
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException(@"start");
            }
            // The end check adds start and length. With a 4-byte buffer and start 3, only a length
            // of 1 passes.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException(@"length");
            }
            PerceiveEnemiesTemplate message = new PerceiveEnemiesTemplate();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public PerceiveEnemiesTemplate Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// Reads the whole array. A null argument is routed to the static method as an empty slice
        /// and throws there.
        /// </summary>
        public PerceiveEnemiesTemplate Deserialize(byte[] buffer)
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
