/*
 * Turns protobuf-encoded bytes into readable text in two ways: a raw dump of every wire field, and
 * a schema-aware tree that uses meta-data describing messages, enums and custom inspectors. Meta
 * objects and meta collections are written as nested protobuf records keyed by the private tag
 * constants, and read back by the matching Deserialize and Read methods, so the two sides must
 * agree on tags and encodings. For inspection, IterateInspect walks a buffer lazily and yields a
 * stream of items (message start, field, base, error, message end), recursing into nested messages
 * and tag-127 base payloads. InspectCore consumes that stream and prints indented text, using its
 * appendType flag so a nested message's braces continue a line a field or base left open. Custom
 * inspectors are kept in a static dictionary filled by RegisterCustomInspectors and looked up by
 * meta id when a custom-serialized field is formatted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ProtoSharp.Extensions;
using System.Reflection;
using System.Globalization;

namespace ProtoSharp.Inspection
{
    /// <summary>
    /// Inspector for the buffer serialized by the protobuf encoding.
    /// </summary>
    public static class ProtoInspector
    {
        /// <summary>
        /// Field numbers inside one serialized MetaField record; SerializeMetaField writes them and
        /// DeserializeMetaField reads them, so a change here must keep both sides in step.
        /// </summary>
        private const int MetaFieldTagTag = 1;
        private const int MetaFieldTagName = 2;
        private const int MetaFieldTagFlags = 3;
        private const int MetaFieldTagFieldMetaId = 4;
        private const int MetaFieldTagCustomCollectionName = 5;
        /// <summary>
        /// Tags 1 to 3 form the header every meta object starts with; the kind-specific tags begin
        /// at 4, so message, enum and custom-inspector tags can share the number 4 because the
        /// header's type decides which reader interprets them.
        /// </summary>
        private const int MetaObjectTagType = 1;
        private const int MetaObjectTagName = 2;
        private const int MetaObjectTagMetaId = 3;
        private const int MetaMessageTagBaseMetaId = 4;
        private const int MetaMessageTagFields = 5;
        private const int MetaEnumTagFlags = 4;
        private const int MetaEnumTagMembers = 5;
        /// <summary>
        /// Tags inside the nested record that holds one enum member: a single value and any number
        /// of names for it.
        /// </summary>
        private const int MetaEnumMemberTagValue = 1;
        private const int MetaEnumMemberTagNames = 2;
        private const int MetaCustomInspectorTagCustomMetaData = 4;
        /// <summary>
        /// A collection is a sequence of tag-1 records, each holding the meta id at tag 1 and the
        /// already-serialized meta object bytes at tag 2.
        /// </summary>
        private const int MetaCollectionTagItems = 1;
        private const int MetaCollectionItemTagMetaId = 1;
        private const int MetaCollectionItemTagMetaObject = 2;
        /// <summary>
        /// Process-wide registry of custom inspectors keyed by meta id; RegisterCustomInspectors
        /// adds to it and FindCustomInspector reads from it, and the first inspector registered for
        /// an id stays.
        /// </summary>
        private static Dictionary<Guid, IProtoCustomInspector> _customInspectors = new Dictionary<Guid, IProtoCustomInspector>();

        /// <summary>
        /// Formats the whole array as comma-separated hex, e.g. { 0x08, 0x96 } becomes "0x08,
        /// 0x96"; a null or empty array gives an empty string without touching the range overload.
        /// </summary>
        internal static string BytesToString(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return string.Empty;
            }
            string result;
            BytesToString(data, 0, data.Length, out result);
            return result;
        }

        /// <summary>
        /// Formats count bytes starting at start and returns count as the number of bytes consumed;
        /// start and count must lie inside data because the loop indexes it directly.
        /// </summary>
        internal static int BytesToString(byte[] data, int start, int count, out string result)
        {
            if (data == null || data.Length == 0)
            {
                result = string.Empty;
                return 0;
            }
            StringBuilder builder = new StringBuilder();
            for (int i = start; i < (start + count); i++)
            {
                // A separator goes before every byte except the first, so no trailing comma is
                // left.
                if (i > start) builder.Append(", ");
                // X2 pads to two digits, so the byte 5 prints as 0x05.
                builder.AppendFormat("0x{0:X2}", data[i]);
            }
            result = builder.ToString();
            return count;
        }

        /// <summary>
        /// Decode the binary of the buffer serialized by the protobuf encoding. The result may be not accurate when the format of the buffer is wrong.
        /// </summary>
        /// <param name="buffer">The buffer serialized by the protobuf encoding.</param>
        /// <returns>The decoded binary.</returns>
        public static string DecodeBuffer(byte[] buffer)
        {
            // A null buffer is passed on with length 0 instead of being read for its length.
            return DecodeBuffer(buffer, 0, buffer == null ? 0 : buffer.Length);
        }
        /// <summary>
        /// Decode the binary of the buffer serialized by the protobuf encoding. The result may be not accurate when the format of the buffer is wrong.
        /// </summary>
        /// <param name="buffer">The buffer serialized by the protobuf encoding.</param>
        /// <param name="start">The zero-based byte offset in the buffer at which to begin decoding bytes.</param>
        /// <param name="length">The number of bytes to be decoded.</param>
        /// <returns>The decoded binary.</returns>
        public static string DecodeBuffer(byte[] buffer, int start, int length)
        {
            // Each output line is prefixed with the offset in four hex digits and then in decimal,
            // e.g. offset 26 prints as 001A:26.
            StringBuilder buf = new StringBuilder();
            // Tracks where the last field's value ended so the closing End line shows where
            // decoding stopped; with no fields it stays at start.
            int lastValueStart = start;
            foreach (var field in IterateBuffer(buffer, start, length))
            {
                // The format reuses argument 0, so the same offset appears in hex and decimal.
                buf.AppendFormat("{0:X4}:{0} Tag {1} - {2}\n", field.Offset, field.Tag, field.WireType);
                // Length-delimited payloads may be strings, bytes or nested messages, so they get
                // their length and a hex dump rather than one typed value.
                if (field.WireType == ProtoWireType.LengthDelimited)
                {
                    buf.AppendFormat("{0:X4}:{0} \tLength: {1}\n", field.LengthOffset, field.Length);
                    buf.AppendFormat("{0:X4}:{0} \tValue: ", field.ValueOffset);
                    WriteBytes(buf, 8, field.Value);
                }
                else
                {
                    // Fixed-size and varint fields show their raw bytes and then the typed
                    // interpretation from ValueString.
                    buf.AppendFormat("{0:X4}:{0} \tValue: {1}\n", field.ValueOffset, BytesToString(field.Value));
                    buf.AppendFormat("{0:X4}:{0} \tTyped value: {1}\n", field.ValueOffset, field.ValueString);
                }

                // The end of a field is its value offset plus the raw value length; the last one
                // assigned becomes the End offset.
                lastValueStart = field.ValueOffset + field.Value.Length;
            }

            buf.AppendFormat("{0:X4}:{0} End\n", lastValueStart);
            return buf.ToString();
        }
        /// <summary>
        /// Enumerates the fields in the buffer serialized by the protobuf encoding. Each item returned contains the information of single field. The binary may be not accurate and the order may be changed when the format of the buffer is wrong.
        /// </summary>
        /// <param name="buffer">The buffer serialized by the protobuf encoding.</param>
        /// <param name="start">The zero-based byte offset in the buffer at which to begin reading bytes.</param>
        /// <param name="len">The number of bytes to be read.</param>
        public static IEnumerable<ProtoDecodedField> IterateBuffer(byte[] buffer, int start, int len)
        {
            // check input arguments
            ProtoBufferRef.Check(buffer, start, len, 1);
            // Because this method is an iterator, the argument check above and this reader
            // construction run only when enumeration starts, not when the method is called.
            ProtoReader reader = new ProtoReader(buffer, start, len);

            foreach (var field in reader)
            {
                // Each wire field's details are copied into a fresh ProtoDecodedField, so every
                // yielded item is its own object.
                ProtoDecodedField fieldContract = new ProtoDecodedField();
                fieldContract.Offset = field.Offset;
                fieldContract.Tag = field.Tag;
                fieldContract.WireType = field.WireType;
                int valueStart, offset;
                // GetRawValue returns the value bytes plus two numbers: the first is stored as
                // Length and the second is added to DataOffset to give ValueOffset, while
                // DataOffset itself is kept as the length offset.
                fieldContract.Value = field.GetRawValue(out valueStart, out offset);
                fieldContract.Length = valueStart;
                fieldContract.LengthOffset = field.DataOffset;
                fieldContract.ValueOffset = field.DataOffset + offset;
                yield return fieldContract;
            }
        }

        #region ---- internal functions ----

        /// <summary>
        /// Maps the C# keyword spelling of a primitive type to its type flag by exact,
        /// case-sensitive match; anything else, such as "Int32" or a collection type, falls back to
        /// Default.
        /// </summary>
        internal static MetaFieldFlag NonObjectTypeToFlag(string type)
        {
            switch (type)
            {
                case "byte": return MetaFieldFlag.CSTypeByte;
                case "sbyte": return MetaFieldFlag.CSTypeSByte;
                case "char": return MetaFieldFlag.CSTypeChar;
                case "short": return MetaFieldFlag.CSTypeShort;
                case "ushort": return MetaFieldFlag.CSTypeUShort;
                case "int": return MetaFieldFlag.CSTypeInt;
                case "uint": return MetaFieldFlag.CSTypeUInt;
                case "long": return MetaFieldFlag.CSTypeLong;
                case "ulong": return MetaFieldFlag.CSTypeULong;
                case "float": return MetaFieldFlag.CSTypeFloat;
                case "double": return MetaFieldFlag.CSTypeDouble;
                case "decimal": return MetaFieldFlag.CSTypeDecimal;
                case "bool": return MetaFieldFlag.CSTypeBool;
                case "string": return MetaFieldFlag.CSTypeString;
                case "byte[]": return MetaFieldFlag.CSTypeBytes;
                default: return MetaFieldFlag.Default;
            }
        }
        /// <summary>
        /// Inverse of NonObjectTypeToFlag: only the bits set in CSTypeBytes are kept before
        /// matching, so other bits in the flags do not affect the lookup; an unmatched value gives
        /// null, which String.Format prints as nothing.
        /// </summary>
        private static string FlagToNonObjectType(MetaFieldFlag flag)
        {
            switch (flag & MetaFieldFlag.CSTypeBytes)
            {
                case MetaFieldFlag.CSTypeByte: return "byte";
                case MetaFieldFlag.CSTypeSByte: return "sbyte";
                case MetaFieldFlag.CSTypeChar: return "char";
                case MetaFieldFlag.CSTypeShort: return "short";
                case MetaFieldFlag.CSTypeUShort: return "ushort";
                case MetaFieldFlag.CSTypeInt: return "int";
                case MetaFieldFlag.CSTypeUInt: return "uint";
                case MetaFieldFlag.CSTypeLong: return "long";
                case MetaFieldFlag.CSTypeULong: return "ulong";
                case MetaFieldFlag.CSTypeFloat: return "float";
                case MetaFieldFlag.CSTypeDouble: return "double";
                case MetaFieldFlag.CSTypeDecimal: return "decimal";
                case MetaFieldFlag.CSTypeBool: return "bool";
                case MetaFieldFlag.CSTypeString: return "string";
                case MetaFieldFlag.CSTypeBytes: return "byte[]";
                default: return null;
            }
        }
        /// <summary>
        /// A null field serializes to the shared zero-length array. Tag, name and flags are always
        /// written because DeserializeMetaField rejects records lacking any of them; the reference
        /// id and collection name are optional.
        /// </summary>
        private static byte[] SerializeMetaField(MetaField field)
        {
            if (field == null)
            {
                return ProtoZeroLengthByteArray.Value;
            }

            ProtoWriter writer = new ProtoWriter();
            writer.WriteInt32(MetaFieldTagTag, field.Tag, ProtoFieldEncoding.Default);
            // The name is written as UTF-8 and DeserializeMetaField reads it back as UTF-8; the
            // two encodings must match.
            writer.WriteString(MetaFieldTagName, field.Name, ProtoFieldEncoding.Utf8);
            writer.WriteInt32(MetaFieldTagFlags, (int)field.Flags, ProtoFieldEncoding.Default);
            // Guid.Empty marks a field with no referenced meta object, so the id is left out of
            // the record.
            if (field.ReferenceMetaId != Guid.Empty)
            {
                writer.WriteBytes(MetaFieldTagFieldMetaId, field.ReferenceMetaId.ToByteArray());
            }
            if (field.CustomCollectionName != null)
            {
                // Written with the default encoding, which is also how DeserializeMetaField reads
                // it back.
                writer.WriteString(MetaFieldTagCustomCollectionName, field.CustomCollectionName, ProtoFieldEncoding.Default);
            }
            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// Writes the header fields type, name and id in that order, then the kind-specific fields;
        /// DeserializeMetaObject dispatches when it meets the id and only if type and name were
        /// already read, so this order is required for a round trip.
        /// </summary>
        internal static byte[] SerializeMetaObject(ProtoMetaObject metaObject)
        {
            if (metaObject == null)
            {
                return ProtoZeroLengthByteArray.Value;
            }

            ProtoWriter writer = new ProtoWriter();
            writer.WriteInt32(MetaObjectTagType, (int)metaObject.MetaObjectType, ProtoFieldEncoding.Default);
            writer.WriteString(MetaObjectTagName, metaObject.Name, ProtoFieldEncoding.Default);
            // Guid.ToByteArray gives 16 bytes, and the reader rebuilds the id with new
            // Guid(byte[]), which accepts only 16.
            writer.WriteBytes(MetaObjectTagMetaId, metaObject.MetaId.ToByteArray());
            switch (metaObject.MetaObjectType)
            {
                case ProtoMetaObjecType.Message:
                    WriteMetaMessage(writer, metaObject as MetaMessage);
                    break;
                case ProtoMetaObjecType.Enum:
                    WriteMetaEnum(writer, metaObject as ProtoMetaEnum);
                    break;
                case ProtoMetaObjecType.CustomInspector:
                    WriteMetaCustomInspector(writer, metaObject as MetaCustomInspector);
                    break;
                // Only messages, enums and custom inspectors can be serialized; any other kind
                // throws.
                default:
                    throw new InvalidOperationException("Unknown meta object type.");
            }
            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// The base id is written only when set, and each field becomes its own nested record under
        /// the repeated tag 5, in the order the message lists them.
        /// </summary>
        private static void WriteMetaMessage(ProtoWriter writer, MetaMessage metaMessage)
        {
            if (metaMessage.BaseMetaId != Guid.Empty)
            {
                writer.WriteBytes(MetaMessageTagBaseMetaId, metaMessage.BaseMetaId.ToByteArray());
            }
            foreach (var mf in metaMessage.Fields)
            {
                writer.WriteBytes(MetaMessageTagFields, SerializeMetaField(mf));
            }
        }
        /// <summary>
        /// Flags come first, then one nested record per distinct value, each holding that value and
        /// all of its names.
        /// </summary>
        private static void WriteMetaEnum(ProtoWriter writer, ProtoMetaEnum metaEnum)
        {
            writer.WriteInt32(MetaEnumTagFlags, (int)metaEnum.Flags, ProtoFieldEncoding.Default);
            foreach (var member in metaEnum.NameValues)
            {
                var builder = new ProtoWriter();
                if (metaEnum.IsValueSigned)
                {
                    // Signed enum values are zig-zag encoded so small negatives stay short on the
                    // wire: -1 encodes as 1 and 1 as 2; ReadMetaEnum reverses this when
                    // IsValueSigned is set.
                    builder.WriteUInt64(MetaEnumMemberTagValue, ProtoVarint.EncodeZigZag((long)member.Key), ProtoFieldEncoding.Default);
                }
                else
                {
                    builder.WriteUInt64(MetaEnumMemberTagValue, member.Key, ProtoFieldEncoding.Default);
                }
                // A value with several names writes each name as a repeated tag-2 entry in the
                // same member record.
                foreach (var name in member.Value)
                {
                    builder.WriteString(MetaEnumMemberTagNames, name, ProtoFieldEncoding.Default);
                }
                writer.WriteBytes(MetaEnumTagMembers, builder.ToBytesBuffer());
            }
        }
        /// <summary>
        /// Custom meta-data is written only when present; a null value produces no tag 4 at all.
        /// </summary>
        private static void WriteMetaCustomInspector(ProtoWriter writer, MetaCustomInspector metaInspector)
        {
            if (metaInspector.CustomMetaData != null)
            {
                writer.WriteBytes(MetaCustomInspectorTagCustomMetaData, metaInspector.CustomMetaData);
            }
        }

        /// <summary>
        /// Each collection entry is wrapped in its own record with the meta id and the stored meta
        /// object bytes; a null collection gives the shared zero-length array.
        /// </summary>
        internal static byte[] SerializeMetaCollection(MetaCollection metaCollection)
        {
            if (metaCollection == null)
            {
                return ProtoZeroLengthByteArray.Value;
            }

            ProtoWriter writer = new ProtoWriter();
            foreach (var collectionItem in metaCollection.MetaDataCollection)
            {
                ProtoWriter item = new ProtoWriter();
                item.WriteBytes(MetaCollectionItemTagMetaId, collectionItem.MetaId.ToByteArray());
                item.WriteBytes(MetaCollectionItemTagMetaObject, collectionItem.MetaData);
                writer.WriteBytes(MetaCollectionTagItems, item.ToBytesBuffer());
            }
            return writer.ToBytesBuffer();
        }

        /// <summary>
        /// Reads one field record; unknown tags are skipped, a repeated tag keeps its last value,
        /// and a record missing tag, name or flags throws ProtoInvalidMetaDataException. A null
        /// buffer gives null.
        /// </summary>
        private static MetaField DeserializeMetaField(byte[] buffer)
        {
            if (buffer == null)
            {
                return null;
            }
            bool hasTag = false, hasName = false, hasFlags = false;
            MetaField result = new MetaField();
            foreach (var field in new ProtoReader(buffer))
            {
                switch (field.Tag)
                {
                    case MetaFieldTagTag:
                        result.Tag = field.ToInt32(ProtoFieldEncoding.Default);
                        hasTag = true; break;
                    case MetaFieldTagName:
                        result.Name = field.ToString(ProtoFieldEncoding.Utf8);
                        hasName = true; break;
                    case MetaFieldTagFlags:
                        result.Flags = (MetaFieldFlag)field.ToInt32(ProtoFieldEncoding.Default);
                        hasFlags = true; break;
                    case MetaFieldTagFieldMetaId:
                        // new Guid(byte[]) throws ArgumentException unless exactly 16 bytes were
                        // stored.
                        result.ReferenceMetaId = new Guid(field.ToBytes()); break;
                    case MetaFieldTagCustomCollectionName:
                        result.CustomCollectionName = field.ToString(ProtoFieldEncoding.Default); break;
                }
            }
            if (!hasTag || !hasName || !hasFlags)
            {
                throw new ProtoInvalidMetaDataException("The meta-data doesn't contain one or more required fields.");
            }
            return result;
        }
        /// <summary>
        /// Reads header fields in wire order until the id arrives; if type and name were already
        /// seen it hands the same reader to the kind-specific reader and returns its result. An id
        /// that comes before type or name is recorded but triggers no dispatch, and if no later id
        /// follows, the loop ends in the "Unknown message object." exception, as it does for an
        /// empty name or type None.
        /// </summary>
        internal static ProtoMetaObject DeserializeMetaObject(byte[] buffer, int start, int length)
        {
            // check input arguments
            ProtoBufferRef.Check(buffer, start, length, 1);
            // decode
            ProtoMetaObjecType type = ProtoMetaObjecType.None;
            string name = null;
            Guid metaId = Guid.Empty;
            ProtoReader reader = new ProtoReader(buffer, start, length);
            foreach (var msgField in reader)
            {
                switch (msgField.Tag)
                {
                    case MetaObjectTagType:
                        type = (ProtoMetaObjecType)msgField.ToInt32(ProtoFieldEncoding.Default);
                        break;
                    case MetaObjectTagName:
                        name = msgField.ToString(ProtoFieldEncoding.Default);
                        break;
                    case MetaObjectTagMetaId:
                        metaId = new Guid(msgField.ToBytes());
                        // assume the Name and the Type is decoded
                        if (type != ProtoMetaObjecType.None && !String.IsNullOrEmpty(name))
                        {
                            switch (type)
                            {
                                case ProtoMetaObjecType.Message:
                                    // Whether the handed-over reader resumes or starts over, the
                                    // kind-specific readers ignore header tags 1 to 3 because
                                    // their switches handle only tag 4 and above.
                                    return ReadMetaMessage(reader, name, metaId);
                                case ProtoMetaObjecType.Enum:
                                    return ReadMetaEnum(reader, name, metaId);
                                case ProtoMetaObjecType.CustomInspector:
                                    return ReadMetaCustomInspector(reader, name, metaId);
                                default: throw new InvalidOperationException("Unknown meta object type.");
                            }
                        }
                        break;
                }
            }
            throw new InvalidOperationException("Unknown message object.");
        }
        /// <summary>
        /// Collects the optional base id and every tag-5 field record in order; unknown tags are
        /// ignored, and a field record without its required parts throws from DeserializeMetaField.
        /// </summary>
        private static MetaMessage ReadMetaMessage(ProtoReader reader, string name, Guid metaId)
        {
            MetaMessage message = new MetaMessage { Name = name, MetaId = metaId };
            foreach (var msgField in reader)
            {
                switch (msgField.Tag)
                {
                    case MetaMessageTagBaseMetaId:
                        message.BaseMetaId = new Guid(msgField.ToBytes());
                        break;
                    case MetaMessageTagFields:  // fields
                        message.AddField(DeserializeMetaField(msgField.ToBytes()));
                        break;
                }
            }
            return message;
        }
        /// <summary>
        /// Builds the enum from its flags and member records. Each record gives one value and its
        /// names, and records lacking either are dropped. For signed enums a stored 3 zig-zag
        /// decodes to -2, which is kept as its ulong two's-complement form 0xFFFFFFFFFFFFFFFE, the
        /// same form FormatSingleEnum later looks up.
        /// </summary>
        private static ProtoMetaEnum ReadMetaEnum(ProtoReader reader, string name, Guid metaId)
        {
            ProtoMetaEnum metaEnum = new ProtoMetaEnum { Name = name, MetaId = metaId };
            foreach (var msgField in reader)
            {
                switch (msgField.Tag)
                {
                    case MetaEnumTagFlags:
                        metaEnum.Flags = (MetaEnumFlag)msgField.ToInt32(ProtoFieldEncoding.Default);
                        break;
                    case MetaEnumTagMembers:  // name value mapping
                        // These are reinitialized for each member record, so a value or names from
                        // one record never carry into the next.
                        ulong value = 0;
                        bool hasValue = false;
                        List<string> names = new List<string>();
                        foreach (ProtoFieldReader mappingField in new ProtoReader(msgField.ToBytes()))
                        {
                            switch (mappingField.Tag)
                            {
                                case MetaEnumMemberTagValue:
                                    // zig-zag decode the value
                                    if (metaEnum.IsValueSigned)
                                    {
                                        value = (ulong)ProtoVarint.DecodeZigZag(mappingField.ToUInt64(ProtoFieldEncoding.Default));
                                    }
                                    else
                                    {
                                        value = mappingField.ToUInt64(ProtoFieldEncoding.Default);
                                    }
                                    hasValue = true;
                                    break;
                                case MetaEnumMemberTagNames:
                                    names.Add(mappingField.ToString(ProtoFieldEncoding.Default));
                                    break;
                            }
                        }
                        // Every name maps to the same value, so aliases of one value all resolve
                        // to it.
                        if (hasValue && names.Count > 0)
                        {
                            foreach (var enitryName in names)
                            {
                                metaEnum.AddNameValue(enitryName, value);
                            }
                        }
                        break;
                }
            }
            return metaEnum;
        }
        /// <summary>
        /// Only tag 4 is read; the custom meta-data is kept as opaque bytes for the registered
        /// inspector to interpret.
        /// </summary>
        private static MetaCustomInspector ReadMetaCustomInspector(ProtoReader reader, string name, Guid metaId)
        {
            MetaCustomInspector metaInspector = new MetaCustomInspector { Name = name, MetaId = metaId };
            foreach (var msgField in reader)
            {
                switch (msgField.Tag)
                {
                    case MetaCustomInspectorTagCustomMetaData:
                        metaInspector.CustomMetaData = msgField.ToBytes(); break;
                }
            }
            return metaInspector;
        }

        /// <summary>
        /// Reads a collection written by SerializeMetaCollection. Entries whose id equals
        /// Guid.Empty, or that lack object bytes, are skipped instead of failing the whole read.
        /// </summary>
        internal static MetaCollection DeserializeMetaCollection(byte[] buffer, int start, int length)
        {
            // check input arguments
            ProtoBufferRef.Check(buffer, start, length, 1);
            MetaCollection result = new MetaCollection();
            foreach (ProtoFieldReader field in new ProtoReader(buffer, start, length))
            {
                switch (field.Tag)
                {
                    case MetaCollectionTagItems:    // collection
                        Guid metaId = Guid.Empty;
                        byte[] value = null;
                        // Each tag-1 field is itself a nested record, so its bytes are parsed with
                        // a second reader.
                        foreach (ProtoFieldReader colField in new ProtoReader(field.ToBytes()))
                        {
                            switch (colField.Tag)
                            {
                                case MetaCollectionItemTagMetaId:
                                    metaId = new Guid(colField.ToBytes());
                                    break;
                                case MetaCollectionItemTagMetaObject:
                                    value = colField.ToBytes();
                                    break;
                            }
                        }
                        // meta-id is required
                        if (metaId != Guid.Empty && value != null)
                        {
                            result.Add(metaId, value);
                        }
                        break;
                }
            }
            return result;
        }

        #endregion

        #region ---- Inspection ----

        /// <summary>
        /// Yields an InspectedMessage, then one or more items per wire field, then an
        /// InspectedMessageEnd; a null or empty range yields a single InspectedEmptyMessage
        /// instead. Nested messages and base payloads are expanded by recursive calls whose items
        /// appear inline, and the occurrence counter is created per call, so indexes restart inside
        /// each nested message.
        /// </summary>
        private static IEnumerable<InspectedItem> IterateInspect(byte[] buffer, int start, int length, IProtoMetaRepository repository, MetaMessage topMetaMessage, MetaMessage currentMetaMessage)
        {
            if (buffer != null && length > 0)
            {
                var counter = new Dictionary<int, int>();
                yield return new InspectedMessage(currentMetaMessage);
                foreach (var decodedField in ProtoInspector.IterateBuffer(buffer, start, length))
                {
                    // Tag 127 carries the base type's fields as a nested message; its items are
                    // yielded inline under the base meta message before the current message's own
                    // fields continue.
                    if (decodedField.Tag == 127)
                    {
                        if (currentMetaMessage.BaseMetaId != Guid.Empty)
                        {
                            // The 'as' cast means an id that resolves to a non-message meta object
                            // is treated the same as one that is not found, and the base payload
                            // is then shown only as raw bytes.
                            var baseMetaMessage = repository.FindMetaObject(currentMetaMessage.BaseMetaId) as MetaMessage;
                            if (baseMetaMessage != null)
                            {
                                yield return new InspectedBaseMessage(baseMetaMessage, decodedField);
                                foreach (InspectedItem item in ProtoInspector.IterateInspect(decodedField.Value, 0, decodedField.Value.Length, repository, topMetaMessage, baseMetaMessage))
                                {
                                    yield return item;
                                }
                            }
                            else
                            {
                                yield return new InspectedErrorBaseNotFound(currentMetaMessage.BaseMetaId, decodedField);
                            }
                        }
                        else
                        {
                            yield return new InspectedErrorUndefinedBase(decodedField);
                        }
                    }
                    else
                    {
                        // Looks up the field definition by tag; null means the meta message
                        // declares no such tag, so the value is reported as an undefined field
                        // with its raw bytes.
                        MetaField metaField = currentMetaMessage[decodedField.Tag];
                        if (metaField == null)
                        {
                            yield return new InspectedErrorUndefinedField(decodedField);
                        }
                        else
                        {
                            // The needed reference depends on the field kind: custom-serialized
                            // objects need a MetaCustomInspector, other object fields a
                            // MetaMessage, enums a ProtoMetaEnum, and primitive fields none.
                            ProtoMetaObject referenceMetaObject = null;
                            if (metaField.ProtoType == ProtoFieldType.Object)
                            {
                                if (metaField.IsCustomSerializing)
                                {
                                    referenceMetaObject = repository.FindMetaObject(metaField.ReferenceMetaId) as MetaCustomInspector;
                                }
                                else
                                {
                                    referenceMetaObject = repository.FindMetaObject(metaField.ReferenceMetaId) as MetaMessage;
                                }
                            }
                            else if (metaField.IsEnum)
                            {
                                referenceMetaObject = repository.FindMetaObject(metaField.ReferenceMetaId) as ProtoMetaEnum;
                            }

                            // A non-packed repeated field appears once per element under the same
                            // tag, so the counter numbers its occurrences: a tag seen three times
                            // gets indexes 0, 1 and 2. Packed fields arrive as one wire field
                            // holding all elements and take the other branch.
                            if (metaField.IsRepeated && !metaField.IsPacked)
                            {
                                int counterValue = -1;
                                if (!counter.TryGetValue(decodedField.Tag, out counterValue))
                                {
                                    counterValue = 0;
                                }
                                else
                                {
                                    counterValue = counterValue + 1;
                                }
                                counter[decodedField.Tag] = counterValue;
                                // Object and enum fields whose reference cannot be resolved yield
                                // an error, and continue skips both the InspectedField and any
                                // recursion into the payload.
                                if (metaField.ProtoType == ProtoFieldType.Object || metaField.IsEnum)
                                {
                                    if (referenceMetaObject == null)
                                    {
                                        yield return new InspectedErrorFieldNotFound(metaField, decodedField, counterValue, metaField.ReferenceMetaId);
                                        continue;
                                    }
                                }
                                yield return new InspectedField(metaField, decodedField, counterValue, referenceMetaObject);
                            }
                            else
                            {
                                if (metaField.ProtoType == ProtoFieldType.Object || metaField.IsEnum)
                                {
                                    if (referenceMetaObject == null)
                                    {
                                        yield return new InspectedErrorFieldNotFound(metaField, decodedField, metaField.ReferenceMetaId);
                                        continue;
                                    }
                                }
                                yield return new InspectedField(metaField, decodedField, referenceMetaObject);
                            }

                            // Only plain object fields are expanded; their nested InspectedMessage
                            // comes right after the InspectedField, which lets InspectCore finish
                            // the field's open line with it. Custom-serialized payloads are
                            // formatted by the inspector instead.
                            if (metaField.ProtoType == ProtoFieldType.Object && !metaField.IsCustomSerializing && referenceMetaObject != null)
                            {
                                foreach (InspectedItem item in ProtoInspector.IterateInspect(decodedField.Value, 0, decodedField.Value.Length, repository, topMetaMessage, referenceMetaObject as MetaMessage))
                                {
                                    yield return item;
                                }
                            }
                        }
                    }
                }
                // Closes this level; InspectCore decreases its indent on this item.
                yield return new InspectedMessageEnd(currentMetaMessage);
            }
            else
            {
                // Zero-length nested payloads also land here, and InspectCore prints them as {}
                // without changing the indent.
                yield return new InspectedEmptyMessage(currentMetaMessage);
            }
        }

        /// <summary>
        /// Resolves the root meta message by id and uses it as both top and current message; a null
        /// repository or an id that is not a message yields a single MessageNotFound item carrying
        /// the raw buffer range.
        /// </summary>
        private static IEnumerable<InspectedItem> IterateInspect(byte[] buffer, int start, int length, IProtoMetaRepository repository, Guid metaId)
        {
            if (repository != null)
            {
                var metaMessage = repository.FindMetaObject(metaId) as MetaMessage;
                if (metaMessage != null)
                {
                    foreach (InspectedItem item in ProtoInspector.IterateInspect(buffer, start, length, repository, metaMessage, metaMessage))
                    {
                        yield return item;
                    }
                }
                else
                {
                    yield return new InspectedErrorMessageNotFound(metaId, buffer, start, length);
                }
            }
            else
            {
                yield return new InspectedErrorMessageNotFound(metaId, buffer, start, length);
            }
        }

        /// <summary>
        /// Turns the item stream into indented text, two spaces per level: a Message item raises
        /// the indent and a MessageEnd lowers it. appendType is set whenever a field prefix or base
        /// name is written without ending the line, so the next Message or EmptyMessage item
        /// completes that line instead of printing its own type name. An optional object field
        /// therefore prints "Name : Type = ", then a line break, then its braced block.
        /// </summary>
        internal static string InspectCore(byte[] buffer, int start, int length, IProtoMetaRepository repository, Guid metaId)
        {
            StringBuilder buf = new StringBuilder();
            int indent = 0;
            bool appendType = false;
            foreach (InspectedItem item in ProtoInspector.IterateInspect(buffer, start, length, repository, metaId))
            {
                switch (item.ItemType)
                {
                    case InspectedItemType.Error:
                        {
                            // Error items show what could be identified, such as a tag or an id,
                            // followed by a hex dump of the value.
                            InspectedError err = item as InspectedError;
                            switch (err.ErrorType)
                            {
                                case InspectedErrorType.UnexpectedBase:
                                    Write(buf, indent, "(base)<undefined> = ");
                                    WriteBytes(buf, indent, err.DecodedField.Value);
                                    break;
                                case InspectedErrorType.BaseNotFound:
                                    Write(buf, indent, "(base)'{0}' = ", (err as InspectedErrorBaseNotFound).BaseId);
                                    WriteBytes(buf, indent, err.DecodedField.Value);
                                    break;
                                case InspectedErrorType.UndefinedField:
                                    Write(buf, indent, "(field){0} = ", err.DecodedField.Tag);
                                    WriteBytes(buf, indent, err.DecodedField.Value);
                                    break;
                                case InspectedErrorType.FieldNotFound:
                                    var errField = err as InspectedErrorFieldNotFound;
                                    // A field whose referenced meta object is missing still gets
                                    // its declared header, with the missing meta id in place of
                                    // the type and "{}" for an empty payload.
                                    if (errField.MetaField.IsRepeated)
                                    {
                                        WriteLine(buf, indent, "[{0}, repeated, {1}]", errField.MetaField.Tag, errField.MetaField.ProtoEncoding);
                                        WriteLine(buf, indent, "{0}[#{2}] : {1} = {3}", errField.MetaField.Name, errField.FieldMetaId, errField.ArrayIndex, errField.DecodedField.Value.Length == 0 ? "{}" : errField.DecodedField.ValueString);
                                    }
                                    else
                                    {
                                        WriteLine(buf, indent, "[{0}, {1}, {2}]", errField.MetaField.Tag, errField.MetaField.ProtoRule == ProtoFieldRule.Required ? "required" : "optional", errField.MetaField.ProtoEncoding);
                                        WriteLine(buf, indent, "{0} : {1} = {2}", errField.MetaField.Name, errField.FieldMetaId, errField.DecodedField.Value.Length == 0 ? "{}" : errField.DecodedField.ValueString);
                                    }
                                    break;
                                case InspectedErrorType.MessageNotFound:
                                    Write(buf, indent, "(message)'{0}' = ", (err as InspectedErrorMessageNotFound).MetaId);
                                    WriteBytes(buf, indent, (err as InspectedErrorMessageNotFound).Buffer);
                                    break;
                                default: break;
                            }
                        }
                        break;
                    case InspectedItemType.Message:
                        // When appendType is set, the field or base text is already on the current
                        // line, so only a line break ends it before the opening brace.
                        if (!appendType)
                        {
                            WriteLine(buf, indent, (item as InspectedMessage).MetaMessage.Name);
                        }
                        else
                        {
                            // Null text with no arguments only ends the current line.
                            WriteLine(buf, null);
                        }
                        WriteLine(buf, indent, "{");
                        appendType = false;
                        indent++;
                        break;
                    case InspectedItemType.MessageEnd:
                        // The indent is lowered before the brace is written, so the closing brace
                        // lines up with the opening one.
                        indent--;
                        WriteLine(buf, indent, "}");
                        break;
                    case InspectedItemType.EmptyMessage:
                        // Empty messages print either their name and {} on separate lines, or {}
                        // to finish an open line; no MessageEnd follows, so the indent is left as
                        // it is.
                        if (!appendType)
                        {
                            WriteLine(buf, indent, (item as InspectedEmptyMessage).MetaMessage.Name);
                            WriteLine(buf, indent, "{}");
                        }
                        else
                        {
                            WriteLine(buf, "{}");
                        }
                        appendType = false;
                        break;
                    case InspectedItemType.Base:
                        // The base name is written without a line break; the base's own Message
                        // item that follows opens its block on the next line.
                        Write(buf, indent, "{0}", (item as InspectedBaseMessage).BaseMetaMessage.Name);
                        appendType = true;
                        break;
                    case InspectedItemType.Field:
                        {
                            InspectedField field = item as InspectedField;
                            // Repeated fields get a "[tag, repeated, encoding]" header line,
                            // followed either by the whole packed list or by one element marked
                            // with its #index.
                            if (field.MetaField.IsRepeated)
                            {
                                WriteLine(buf, indent, "[{0}, repeated, {1}]", field.MetaField.Tag, field.MetaField.ProtoEncoding);
                                if (field.MetaField.IsPacked)
                                {
                                    int count = 0;
                                    // A packed field holds every element in one payload, so
                                    // FormatValue returns the comma-joined text and the element
                                    // count, e.g. Ids[3] : int[] = {1, 2, 3}.
                                    string textValue = FormatValue(field, out count);
                                    if (field.MetaField.IsCustomCollection)
                                    {
                                        if (!field.MetaField.IsCustomSerializing)
                                        {
                                            // In the format string, {{ and }} are literal braces,
                                            // so the joined values end up inside one pair of
                                            // braces.
                                            WriteLine(buf, indent, "{0}[{2}] : {1} = {{{3}}}", field.MetaField.Name, field.MetaField.CustomCollectionName, count, textValue);
                                        }
                                        else
                                        {
                                            // Count() and the foreach each enumerate the iterator,
                                            // so the custom inspector runs once for counting and
                                            // once more for printing.
                                            var args = FormatCustomInspectorValues(field);
                                            count = args.Count();
                                            WriteLine(buf, indent, "{0}[{2}] : {1} = ", field.MetaField.Name, field.MetaField.CustomCollectionName, count);
                                            int index = 0;
                                            WriteLine(buf, indent, "{");
                                            foreach (string arg in args)
                                            {
                                                // Every element but the last gets a trailing comma.
                                                if (index == (count - 1))
                                                {
                                                    WriteLine(buf, indent + 1, arg);
                                                }
                                                else
                                                {
                                                    WriteLine(buf, indent + 1, "{0},", arg);
                                                }
                                                index++;
                                            }
                                            WriteLine(buf, indent, "}");
                                        }
                                    }
                                    else if (field.MetaField.IsEnum)
                                    {
                                        // The type shown comes from the referenced enum's name,
                                        // with ? added for nullable fields.
                                        WriteLine(buf, indent, "{0}[{3}] : {1}{2}[] = {{{4}}}", field.MetaField.Name, field.ReferenceMetaObject.Name, field.MetaField.IsNullable ? "?" : "", count, textValue);
                                    }
                                    else if (field.MetaField.IsCustomSerializing)
                                    {
                                        var args = FormatCustomInspectorValues(field);
                                        count = args.Count();
                                        if (field.MetaField.IsCustomCollection)
                                        {
                                            WriteLine(buf, indent, "{0}[{2}] : {1} = ", field.MetaField.Name, field.MetaField.CustomCollectionName, count);
                                        }
                                        else
                                        {
                                            WriteLine(buf, indent, "{0}[{3}] : {1}{2}[] = ", field.MetaField.Name, field.ReferenceMetaObject.Name, field.MetaField.IsNullable ? "?" : "", count);
                                        }
                                        int index = 0;
                                        WriteLine(buf, indent, "{");
                                        foreach (string arg in args)
                                        {
                                            if (index == (count - 1))
                                            {
                                                WriteLine(buf, indent + 1, arg);
                                            }
                                            else
                                            {
                                                WriteLine(buf, indent + 1, "{0},", arg);
                                            }
                                            index++;
                                        }
                                        WriteLine(buf, indent, "}");
                                    }
                                    else
                                    {
                                        // Primitive element types are named from the field flags
                                        // through FlagToNonObjectType.
                                        WriteLine(buf, indent, "{0}[{3}] : {1}{2}[] = {{{4}}}", field.MetaField.Name, FlagToNonObjectType(field.MetaField.Flags), field.MetaField.IsNullable ? "?" : "", count, textValue);
                                    }
                                }
                                else
                                {
                                    // A non-packed element is printed on its own, and #index is
                                    // the occurrence index assigned by IterateInspect.
                                    var protoType = field.MetaField.ProtoType;
                                    if (protoType == ProtoFieldType.Object)
                                    {
                                        if (field.MetaField.IsCustomSerializing)
                                        {
                                            if (field.MetaField.IsCustomCollection)
                                            {
                                                WriteLine(buf, indent, "{0}[#{2}] : {1} = {3}", field.MetaField.Name, field.MetaField.CustomCollectionName, field.ArrayIndex, FormatCustomInspectorValue(field));
                                            }
                                            else
                                            {
                                                WriteLine(buf, indent, "{0}[#{3}] : {1}{2}[] = {4}", field.MetaField.Name, field.ReferenceMetaObject.Name, field.MetaField.IsNullable ? "?" : "", field.ArrayIndex, FormatCustomInspectorValue(field));
                                            }
                                        }
                                        else
                                        {
                                            if (field.MetaField.IsCustomCollection)
                                            {
                                                // For a nested message element the line is left open
                                                // and appendType is set, so the Message item that
                                                // follows adds the braced block.
                                                Write(buf, indent, "{0}[#{2}] : {1} = ", field.MetaField.Name, field.MetaField.CustomCollectionName, field.ArrayIndex);
                                            }
                                            else
                                            {
                                                Write(buf, indent, "{0}[#{3}] : {1}{2}[] = ", field.MetaField.Name, field.ReferenceMetaObject.Name, field.MetaField.IsNullable ? "?" : "", field.ArrayIndex);
                                            }
                                            appendType = true;
                                        }
                                    }
                                    else if (field.MetaField.IsCustomCollection) WriteLine(buf, indent, "{0}[#{2}] : {1} = {3}", field.MetaField.Name, field.MetaField.CustomCollectionName, field.ArrayIndex, FormatValue(field));
                                    else if (field.MetaField.IsEnum) WriteLine(buf, indent, "{0}[#{3}] : {1}{2}[] = {4}", field.MetaField.Name, field.ReferenceMetaObject.Name, field.MetaField.IsNullable ? "?" : "", field.ArrayIndex, FormatValue(field));
                                    else WriteLine(buf, indent, "{0}[#{3}] : {1}{2}[] = {4}", field.MetaField.Name, FlagToNonObjectType(field.MetaField.Flags), field.MetaField.IsNullable ? "?" : "", field.ArrayIndex, FormatValue(field));
                                }
                            }
                            else
                            {
                                // A single field's header shows required or optional from
                                // ProtoRule, then its encoding.
                                WriteLine(buf, indent, "[{0}, {1}, {2}]", field.MetaField.Tag, field.MetaField.ProtoRule == ProtoFieldRule.Required ? "required" : "optional", field.MetaField.ProtoEncoding);
                                switch (field.MetaField.ProtoType)
                                {
                                    case ProtoFieldType.Object:
                                        if (field.MetaField.IsCustomSerializing)
                                        {
                                            WriteLine(buf, indent, "{0} : {1}{2} = {3}", field.MetaField.Name, field.ReferenceMetaObject.Name, field.MetaField.IsNullable ? "?" : "", FormatCustomInspectorValue(field));
                                        }
                                        else
                                        {
                                            // The line stays open for the nested message's block,
                                            // which the next item in the stream supplies.
                                            Write(buf, indent, "{0} : {1}{2} = ", field.MetaField.Name, field.ReferenceMetaObject.Name, field.MetaField.IsNullable ? "?" : "");
                                            appendType = true;
                                        }
                                        break;
                                    case ProtoFieldType.Bytes:
                                        // Bytes fields are printed as a hex dump block rather than
                                        // as one typed value.
                                        Write(buf, indent, "{0} : {1} = ", field.MetaField.Name, FlagToNonObjectType(field.MetaField.Flags));
                                        WriteBytes(buf, indent, field.DecodedField.Value);
                                        break;
                                    default:
                                        // Enum values print as member names through FormatValue;
                                        // other primitives print as their decoded values.
                                        if (field.MetaField.IsEnum)
                                        {
                                            WriteLine(buf, indent, "{0} : {1}{2} = {3}", field.MetaField.Name, field.ReferenceMetaObject.Name, field.MetaField.IsNullable ? "?" : "", FormatValue(field));
                                        }
                                        else
                                        {
                                            WriteLine(buf, indent, "{0} : {1}{2} = {3}", field.MetaField.Name, FlagToNonObjectType(field.MetaField.Flags), field.MetaField.IsNullable ? "?" : "", FormatValue(field));
                                        }
                                        break;
                                }
                            }
                        }
                        break;
                    default: break;
                }
            }
            return buf.ToString();
        }

        /// <summary>
        /// Turns any exception from inspection into a text result that begins "Inspection error:"
        /// and contains the full exception, so callers always receive a string.
        /// </summary>
        internal static string Inspect(byte[] buffer, int start, int length, IProtoMetaRepository repository, Guid metaId)
        {
            try
            {
                return InspectCore(buffer, start, length, repository, metaId);
            }
            catch (Exception ex)
            {
                return String.Format(CultureInfo.InvariantCulture, "Inspection error: {0}", ex.ToString());
            }
        }

        /// <summary>
        /// A null buffer returns an empty string before any meta lookup; otherwise the whole array
        /// is inspected.
        /// </summary>
        internal static string Inspect(byte[] buffer, IProtoMetaRepository repository, Guid metaId)
        {
            if (buffer == null)
            {
                return string.Empty;
            }

            try
            {
                return InspectCore(buffer, 0, buffer.Length, repository, metaId);
            }
            catch (Exception ex)
            {
                return String.Format(CultureInfo.InvariantCulture, "Inspection error: {0}", ex.ToString());
            }
        }

        /// <summary>
        /// Builds a MetaCollection from the serializer to act as the repository. When a cache is
        /// given, every entry is also added to it and the cache becomes the repository instead, so
        /// entries gathered here remain available afterwards. A null serializer throws; failures
        /// during inspection come back as text.
        /// </summary>
        public static string Inspect(this IProtoSerializer serializer, byte[] buffer, int start, int length, ProtoMetaCache cache = null)
        {
            if (serializer == null)
            {
                throw new ArgumentNullException("serializer");
            }
            var metaCache = new MetaCollection(serializer);
            IProtoMetaRepository repository = metaCache;
            if (cache != null)
            {
                repository = cache;
                foreach (var metaInfo in metaCache.MetaDataCollection)
                {
                    cache.Add(metaInfo, false);
                }
            }
            return ProtoInspector.Inspect(buffer, start, length, repository, serializer.MetaId);
        }

        /// <summary>
        /// A null buffer is passed on with length 0, which renders as an empty message or a
        /// not-found message rather than throwing.
        /// </summary>
        public static string Inspect(this IProtoSerializer serializer, byte[] buffer, ProtoMetaCache cache = null)
        {
            return Inspect(serializer, buffer, 0, buffer == null ? 0 : buffer.Length, cache);
        }

        #endregion

        #region ---- Utilities ----

        /// <summary>
        /// Forwards to ProtoBufferRef.Check with the required byte count.
        /// </summary>
        private static void ValidBufferSize(byte[] buffer, int start, int count, int expectedCount)
        {
            ProtoBufferRef.Check(buffer, start, count, expectedCount);
        }

        /// <summary>
        /// A null or empty buffer prints {} on the current line; otherwise it starts a new line and
        /// writes a braced block of hex lines, eight bytes each, one indent level deeper than the
        /// braces.
        /// </summary>
        private static void WriteBytes(StringBuilder builder, int indent, byte[] buffer)
        {
            if (buffer == null || buffer.Length == 0)
            {
                builder.Append("{}");
                builder.AppendLine();
                return;
            }

            builder.AppendLine();
            WriteLine(builder, indent, "{");
            foreach (string item in ConvertHexString(buffer, 8))
            {
                WriteLine(builder, indent + 1, item);
            }
            WriteLine(builder, indent, "}");
        }

        /// <summary>
        /// Splits the data into lines of bytesPerLine bytes, with a comma after every byte except
        /// the very last in the array, so 10 bytes at 8 per line give a first line ending in ", "
        /// and a second with two values. bytesPerLine must be positive or start never advances;
        /// null data yields no lines.
        /// </summary>
        private static IEnumerable<string> ConvertHexString(byte[] data, int bytesPerLine = 8)
        {
            if (data != null)
            {
                for (int start = 0; start < data.Length; start += bytesPerLine)
                {
                    StringBuilder builder = new StringBuilder();
                    for (int i = 0; i < bytesPerLine && start + i < data.Length; i++)
                    {
                        if (start + i < (data.Length - 1))
                        {
                            builder.AppendFormat("0x{0:X2}, ", data[start + i]);
                        }
                        else
                        {
                            builder.AppendFormat("0x{0:X2}", data[start + i]);
                        }
                    }
                    yield return builder.ToString();
                }
            }
        }

        /// <summary>
        /// Reads one enum number at start using the field's declared integer type and encoding, and
        /// returns the byte count reported by the As helper. Field types other than the four
        /// integer types keep the initial -5 and yield a null result. Names that share the value
        /// are joined with " | " for combinable enums and " || " otherwise, so a value named both A
        /// and B prints "A | B" or "A || B"; a value with no names gives an empty string.
        /// </summary>
        private static int FormatSingleEnum(ProtoFieldType fieldType, ProtoFieldEncoding fieldEncoding, ProtoMetaEnum metaEnum, ProtoDecodedField decodedField, int start, out string result)
        {
            object value = null;
            int offset = -5;
            switch (fieldType)
            {
                case ProtoFieldType.Int32:
                    int int32 = 0; offset = decodedField.AsInt32(fieldEncoding, out int32, start); value = int32; break;
                case ProtoFieldType.UInt32:
                    uint uint32 = 0; offset = decodedField.AsUInt32(fieldEncoding, out uint32, start); value = uint32; break;
                case ProtoFieldType.Int64:
                    long int64 = 0; offset = decodedField.AsInt64(fieldEncoding, out int64, start); value = int64; break;
                case ProtoFieldType.UInt64:
                    ulong uint64 = 0; offset = decodedField.AsUInt64(fieldEncoding, out uint64, start); value = uint64; break;
            }
            if (offset > 0 && value != null)
            {
                // convert from sign to unsign
                ulong enumValue = 0;
                // Signed values are reinterpreted as ulong so they match the keys ReadMetaEnum
                // stored, e.g. -2 becomes 0xFFFFFFFFFFFFFFFE.
                if (metaEnum.IsValueSigned)
                {
                    enumValue = (ulong)System.Convert.ToInt32(value);
                }
                else
                {
                    enumValue = System.Convert.ToUInt64(value);
                }
                // find the names
                StringBuilder strBuilder = new StringBuilder();
                foreach (var name in metaEnum[enumValue])
                {
                    if (strBuilder.Length != 0)
                    {
                        if (metaEnum.IsValueCombinable)
                        {
                            // |
                            strBuilder.Append(" | ");
                        }
                        else
                        {
                            // or
                            strBuilder.Append(" || ");
                        }
                    }
                    strBuilder.Append(name);
                }
                result = strBuilder.ToString();
            }
            else
            {
                result = null;
            }
            return offset;
        }
        /// <summary>
        /// For callers that need only the text, not the element count.
        /// </summary>
        private static string FormatValue(InspectedField field)
        {
            int dummy;
            return FormatValue(field, out dummy);
        }
        /// <summary>
        /// For packed fields, walks the payload one element at a time, advancing by the bytes each
        /// read consumed, and stops when the bytes run out or a read reports zero or less. count is
        /// the number of successful advances: the varint bytes 0x01 0x96 0x01 read as 1 (one byte)
        /// and 150 (two bytes), giving "1, 150" with count 2.
        /// </summary>
        private static string FormatValue(InspectedField field, out int count)
        {
            if (field.MetaField.IsRepeated && field.MetaField.IsPacked)
            {
                StringBuilder builder = new StringBuilder();
                int start = 0;
                int left = field.DecodedField.Value.Length;
                count = 0;
                while (left > 0)
                {
                    int offset = 0;
                    if (field.MetaField.IsEnum)
                    {
                        string result;
                        offset = FormatSingleEnum(field.MetaField.ProtoType, field.MetaField.ProtoEncoding, field.ReferenceMetaObject as ProtoMetaEnum, field.DecodedField, start, out result);
                        if (builder.Length != 0)
                        {
                            builder.Append(", ");
                        }
                        builder.Append(result);
                    }
                    else
                    {
                        string sItem = null;
                        offset = field.DecodedField.ToString(field.MetaField.ProtoType, field.MetaField.ProtoEncoding, start, out sItem);
                        if (builder.Length != 0)
                        {
                            builder.Append(", ");
                        }
                        builder.Append(sItem);
                    }
                    if (offset <= 0)
                    {
                        break;
                    }
                    start += offset;
                    left -= offset;
                    count++;
                }
                return builder.ToString();
            }
            else
            {
                string str = null;
                if (field.MetaField.IsEnum)
                {
                    FormatSingleEnum(field.MetaField.ProtoType, field.MetaField.ProtoEncoding, field.ReferenceMetaObject as ProtoMetaEnum, field.DecodedField, 0, out str);
                }
                else
                {
                    field.DecodedField.ToString(field.MetaField.ProtoType, field.MetaField.ProtoEncoding, 0, out str);
                }
                // A non-packed field holds one value read from offset 0, so the count is always 1.
                count = 1;
                return str;
            }
        }
        /// <summary>
        /// Shows an unrecognized field as comma-separated hex.
        /// </summary>
        private static string FormatUnknownField(ProtoDecodedField field)
        {
            return BytesToString(field.Value);
        }
        /// <summary>
        /// Returns the first inspected value, or null if the inspector produced none.
        /// </summary>
        private static string FormatCustomInspectorValue(InspectedField field)
        {
            return FormatCustomInspectorValues(field).FirstOrDefault();
        }
        /// <summary>
        /// Finds the inspector registered under the custom meta object's id and, if none exists,
        /// yields "(custom)". Otherwise it calls the inspector repeatedly on the remaining slice,
        /// passing the optional custom meta-data, and yields each value before advancing by the
        /// bytes consumed: six bytes read three at a time give two values. A return of 0 stops
        /// after that value, and an exception ends the sequence quietly.
        /// </summary>
        private static IEnumerable<string> FormatCustomInspectorValues(InspectedField field)
        {
            var customInspector = field.ReferenceMetaObject as MetaCustomInspector;
            Guid inspectorId = customInspector.MetaId;
            IProtoCustomInspector provider = FindCustomInspector(inspectorId);
            if (provider != null)
            {
                int offset = 0;
                int left = field.DecodedField.Value.Length;
                while (left > 0)
                {
                    int inspected = 0;
                    string value;
                    try
                    {
                        inspected = provider.Inspect(customInspector.CustomMetaData == null ? null : new ProtoBufferRef(customInspector.CustomMetaData),
                                                     new ProtoBufferRef(field.DecodedField.Value, offset, left),
                                                     out value);
                    }
                    catch
                    {
                        // It's okay to ignore exception during the inspection.
                        yield break;
                    }

                    yield return value;

                    if (inspected == 0)
                    {
                        yield break;
                    }

                    left = left - inspected;
                    offset = offset + inspected;
                    // Cleared so no value carries into the next call.
                    value = null;
                }
            }
            else
            {
                yield return "(custom)";
            }
        }

        #endregion

        #region ---- Extension ----

        /// <summary>
        /// Writes two spaces per indent level. Without arguments the text is appended verbatim,
        /// which is what lets callers pass literal "{", "}" or "{}", since AppendFormat would
        /// reject those as format strings.
        /// </summary>
        private static void Write(StringBuilder builder, int indent, string text, params object[] args)
        {
            builder.Append(new string(' ', indent * 2));
            if (args.Length == 0)
            {
                builder.Append(text);
            }
            else
            {
                builder.AppendFormat(text, args);
            }
        }

        /// <summary>
        /// Writes no indent, because it finishes a line that was already started.
        /// </summary>
        private static void WriteLine(StringBuilder builder, string text, params object[] args)
        {
            if (args.Length == 0)
            {
                builder.Append(text);
            }
            else
            {
                builder.AppendFormat(text, args);
            }
            builder.AppendLine();
        }

        /// <summary>
        /// Indented text followed by a line break; the same rule applies that text without
        /// arguments is written verbatim.
        /// </summary>
        private static void WriteLine(StringBuilder builder, int indent, string text, params object[] args)
        {
            Write(builder, indent, text, args);
            builder.AppendLine();
        }

        /// <summary>
        /// Scans the assembly for custom serializers and registers each non-null inspector under
        /// its meta provider's id. Ids that are already registered keep their first inspector, so
        /// scanning the same assembly again has no effect.
        /// </summary>
        internal static void RegisterCustomInspectors(Assembly assembly)
        {
            Dictionary<Type, CustomSerializerInfo> customSerializers = new Dictionary<Type, CustomSerializerInfo>();
            CustomSerializerInfo.LoadCustomSerializers<CustomSerializerInfo>(assembly, customSerializers, (mt, st) => new CustomSerializerInfo(mt, st));
            foreach (var typeInfo in customSerializers.Values)
            {
                Guid metaId = typeInfo.MetaProvider.MetaId; var customInspector = typeInfo.CustomInspector;
                if (customInspector != null && !_customInspectors.ContainsKey(metaId))
                {
                    _customInspectors.Add(metaId, customInspector);
                }
            }
        }
        /// <summary>
        /// Returns null for an id with no registered inspector, which makes
        /// FormatCustomInspectorValues print "(custom)".
        /// </summary>
        private static IProtoCustomInspector FindCustomInspector(Guid metaId)
        {
            IProtoCustomInspector result;
            if (_customInspectors.TryGetValue(metaId, out result))
            {
                return result;
            }
            return null;
        }

        #endregion
    }
}
