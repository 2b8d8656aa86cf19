/*
 * Converts PushTemplate objects to and from the tagged field format, with the inherited
 * SkillTemplate part stored as nested bytes under tag 127. The own fields use tags 1 to 9: a UTF-8
 * string for PushBuffTemplate, varints for both durations and for the QueryTargetType enum, and
 * floats for the distance, radius and angle values. Deserialization fills a new object in any tag
 * order, decodes the nested base bytes into that same object, and then requires all nine tags. The
 * interface and object-typed members only cast and forward to Serialize_Static and
 * Deserialize_Static.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Skills;
using Brivabex.Protocol;

namespace Brivabex.Protocol.Battle
{
    public class PushTemplate_Serializer : IProtoSerializer<PushTemplate>, IProtoSerializer, IProtoMetaProvider
    {
        public Guid MetaId
        {
            get { return MetaId_Static; }
        }
        /// <summary>
        /// One shared serializer instance. With no instance fields, concurrent callers share
        /// nothing through it.
        /// </summary>
        public static readonly PushTemplate_Serializer Instance = new PushTemplate_Serializer();
        public static readonly Guid MetaId_Static = new Guid(@"261f788c-d5d4-3257-8c71-f2961db7277b");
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
        /// Writes tag 127 first and then tags 1 to 9 in numeric order. A null message throws
        /// ArgumentNullException, and a null PushBuffTemplate throws
        /// ProtoMissingRequiredFieldException after the base bytes have been written.
        /// </summary>
        public static byte[] Serialize_Static(PushTemplate message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(@"message");
            }
            ProtoWriter writer = new ProtoWriter();
            // The base bytes come from SkillTemplate_Serializer, so the base fields are written
            // according to that class, not this one.
            writer.WriteBytes(127, Brivabex.Protocol.Skills.SkillTemplate_Serializer.Serialize_Static(message));
            if (message.PushBuffTemplate == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(PushTemplate), 1, @"PushBuffTemplate");
            }
            // Only null is checked before writing. The string is stored as UTF-8 under tag 1.
            writer.WriteString(1, message.PushBuffTemplate, ProtoFieldEncoding.Utf8);
            writer.WriteFloat(2, message.PushDistance);
            writer.WriteUInt32(3, message.PrepareDuration, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(4, message.CompletionDuration, ProtoFieldEncoding.Varint);
            // The minimum and maximum angles are written as given. Nothing here checks that
            // PushMinAngle does not exceed PushMaxAngle, on either write or read.
            writer.WriteFloat(5, message.PushMinAngle);
            writer.WriteFloat(6, message.PushMaxAngle);
            // The enum is written as its underlying int in varint form. A member with value 2, for
            // example, is written as the integer 2 under tag 7.
            writer.WriteInt32(7, (int)message.QueryTargetType, ProtoFieldEncoding.Varint);
            writer.WriteFloat(8, message.QueryRadius);
            writer.WriteFloat(9, message.MaxQueryAngle);

            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// Casts the object and serializes it. An object of another type throws
        /// InvalidCastException.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((PushTemplate)message);
        }
        public byte[] Serialize(PushTemplate message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((PushTemplate)message);
        }
        /// <summary>
        /// Decodes each field into the caller's object and sets one flag per own tag. After the
        /// loop, every one of the nine flags must be true or an exception names the first missing
        /// field.
        /// </summary>
        public static void DeserializeFields_Static(PushTemplate message, ProtoReader reader)
        {
            bool has_PushBuffTemplate = false;
            bool has_PushDistance = false;
            bool has_PrepareDuration = false;
            bool has_CompletionDuration = false;
            bool has_PushMinAngle = false;
            bool has_PushMaxAngle = false;
            bool has_QueryTargetType = false;
            bool has_QueryRadius = false;
            bool has_MaxQueryAngle = false;
            foreach (ProtoFieldReader fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    // The base fields arrive as one length-delimited blob and are decoded with a
                    // child reader limited to that blob's range.
                    case 127:
                        {
                            ProtoBufferRef valueBRef = fieldReader.ToBytesRef();
                            // An empty blob means no base fields are decoded and the base values
                            // stay at their defaults.
                            if (valueBRef.Length > 0)
                            {
                                ProtoReader valueReader = new ProtoReader(valueBRef.Buffer, valueBRef.Start, valueBRef.Length);
                                Brivabex.Protocol.Skills.SkillTemplate_Serializer.DeserializeFields_Static(message, valueReader);
                            }
                            break;
                        }
                    case 1:
                        {
                            message.PushBuffTemplate = fieldReader.ToString(ProtoFieldEncoding.Utf8);

                            has_PushBuffTemplate = true;
                            break;
                        }
                    case 2:
                        {
                            message.PushDistance = fieldReader.ToFloat();

                            has_PushDistance = true;
                            break;
                        }
                    case 3:
                        {
                            // Tags with no case in the switch are passed over. A repeated tag
                            // overwrites the earlier value, so the last occurrence wins.
                            message.PrepareDuration = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);

                            has_PrepareDuration = true;
                            break;
                        }
                    case 4:
                        {
                            message.CompletionDuration = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);

                            has_CompletionDuration = true;
                            break;
                        }
                    case 5:
                        {
                            message.PushMinAngle = fieldReader.ToFloat();

                            has_PushMinAngle = true;
                            break;
                        }
                    case 6:
                        {
                            message.PushMaxAngle = fieldReader.ToFloat();

                            has_PushMaxAngle = true;
                            break;
                        }
                    case 7:
                        {
                            // The int is cast straight to TargetType. C# enum casts do not
                            // validate, so a number with no named member is stored as is.
                            message.QueryTargetType = (TargetType)fieldReader.ToInt32(ProtoFieldEncoding.Varint);

                            has_QueryTargetType = true;
                            break;
                        }
                    case 8:
                        {
                            message.QueryRadius = fieldReader.ToFloat();

                            has_QueryRadius = true;
                            break;
                        }
                    case 9:
                        {
                            message.MaxQueryAngle = fieldReader.ToFloat();

                            has_MaxQueryAngle = true;
                            break;
                        }

                }
            }
            // Checked in tag order after reading. A stream lacking both tags 5 and 8 reports
            // PushMinAngle (tag 5).
            if (!has_PushBuffTemplate)
            {
                throw new ProtoMissingRequiredFieldException(typeof(PushTemplate), 1, @"PushBuffTemplate");
            }
            if (!has_PushDistance)
            {
                throw new ProtoMissingRequiredFieldException(typeof(PushTemplate), 2, @"PushDistance");
            }
            if (!has_PrepareDuration)
            {
                throw new ProtoMissingRequiredFieldException(typeof(PushTemplate), 3, @"PrepareDuration");
            }
            if (!has_CompletionDuration)
            {
                throw new ProtoMissingRequiredFieldException(typeof(PushTemplate), 4, @"CompletionDuration");
            }
            if (!has_PushMinAngle)
            {
                throw new ProtoMissingRequiredFieldException(typeof(PushTemplate), 5, @"PushMinAngle");
            }
            if (!has_PushMaxAngle)
            {
                throw new ProtoMissingRequiredFieldException(typeof(PushTemplate), 6, @"PushMaxAngle");
            }
            if (!has_QueryTargetType)
            {
                throw new ProtoMissingRequiredFieldException(typeof(PushTemplate), 7, @"QueryTargetType");
            }
            if (!has_QueryRadius)
            {
                throw new ProtoMissingRequiredFieldException(typeof(PushTemplate), 8, @"QueryRadius");
            }
            if (!has_MaxQueryAngle)
            {
                throw new ProtoMissingRequiredFieldException(typeof(PushTemplate), 9, @"MaxQueryAngle");
            }
        }
        /// <summary>
        /// Checks the arguments, then creates a new PushTemplate, reads the given slice into it and
        /// returns it. Any exception from the field reader propagates to the caller.
        /// </summary>
        public static PushTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            // No bytes means no fields, so this case is reported as the first required field,
            // PushBuffTemplate, missing.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(PushTemplate), 1, @"PushBuffTemplate");
            }
            // For a 12-byte buffer, start must be between 0 and 11. A start of 12 throws here even
            // with a length of 0, but the earlier length check already catches that case.
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException(@"start");
            }
            // The slice must end within the buffer. With start 10 in a 12-byte buffer, a length of
            // 2 passes and a length of 3 throws.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException(@"length");
            }
            PushTemplate message = new PushTemplate();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public PushTemplate Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// Reads the whole array from offset 0. A null array goes through as (null, 0, 0) and ends
        /// in the missing-field exception.
        /// </summary>
        public PushTemplate Deserialize(byte[] buffer)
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
        /// <summary>
        /// The explicit interface version mirrors the typed overload, including the null handling,
        /// but returns the message as object.
        /// </summary>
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
