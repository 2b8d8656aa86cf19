/*
 * Converts FlashTemplate objects to and from a tagged binary field stream, writing with
 * ProtoWriter and reading with ProtoReader. Serialization first writes the inherited SkillTemplate
 * part as one nested byte field under tag 127, then the four own fields under tags 1 to 4.
 * Deserialization fills a new object from those tags and passes the tag-127 payload back to
 * SkillTemplate_Serializer, so base and derived fields land on the same instance. Every static and
 * interface entry point ends in Serialize_Static or Deserialize_Static, and reading throws if any
 * of tags 1 to 4 is absent.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Skills;
using Brivabex.Protocol;

namespace Brivabex.Protocol.Battle
{
    public class FlashTemplate_Serializer : IProtoSerializer<FlashTemplate>, IProtoSerializer, IProtoMetaProvider
    {
        public Guid MetaId
        {
            get { return MetaId_Static; }
        }
        /// <summary>
        /// Shared instance for callers that need an IProtoSerializer object. The class keeps no
        /// per-instance state, so one instance serves everyone.
        /// </summary>
        public static readonly FlashTemplate_Serializer Instance = new FlashTemplate_Serializer();
        public static readonly Guid MetaId_Static = new Guid(@"84c52511-2172-34b6-a30c-5b356408085d");
        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }
        /// <summary>
        /// MetaData and ReferenceMetaProviders both return static fields set to null, so callers
        /// going through IProtoMetaProvider receive null, not an empty array.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        /// <summary>
        /// Writes the fields in the order 127, 1, 2, 3, 4. A null message throws
        /// ArgumentNullException before any writer is created.
        /// </summary>
        public static byte[] Serialize_Static(FlashTemplate message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(@"message");
            }
            ProtoWriter writer = new ProtoWriter();
            // The base SkillTemplate fields are serialized on their own and embedded whole as a
            // single byte field. DeserializeFields_Static later unpacks that field with a separate
            // reader.
            writer.WriteBytes(127, Brivabex.Protocol.Skills.SkillTemplate_Serializer.Serialize_Static(message));
            // Numeric fields are written unconditionally, so a value of zero still goes on the
            // wire and satisfies the required-field checks on read.
            writer.WriteUInt32(1, message.PrepareDuration, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(2, message.FlashDuration, ProtoFieldEncoding.Varint);
            writer.WriteFloat(3, message.Distance);
            writer.WriteUInt32(4, message.MaxRetries, ProtoFieldEncoding.Varint);

            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// A wrong runtime type throws InvalidCastException. A null object casts to null and then
        /// fails the null check in Serialize_Static.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((FlashTemplate)message);
        }
        public byte[] Serialize(FlashTemplate message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((FlashTemplate)message);
        }
        /// <summary>
        /// Fills an existing object instead of creating one, so the base fields from tag 127 and
        /// the own fields end up on the same instance.
        /// </summary>
        public static void DeserializeFields_Static(FlashTemplate message, ProtoReader reader)
        {
            bool has_PrepareDuration = false;
            bool has_FlashDuration = false;
            bool has_Distance = false;
            bool has_MaxRetries = false;
            // Tags may arrive in any order. A tag seen twice keeps its last value, and tags with
            // no case in the switch have no effect.
            foreach (ProtoFieldReader fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 127:
                        {
                            ProtoBufferRef valueBRef = fieldReader.ToBytesRef();
                            // An empty tag-127 payload skips the base deserializer, and the base
                            // fields keep whatever values the new object started with.
                            if (valueBRef.Length > 0)
                            {
                                ProtoReader valueReader = new ProtoReader(valueBRef.Buffer, valueBRef.Start, valueBRef.Length);
                                Brivabex.Protocol.Skills.SkillTemplate_Serializer.DeserializeFields_Static(message, valueReader);
                            }
                            break;
                        }
                    case 1:
                        {
                            message.PrepareDuration = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);

                            has_PrepareDuration = true;
                            break;
                        }
                    case 2:
                        {
                            message.FlashDuration = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);

                            has_FlashDuration = true;
                            break;
                        }
                    case 3:
                        {
                            message.Distance = fieldReader.ToFloat();

                            has_Distance = true;
                            break;
                        }
                    case 4:
                        {
                            message.MaxRetries = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);

                            has_MaxRetries = true;
                            break;
                        }

                }
            }
            // These checks run only after the whole stream has been read, and in tag order. If
            // both tag 2 and tag 4 are missing, the exception names tag 2. Tag 127 has no flag, so
            // its absence is not an error here.
            if (!has_PrepareDuration)
            {
                throw new ProtoMissingRequiredFieldException(typeof(FlashTemplate), 1, @"PrepareDuration");
            }
            if (!has_FlashDuration)
            {
                throw new ProtoMissingRequiredFieldException(typeof(FlashTemplate), 2, @"FlashDuration");
            }
            if (!has_Distance)
            {
                throw new ProtoMissingRequiredFieldException(typeof(FlashTemplate), 3, @"Distance");
            }
            if (!has_MaxRetries)
            {
                throw new ProtoMissingRequiredFieldException(typeof(FlashTemplate), 4, @"MaxRetries");
            }
        }
        public static FlashTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            // A null or empty buffer, or a zero length, is reported as missing tag 1
            // (PrepareDuration) rather than as an argument error.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(FlashTemplate), 1, @"PrepareDuration");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException(@"start");
            }
            // With a 10-byte buffer and start 4, a length of 6 ends exactly at the buffer end and
            // passes. A length of 7 throws.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException(@"length");
            }
            FlashTemplate message = new FlashTemplate();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public FlashTemplate Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer is passed on as (null, 0, 0), so it fails with the same missing-field
        /// exception as an empty array.
        /// </summary>
        public FlashTemplate Deserialize(byte[] buffer)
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
