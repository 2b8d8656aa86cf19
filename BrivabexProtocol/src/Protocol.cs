/*
 * Converts several game configuration messages to and from a tagged binary wire format. There is
 * one serializer class per message type, plus RankingsConfig, which also computes ranking
 * adjustments. Each serializer routes its typed, untyped and interface entry points into a single
 * Serialize_Static and a single Deserialize_Static. Deserialize_Static checks the buffer range,
 * builds an empty message and lets DeserializeFields_Static fill it from a ProtoReader. Nested
 * messages travel as byte fields: CurrencyList writes each CurrencyConfig through that type's own
 * serializer and reads it back by passing the field's buffer slice to
 * CurrencyConfig_Serializer.Deserialize_Static. The serializers keep no mutable fields, and each
 * call creates its own writer or reader.
 */
namespace Brivabex.Protocol
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Xml.Serialization;
    using global::Brivabex.Protocol.Utils;
    using global::ProtoSharp;
    using global::Brivabex.Protocol;
    using global::ProtoSharp.Inspection;
    /// <summary>
    /// Maps ColorDesc's four float channels to tags 1 through 4 and treats all four as required
    /// when reading.
    /// </summary>
    public class ColorDesc_Serializer: IProtoSerializer<ColorDesc>
    {
        /// <summary>
        /// Shared instance for callers that need an IProtoSerializer&lt;ColorDesc&gt; object; it
        /// holds no state, since every instance member forwards to a static method.
        /// </summary>
        public readonly static ColorDesc_Serializer Instance = new ColorDesc_Serializer();
        public System.Guid MetaId
        {
            get
            {
                return MetaId_Static;
            }
        }
        /// <summary>
        /// Constant identifier returned by MetaId; it is fixed for the message type and is the same
        /// for every instance.
        /// </summary>
        public readonly static System.Guid MetaId_Static = new System.Guid("64ff87dc-424e-3f80-a4c2-29dce7dc098f");
        public byte[] MetaData
        {
            get
            {
                return MetaData_Static;
            }
        }
        /// <summary>
        /// No metadata bytes are supplied, so the MetaData property returns null, and
        /// ReferenceMetaProviders below does the same; callers reading either must handle null.
        /// </summary>
        public readonly static byte[] MetaData_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders
        {
            get
            {
                return ReferenceMetaProviders_Static;
            }
        }
        public readonly static IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        /// <summary>
        /// Writes every channel unconditionally, so a 0 value still goes on the wire and satisfies
        /// the reader's required-field checks on the way back.
        /// </summary>
        public static byte[] Serialize_Static(ColorDesc message)
        {
            if ((message == null))
            {
                throw new System.ArgumentNullException("message");
            }
            // A fresh writer per call, turned into the returned byte array at the end, so nothing
            // written leaks from one call into the next.
            ProtoWriter writer = new ProtoWriter();
            writer.WriteFloat(1, message.R);
            writer.WriteFloat(2, message.G);
            writer.WriteFloat(3, message.B);
            writer.WriteFloat(4, message.A);
            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// Untyped form: a non-ColorDesc argument throws InvalidCastException, and null casts to
        /// null and reaches the ArgumentNullException in Serialize_Static.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static(((ColorDesc)(message)));
        }
        public byte[] Serialize(ColorDesc message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static(((ColorDesc)(message)));
        }
        /// <summary>
        /// Fills an existing message in place. Tags other than 1–4 fall through the switch and are
        /// skipped. A tag seen twice overwrites the earlier value, so the last occurrence wins.
        /// Presence is tracked in flags rather than by inspecting values, because 0.0 is a
        /// legitimate channel value.
        /// </summary>
        public static void DeserializeFields_Static(ColorDesc message, ProtoReader reader)
        {
            bool hasR = false;
            bool hasG = false;
            bool hasB = false;
            bool hasA = false;
            foreach (ProtoFieldReader fieldReader in reader)
            {
                int tag = fieldReader.Tag;
                switch (tag)
                {
                    case 1:
                        {
                            message.R = fieldReader.ToFloat();
                            hasR = true;
                            break;
                        }
                    case 2:
                        {
                            message.G = fieldReader.ToFloat();
                            hasG = true;
                            break;
                        }
                    case 3:
                        {
                            message.B = fieldReader.ToFloat();
                            hasB = true;
                            break;
                        }
                    case 4:
                        {
                            message.A = fieldReader.ToFloat();
                            hasA = true;
                            break;
                        }
                }
            }
            // These checks run after the loop in tag order, so when several channels are missing
            // the exception names R, the lowest one.
            if ((hasR == false))
            {
                throw new ProtoMissingRequiredFieldException(typeof(ColorDesc), 1, "R");
            }
            if ((hasG == false))
            {
                throw new ProtoMissingRequiredFieldException(typeof(ColorDesc), 2, "G");
            }
            if ((hasB == false))
            {
                throw new ProtoMissingRequiredFieldException(typeof(ColorDesc), 3, "B");
            }
            if ((hasA == false))
            {
                throw new ProtoMissingRequiredFieldException(typeof(ColorDesc), 4, "A");
            }
        }
        /// <summary>
        /// Check order matters here. Null, an empty array or a zero length is reported as the
        /// missing first required field rather than as a range error, so absent data and a message
        /// lacking R raise the same exception. The short-circuit on null also keeps the later
        /// buffer.Length reads from running on a null array.
        /// </summary>
        public static ColorDesc Deserialize_Static(byte[] buffer, int start, int length)
        {
            if ((((buffer == null) 
                        || (buffer.Length == 0)) 
                        || (length == 0)))
            {
                throw new ProtoMissingRequiredFieldException(typeof(ColorDesc), 1, "R");
            }
            // With length already known to be non-zero, start must index a real byte: on a 10-byte
            // buffer, start 0 to 9 passes and start 10 throws.
            if (((start < 0) 
                        || (start >= buffer.Length)))
            {
                throw new System.ArgumentOutOfRangeException("start");
            }
            // The range must end inside the array: on a 10-byte buffer, start 4 with length 6 ends
            // at 10 and passes, while length 7 throws.
            if (((length < 0) 
                        || ((start + length) 
                        > buffer.Length)))
            {
                throw new System.ArgumentOutOfRangeException("length");
            }
            // The new message is only returned if DeserializeFields_Static finds every required
            // field; otherwise the exception leaves it unreturned.
            ColorDesc message = new ColorDesc();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        /// <summary>
        /// Untyped counterpart of Deserialize_Static, with identical checks and exceptions.
        /// </summary>
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public ColorDesc Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// Null is forwarded as (null, 0, 0), so it goes through the empty-input check and throws
        /// the missing-R exception, just as an empty array does.
        /// </summary>
        public ColorDesc Deserialize(byte[] buffer)
        {
            if ((buffer == null))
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
        /// Interface form with the same null handling as the typed overload; the result is returned
        /// as object.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if ((buffer == null))
            {
                return Deserialize_Static(null, 0, 0);
            }
            else
            {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
    }
    /// <summary>
    /// Carries Id on tag 1 as the integer value of the CurrencyType enum, and two unsigned varint
    /// amounts on tags 2 and 3; all three are required when reading.
    /// </summary>
    public class CurrencyConfig_Serializer: IProtoSerializer<CurrencyConfig>
    {
        public readonly static CurrencyConfig_Serializer Instance = new CurrencyConfig_Serializer();
        public System.Guid MetaId
        {
            get
            {
                return MetaId_Static;
            }
        }
        public readonly static System.Guid MetaId_Static = new System.Guid("35cc416e-b44e-3b3c-b5d6-1d40bf2ed364");
        public byte[] MetaData
        {
            get
            {
                return MetaData_Static;
            }
        }
        public readonly static byte[] MetaData_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders
        {
            get
            {
                return ReferenceMetaProviders_Static;
            }
        }
        public readonly static IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public static byte[] Serialize_Static(CurrencyConfig message)
        {
            if ((message == null))
            {
                throw new System.ArgumentNullException("message");
            }
            // Fields are written in the order 2, 3, 1. The reader matches by tag, not by position,
            // so this layout still round-trips.
            ProtoWriter writer = new ProtoWriter();
            writer.WriteUInt32(2, message.MaxValue, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(3, message.InitialValue, ProtoFieldEncoding.Varint);
            // The enum is cast to int, so any integer held in Id is written as is, whether or not
            // it names a member; the reader casts it back without checking membership.
            writer.WriteInt32(1, ((int)(message.Id)), ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static(((CurrencyConfig)(message)));
        }
        public byte[] Serialize(CurrencyConfig message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static(((CurrencyConfig)(message)));
        }
        /// <summary>
        /// Like the other readers, this ignores unknown tags and keeps the last value of a repeated
        /// tag. Presence flags are needed because 0 is a valid MaxValue or InitialValue.
        /// </summary>
        public static void DeserializeFields_Static(CurrencyConfig message, ProtoReader reader)
        {
            bool hasMaxValue = false;
            bool hasInitialValue = false;
            bool hasId = false;
            foreach (ProtoFieldReader fieldReader in reader)
            {
                int tag = fieldReader.Tag;
                switch (tag)
                {
                    case 2:
                        {
                            message.MaxValue = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
                            hasMaxValue = true;
                            break;
                        }
                    case 3:
                        {
                            message.InitialValue = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
                            hasInitialValue = true;
                            break;
                        }
                    case 1:
                        {
                            message.Id = ((Brivabex.Protocol.CurrencyType)(fieldReader.ToInt32(ProtoFieldEncoding.Varint)));
                            hasId = true;
                            break;
                        }
                }
            }
            // Missing fields are reported in check order, which is MaxValue, then InitialValue,
            // then Id, not tag order.
            if ((hasMaxValue == false))
            {
                throw new ProtoMissingRequiredFieldException(typeof(CurrencyConfig), 2, "MaxValue");
            }
            if ((hasInitialValue == false))
            {
                throw new ProtoMissingRequiredFieldException(typeof(CurrencyConfig), 3, "InitialValue");
            }
            if ((hasId == false))
            {
                throw new ProtoMissingRequiredFieldException(typeof(CurrencyConfig), 1, "Id");
            }
        }
        /// <summary>
        /// Empty input is reported as missing MaxValue, the first field this reader checks, not as
        /// missing Id on tag 1. CurrencyList relies on this path: a nested entry whose bytes are
        /// zero-length throws here rather than yielding a default config.
        /// </summary>
        public static CurrencyConfig Deserialize_Static(byte[] buffer, int start, int length)
        {
            if ((((buffer == null) 
                        || (buffer.Length == 0)) 
                        || (length == 0)))
            {
                throw new ProtoMissingRequiredFieldException(typeof(CurrencyConfig), 2, "MaxValue");
            }
            if (((start < 0) 
                        || (start >= buffer.Length)))
            {
                throw new System.ArgumentOutOfRangeException("start");
            }
            if (((length < 0) 
                        || ((start + length) 
                        > buffer.Length)))
            {
                throw new System.ArgumentOutOfRangeException("length");
            }
            CurrencyConfig message = new CurrencyConfig();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public CurrencyConfig Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public CurrencyConfig Deserialize(byte[] buffer)
        {
            if ((buffer == null))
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
            if ((buffer == null))
            {
                return Deserialize_Static(null, 0, 0);
            }
            else
            {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
    }
    /// <summary>
    /// Stores a list of CurrencyConfig messages as repeated field 1, each entry encoded by
    /// CurrencyConfig_Serializer. Unlike the other serializers here it has no required fields, so
    /// empty input yields an empty message instead of an exception.
    /// </summary>
    public class CurrencyList_Serializer: IProtoSerializer<CurrencyList>
    {
        public readonly static CurrencyList_Serializer Instance = new CurrencyList_Serializer();
        public System.Guid MetaId
        {
            get
            {
                return MetaId_Static;
            }
        }
        public readonly static System.Guid MetaId_Static = new System.Guid("f062b598-e8ef-3135-a7ca-dd391d5cbb7f");
        public byte[] MetaData
        {
            get
            {
                return MetaData_Static;
            }
        }
        public readonly static byte[] MetaData_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders
        {
            get
            {
                return ReferenceMetaProviders_Static;
            }
        }
        public readonly static IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public static byte[] Serialize_Static(CurrencyList message)
        {
            if ((message == null))
            {
                throw new System.ArgumentNullException("message");
            }
            ProtoWriter writer = new ProtoWriter();
            // A null Currencies collection writes no fields, the same as an empty collection.
            if ((message.Currencies != null))
            {
                foreach (CurrencyConfig item in message.Currencies)
                {
                    // A null entry aborts the whole call with ProtoNullValueException; a gap in
                    // the list has no encoding.
                    if ((item == null))
                    {
                        throw new ProtoNullValueException();
                    }
                    // Each entry is serialized to its own byte array first and then embedded as a
                    // bytes field, so entry order is kept on the wire.
                    writer.WriteBytes(1, CurrencyConfig_Serializer.Serialize_Static(item));
                }
            }
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static(((CurrencyList)(message)));
        }
        public byte[] Serialize(CurrencyList message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static(((CurrencyList)(message)));
        }
        public static void DeserializeFields_Static(CurrencyList message, ProtoReader reader)
        {
            // Entries collect in a local list in wire order, and Currencies is assigned only after
            // the loop. If a nested entry throws partway through, the message's Currencies is
            // never assigned.
            System.Collections.Generic.ICollection<CurrencyConfig> Currencies = new System.Collections.Generic.List<CurrencyConfig>();
            foreach (ProtoFieldReader fieldReader in reader)
            {
                int tag = fieldReader.Tag;
                switch (tag)
                {
                    case 1:
                        {
                            // The slice's Buffer, Start and Length go straight to the nested
                            // reader, so every entry must pass CurrencyConfig's range and
                            // required-field checks, or the whole list fails.
                            ProtoBufferRef buffer = fieldReader.ToBytesRef();
                            Currencies.Add(CurrencyConfig_Serializer.Deserialize_Static(buffer.Buffer, buffer.Start, buffer.Length));
                            break;
                        }
                }
            }
            // When the buffer holds fields but none with tag 1, Currencies becomes an empty array
            // rather than null.
            message.Currencies = Currencies.ToArray();
        }
        public static CurrencyList Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Null, empty or zero-length input returns a new CurrencyList without calling
            // DeserializeFields_Static. Currencies therefore keeps whatever value CurrencyList's
            // own initialization gives it, which may differ from the empty array assigned when
            // fields are read.
            if ((((buffer == null) 
                        || (buffer.Length == 0)) 
                        || (length == 0)))
            {
                return new CurrencyList();
            }
            if (((start < 0) 
                        || (start >= buffer.Length)))
            {
                throw new System.ArgumentOutOfRangeException("start");
            }
            if (((length < 0) 
                        || ((start + length) 
                        > buffer.Length)))
            {
                throw new System.ArgumentOutOfRangeException("length");
            }
            CurrencyList message = new CurrencyList();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public CurrencyList Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// Forwards null as (null, 0, 0), so null input returns an empty CurrencyList instead of
        /// throwing.
        /// </summary>
        public CurrencyList Deserialize(byte[] buffer)
        {
            if ((buffer == null))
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
            if ((buffer == null))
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
namespace Brivabex.Protocol.Rankings
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Xml.Serialization;
    using global::Brivabex.Protocol.Utils;
    using global::ProtoSharp;
    using global::Brivabex.Protocol;
    using global::ProtoSharp.Inspection;
    /// <summary>
    /// Settings for world rankings, exposed both as protobuf fields 1–4 and as XML attributes, and
    /// checked through DataConfig.IConfg. The field initializers are defaults for instances built
    /// in code. The binary reader requires all four fields, so these defaults never stand in for
    /// missing wire data.
    /// </summary>
    [ProtoMessage()]
    public class RankingsConfig: DataConfig.IConfg
    {
        [ProtoField(1)]
        [XmlAttribute()]
        public uint WorldRankingsUpdateIntervalMinutes = 60;
        /// <summary>
        /// Score at which the adjustment band starts; it is baseScore in AdjustWorldRanking.
        /// </summary>
        [ProtoField(2)]
        [XmlAttribute()]
        public uint WorldRankingAdjustmentParam0 = 5000;
        /// <summary>
        /// Score width of one ranking step; it is scoreStep in AdjustWorldRanking and also its
        /// divisor.
        /// </summary>
        [ProtoField(3)]
        [XmlAttribute()]
        public uint WorldRankingAdjustmentParam1 = 350;
        /// <summary>
        /// Ranking floor reached exactly at baseScore; it is rankingCap in AdjustWorldRanking, and
        /// scores below baseScore get one more than it.
        /// </summary>
        [ProtoField(4)]
        [XmlAttribute()]
        public uint WorldRankingAdjustmentParam2 = 150;
        /// <summary>
        /// Each field is checked with ValidateNotZero under its own label. AdjustWorldRanking
        /// depends on this: a zero Param1 would divide by zero, and a zero Param2 would make
        /// rankingCap - 1 wrap to uint.MaxValue.
        /// </summary>
        void DataConfig.IConfg.Validate()
        {
            WorldRankingsUpdateIntervalMinutes.ValidateNotZero("世界排名更新间隔（分钟）");
            WorldRankingAdjustmentParam0.ValidateNotZero("世界排名调整参数0");
            WorldRankingAdjustmentParam1.ValidateNotZero("世界排名调整参数1");
            WorldRankingAdjustmentParam2.ValidateNotZero("世界排名调整参数2");
        }
        /// <summary>
        /// Returns the larger of ranking and a floor derived from score, so the result is never
        /// below ranking. At or above the cut-off baseScore + scoreStep*(rankingCap-1), ranking is
        /// returned unchanged. Below baseScore the floor is rankingCap+1. In between, the floor
        /// drops by one per full scoreStep above baseScore. With the defaults 5000, 350 and 150,
        /// the cut-off is 57150. Score 12000 gives 150 - 7000/350 = 130, so ranking 50 becomes 130
        /// and ranking 200 stays 200.
        /// </summary>
        public uint AdjustWorldRanking(uint score, uint ranking)
        {
            uint baseScore = WorldRankingAdjustmentParam0;
            uint scoreStep = WorldRankingAdjustmentParam1;
            uint rankingCap = WorldRankingAdjustmentParam2;
            if ((score >= (baseScore + (scoreStep * (rankingCap - 1)))))
            {
                return ranking;
            }
            if ((score < baseScore))
            {
                // Below the band the floor sits one past the cap, so with the defaults score 4999
                // yields max(151, ranking) while 5000 yields max(150, ranking).
                return Math.Max((rankingCap + 1), ranking);
            }
            // Reached only when baseScore <= score < cut-off, so the quotient is at most
            // rankingCap - 2 and the floor stays at 2 or more. Integer division rounds down: score
            // 5349 gives 349/350 = 0 and a floor of 150.
            return Math.Max((rankingCap - ((score - baseScore) / scoreStep)), ranking);
        }
    }
    /// <summary>
    /// Writes all four settings as unsigned varints on tags 1–4 and requires all four on read.
    /// </summary>
    public class RankingsConfig_Serializer: IProtoSerializer<RankingsConfig>
    {
        public readonly static RankingsConfig_Serializer Instance = new RankingsConfig_Serializer();
        public System.Guid MetaId
        {
            get
            {
                return MetaId_Static;
            }
        }
        public readonly static System.Guid MetaId_Static = new System.Guid("8f14f2c5-3750-31f7-a2c3-c9a50143b313");
        public byte[] MetaData
        {
            get
            {
                return MetaData_Static;
            }
        }
        public readonly static byte[] MetaData_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders
        {
            get
            {
                return ReferenceMetaProviders_Static;
            }
        }
        public readonly static IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public static byte[] Serialize_Static(RankingsConfig message)
        {
            if ((message == null))
            {
                throw new System.ArgumentNullException("message");
            }
            ProtoWriter writer = new ProtoWriter();
            writer.WriteUInt32(1, message.WorldRankingsUpdateIntervalMinutes, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(2, message.WorldRankingAdjustmentParam0, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(3, message.WorldRankingAdjustmentParam1, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(4, message.WorldRankingAdjustmentParam2, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static(((RankingsConfig)(message)));
        }
        public byte[] Serialize(RankingsConfig message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static(((RankingsConfig)(message)));
        }
        /// <summary>
        /// Values from RankingsConfig's initializers are overwritten by each field read. If a field
        /// is absent, the read fails after the loop; the initializer value is not used as a
        /// fallback.
        /// </summary>
        public static void DeserializeFields_Static(RankingsConfig message, ProtoReader reader)
        {
            bool hasUpdateInterval = false;
            bool hasParam0 = false;
            bool hasParam1 = false;
            bool hasParam2 = false;
            foreach (ProtoFieldReader fieldReader in reader)
            {
                int tag = fieldReader.Tag;
                switch (tag)
                {
                    case 1:
                        {
                            message.WorldRankingsUpdateIntervalMinutes = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
                            hasUpdateInterval = true;
                            break;
                        }
                    case 2:
                        {
                            message.WorldRankingAdjustmentParam0 = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
                            hasParam0 = true;
                            break;
                        }
                    case 3:
                        {
                            message.WorldRankingAdjustmentParam1 = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
                            hasParam1 = true;
                            break;
                        }
                    case 4:
                        {
                            message.WorldRankingAdjustmentParam2 = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
                            hasParam2 = true;
                            break;
                        }
                }
            }
            if ((hasUpdateInterval == false))
            {
                throw new ProtoMissingRequiredFieldException(typeof(RankingsConfig), 1, "WorldRankingsUpdateIntervalMinutes");
            }
            if ((hasParam0 == false))
            {
                throw new ProtoMissingRequiredFieldException(typeof(RankingsConfig), 2, "WorldRankingAdjustmentParam0");
            }
            if ((hasParam1 == false))
            {
                throw new ProtoMissingRequiredFieldException(typeof(RankingsConfig), 3, "WorldRankingAdjustmentParam1");
            }
            if ((hasParam2 == false))
            {
                throw new ProtoMissingRequiredFieldException(typeof(RankingsConfig), 4, "WorldRankingAdjustmentParam2");
            }
        }
        public static RankingsConfig Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input throws as a missing update interval rather than producing a
            // RankingsConfig with its default values.
            if ((((buffer == null) 
                        || (buffer.Length == 0)) 
                        || (length == 0)))
            {
                throw new ProtoMissingRequiredFieldException(typeof(RankingsConfig), 1, "WorldRankingsUpdateIntervalMinutes");
            }
            if (((start < 0) 
                        || (start >= buffer.Length)))
            {
                throw new System.ArgumentOutOfRangeException("start");
            }
            if (((length < 0) 
                        || ((start + length) 
                        > buffer.Length)))
            {
                throw new System.ArgumentOutOfRangeException("length");
            }
            RankingsConfig message = new RankingsConfig();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public RankingsConfig Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public RankingsConfig Deserialize(byte[] buffer)
        {
            if ((buffer == null))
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
            if ((buffer == null))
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
namespace Brivabex.Protocol.Skills
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Xml.Serialization;
    using global::Brivabex.Protocol.Utils;
    using global::ProtoSharp;
    using global::Brivabex.Protocol;
    using global::ProtoSharp.Inspection;
    /// <summary>
    /// Encodes a skill's string Id on tag 1 plus SPCost, CooldownDuration, a bool flag and a
    /// CharacterRole value on tags 2–5. Id must be non-null to serialize, and all five fields are
    /// required on read.
    /// </summary>
    public class SkillTemplate_Serializer: IProtoSerializer<SkillTemplate>
    {
        public readonly static SkillTemplate_Serializer Instance = new SkillTemplate_Serializer();
        public System.Guid MetaId
        {
            get
            {
                return MetaId_Static;
            }
        }
        public readonly static System.Guid MetaId_Static = new System.Guid("7db04780-2c31-395f-86b7-c6b95df08af0");
        public byte[] MetaData
        {
            get
            {
                return MetaData_Static;
            }
        }
        public readonly static byte[] MetaData_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders
        {
            get
            {
                return ReferenceMetaProviders_Static;
            }
        }
        public readonly static IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public static byte[] Serialize_Static(SkillTemplate message)
        {
            if ((message == null))
            {
                throw new System.ArgumentNullException("message");
            }
            // The four value fields are written before Id is checked, so a null Id still throws
            // and the partly filled writer is dropped without returning any bytes.
            ProtoWriter writer = new ProtoWriter();
            writer.WriteUInt32(2, message.SPCost, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(3, message.CooldownDuration, ProtoFieldEncoding.Varint);
            writer.WriteBool(4, message.AutoAbortCheeseTransport);
            // CharacterRole travels as its int value; the reader casts it back without checking
            // that it is a defined member.
            writer.WriteInt32(5, ((int)(message.Role)), ProtoFieldEncoding.Varint);
            if ((message.Id == null))
            {
                throw new ProtoMissingRequiredFieldException(typeof(SkillTemplate), 1, "Id");
            }
            // Id is written last even though its tag is 1; the reader matches by tag, so position
            // does not matter. Only null is rejected, and an empty string passes the check above.
            writer.WriteString(1, message.Id, ProtoFieldEncoding.Utf8);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static(((SkillTemplate)(message)));
        }
        public byte[] Serialize(SkillTemplate message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static(((SkillTemplate)(message)));
        }
        /// <summary>
        /// Presence flags are used instead of value checks, since 0 and false are valid values and
        /// Id is flagged as present whatever string it holds. Unknown tags are skipped, and
        /// repeated tags keep the last value.
        /// </summary>
        public static void DeserializeFields_Static(SkillTemplate message, ProtoReader reader)
        {
            bool hasSPCost = false;
            bool hasCooldownDuration = false;
            bool hasAutoAbortCheeseTransport = false;
            bool hasRole = false;
            bool hasId = false;
            foreach (ProtoFieldReader fieldReader in reader)
            {
                int tag = fieldReader.Tag;
                switch (tag)
                {
                    case 2:
                        {
                            message.SPCost = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
                            hasSPCost = true;
                            break;
                        }
                    case 3:
                        {
                            message.CooldownDuration = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
                            hasCooldownDuration = true;
                            break;
                        }
                    case 4:
                        {
                            message.AutoAbortCheeseTransport = fieldReader.ToBool();
                            hasAutoAbortCheeseTransport = true;
                            break;
                        }
                    case 5:
                        {
                            message.Role = ((Brivabex.Protocol.Characters.CharacterRole)(fieldReader.ToInt32(ProtoFieldEncoding.Varint)));
                            hasRole = true;
                            break;
                        }
                    case 1:
                        {
                            message.Id = fieldReader.ToString(ProtoFieldEncoding.Utf8);
                            hasId = true;
                            break;
                        }
                }
            }
            // Errors are raised in the order SPCost, CooldownDuration, AutoAbortCheeseTransport,
            // Role, Id, so when several fields are absent the message names SPCost first.
            if ((hasSPCost == false))
            {
                throw new ProtoMissingRequiredFieldException(typeof(SkillTemplate), 2, "SPCost");
            }
            if ((hasCooldownDuration == false))
            {
                throw new ProtoMissingRequiredFieldException(typeof(SkillTemplate), 3, "CooldownDuration");
            }
            if ((hasAutoAbortCheeseTransport == false))
            {
                throw new ProtoMissingRequiredFieldException(typeof(SkillTemplate), 4, "AutoAbortCheeseTransport");
            }
            if ((hasRole == false))
            {
                throw new ProtoMissingRequiredFieldException(typeof(SkillTemplate), 5, "Role");
            }
            if ((hasId == false))
            {
                throw new ProtoMissingRequiredFieldException(typeof(SkillTemplate), 1, "Id");
            }
        }
        public static SkillTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Null or empty data is reported as missing SPCost, the first field checked, even
            // though Id carries tag 1.
            if ((((buffer == null) 
                        || (buffer.Length == 0)) 
                        || (length == 0)))
            {
                throw new ProtoMissingRequiredFieldException(typeof(SkillTemplate), 2, "SPCost");
            }
            if (((start < 0) 
                        || (start >= buffer.Length)))
            {
                throw new System.ArgumentOutOfRangeException("start");
            }
            if (((length < 0) 
                        || ((start + length) 
                        > buffer.Length)))
            {
                throw new System.ArgumentOutOfRangeException("length");
            }
            SkillTemplate message = new SkillTemplate();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public SkillTemplate Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public SkillTemplate Deserialize(byte[] buffer)
        {
            if ((buffer == null))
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
            if ((buffer == null))
            {
                return Deserialize_Static(null, 0, 0);
            }
            else
            {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
    }
    /// <summary>
    /// Pairs a Minutes value on tag 1 with a Gold value on tag 2, both unsigned varints and both
    /// required on read.
    /// </summary>
    public class PlayerSkillLearningCostConfig_Serializer: IProtoSerializer<PlayerSkillLearningCostConfig>
    {
        public readonly static PlayerSkillLearningCostConfig_Serializer Instance = new PlayerSkillLearningCostConfig_Serializer();
        public System.Guid MetaId
        {
            get
            {
                return MetaId_Static;
            }
        }
        public readonly static System.Guid MetaId_Static = new System.Guid("8b4372f0-e189-3f19-b742-f6290caa0b52");
        public byte[] MetaData
        {
            get
            {
                return MetaData_Static;
            }
        }
        public readonly static byte[] MetaData_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders
        {
            get
            {
                return ReferenceMetaProviders_Static;
            }
        }
        public readonly static IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public static byte[] Serialize_Static(PlayerSkillLearningCostConfig message)
        {
            if ((message == null))
            {
                throw new System.ArgumentNullException("message");
            }
            ProtoWriter writer = new ProtoWriter();
            writer.WriteUInt32(1, message.Minutes, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(2, message.Gold, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static(((PlayerSkillLearningCostConfig)(message)));
        }
        public byte[] Serialize(PlayerSkillLearningCostConfig message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static(((PlayerSkillLearningCostConfig)(message)));
        }
        /// <summary>
        /// Either field may be 0; what fails is its absence from the wire. A buffer holding only
        /// unknown tags reaches both checks and throws for Minutes.
        /// </summary>
        public static void DeserializeFields_Static(PlayerSkillLearningCostConfig message, ProtoReader reader)
        {
            bool hasMinutes = false;
            bool hasGold = false;
            foreach (ProtoFieldReader fieldReader in reader)
            {
                int tag = fieldReader.Tag;
                switch (tag)
                {
                    case 1:
                        {
                            message.Minutes = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
                            hasMinutes = true;
                            break;
                        }
                    case 2:
                        {
                            message.Gold = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
                            hasGold = true;
                            break;
                        }
                }
            }
            if ((hasMinutes == false))
            {
                throw new ProtoMissingRequiredFieldException(typeof(PlayerSkillLearningCostConfig), 1, "Minutes");
            }
            if ((hasGold == false))
            {
                throw new ProtoMissingRequiredFieldException(typeof(PlayerSkillLearningCostConfig), 2, "Gold");
            }
        }
        public static PlayerSkillLearningCostConfig Deserialize_Static(byte[] buffer, int start, int length)
        {
            // As in the other required-field readers, null, empty or zero-length input throws as
            // missing Minutes before any range check. A ProtoReader is only built over a range
            // that lies inside the buffer.
            if ((((buffer == null) 
                        || (buffer.Length == 0)) 
                        || (length == 0)))
            {
                throw new ProtoMissingRequiredFieldException(typeof(PlayerSkillLearningCostConfig), 1, "Minutes");
            }
            if (((start < 0) 
                        || (start >= buffer.Length)))
            {
                throw new System.ArgumentOutOfRangeException("start");
            }
            if (((length < 0) 
                        || ((start + length) 
                        > buffer.Length)))
            {
                throw new System.ArgumentOutOfRangeException("length");
            }
            PlayerSkillLearningCostConfig message = new PlayerSkillLearningCostConfig();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public PlayerSkillLearningCostConfig Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// Forwards null as (null, 0, 0), so it fails the same way an empty array does.
        /// </summary>
        public PlayerSkillLearningCostConfig Deserialize(byte[] buffer)
        {
            if ((buffer == null))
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
        /// Interface form that behaves like the typed overload and returns the message as object.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if ((buffer == null))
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
