/*
 * Turns the two skill-template list messages into tagged byte buffers and back. Neither list type
 * has fields of its own. Serializing hands the message to SkillTemplateList_Serializer as its base
 * type and stores that output as a single bytes field under tag 127. Reading finds that field and
 * lets the same base serializer fill the message in place. Every entry point, whether static or
 * instance, typed or object-typed, funnels into Serialize_Static or Deserialize_Static. The public
 * DeserializeFields_Static lets an outer serializer fill a message it has already created.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;

// Serializers for the Brivabex.Protocol.Skills types that the serializer module binds.
// Each one writes its own fields by tag and nests the fields of a message base type as one blob
// under tag 127.
namespace Brivabex.Protocol.Skills
{
    /// <summary>
    /// PlayerSkillTemplateList: no own fields; SkillTemplateList fields under tag 127.
    /// </summary>
    public class PlayerSkillTemplateList_Serializer : IProtoSerializer<PlayerSkillTemplateList>
    {
        /// <summary>
        /// One shared instance. The class keeps no state of its own, so it makes no difference
        /// whether callers use this instance or a new one.
        /// </summary>
        public static readonly PlayerSkillTemplateList_Serializer Instance = new PlayerSkillTemplateList_Serializer();
        /// <summary>
        /// Fixed identifier reported through MetaId. MetaData and ReferenceMetaProviders below are
        /// always null for this type.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("46870d20-106f-3ed8-ad58-77a950323fb5");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(PlayerSkillTemplateList message)
        {
            // Throws before any writer exists. The object-typed overloads reach this too when
            // given null, because casting null to the message type succeeds.
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            // The message is passed as its SkillTemplateList base, and that serializer's whole
            // output becomes one length-delimited blob. The base fields are therefore nested under
            // tag 127 rather than written alongside other fields.
            writer.WriteBytes(127, SkillTemplateList_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((PlayerSkillTemplateList)message); }
        public byte[] Serialize(PlayerSkillTemplateList message) { return Serialize_Static(message); }
        /// <summary>
        /// Passing an object of another type throws InvalidCastException from the cast before
        /// serialization starts.
        /// </summary>
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((PlayerSkillTemplateList)message); }
        public static void DeserializeFields_Static(PlayerSkillTemplateList message, ProtoReader reader)
        {
            // Fields are handled in the order they appear in the buffer. Any tag other than 127
            // falls to the default case and is skipped, so data under other tags does not break
            // reading.
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // SkillTemplateList
                    {
                        var baseRef = field.ToBytesRef();
                        // An empty blob leaves the base fields as the constructor set them. If tag
                        // 127 is repeated, each occurrence is read into the same message in turn.
                        if (baseRef.Length > 0) SkillTemplateList_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static PlayerSkillTemplateList Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input gives a default instance before the range checks run. For example, start
            // -5 with length 0 returns normally instead of throwing.
            if (buffer == null || buffer.Length == 0 || length == 0) return new PlayerSkillTemplateList();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            // With a 10-byte buffer, start 8 and length 3 fail here because 8 + 3 = 11 exceeds 10.
            // Start 8 with length 2 passes.
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new PlayerSkillTemplateList();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public PlayerSkillTemplateList Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        /// <summary>
        /// A null buffer becomes the empty case and yields a default instance, not an exception.
        /// </summary>
        public PlayerSkillTemplateList Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// CharacterSkillTemplateList: no own fields; SkillTemplateList fields under tag 127.
    /// </summary>
    public class CharacterSkillTemplateList_Serializer : IProtoSerializer<CharacterSkillTemplateList>
    {
        /// <summary>
        /// Same layout as PlayerSkillTemplateList_Serializer above; only the message type and the
        /// fixed MetaId differ.
        /// </summary>
        public static readonly CharacterSkillTemplateList_Serializer Instance = new CharacterSkillTemplateList_Serializer();
        public static readonly Guid MetaId_Static = new Guid("b20972f6-2473-369b-91fa-5b1f751504e2");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(CharacterSkillTemplateList message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            // Writes the SkillTemplateList base fields as one blob under tag 127, the only field
            // this type emits.
            writer.WriteBytes(127, SkillTemplateList_Serializer.Serialize_Static(message));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CharacterSkillTemplateList)message); }
        public byte[] Serialize(CharacterSkillTemplateList message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((CharacterSkillTemplateList)message); }
        public static void DeserializeFields_Static(CharacterSkillTemplateList message, ProtoReader reader)
        {
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 127:    // SkillTemplateList
                    {
                        var baseRef = field.ToBytesRef();
                        // Zero-length base blobs are skipped, and unknown tags fall to the default
                        // case and are ignored.
                        if (baseRef.Length > 0) SkillTemplateList_Serializer.DeserializeFields_Static(message, new ProtoReader(baseRef.Buffer, baseRef.Start, baseRef.Length));
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        public static CharacterSkillTemplateList Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Null, empty or zero-length input returns a new CharacterSkillTemplateList without
            // checking start.
            if (buffer == null || buffer.Length == 0 || length == 0) return new CharacterSkillTemplateList();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new CharacterSkillTemplateList();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CharacterSkillTemplateList Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public CharacterSkillTemplateList Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }
}
