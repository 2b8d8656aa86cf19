/*
 * Converts LoadItemTemplate objects to and from the tagged field format. The inherited
 * SkillTemplate data travels as a nested byte field under tag 127, followed by PrepareDuration
 * (tag 1, varint), ItemTemplateId (tag 2, UTF-8 string) and ItemExistenceDuration (tag 3, varint).
 * Serializing rejects a null ItemTemplateId, and deserializing rejects a stream missing any of
 * tags 1 to 3. The generic, object-typed and instance members are thin wrappers over
 * Serialize_Static and Deserialize_Static.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Skills;
using Brivabex.Protocol;

namespace Brivabex.Protocol.Battle
{
    public class LoadItemTemplate_Serializer : IProtoSerializer<LoadItemTemplate>, IProtoSerializer, IProtoMetaProvider
    {
        public Guid MetaId
        {
            get { return MetaId_Static; }
        }
        /// <summary>
        /// Shared instance. All state is static, so any number of callers can use this one object.
        /// </summary>
        public static readonly LoadItemTemplate_Serializer Instance = new LoadItemTemplate_Serializer();
        public static readonly Guid MetaId_Static = new Guid(@"71f8aee2-7858-3f14-aa0f-abd7177a99d6");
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
        /// Throws ArgumentNullException on a null message. Otherwise it writes tag 127, then tags 1
        /// to 3, and returns the writer's buffer.
        /// </summary>
        public static byte[] Serialize_Static(LoadItemTemplate message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(@"message");
            }
            ProtoWriter writer = new ProtoWriter();
            writer.WriteBytes(127, Brivabex.Protocol.Skills.SkillTemplate_Serializer.Serialize_Static(message));
            writer.WriteUInt32(1, message.PrepareDuration, ProtoFieldEncoding.Varint);
            // The null check comes after tags 127 and 1 have already gone into the writer. The
            // exception abandons that writer, so no partial buffer is returned.
            if (message.ItemTemplateId == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(LoadItemTemplate), 2, @"ItemTemplateId");
            }
            // Only null is rejected here. Any non-null string is encoded as UTF-8 bytes under tag
            // 2.
            writer.WriteString(2, message.ItemTemplateId, ProtoFieldEncoding.Utf8);
            writer.WriteUInt32(3, message.ItemExistenceDuration, ProtoFieldEncoding.Varint);

            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((LoadItemTemplate)message);
        }
        /// <summary>
        /// Typed entry point for IProtoSerializer&lt;LoadItemTemplate&gt;. It behaves exactly like
        /// Serialize_Static, including the exceptions.
        /// </summary>
        public byte[] Serialize(LoadItemTemplate message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((LoadItemTemplate)message);
        }
        /// <summary>
        /// Reads every field of the stream into the given object. The three flags record which
        /// required tags appeared, and tag 127 is decoded into the same object by the SkillTemplate
        /// deserializer.
        /// </summary>
        public static void DeserializeFields_Static(LoadItemTemplate message, ProtoReader reader)
        {
            bool has_PrepareDuration = false;
            bool has_ItemTemplateId = false;
            bool has_ItemExistenceDuration = false;
            foreach (ProtoFieldReader fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 127:
                        {
                            // ToBytesRef yields a buffer, start and length view of the nested
                            // bytes, and the inner ProtoReader is built over just that range.
                            ProtoBufferRef valueBRef = fieldReader.ToBytesRef();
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
                            // The string is decoded from UTF-8. If tag 2 appears twice, the later
                            // string replaces the earlier one.
                            message.ItemTemplateId = fieldReader.ToString(ProtoFieldEncoding.Utf8);

                            has_ItemTemplateId = true;
                            break;
                        }
                    case 3:
                        {
                            message.ItemExistenceDuration = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);

                            has_ItemExistenceDuration = true;
                            break;
                        }

                }
            }
            // The checks follow tag order. For a stream with tags 1 and 3 but no tag 2, the
            // exception names ItemTemplateId with number 2.
            if (!has_PrepareDuration)
            {
                throw new ProtoMissingRequiredFieldException(typeof(LoadItemTemplate), 1, @"PrepareDuration");
            }
            if (!has_ItemTemplateId)
            {
                throw new ProtoMissingRequiredFieldException(typeof(LoadItemTemplate), 2, @"ItemTemplateId");
            }
            if (!has_ItemExistenceDuration)
            {
                throw new ProtoMissingRequiredFieldException(typeof(LoadItemTemplate), 3, @"ItemExistenceDuration");
            }
        }
        /// <summary>
        /// Validates input, allocates a new LoadItemTemplate and fills it from the slice that
        /// starts at start and is length bytes long.
        /// </summary>
        public static LoadItemTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            // An empty or null buffer is reported as PrepareDuration missing, because field 1 is
            // the first required one.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(LoadItemTemplate), 1, @"PrepareDuration");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException(@"start");
            }
            // Negative lengths and slices running past the end are rejected. For an 8-byte buffer
            // with start 2, a length up to 6 is accepted.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException(@"length");
            }
            LoadItemTemplate message = new LoadItemTemplate();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public LoadItemTemplate Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer is passed on as (null, 0, 0) and fails on the first check. Otherwise the
        /// whole array is read from offset 0.
        /// </summary>
        public LoadItemTemplate Deserialize(byte[] buffer)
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
