/*
 * Converts two user messages to and from tagged byte buffers. RandomAINames carries a repeated
 * UTF-8 string under tag 1; while reading, the strings are gathered into a list and stored as an
 * array once the buffer ends. UserConfig has four required fields: a varint count under tag 1 and
 * three sub-messages under tags 2 to 4. Each sub-message is written and read through the
 * serializer of its own type. Presence flags make sure a buffer lacking any required field is
 * rejected. Typed, object-typed and instance members all route to the two static entry points.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;

// Serializers for the Brivabex.Protocol.Users types that the serializer module binds.
// Each one writes its own fields by tag and nests the fields of a message base type as one blob
// under tag 127.
namespace Brivabex.Protocol.Users
{
    /// <summary>
    /// RandomAINames: own field Names (1).
    /// </summary>
    public class RandomAINames_Serializer : IProtoSerializer<RandomAINames>
    {
        public static readonly RandomAINames_Serializer Instance = new RandomAINames_Serializer();
        public static readonly Guid MetaId_Static = new Guid("4ddeab0f-3671-3117-880e-18df44e03fa3");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(RandomAINames message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            // Each name becomes its own tag-1 field in array order, so {"a", "b"} gives two
            // fields. A null Names array writes nothing at all.
            if (message.Names != null) foreach (var item in message.Names) writer.WriteString(1, item, ProtoFieldEncoding.Utf8);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((RandomAINames)message); }
        public byte[] Serialize(RandomAINames message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((RandomAINames)message); }
        public static void DeserializeFields_Static(RandomAINames message, ProtoReader reader)
        {
            // The list is built from scratch on each call and replaces Names wholesale at the end.
            // Any earlier contents of the message's array are not merged.
            var list_Names = new System.Collections.Generic.List<string>();
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // Names
                    {
                        list_Names.Add(field.ToString(ProtoFieldEncoding.Utf8));
                        break;
                    }
                    default:
                        break;
                }
            }
            // This assignment happens even when no tag 1 was seen, so a message written with null
            // Names reads back with an empty array. Empty input never gets here:
            // Deserialize_Static returns a fresh instance early, leaving Names as the constructor
            // set it.
            message.Names = list_Names.ToArray();
        }
        public static RandomAINames Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Unlike UserConfig below, this type has no required field, so empty input is a valid
            // default message.
            if (buffer == null || buffer.Length == 0 || length == 0) return new RandomAINames();
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new RandomAINames();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public RandomAINames Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public RandomAINames Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }

    /// <summary>
    /// UserConfig: own fields MaxPlayerNameLength (1), Currencies (2), PlayerSkillLearningCosts
    /// (3), Rankings (4).
    /// </summary>
    public class UserConfig_Serializer : IProtoSerializer<UserConfig>
    {
        public static readonly UserConfig_Serializer Instance = new UserConfig_Serializer();
        public static readonly Guid MetaId_Static = new Guid("58e6f450-5b87-3d29-be27-05ea88656272");
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static byte[] Serialize_Static(UserConfig message)
        {
            if (message == null) throw new ArgumentNullException("message");
            var writer = new ProtoWriter();
            // Written unconditionally, whatever its value, since a uint cannot be missing. The
            // sub-message fields below are checked for null first.
            writer.WriteUInt32(1, message.MaxPlayerNameLength, ProtoFieldEncoding.Varint);
            // The checks run in tag order, so with both Currencies and Rankings null the exception
            // names Currencies (tag 2). Nothing is returned once one of them throws.
            if (message.Currencies == null) throw new ProtoMissingRequiredFieldException(typeof(UserConfig), 2, "Currencies");
            // The CurrencyList serializer's output is stored as one bytes field under tag 2. Tags
            // 3 and 4 follow the same pattern with their own serializers.
            writer.WriteBytes(2, global::Brivabex.Protocol.CurrencyList_Serializer.Serialize_Static(message.Currencies));
            if (message.PlayerSkillLearningCosts == null) throw new ProtoMissingRequiredFieldException(typeof(UserConfig), 3, "PlayerSkillLearningCosts");
            writer.WriteBytes(3, global::Brivabex.Protocol.Skills.PlayerSkillLearningCostList_Serializer.Serialize_Static(message.PlayerSkillLearningCosts));
            if (message.Rankings == null) throw new ProtoMissingRequiredFieldException(typeof(UserConfig), 4, "Rankings");
            writer.WriteBytes(4, global::Brivabex.Protocol.Rankings.RankingsConfig_Serializer.Serialize_Static(message.Rankings));
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((UserConfig)message); }
        public byte[] Serialize(UserConfig message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((UserConfig)message); }
        public static void DeserializeFields_Static(UserConfig message, ProtoReader reader)
        {
            // One flag per required field, set when its tag is read. The checks after the loop use
            // these flags to tell an absent field from one that holds a default value.
            bool hasRead_MaxPlayerNameLength = false;
            bool hasRead_Currencies = false;
            bool hasRead_PlayerSkillLearningCosts = false;
            bool hasRead_Rankings = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:     // MaxPlayerNameLength
                    {
                        // If tag 1 appears more than once, each read overwrites the previous one,
                        // so the last value wins. The same holds for tags 2 to 4.
                        message.MaxPlayerNameLength = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasRead_MaxPlayerNameLength = true;
                        break;
                    }
                    case 2:     // Currencies
                    {
                        var ref_2 = field.ToBytesRef();
                        // The field's byte range is handed to the CurrencyList serializer, which
                        // builds a new object for Currencies. How an empty range is treated is up
                        // to that serializer.
                        message.Currencies = global::Brivabex.Protocol.CurrencyList_Serializer.Deserialize_Static(ref_2.Buffer, ref_2.Start, ref_2.Length);
                        hasRead_Currencies = true;
                        break;
                    }
                    case 3:     // PlayerSkillLearningCosts
                    {
                        var ref_3 = field.ToBytesRef();
                        message.PlayerSkillLearningCosts = global::Brivabex.Protocol.Skills.PlayerSkillLearningCostList_Serializer.Deserialize_Static(ref_3.Buffer, ref_3.Start, ref_3.Length);
                        hasRead_PlayerSkillLearningCosts = true;
                        break;
                    }
                    case 4:     // Rankings
                    {
                        var ref_4 = field.ToBytesRef();
                        message.Rankings = global::Brivabex.Protocol.Rankings.RankingsConfig_Serializer.Deserialize_Static(ref_4.Buffer, ref_4.Start, ref_4.Length);
                        hasRead_Rankings = true;
                        break;
                    }
                    // Unrecognised tags are skipped without error.
                    default:
                        break;
                }
            }
            // These checks run in tag order after all fields are read: a buffer with only tags 1
            // and 3 throws for Currencies (2). The message is filled as fields arrive, so a caller
            // that passes its own message is left partly updated when this throws.
            if (!hasRead_MaxPlayerNameLength) throw new ProtoMissingRequiredFieldException(typeof(UserConfig), 1, "MaxPlayerNameLength");
            if (!hasRead_Currencies) throw new ProtoMissingRequiredFieldException(typeof(UserConfig), 2, "Currencies");
            if (!hasRead_PlayerSkillLearningCosts) throw new ProtoMissingRequiredFieldException(typeof(UserConfig), 3, "PlayerSkillLearningCosts");
            if (!hasRead_Rankings) throw new ProtoMissingRequiredFieldException(typeof(UserConfig), 4, "Rankings");
        }
        public static UserConfig Deserialize_Static(byte[] buffer, int start, int length)
        {
            // A zero-length buffer cannot hold any required field. It is rejected up front, naming
            // the first one, MaxPlayerNameLength, instead of being returned as a default instance.
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(UserConfig), 1, "MaxPlayerNameLength");
            if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
            var message = new UserConfig();
            DeserializeFields_Static(message, new ProtoReader(buffer, start, length));
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public UserConfig Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        /// <summary>
        /// A null buffer goes through the same path and so also throws the missing-field exception.
        /// </summary>
        public UserConfig Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer == null ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length); }
    }
}
