/*
 * Converts four battle messages to and from a tagged binary form using the ProtoSharp writer and
 * reader: a potion spawner snapshot, a spawn-request-created event and two skill templates. In
 * each serializer class, the singleton Instance, the typed interface methods and the Object-based
 * interface methods all forward to one static pipeline: Serialize_Static, Deserialize_Static and
 * DeserializeFields_Static. Nested messages are serialized separately and embedded as byte fields,
 * so the snapshot and the event both encode their spawn requests through
 * SPPotionSpawnerSnapshot_SpawnRequest_Serializer. The two templates carry their base
 * SkillTemplate fields in one embedded field under tag 127, which is merged back into the same
 * object on read. Required fields are checked only after every field has been consumed, so fields
 * may arrive in any order.
 */
using System;
using System.Collections.Generic;
using ProtoSharp;

#pragma warning disable 108

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Serializer for SPPotionSpawnerSnapshot, which has two required counts under tags 1 and 2 and
    /// any number of spawn requests repeated under tag 3; the class has no instance fields, so it
    /// keeps no state between calls.
    /// </summary>
    public class SPPotionSpawnerSnapshot_Serializer : IProtoSerializer<SPPotionSpawnerSnapshot>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// Shared instance for callers that need an IProtoSerializer object; since the class holds
        /// no state, one instance can serve every call.
        /// </summary>
        public static readonly SPPotionSpawnerSnapshot_Serializer Instance = new SPPotionSpawnerSnapshot_Serializer();

        /// <summary>
        /// The instance accessors for IProtoMetaProvider return the static values below, so every
        /// instance reports the same identity.
        /// </summary>
        public Guid MetaId { get { return MetaId_Static; } }

        public Byte[] MetaData { get { return MetaData_Static; } }

        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        /// <summary>
        /// Fixed identifier returned through MetaId by every instance of this serializer.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("04f87230-487b-36f2-8076-cc28c270e620");
        /// <summary>
        /// No metadata bytes or referenced providers are supplied, so MetaData and
        /// ReferenceMetaProviders both return null.
        /// </summary>
        public static readonly Byte[] MetaData_Static = null;

        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        /// <summary>
        /// Writes SpawnCount and FullSpawnCount unconditionally in fixed-width form, then one tag-3
        /// byte field per spawn request, each holding that request's own serialized bytes. A null
        /// SpawnRequests list writes no tag-3 fields at all, and it reads back as an empty list,
        /// not as null.
        /// </summary>
        public static Byte[] Serialize_Static(SPPotionSpawnerSnapshot message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            
            ProtoWriter gen1Writer = new ProtoWriter();

            gen1Writer.WriteUInt32(1, message.SpawnCount, ProtoFieldEncoding.Fixed);
            gen1Writer.WriteUInt32(2, message.FullSpawnCount, ProtoFieldEncoding.Fixed);
            if (message.SpawnRequests != null)
            {
                foreach (SPPotionSpawnerSnapshot.SpawnRequest gen2Val in message.SpawnRequests)
                {
                    // A null element cannot be encoded as an embedded message, so it aborts the
                    // whole call with ProtoNullValueException and no buffer is returned.
                    if (gen2Val == null)
                    {
                        throw new ProtoNullValueException();
                    }
                    gen1Writer.WriteBytes(3, SPPotionSpawnerSnapshot_SpawnRequest_Serializer.Serialize_Static(gen2Val));
                }
            }
            
            return gen1Writer.ToBytesBuffer();
        }

        /// <summary>
        /// Object entry point for callers that lack the static type. A non-null argument of another
        /// type fails the cast with InvalidCastException, while null passes the cast and reaches
        /// the ArgumentNullException check.
        /// </summary>
        public static Byte[] SerializeObject_Static(Object message)
        {
            return Serialize_Static((SPPotionSpawnerSnapshot)message);
        }

        public Byte[] Serialize(SPPotionSpawnerSnapshot message)
        {
            return Serialize_Static(message);
        }

        Byte[] IProtoSerializer.Serialize(Object message)
        {
            return Serialize_Static((SPPotionSpawnerSnapshot)message);
        }
        
        /// <summary>
        /// Fills an existing message from a reader, and is the routine that Deserialize_Static
        /// delegates to. Fields are accepted in any order and unknown tags are skipped.
        /// Required-field checks run only after the loop, so a stream missing both tag 1 and tag 2
        /// fails with the SpawnCount exception.
        /// </summary>
        public static void DeserializeFields_Static(SPPotionSpawnerSnapshot message, ProtoReader reader)
        {
            // Records which required tags were seen; a zero value that was read still counts as
            // present.
            Boolean hasField_SpawnCount = false;
            Boolean hasField_FullSpawnCount = false;

            // The list is replaced before reading, so any requests already on the message are
            // dropped, and a stream with no tag 3 leaves an empty list.
            message.SpawnRequests = new List<SPPotionSpawnerSnapshot.SpawnRequest>();
            ICollection<SPPotionSpawnerSnapshot.SpawnRequest> gen1Collection = message.SpawnRequests;

            foreach (ProtoFieldReader fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                case 1:
                    // If tag 1 appears more than once, each later value overwrites the earlier
                    // one.
                    message.SpawnCount = fieldReader.ToUInt32(ProtoFieldEncoding.Fixed);
                    hasField_SpawnCount = true;
                    break;
                case 2:
                    message.FullSpawnCount = fieldReader.ToUInt32(ProtoFieldEncoding.Fixed);
                    hasField_FullSpawnCount = true;
                    break;
                case 3:
                    // Each tag-3 field is decoded on its own and appended, so the order of the
                    // list follows the order of the stream.
                    ProtoBufferRef gen1Buffer = fieldReader.ToBytesRef();
                    gen1Collection.Add(SPPotionSpawnerSnapshot_SpawnRequest_Serializer.Deserialize_Static(gen1Buffer.Buffer, gen1Buffer.Start, gen1Buffer.Length));
                    break;
                // Unknown tags are ignored rather than rejected, so data carrying extra fields
                // still reads.
                default:
                    break;
                }
            }

            // When one of these throws, the message passed in stays partly filled;
            // Deserialize_Static never returns it, but a direct caller of this method still holds
            // it.
            if (!hasField_SpawnCount)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SPPotionSpawnerSnapshot), 1, "SpawnCount");
            }
            if (!hasField_FullSpawnCount)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SPPotionSpawnerSnapshot), 2, "FullSpawnCount");
            }
        }

        /// <summary>
        /// Checks the slice before decoding. Empty input (a null buffer, a zero-length buffer or a
        /// zero length) is reported as a missing first required field. Example: a 10-byte buffer
        /// with start 4 and length 6 passes, since 4 + 6 = 10; a length of 7 gives 11 &gt; 10 and
        /// throws for length, and a start of 10 throws for start.
        /// </summary>
        public static SPPotionSpawnerSnapshot Deserialize_Static(Byte[] buffer, Int32 start, Int32 length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SPPotionSpawnerSnapshot), 1, "SpawnCount");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            
            SPPotionSpawnerSnapshot gen1Message = new SPPotionSpawnerSnapshot();
            ProtoReader gen1Reader = new ProtoReader(buffer, start, length);

            // Decoding goes through the shared field routine, so standalone reads and reads from
            // other serializers follow the same rules.
            DeserializeFields_Static(gen1Message, gen1Reader);

            return gen1Message;
        }

        public static Object DeserializeObject_Static(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public SPPotionSpawnerSnapshot Deserialize(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer is sent on as an empty slice, so callers get the same missing-field
        /// exception as for an empty array rather than a NullReferenceException from buffer.Length.
        /// </summary>
        public SPPotionSpawnerSnapshot Deserialize(Byte[] buffer)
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

        /// <summary>
        /// Object-typed interface forms forward to the same static routine and return the message
        /// as Object.
        /// </summary>
        Object IProtoSerializer.Deserialize(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Same null handling as the typed single-argument overload.
        /// </summary>
        Object IProtoSerializer.Deserialize(Byte[] buffer)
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

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Serializer for an event that carries exactly one spawn request under tag 1. It uses the same
    /// request serializer as the snapshot's tag-3 entries, so one request encodes to the same
    /// embedded bytes in both messages.
    /// </summary>
    public class SPPotionSpawnRequestCreatedEvent_Serializer : IProtoSerializer<SPPotionSpawnRequestCreatedEvent>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly SPPotionSpawnRequestCreatedEvent_Serializer Instance = new SPPotionSpawnRequestCreatedEvent_Serializer();

        public Guid MetaId { get { return MetaId_Static; } }

        public Byte[] MetaData { get { return MetaData_Static; } }

        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        /// <summary>
        /// Fixed identifier for this serializer; as above, no metadata bytes or referenced
        /// providers are supplied.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("84600641-af28-39ff-b5f6-787c8d7e235f");
        public static readonly Byte[] MetaData_Static = null;

        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        /// <summary>
        /// Unlike the snapshot's optional list, a null Request is treated as a missing required
        /// field and throws ProtoMissingRequiredFieldException. Only a null message throws
        /// ArgumentNullException.
        /// </summary>
        public static Byte[] Serialize_Static(SPPotionSpawnRequestCreatedEvent message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            
            ProtoWriter gen1Writer = new ProtoWriter();

            if (message.Request == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SPPotionSpawnRequestCreatedEvent), 1, "Request");
            }
            gen1Writer.WriteBytes(1, SPPotionSpawnerSnapshot_SpawnRequest_Serializer.Serialize_Static(message.Request));
            
            return gen1Writer.ToBytesBuffer();
        }

        public static Byte[] SerializeObject_Static(Object message)
        {
            return Serialize_Static((SPPotionSpawnRequestCreatedEvent)message);
        }

        public Byte[] Serialize(SPPotionSpawnRequestCreatedEvent message)
        {
            return Serialize_Static(message);
        }

        Byte[] IProtoSerializer.Serialize(Object message)
        {
            return Serialize_Static((SPPotionSpawnRequestCreatedEvent)message);
        }
        
        /// <summary>
        /// Only tag 1 is recognized. If it repeats, the last request read replaces the earlier ones
        /// instead of being collected.
        /// </summary>
        public static void DeserializeFields_Static(SPPotionSpawnRequestCreatedEvent message, ProtoReader reader)
        {
            Boolean hasField_Request = false;

            foreach (ProtoFieldReader fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                case 1:
                    ProtoBufferRef gen1Buffer = fieldReader.ToBytesRef();
message.Request = SPPotionSpawnerSnapshot_SpawnRequest_Serializer.Deserialize_Static(gen1Buffer.Buffer, gen1Buffer.Start, gen1Buffer.Length);
                    hasField_Request = true;
                    break;
                default:
                    break;
                }
            }

            if (!hasField_Request)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SPPotionSpawnRequestCreatedEvent), 1, "Request");
            }
        }

        /// <summary>
        /// Applies the same slice checks as the snapshot serializer; empty input reports tag 1,
        /// Request, as missing.
        /// </summary>
        public static SPPotionSpawnRequestCreatedEvent Deserialize_Static(Byte[] buffer, Int32 start, Int32 length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SPPotionSpawnRequestCreatedEvent), 1, "Request");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            
            SPPotionSpawnRequestCreatedEvent gen1Message = new SPPotionSpawnRequestCreatedEvent();
            ProtoReader gen1Reader = new ProtoReader(buffer, start, length);

            DeserializeFields_Static(gen1Message, gen1Reader);

            return gen1Message;
        }

        public static Object DeserializeObject_Static(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public SPPotionSpawnRequestCreatedEvent Deserialize(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer becomes an empty slice and produces the missing-Request exception.
        /// </summary>
        public SPPotionSpawnRequestCreatedEvent Deserialize(Byte[] buffer)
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

        Object IProtoSerializer.Deserialize(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        Object IProtoSerializer.Deserialize(Byte[] buffer)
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

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Serializer for AddAoeBuffsTemplate, a skill template whose base SkillTemplate fields are
    /// sent as one embedded field under tag 127, followed by its own required tags 1 to 4.
    /// </summary>
    public class AddAoeBuffsTemplate_Serializer : IProtoSerializer<AddAoeBuffsTemplate>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly AddAoeBuffsTemplate_Serializer Instance = new AddAoeBuffsTemplate_Serializer();

        public Guid MetaId { get { return MetaId_Static; } }

        public Byte[] MetaData { get { return MetaData_Static; } }

        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static readonly Guid MetaId_Static = new Guid("fb4b859c-3e72-3b22-be2b-e66726235095");
        public static readonly Byte[] MetaData_Static = null;

        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        /// <summary>
        /// The base block is written first: the whole message is passed to
        /// SkillTemplate_Serializer.Serialize_Static and the returned bytes are embedded. The
        /// derived fields follow in tag order. QueryRadius is written in the writer's float form,
        /// and BuffTemplateId is checked for null before it is written.
        /// </summary>
        public static Byte[] Serialize_Static(AddAoeBuffsTemplate message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            
            ProtoWriter gen1Writer = new ProtoWriter();

            gen1Writer.WriteBytes(127, Brivabex.Protocol.Skills.SkillTemplate_Serializer.Serialize_Static(message));
            // The enum is written as its raw Int32 value, so renumbering TargetType members would
            // change what existing data decodes to.
            gen1Writer.WriteInt32(1, (Int32)message.QueryTargetType, ProtoFieldEncoding.Fixed);
            gen1Writer.WriteFloat(2, message.QueryRadius);
            if (message.BuffTemplateId == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(AddAoeBuffsTemplate), 3, "BuffTemplateId");
            }
            gen1Writer.WriteString(3, message.BuffTemplateId, ProtoFieldEncoding.Utf8);
            gen1Writer.WriteUInt32(4, message.BuffDuration, ProtoFieldEncoding.Fixed);
            
            return gen1Writer.ToBytesBuffer();
        }

        public static Byte[] SerializeObject_Static(Object message)
        {
            return Serialize_Static((AddAoeBuffsTemplate)message);
        }

        public Byte[] Serialize(AddAoeBuffsTemplate message)
        {
            return Serialize_Static(message);
        }

        Byte[] IProtoSerializer.Serialize(Object message)
        {
            return Serialize_Static((AddAoeBuffsTemplate)message);
        }
        
        /// <summary>
        /// Reads derived and base fields into one object. Tag 127 is not decoded as a separate
        /// SkillTemplate; its contents are passed, together with this same message, to
        /// SkillTemplate_Serializer.DeserializeFields_Static, so whatever that routine sets lands
        /// on this object. The four derived tags are required, but this method does not track
        /// whether tag 127 is present.
        /// </summary>
        public static void DeserializeFields_Static(AddAoeBuffsTemplate message, ProtoReader reader)
        {
            Boolean hasField_QueryTargetType = false;
            Boolean hasField_QueryRadius = false;
            Boolean hasField_BuffTemplateId = false;
            Boolean hasField_BuffDuration = false;

            foreach (ProtoFieldReader fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                case 1:
                    // The Int32 is cast straight to TargetType, so a value with no named member is
                    // stored in the property unchanged.
                    message.QueryTargetType = (TargetType)fieldReader.ToInt32(ProtoFieldEncoding.Fixed);
                    hasField_QueryTargetType = true;
                    break;
                case 2:
                    message.QueryRadius = fieldReader.ToFloat();
                    hasField_QueryRadius = true;
                    break;
                case 3:
                    message.BuffTemplateId = fieldReader.ToString(ProtoFieldEncoding.Utf8);
                    hasField_BuffTemplateId = true;
                    break;
                case 4:
                    message.BuffDuration = fieldReader.ToUInt32(ProtoFieldEncoding.Fixed);
                    hasField_BuffDuration = true;
                    break;
                case 127:
                    ProtoBufferRef gen1Buffer = fieldReader.ToBytesRef();
                    // A zero-length base block skips the nested read, so SkillTemplate_Serializer
                    // is never called and inherited members stay as the constructor left them.
                    if (gen1Buffer.Length > 0)
                    {
                        ProtoReader gen1Reader = new ProtoReader(gen1Buffer.Buffer, gen1Buffer.Start, gen1Buffer.Length);
                        Brivabex.Protocol.Skills.SkillTemplate_Serializer.DeserializeFields_Static(message, gen1Reader);
                    }
                    break;
                default:
                    break;
                }
            }

            // Checks run in tag order, so when tags 2 and 4 are both absent the exception names
            // QueryRadius.
            if (!hasField_QueryTargetType)
            {
                throw new ProtoMissingRequiredFieldException(typeof(AddAoeBuffsTemplate), 1, "QueryTargetType");
            }
            if (!hasField_QueryRadius)
            {
                throw new ProtoMissingRequiredFieldException(typeof(AddAoeBuffsTemplate), 2, "QueryRadius");
            }
            if (!hasField_BuffTemplateId)
            {
                throw new ProtoMissingRequiredFieldException(typeof(AddAoeBuffsTemplate), 3, "BuffTemplateId");
            }
            if (!hasField_BuffDuration)
            {
                throw new ProtoMissingRequiredFieldException(typeof(AddAoeBuffsTemplate), 4, "BuffDuration");
            }
        }

        /// <summary>
        /// Empty input reports QueryTargetType, the first required derived tag, as missing; base
        /// fields play no part in this check.
        /// </summary>
        public static AddAoeBuffsTemplate Deserialize_Static(Byte[] buffer, Int32 start, Int32 length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(AddAoeBuffsTemplate), 1, "QueryTargetType");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            
            AddAoeBuffsTemplate gen1Message = new AddAoeBuffsTemplate();
            ProtoReader gen1Reader = new ProtoReader(buffer, start, length);

            DeserializeFields_Static(gen1Message, gen1Reader);

            return gen1Message;
        }

        public static Object DeserializeObject_Static(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public AddAoeBuffsTemplate Deserialize(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer becomes an empty slice and produces the missing-QueryTargetType exception.
        /// </summary>
        public AddAoeBuffsTemplate Deserialize(Byte[] buffer)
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

        Object IProtoSerializer.Deserialize(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        Object IProtoSerializer.Deserialize(Byte[] buffer)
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

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Serializer for DashTemplate, with the same layout as AddAoeBuffsTemplate: base SkillTemplate
    /// fields embedded under tag 127, then five required fields under tags 1 to 5.
    /// </summary>
    public class DashTemplate_Serializer : IProtoSerializer<DashTemplate>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly DashTemplate_Serializer Instance = new DashTemplate_Serializer();

        public Guid MetaId { get { return MetaId_Static; } }

        public Byte[] MetaData { get { return MetaData_Static; } }

        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        /// <summary>
        /// Fixed identifier for this serializer; as above, no metadata bytes or referenced
        /// providers are supplied.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("8f143a7f-fb4b-35cd-9884-344af46cbdaf");
        public static readonly Byte[] MetaData_Static = null;

        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        /// <summary>
        /// Writes the base block first, then the duration, the acceleration offset, the two buff
        /// template ids and the penalty duration. Each string id is checked for null before it is
        /// written, so a message with both ids null reports tag 3, DashBuffTemplateId.
        /// </summary>
        public static Byte[] Serialize_Static(DashTemplate message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            
            ProtoWriter gen1Writer = new ProtoWriter();

            gen1Writer.WriteBytes(127, Brivabex.Protocol.Skills.SkillTemplate_Serializer.Serialize_Static(message));
            gen1Writer.WriteUInt32(1, message.DashDuration, ProtoFieldEncoding.Fixed);
            // The offset uses the writer's float form, which takes no encoding argument, unlike
            // the fixed-width integer fields.
            gen1Writer.WriteFloat(2, message.DashAccelerationPercentOffset);
            if (message.DashBuffTemplateId == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(DashTemplate), 3, "DashBuffTemplateId");
            }
            gen1Writer.WriteString(3, message.DashBuffTemplateId, ProtoFieldEncoding.Utf8);
            if (message.DashPenaltyBuffTemplateId == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(DashTemplate), 4, "DashPenaltyBuffTemplateId");
            }
            gen1Writer.WriteString(4, message.DashPenaltyBuffTemplateId, ProtoFieldEncoding.Utf8);
            gen1Writer.WriteUInt32(5, message.DashPenaltyBuffDuration, ProtoFieldEncoding.Fixed);
            
            return gen1Writer.ToBytesBuffer();
        }

        public static Byte[] SerializeObject_Static(Object message)
        {
            return Serialize_Static((DashTemplate)message);
        }

        public Byte[] Serialize(DashTemplate message)
        {
            return Serialize_Static(message);
        }

        Byte[] IProtoSerializer.Serialize(Object message)
        {
            return Serialize_Static((DashTemplate)message);
        }
        
        /// <summary>
        /// Works the same way as the AddAoeBuffsTemplate read: flags for the five derived tags, tag
        /// 127 merged into the same object, unknown tags ignored, and checks in tag order after the
        /// loop.
        /// </summary>
        public static void DeserializeFields_Static(DashTemplate message, ProtoReader reader)
        {
            Boolean hasField_DashDuration = false;
            Boolean hasField_DashAccelerationPercentOffset = false;
            Boolean hasField_DashBuffTemplateId = false;
            Boolean hasField_DashPenaltyBuffTemplateId = false;
            Boolean hasField_DashPenaltyBuffDuration = false;

            foreach (ProtoFieldReader fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                case 1:
                    message.DashDuration = fieldReader.ToUInt32(ProtoFieldEncoding.Fixed);
                    hasField_DashDuration = true;
                    break;
                case 2:
                    message.DashAccelerationPercentOffset = fieldReader.ToFloat();
                    hasField_DashAccelerationPercentOffset = true;
                    break;
                case 3:
                    message.DashBuffTemplateId = fieldReader.ToString(ProtoFieldEncoding.Utf8);
                    hasField_DashBuffTemplateId = true;
                    break;
                case 4:
                    message.DashPenaltyBuffTemplateId = fieldReader.ToString(ProtoFieldEncoding.Utf8);
                    hasField_DashPenaltyBuffTemplateId = true;
                    break;
                case 5:
                    message.DashPenaltyBuffDuration = fieldReader.ToUInt32(ProtoFieldEncoding.Fixed);
                    hasField_DashPenaltyBuffDuration = true;
                    break;
                case 127:
                    ProtoBufferRef gen1Buffer = fieldReader.ToBytesRef();
                    // As in the other template, an empty base block is skipped and
                    // SkillTemplate_Serializer is not called.
                    if (gen1Buffer.Length > 0)
                    {
                        ProtoReader gen1Reader = new ProtoReader(gen1Buffer.Buffer, gen1Buffer.Start, gen1Buffer.Length);
                        Brivabex.Protocol.Skills.SkillTemplate_Serializer.DeserializeFields_Static(message, gen1Reader);
                    }
                    break;
                default:
                    break;
                }
            }

            // A stream that holds only tag 127 fails here with DashDuration, even though base
            // fields have already been written into the message.
            if (!hasField_DashDuration)
            {
                throw new ProtoMissingRequiredFieldException(typeof(DashTemplate), 1, "DashDuration");
            }
            if (!hasField_DashAccelerationPercentOffset)
            {
                throw new ProtoMissingRequiredFieldException(typeof(DashTemplate), 2, "DashAccelerationPercentOffset");
            }
            if (!hasField_DashBuffTemplateId)
            {
                throw new ProtoMissingRequiredFieldException(typeof(DashTemplate), 3, "DashBuffTemplateId");
            }
            if (!hasField_DashPenaltyBuffTemplateId)
            {
                throw new ProtoMissingRequiredFieldException(typeof(DashTemplate), 4, "DashPenaltyBuffTemplateId");
            }
            if (!hasField_DashPenaltyBuffDuration)
            {
                throw new ProtoMissingRequiredFieldException(typeof(DashTemplate), 5, "DashPenaltyBuffDuration");
            }
        }

        /// <summary>
        /// Empty input reports DashDuration, the first required derived tag, as missing.
        /// </summary>
        public static DashTemplate Deserialize_Static(Byte[] buffer, Int32 start, Int32 length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(DashTemplate), 1, "DashDuration");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            
            DashTemplate gen1Message = new DashTemplate();
            ProtoReader gen1Reader = new ProtoReader(buffer, start, length);

            DeserializeFields_Static(gen1Message, gen1Reader);

            return gen1Message;
        }

        public static Object DeserializeObject_Static(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public DashTemplate Deserialize(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer becomes an empty slice and produces the missing-DashDuration exception.
        /// </summary>
        public DashTemplate Deserialize(Byte[] buffer)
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

        Object IProtoSerializer.Deserialize(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Same null handling as the typed single-argument overload.
        /// </summary>
        Object IProtoSerializer.Deserialize(Byte[] buffer)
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
