/*
 * Converts four character-related message types to and from ProtoSharp byte buffers, with one
 * serializer class per type. Each class has the same static core (Serialize_Static,
 * DeserializeFields_Static, Deserialize_Static), plus instance and object-typed wrappers that only
 * forward to it. Nested messages are written as byte fields that hold the child serializer's
 * output, and are read back by passing the child serializer a slice of the parent's buffer.
 * CharacterTemplate calls SkinTemplateList, which calls SkinTemplate, and SkinCustomParameter
 * calls ColorDesc. Required fields are checked on both sides and throw
 * ProtoMissingRequiredFieldException with the field's tag and name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoSharp;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Characters
{
    /// <summary>
    /// Serializer for SkinTemplate. Tag 1 is the required Id string, and tag 2 is written once per
    /// entry of CustomParameterNames.
    /// </summary>
    public class SkinTemplate_Serializer : ProtoSharp.IProtoSerializer<Brivabex.Protocol.Characters.SkinTemplate>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// Shared instance. The class has no instance fields, so one object can serve every caller.
        /// </summary>
        public static readonly SkinTemplate_Serializer Instance = new SkinTemplate_Serializer();
        /// <summary>
        /// Returned unchanged by the MetaId property for IProtoMetaProvider.
        /// </summary>
        public static readonly System.Guid MetaId_Static = new System.Guid(@"6f4f5447-4dcb-3d6f-a2d0-35283a42f6c4");
        /// <summary>
        /// MetaData and ReferenceMetaProviders both report null for this type, because the instance
        /// properties below only return these statics.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public                 System.Guid                                MetaId { get { return MetaId_Static; } }
        public                 byte[]                                     MetaData { get { return MetaData_Static; } }
        public                 ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        /// <summary>
        /// Writes CustomParameterNames first as tag 2 and Id last as tag 1. The reader matches
        /// fields by tag, so this order does not affect decoding. Example: Id "a" with names
        /// {"cloth","hat"} produces three fields in the order 2, 2, 1. A null Id throws after the
        /// names were already written, but the writer is local, so no partial buffer is returned.
        /// </summary>
        public static byte[] Serialize_Static(Brivabex.Protocol.Characters.SkinTemplate message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            var writer_ = new global::ProtoSharp.ProtoWriter();
            // A null array writes no tag 2 at all. After a round trip this reads back as an empty
            // array, not null.
            if (message.CustomParameterNames != null)
            {
                foreach (var n in message.CustomParameterNames)
                {
                    writer_.WriteString(2, n, global::ProtoSharp.ProtoFieldEncoding.Varint);
                }
            }
            if (message.Id == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.SkinTemplate), 1, "Id");
            }
            writer_.WriteString(1, message.Id, global::ProtoSharp.ProtoFieldEncoding.Varint);
            return writer_.ToBytesBuffer();
        }

        /// <summary>
        /// Untyped entry point. A message of another type fails the cast with InvalidCastException.
        /// Null passes the cast and reaches the ArgumentNullException check.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Characters.SkinTemplate)message);
        }

        public byte[] Serialize(Brivabex.Protocol.Characters.SkinTemplate message)
        {
            return Serialize_Static(message);
        }

        /// <summary>
        /// Explicit interface implementation, so callers that hold only IProtoSerializer reach the
        /// same static path.
        /// </summary>
        byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Characters.SkinTemplate)message);
        }

        /// <summary>
        /// Fills a message that already exists, so a caller can decode into its own instance;
        /// Deserialize_Static is the usual caller. Tags other than 1 and 2 fall through the switch
        /// and are skipped. A repeated tag 1 overwrites Id, so the last one wins, while repeated
        /// tag 2 values accumulate in wire order.
        /// </summary>
        public static void DeserializeFields_Static(Brivabex.Protocol.Characters.SkinTemplate message, global::ProtoSharp.ProtoReader reader)
        {
            var items_2 = new List<System.String>();
            var           id_0     = false;
            foreach (var fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                case 2:
                    items_2.Add(fieldReader.ToString((global::ProtoSharp.ProtoFieldEncoding.Varint)));
                    break;
                case 1:
                    message.Id = fieldReader.ToString(global::ProtoSharp.ProtoFieldEncoding.Varint);
                    id_0       = true;
                    break;
                }
            }
            // Always assigns a fresh array, replacing whatever CustomParameterNames held before,
            // including the constructor's default entry. When no tag 2 is present, the result is
            // an empty array.
            message.CustomParameterNames = items_2.ToArray();
            // Checked only after the whole range is read, so Id may appear anywhere in the
            // payload.
            if (!id_0)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.SkinTemplate), 1, "Id");
            }
        }

        /// <summary>
        /// Decodes the byte range [start, start + length) of buffer. A null or empty buffer, or
        /// length 0, is treated as a message with no fields, so it throws the missing-Id error
        /// rather than an argument exception.
        /// </summary>
        public static Brivabex.Protocol.Characters.SkinTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.SkinTemplate), 1, "Id");
            }
            // Only reached with length > 0, so start must index an existing byte. For example,
            // buffer.Length 10 allows start 0 to 9.
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            // The range must end within the buffer. With buffer.Length 10 and start 4, length may
            // be 1 to 6.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            var message = new Brivabex.Protocol.Characters.SkinTemplate();
            var reader  = new global::ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        /// <summary>
        /// Untyped form for callers that choose a decoder at run time. It returns the same object
        /// as Deserialize_Static.
        /// </summary>
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public Brivabex.Protocol.Characters.SkinTemplate Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer is routed through Deserialize_Static with length 0. It therefore throws
        /// the same missing-required-field error as an empty buffer, instead of failing on
        /// buffer.Length.
        /// </summary>
        public Brivabex.Protocol.Characters.SkinTemplate Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        public SkinTemplate_Serializer()
        {
        }
    }

    /// <summary>
    /// Serializer for SkinTemplateList. Each element of Skins becomes one tag-1 byte field holding
    /// that SkinTemplate's own serialized bytes. Unlike the other three types here it has no
    /// required field, so empty input gives an empty message instead of an exception.
    /// </summary>
    public class SkinTemplateList_Serializer : ProtoSharp.IProtoSerializer<Brivabex.Protocol.Characters.SkinTemplateList>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly SkinTemplateList_Serializer Instance = new SkinTemplateList_Serializer();
        public static readonly System.Guid MetaId_Static = new System.Guid(@"bfecda32-c8aa-3b9a-9a04-a45505b61001");
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public                 System.Guid                                MetaId { get { return MetaId_Static; } }
        public                 byte[]                                     MetaData { get { return MetaData_Static; } }
        public                 ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(Brivabex.Protocol.Characters.SkinTemplateList message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            // A null Skins array writes nothing and produces an empty buffer. Deserialize_Static
            // turns that back into a list whose Skins is null, while a non-empty buffer always
            // gives a non-null array.
            var writer_ = new global::ProtoSharp.ProtoWriter();
            if (message.Skins != null)
            {
                foreach (var s in message.Skins)
                {
                    // Null entries are rejected rather than skipped, so the whole call fails and
                    // no bytes are returned.
                    if (s == null)
                    {
                        throw new ProtoNullValueException();
                    }
                    // Each skin is serialized on its own and embedded as bytes. A skin with a null
                    // Id aborts the whole list with that skin's missing-Id exception.
                    writer_.WriteBytes(1, Brivabex.Protocol.Characters.SkinTemplate_Serializer.Serialize_Static((Brivabex.Protocol.Characters.SkinTemplate)s));
                }
            }
            return writer_.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Characters.SkinTemplateList)message);
        }

        public byte[] Serialize(Brivabex.Protocol.Characters.SkinTemplateList message)
        {
            return Serialize_Static(message);
        }

        byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Characters.SkinTemplateList)message);
        }

        /// <summary>
        /// Each tag-1 field is decoded separately into a new SkinTemplate and appended, keeping
        /// wire order. Other tags are ignored.
        /// </summary>
        public static void DeserializeFields_Static(Brivabex.Protocol.Characters.SkinTemplateList message, global::ProtoSharp.ProtoReader reader)
        {
            var items_1 = new List<Brivabex.Protocol.Characters.SkinTemplate>();
            foreach (var fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                case 1:
                    // The nested bytes are passed to the child decoder as buffer, start and
                    // length. A zero-length skin entry reaches the child's empty-input check and
                    // throws the missing-Id error.
                    var fieldBuffer_     = fieldReader.ToBytesRef();
                    var skinTemplateRef_ = Brivabex.Protocol.Characters.SkinTemplate_Serializer.Deserialize_Static(fieldBuffer_.Buffer, fieldBuffer_.Start, fieldBuffer_.Length);
                    items_1.Add(skinTemplateRef_);
                    break;
                }
            }
            // Replaces Skins with a new array, which is empty when no tag 1 was present.
            message.Skins = items_1.ToArray();
        }

        public static Brivabex.Protocol.Characters.SkinTemplateList Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input is a valid list here. It returns a new SkinTemplateList without running
            // DeserializeFields_Static, so Skins keeps its field default of null rather than an
            // empty array.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                return new Brivabex.Protocol.Characters.SkinTemplateList();
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            var message = new Brivabex.Protocol.Characters.SkinTemplateList();
            var reader  = new global::ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public Brivabex.Protocol.Characters.SkinTemplateList Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public Brivabex.Protocol.Characters.SkinTemplateList Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        public SkinTemplateList_Serializer()
        {
        }
    }

    /// <summary>
    /// Serializer for the nested SkinCustomParameter type. Tag 1 is the required Name string, and
    /// tag 2 is the required Color, stored as the bytes produced by ColorDesc_Serializer.
    /// </summary>
    public class CharacterProps_SkinCustomParameter_Serializer : ProtoSharp.IProtoSerializer<Brivabex.Protocol.Characters.CharacterProps.SkinCustomParameter>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly CharacterProps_SkinCustomParameter_Serializer Instance = new CharacterProps_SkinCustomParameter_Serializer();
        public static readonly System.Guid MetaId_Static = new System.Guid(@"c754f6b5-2058-3dab-ae39-ed58db4aad3e");
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public                 System.Guid                                MetaId { get { return MetaId_Static; } }
        public                 byte[]                                     MetaData { get { return MetaData_Static; } }
        public                 ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        /// <summary>
        /// Checks and writes Name before Color, so a message missing both reports Name. Color is
        /// encoded by the ColorDesc serializer and embedded as a byte field.
        /// </summary>
        public static byte[] Serialize_Static(Brivabex.Protocol.Characters.CharacterProps.SkinCustomParameter message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            var writer_ = new global::ProtoSharp.ProtoWriter();
            if (message.Name == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterProps.SkinCustomParameter), 1, "Name");
            }
            writer_.WriteString(1, message.Name, global::ProtoSharp.ProtoFieldEncoding.Varint);
            if (message.Color == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterProps.SkinCustomParameter), 2, "Color");
            }
            writer_.WriteBytes(2, Brivabex.Protocol.ColorDesc_Serializer.Serialize_Static((Brivabex.Protocol.ColorDesc)message.Color));
            return writer_.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Characters.CharacterProps.SkinCustomParameter)message);
        }

        public byte[] Serialize(Brivabex.Protocol.Characters.CharacterProps.SkinCustomParameter message)
        {
            return Serialize_Static(message);
        }

        byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Characters.CharacterProps.SkinCustomParameter)message);
        }

        /// <summary>
        /// After the loop, both flags are tested in tag order, so when both fields are absent the
        /// error names Name (tag 1). A later duplicate of either tag replaces the earlier value.
        /// Unknown tags are skipped.
        /// </summary>
        public static void DeserializeFields_Static(Brivabex.Protocol.Characters.CharacterProps.SkinCustomParameter message, global::ProtoSharp.ProtoReader reader)
        {
            var name_0  = false;
            var color_1 = false;
            foreach (var fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                case 1:
                    message.Name = fieldReader.ToString(global::ProtoSharp.ProtoFieldEncoding.Varint);
                    name_0       = true;
                    break;
                case 2:
                    // The colour bytes are decoded by ColorDesc_Serializer from this slice of the
                    // outer buffer, and any exception it throws leaves this method unchanged.
                    var fieldBuffer_  = fieldReader.ToBytesRef();
                    var colorDescRef_ = Brivabex.Protocol.ColorDesc_Serializer.Deserialize_Static(fieldBuffer_.Buffer, fieldBuffer_.Start, fieldBuffer_.Length);
                    message.Color = colorDescRef_;
                    color_1       = true;
                    break;
                }
            }
            if (!name_0)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterProps.SkinCustomParameter), 1, "Name");
            }
            if (!color_1)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterProps.SkinCustomParameter), 2, "Color");
            }
        }

        public static Brivabex.Protocol.Characters.CharacterProps.SkinCustomParameter Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input cannot contain the required Name, so it throws that error directly. This
            // is the same error DeserializeFields_Static would raise first.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterProps.SkinCustomParameter), 1, "Name");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            var message = new Brivabex.Protocol.Characters.CharacterProps.SkinCustomParameter();
            var reader  = new global::ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public Brivabex.Protocol.Characters.CharacterProps.SkinCustomParameter Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public Brivabex.Protocol.Characters.CharacterProps.SkinCustomParameter Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        public CharacterProps_SkinCustomParameter_Serializer()
        {
        }
    }

    /// <summary>
    /// Serializer for CharacterTemplate, whose twelve fields are all required: three strings, the
    /// Role enum, three collider floats, two uint stats, two speed floats and a nested
    /// SkinTemplateList.
    /// </summary>
    public class CharacterTemplate_Serializer : ProtoSharp.IProtoSerializer<Brivabex.Protocol.Characters.CharacterTemplate>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly CharacterTemplate_Serializer Instance = new CharacterTemplate_Serializer();
        public static readonly System.Guid MetaId_Static = new System.Guid(@"7f246bd9-10af-3112-bd30-cd875d4ff0e0");
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public                 System.Guid                                MetaId { get { return MetaId_Static; } }
        public                 byte[]                                     MetaData { get { return MetaData_Static; } }
        public                 ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        /// <summary>
        /// Writes tags in the order 2, 3, 4, 11 to 13, 21, 22, 31, 32, 41 and finally 1 (Id); the
        /// reader matches by tag, so this order is free. Value-type fields are always written. Only
        /// the three strings and Skins are null-checked, and the first null found decides the
        /// exception. For example, a null AssetPath together with a null Id reports AssetPath.
        /// </summary>
        public static byte[] Serialize_Static(Brivabex.Protocol.Characters.CharacterTemplate message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            var writer_ = new global::ProtoSharp.ProtoWriter();
            if (message.AssetPath == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterTemplate), 2, "AssetPath");
            }
            writer_.WriteString(2, message.AssetPath, global::ProtoSharp.ProtoFieldEncoding.Varint);
            // Role is written as its underlying int with fixed encoding. The reader uses the same
            // encoding and casts whatever int it reads straight back to CharacterRole.
            writer_.WriteInt32(3, (int)message.Role, global::ProtoSharp.ProtoFieldEncoding.Fixed);
            if (message.SkillTemplateId == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterTemplate), 4, "SkillTemplateId");
            }
            writer_.WriteString(4, message.SkillTemplateId, global::ProtoSharp.ProtoFieldEncoding.Varint);
            // Floats are written without an encoding argument and read back with ToFloat.
            writer_.WriteFloat(11, message.ColliderOffsetX);
            writer_.WriteFloat(12, message.ColliderOffsetY);
            writer_.WriteFloat(13, message.ColliderRadius);
            // The encoding passed for MaxHP and MaxSP is repeated in the matching ToUInt32 calls
            // in DeserializeFields_Static, so change them together.
            writer_.WriteUInt32(21, message.MaxHP, global::ProtoSharp.ProtoFieldEncoding.Fixed);
            writer_.WriteUInt32(22, message.MaxSP, global::ProtoSharp.ProtoFieldEncoding.Fixed);
            writer_.WriteFloat(31, message.MaxSpeed);
            writer_.WriteFloat(32, message.MinSpeed);
            if (message.Skins == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterTemplate), 41, "Skins");
            }
            // Skins is encoded by SkinTemplateList_Serializer and embedded whole as tag 41. A list
            // whose own Skins array is null is allowed here and encodes to an empty buffer.
            writer_.WriteBytes(41, Brivabex.Protocol.Characters.SkinTemplateList_Serializer.Serialize_Static((Brivabex.Protocol.Characters.SkinTemplateList)message.Skins));
            // Id is checked last, so a null Id is reported only when every other reference field
            // is set.
            if (message.Id == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterTemplate), 1, "Id");
            }
            writer_.WriteString(1, message.Id, global::ProtoSharp.ProtoFieldEncoding.Varint);
            return writer_.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Characters.CharacterTemplate)message);
        }

        public byte[] Serialize(Brivabex.Protocol.Characters.CharacterTemplate message)
        {
            return Serialize_Static(message);
        }

        byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Characters.CharacterTemplate)message);
        }

        /// <summary>
        /// Each required tag has its own seen flag. Values are assigned as their tags arrive, so a
        /// caller that passes its own message here may find it partly filled when an exception is
        /// thrown. Unknown tags are skipped, and a repeated tag overwrites the earlier value.
        /// </summary>
        public static void DeserializeFields_Static(Brivabex.Protocol.Characters.CharacterTemplate message, global::ProtoSharp.ProtoReader reader)
        {
            var assetPath_0            = false;
            var role_1                 = false;
            var skillTemplateId_2      = false;
            var colliderOffsetX_3      = false;
            var colliderOffsetY_4      = false;
            var colliderRadius_5       = false;
            var mAXHP_6                = false;
            var mAXSP_7                = false;
            var maxSpeed_8             = false;
            var minSpeed_9             = false;
            var skins_10               = false;
            var id_11                  = false;
            foreach (var fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                case 2:
                    message.AssetPath = fieldReader.ToString(global::ProtoSharp.ProtoFieldEncoding.Varint);
                    assetPath_0       = true;
                    break;
                case 3:
                    // Any int value is accepted and cast to the enum.
                    message.Role = (Brivabex.Protocol.Characters.CharacterRole)fieldReader.ToInt32(global::ProtoSharp.ProtoFieldEncoding.Fixed);
                    role_1       = true;
                    break;
                case 4:
                    message.SkillTemplateId = fieldReader.ToString(global::ProtoSharp.ProtoFieldEncoding.Varint);
                    skillTemplateId_2       = true;
                    break;
                case 11:
                    message.ColliderOffsetX = fieldReader.ToFloat();
                    colliderOffsetX_3       = true;
                    break;
                case 12:
                    message.ColliderOffsetY = fieldReader.ToFloat();
                    colliderOffsetY_4       = true;
                    break;
                case 13:
                    message.ColliderRadius = fieldReader.ToFloat();
                    colliderRadius_5       = true;
                    break;
                case 21:
                    message.MaxHP = fieldReader.ToUInt32(global::ProtoSharp.ProtoFieldEncoding.Fixed);
                    mAXHP_6       = true;
                    break;
                case 22:
                    message.MaxSP = fieldReader.ToUInt32(global::ProtoSharp.ProtoFieldEncoding.Fixed);
                    mAXSP_7       = true;
                    break;
                case 31:
                    message.MaxSpeed = fieldReader.ToFloat();
                    maxSpeed_8       = true;
                    break;
                case 32:
                    message.MinSpeed = fieldReader.ToFloat();
                    minSpeed_9       = true;
                    break;
                case 41:
                    // A zero-length tag-41 field decodes to a SkinTemplateList whose Skins is
                    // null, and it still counts as present. A skin inside without an Id throws
                    // from the nested decoder.
                    var fieldBuffer_41   = fieldReader.ToBytesRef();
                    var skinTemplateList = Brivabex.Protocol.Characters.SkinTemplateList_Serializer.Deserialize_Static(fieldBuffer_41.Buffer, fieldBuffer_41.Start, fieldBuffer_41.Length);
                    message.Skins = skinTemplateList;
                    skins_10      = true;
                    break;
                case 1:
                    message.Id = fieldReader.ToString(global::ProtoSharp.ProtoFieldEncoding.Varint);
                    id_11      = true;
                    break;
                }
            }
            // Checks run in declaration order, with tag 2 first and Id (tag 1) last, so the first
            // missing field in that order is the one reported.
            if (!assetPath_0)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterTemplate), 2, "AssetPath");
            }
            if (!role_1)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterTemplate), 3, "Role");
            }
            if (!skillTemplateId_2)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterTemplate), 4, "SkillTemplateId");
            }
            if (!colliderOffsetX_3)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterTemplate), 11, "ColliderOffsetX");
            }
            if (!colliderOffsetY_4)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterTemplate), 12, "ColliderOffsetY");
            }
            if (!colliderRadius_5)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterTemplate), 13, "ColliderRadius");
            }
            if (!mAXHP_6)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterTemplate), 21, "MaxHP");
            }
            if (!mAXSP_7)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterTemplate), 22, "MaxSP");
            }
            if (!maxSpeed_8)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterTemplate), 31, "MaxSpeed");
            }
            if (!minSpeed_9)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterTemplate), 32, "MinSpeed");
            }
            if (!skins_10)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterTemplate), 41, "Skins");
            }
            if (!id_11)
            {
                throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterTemplate), 1, "Id");
            }
        }

        public static Brivabex.Protocol.Characters.CharacterTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input reports AssetPath, matching the first check in DeserializeFields_Static.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Characters.CharacterTemplate), 2, "AssetPath");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            var message = new Brivabex.Protocol.Characters.CharacterTemplate();
            var reader  = new global::ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public Brivabex.Protocol.Characters.CharacterTemplate Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public Brivabex.Protocol.Characters.CharacterTemplate Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        public CharacterTemplate_Serializer()
        {
        }
    }
}
