/*
 * Converts five protocol messages to and from ProtoSharp bytes, with one serializer class per
 * message type and all five shaped the same way. Serialize_Static rejects a null message and
 * writes each field under a fixed tag and encoding. Deserialize_Static validates the buffer slice,
 * creates an empty message and passes it to DeserializeFields_Static. That method assigns fields
 * by tag and, once the reader is exhausted, throws for any required tag it never saw. The typed,
 * object-typed and explicit interface members all forward to these two static methods, and each
 * class has a static Instance.
 */
namespace Brivabex.Protocol.Messages {
    using System;
    using ProtoSharp;
    
    
    /// <summary>
    /// Tag 1 holds UserId as a varint and tag 2 holds ShardId as a fixed Int32.
    /// QueryUserSequence_Serializer uses the same layout, so the bytes carry no marker of which of
    /// the two messages they encode, and the serializer chosen must match.
    /// </summary>
    public class QueryUserSnapshot_Serializer : ProtoSharp.IProtoSerializer<QueryUserSnapshot>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider {
        
        /// <summary>
        /// Declared before MetaId_Static, and static initializers run in textual order. Creating
        /// the instance reads no static field, so the order has no effect here.
        /// </summary>
        public static readonly QueryUserSnapshot_Serializer Instance = new QueryUserSnapshot_Serializer();
        
        /// <summary>
        /// Fixed per message type. Each serializer in this file has its own value, returned through
        /// MetaId.
        /// </summary>
        public static readonly System.Guid MetaId_Static = new System.Guid("c588e18a-dfb7-3fd2-aa22-a8d2f80059fb");
        
        /// <summary>
        /// Both null, so the IProtoMetaProvider members expose nothing beyond MetaId.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        
        /// <summary>
        /// Instance properties return the static values, so every instance of the class reports the
        /// same MetaId.
        /// </summary>
        public System.Guid MetaId {
            get {
                return MetaId_Static;
            }
        }
        
        public byte[] MetaData {
            get {
                return MetaData_Static;
            }
        }
        
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders {
            get {
                return ReferenceMetaProviders_Static;
            }
        }
        
        /// <summary>
        /// Both fields are written unconditionally, even when zero, so bytes produced here carry
        /// the two tags that DeserializeFields_Static requires.
        /// </summary>
        public static byte[] Serialize_Static(QueryUserSnapshot message) {
            if ((object)message == null) {
                throw new System.ArgumentNullException("message");
            }
            ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
            writer.WriteUInt64(1, message.UserId, ProtoSharp.ProtoFieldEncoding.Varint);
            // ShardId is widened from ushort to int, which never loses a value; 65535 is written
            // as 65535.
            writer.WriteInt32(2, ((int)(message.ShardId)), ProtoSharp.ProtoFieldEncoding.Fixed);
            return writer.ToBytesBuffer();
        }
        
        /// <summary>
        /// Object entry point. An argument of another type throws InvalidCastException at the cast,
        /// while null passes the cast and is rejected by Serialize_Static with
        /// ArgumentNullException.
        /// </summary>
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static(((QueryUserSnapshot)(message)));
        }
        
        /// <summary>
        /// Typed entry point with no cast, so the null check in Serialize_Static is the only
        /// rejection before writing.
        /// </summary>
        public byte[] Serialize(QueryUserSnapshot message) {
            return Serialize_Static(message);
        }
        
        byte[] ProtoSharp.IProtoSerializer.Serialize(object message) {
            return Serialize_Static(((QueryUserSnapshot)(message)));
        }
        
        /// <summary>
        /// Reads every field the reader yields. Tags other than 1 and 2 are ignored, and a repeated
        /// tag overwrites the earlier value. The flags are checked only after the loop, in tag
        /// order, so input missing both fields reports UserId.
        /// </summary>
        public static void DeserializeFields_Static(QueryUserSnapshot message, ProtoSharp.ProtoReader reader) {
            bool result_1 = false;
            bool result_2 = false;
            foreach (ProtoSharp.ProtoFieldReader fieldReader in reader) {
                switch (fieldReader.Tag) {
                    case 1:
                        message.UserId = fieldReader.ToUInt64(ProtoSharp.ProtoFieldEncoding.Varint);
                        result_1 = true;
                        break;
                    case 2:
                        // The Int32 is cast back to ushort. In the default unchecked context only
                        // the low 16 bits remain, so 65536 would read as 0 and 70000 as 4464.
                        message.ShardId = ((ushort)(fieldReader.ToInt32(ProtoSharp.ProtoFieldEncoding.Fixed)));
                        result_2 = true;
                        break;
                }
            }
            if (!result_1) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(QueryUserSnapshot), 1, "UserId");
            }
            if (!result_2) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(QueryUserSnapshot), 2, "ShardId");
            }
        }
        
        /// <summary>
        /// Null, empty or zero-length input has no fields, so it is reported as missing UserId, the
        /// first required tag. This runs before the range checks.
        /// </summary>
        public static QueryUserSnapshot Deserialize_Static(byte[] buffer, int start, int length) {
            if (((buffer == null) 
                        || ((buffer.Length == 0) || (length == 0)))) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(QueryUserSnapshot), 1, "UserId");
            }
            if (((start < 0) 
                        || (start >= buffer.Length))) {
                throw new System.ArgumentOutOfRangeException("start");
            }
            // The slice must end within the buffer. With a 10-byte buffer, start 4 and length 6
            // end exactly at 10 and pass, while length 7 ends at 11 and throws.
            if (((length < 0) 
                        || ((start + length) 
                        > buffer.Length))) {
                throw new System.ArgumentOutOfRangeException("length");
            }
            // DeserializeFields_Static fills this instance in place, and its required-field checks
            // decide whether it is returned.
            QueryUserSnapshot message = new QueryUserSnapshot();
            ProtoSharp.ProtoReader reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        
        /// <summary>
        /// Object-typed twin of Deserialize_Static with the same checks and exceptions.
        /// </summary>
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        
        public QueryUserSnapshot Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        
        /// <summary>
        /// A null buffer is routed to Deserialize_Static as an empty slice, so the caller gets
        /// ProtoMissingRequiredFieldException rather than ArgumentNullException.
        /// </summary>
        public QueryUserSnapshot Deserialize(byte[] buffer) {
            if ((buffer == null)) {
                return Deserialize_Static(null, 0, 0);
            }
            else {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
        
        /// <summary>
        /// Explicit interface forms are reachable only through an IProtoSerializer reference and
        /// forward unchanged to the static methods.
        /// </summary>
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer) {
            if ((buffer == null)) {
                return Deserialize_Static(null, 0, 0);
            }
            else {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
    }
    
    /// <summary>
    /// Same wire layout as QueryUserSnapshot_Serializer, with UserId as a varint under tag 1 and
    /// ShardId as a fixed Int32 under tag 2, but every error here names QueryUserSequence.
    /// </summary>
    public class QueryUserSequence_Serializer : ProtoSharp.IProtoSerializer<QueryUserSequence>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider {
        
        /// <summary>
        /// One shared serializer. The class keeps no per-instance state, so the same object can
        /// handle every message.
        /// </summary>
        public static readonly QueryUserSequence_Serializer Instance = new QueryUserSequence_Serializer();
        
        public static readonly System.Guid MetaId_Static = new System.Guid("5ed01fc9-4949-3313-b56b-92acc11b7132");
        
        public static readonly byte[] MetaData_Static = null;
        
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        
        public System.Guid MetaId {
            get {
                return MetaId_Static;
            }
        }
        
        public byte[] MetaData {
            get {
                return MetaData_Static;
            }
        }
        
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders {
            get {
                return ReferenceMetaProviders_Static;
            }
        }
        
        /// <summary>
        /// Rejects a null message before creating the writer, so no partial output is built.
        /// </summary>
        public static byte[] Serialize_Static(QueryUserSequence message) {
            if ((object)message == null) {
                throw new System.ArgumentNullException("message");
            }
            ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
            // The encodings here must match the reads in DeserializeFields_Static: varint for tag
            // 1 and fixed for tag 2. Changing one side alone would make round trips fail or
            // misread.
            writer.WriteUInt64(1, message.UserId, ProtoSharp.ProtoFieldEncoding.Varint);
            writer.WriteInt32(2, ((int)(message.ShardId)), ProtoSharp.ProtoFieldEncoding.Fixed);
            return writer.ToBytesBuffer();
        }
        
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static(((QueryUserSequence)(message)));
        }
        
        public byte[] Serialize(QueryUserSequence message) {
            return Serialize_Static(message);
        }
        
        byte[] ProtoSharp.IProtoSerializer.Serialize(object message) {
            return Serialize_Static(((QueryUserSequence)(message)));
        }
        
        /// <summary>
        /// The flags are local to each call, so input without tag 2 throws for ShardId even when
        /// UserId was read.
        /// </summary>
        public static void DeserializeFields_Static(QueryUserSequence message, ProtoSharp.ProtoReader reader) {
            bool result_1 = false;
            bool result_2 = false;
            foreach (ProtoSharp.ProtoFieldReader fieldReader in reader) {
                switch (fieldReader.Tag) {
                    case 1:
                        message.UserId = fieldReader.ToUInt64(ProtoSharp.ProtoFieldEncoding.Varint);
                        result_1 = true;
                        break;
                    case 2:
                        message.ShardId = ((ushort)(fieldReader.ToInt32(ProtoSharp.ProtoFieldEncoding.Fixed)));
                        result_2 = true;
                        break;
                }
            }
            if (!result_1) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(QueryUserSequence), 1, "UserId");
            }
            if (!result_2) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(QueryUserSequence), 2, "ShardId");
            }
        }
        
        /// <summary>
        /// Argument checks match those of QueryUserSnapshot_Serializer.Deserialize_Static, and the
        /// empty case reports UserId.
        /// </summary>
        public static QueryUserSequence Deserialize_Static(byte[] buffer, int start, int length) {
            if (((buffer == null) 
                        || ((buffer.Length == 0) || (length == 0)))) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(QueryUserSequence), 1, "UserId");
            }
            // A start equal to buffer.Length is rejected here too; a zero length never reaches
            // this check because the previous test has already thrown.
            if (((start < 0) 
                        || (start >= buffer.Length))) {
                throw new System.ArgumentOutOfRangeException("start");
            }
            if (((length < 0) 
                        || ((start + length) 
                        > buffer.Length))) {
                throw new System.ArgumentOutOfRangeException("length");
            }
            // A fresh message for each call, so nothing from an earlier read carries into this
            // one.
            QueryUserSequence message = new QueryUserSequence();
            ProtoSharp.ProtoReader reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        
        public QueryUserSequence Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        
        /// <summary>
        /// Reads the whole buffer from offset 0.
        /// </summary>
        public QueryUserSequence Deserialize(byte[] buffer) {
            if ((buffer == null)) {
                return Deserialize_Static(null, 0, 0);
            }
            else {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
        
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer) {
            if ((buffer == null)) {
                return Deserialize_Static(null, 0, 0);
            }
            else {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
    }
    
    /// <summary>
    /// Tag 1 is the required result code R, written as a fixed Int32. Tag 2 is the optional
    /// SnapshotSequence, written as a varint only when it has a value.
    /// </summary>
    public class QueryUserSequenceAck_Serializer : ProtoSharp.IProtoSerializer<QueryUserSequenceAck>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider {
        
        public static readonly QueryUserSequenceAck_Serializer Instance = new QueryUserSequenceAck_Serializer();
        
        public static readonly System.Guid MetaId_Static = new System.Guid("7a4d7aea-6ec8-3fdf-ae32-734840b8ef04");
        
        public static readonly byte[] MetaData_Static = null;
        
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        
        public System.Guid MetaId {
            get {
                return MetaId_Static;
            }
        }
        
        public byte[] MetaData {
            get {
                return MetaData_Static;
            }
        }
        
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders {
            get {
                return ReferenceMetaProviders_Static;
            }
        }
        
        /// <summary>
        /// Null check first, so a null message never reaches the property reads below.
        /// </summary>
        public static byte[] Serialize_Static(QueryUserSequenceAck message) {
            if ((object)message == null) {
                throw new System.ArgumentNullException("message");
            }
            ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
            writer.WriteInt32(1, ((int)(message.R)), ProtoSharp.ProtoFieldEncoding.Fixed);
            // A null SnapshotSequence writes nothing for tag 2, so a reader can tell absence apart
            // from a value of 0.
            if ((message.SnapshotSequence != null)) {
                writer.WriteUInt64(2, message.SnapshotSequence.Value, ProtoSharp.ProtoFieldEncoding.Varint);
            }
            return writer.ToBytesBuffer();
        }
        
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static(((QueryUserSequenceAck)(message)));
        }
        
        public byte[] Serialize(QueryUserSequenceAck message) {
            return Serialize_Static(message);
        }
        
        byte[] ProtoSharp.IProtoSerializer.Serialize(object message) {
            return Serialize_Static(((QueryUserSequenceAck)(message)));
        }
        
        /// <summary>
        /// Only tag 1 has a presence flag. Tag 2 is optional, so its absence is not an error.
        /// </summary>
        public static void DeserializeFields_Static(QueryUserSequenceAck message, ProtoSharp.ProtoReader reader) {
            bool result_1 = false;
            foreach (ProtoSharp.ProtoFieldReader fieldReader in reader) {
                switch (fieldReader.Tag) {
                    case 1:
                        // The cast to QueryUserSequenceAck.Result does not check that the number
                        // names a defined member, so any Int32 on the wire is accepted as is.
                        message.R = ((QueryUserSequenceAck.Result)(fieldReader.ToInt32(ProtoSharp.ProtoFieldEncoding.Fixed)));
                        result_1 = true;
                        break;
                    case 2:
                        // When tag 2 is absent, SnapshotSequence keeps whatever the new instance
                        // starts with. A present tag assigns the value into the nullable property,
                        // which then has a value.
                        message.SnapshotSequence = fieldReader.ToUInt64(ProtoSharp.ProtoFieldEncoding.Varint);
                        break;
                }
            }
            if (!result_1) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(QueryUserSequenceAck), 1, "R");
            }
        }
        
        public static QueryUserSequenceAck Deserialize_Static(byte[] buffer, int start, int length) {
            if (((buffer == null) 
                        || ((buffer.Length == 0) || (length == 0)))) {
                // An empty slice is reported as missing R, the only required tag.
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(QueryUserSequenceAck), 1, "R");
            }
            if (((start < 0) 
                        || (start >= buffer.Length))) {
                throw new System.ArgumentOutOfRangeException("start");
            }
            if (((length < 0) 
                        || ((start + length) 
                        > buffer.Length))) {
                throw new System.ArgumentOutOfRangeException("length");
            }
            QueryUserSequenceAck message = new QueryUserSequenceAck();
            ProtoSharp.ProtoReader reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        
        public QueryUserSequenceAck Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        
        public QueryUserSequenceAck Deserialize(byte[] buffer) {
            if ((buffer == null)) {
                return Deserialize_Static(null, 0, 0);
            }
            else {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
        
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer) {
            if ((buffer == null)) {
                return Deserialize_Static(null, 0, 0);
            }
            else {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
    }
    
    /// <summary>
    /// All four fields are required: the two lobby enums as fixed Int32 under tags 1 and 2, LobbyId
    /// as a fixed UInt32 under tag 3, and IsCat as a bool under tag 4.
    /// </summary>
    public class QueryPlayerSettings_Serializer : ProtoSharp.IProtoSerializer<QueryPlayerSettings>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider {
        
        public static readonly QueryPlayerSettings_Serializer Instance = new QueryPlayerSettings_Serializer();
        
        public static readonly System.Guid MetaId_Static = new System.Guid("685af07c-6842-3ab9-a1be-1c971a96b11d");
        
        public static readonly byte[] MetaData_Static = null;
        
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        
        public System.Guid MetaId {
            get {
                return MetaId_Static;
            }
        }
        
        public byte[] MetaData {
            get {
                return MetaData_Static;
            }
        }
        
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders {
            get {
                return ReferenceMetaProviders_Static;
            }
        }
        
        /// <summary>
        /// Writes tags 1 to 4 in order, each unconditionally.
        /// </summary>
        public static byte[] Serialize_Static(QueryPlayerSettings message) {
            if ((object)message == null) {
                throw new System.ArgumentNullException("message");
            }
            ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
            // Enums are written through an int cast, so the number goes on the wire, not the
            // member name. Renaming a member keeps old bytes readable, but renumbering it does
            // not.
            writer.WriteInt32(1, ((int)(message.LobbyBattleGameplay)), ProtoSharp.ProtoFieldEncoding.Fixed);
            writer.WriteInt32(2, ((int)(message.LobbyBattleRoomSize)), ProtoSharp.ProtoFieldEncoding.Fixed);
            // LobbyId is unsigned while the enums go out as signed Int32. DeserializeFields_Static
            // reads each tag with the same type and encoding pair.
            writer.WriteUInt32(3, message.LobbyId, ProtoSharp.ProtoFieldEncoding.Fixed);
            writer.WriteBool(4, message.IsCat);
            return writer.ToBytesBuffer();
        }
        
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static(((QueryPlayerSettings)(message)));
        }
        
        public byte[] Serialize(QueryPlayerSettings message) {
            return Serialize_Static(message);
        }
        
        byte[] ProtoSharp.IProtoSerializer.Serialize(object message) {
            return Serialize_Static(((QueryPlayerSettings)(message)));
        }
        
        /// <summary>
        /// One flag per tag. After the loop they are checked in tag order, so bytes lacking both
        /// tag 2 and tag 4 fail with LobbyBattleRoomSize.
        /// </summary>
        public static void DeserializeFields_Static(QueryPlayerSettings message, ProtoSharp.ProtoReader reader) {
            bool result_1 = false;
            bool result_2 = false;
            bool result_3 = false;
            bool result_4 = false;
            foreach (ProtoSharp.ProtoFieldReader fieldReader in reader) {
                switch (fieldReader.Tag) {
                    case 1:
                        // Enum casts accept any Int32, including values with no named member in
                        // BattleGameplay or BattleRoomSize.
                        message.LobbyBattleGameplay = ((Brivabex.Protocol.Battle.BattleGameplay)(fieldReader.ToInt32(ProtoSharp.ProtoFieldEncoding.Fixed)));
                        result_1 = true;
                        break;
                    case 2:
                        message.LobbyBattleRoomSize = ((Brivabex.Protocol.BattleLobbies.BattleRoomSize)(fieldReader.ToInt32(ProtoSharp.ProtoFieldEncoding.Fixed)));
                        result_2 = true;
                        break;
                    case 3:
                        message.LobbyId = fieldReader.ToUInt32(ProtoSharp.ProtoFieldEncoding.Fixed);
                        result_3 = true;
                        break;
                    case 4:
                        // IsCat is required like the others, so false must still be present on the
                        // wire; Serialize_Static writes it in every case.
                        message.IsCat = fieldReader.ToBool();
                        result_4 = true;
                        break;
                }
            }
            if (!result_1) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(QueryPlayerSettings), 1, "LobbyBattleGameplay");
            }
            if (!result_2) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(QueryPlayerSettings), 2, "LobbyBattleRoomSize");
            }
            if (!result_3) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(QueryPlayerSettings), 3, "LobbyId");
            }
            if (!result_4) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(QueryPlayerSettings), 4, "IsCat");
            }
        }
        
        /// <summary>
        /// The empty-input error names LobbyBattleGameplay, because tag 1 is the first required
        /// field.
        /// </summary>
        public static QueryPlayerSettings Deserialize_Static(byte[] buffer, int start, int length) {
            if (((buffer == null) 
                        || ((buffer.Length == 0) || (length == 0)))) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(QueryPlayerSettings), 1, "LobbyBattleGameplay");
            }
            if (((start < 0) 
                        || (start >= buffer.Length))) {
                throw new System.ArgumentOutOfRangeException("start");
            }
            if (((length < 0) 
                        || ((start + length) 
                        > buffer.Length))) {
                throw new System.ArgumentOutOfRangeException("length");
            }
            // Starts empty. If any of tags 1 to 4 is missing, the exception discards this partly
            // filled instance.
            QueryPlayerSettings message = new QueryPlayerSettings();
            ProtoSharp.ProtoReader reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        
        public QueryPlayerSettings Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        
        public QueryPlayerSettings Deserialize(byte[] buffer) {
            if ((buffer == null)) {
                return Deserialize_Static(null, 0, 0);
            }
            else {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
        
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer) {
            if ((buffer == null)) {
                return Deserialize_Static(null, 0, 0);
            }
            else {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
    }
    
    /// <summary>
    /// Carries one required string, Layout, under tag 1.
    /// </summary>
    public class SaveBattleLayout_Serializer : ProtoSharp.IProtoSerializer<SaveBattleLayout>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider {
        
        public static readonly SaveBattleLayout_Serializer Instance = new SaveBattleLayout_Serializer();
        
        public static readonly System.Guid MetaId_Static = new System.Guid("304bb397-0c18-3f4a-aafd-4c725fa95679");
        
        public static readonly byte[] MetaData_Static = null;
        
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        
        public System.Guid MetaId {
            get {
                return MetaId_Static;
            }
        }
        
        public byte[] MetaData {
            get {
                return MetaData_Static;
            }
        }
        
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders {
            get {
                return ReferenceMetaProviders_Static;
            }
        }
        
        public static byte[] Serialize_Static(SaveBattleLayout message) {
            if ((object)message == null) {
                throw new System.ArgumentNullException("message");
            }
            ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
            // A null Layout throws ProtoMissingRequiredFieldException at write time, the same
            // exception a reader raises when tag 1 is absent; any non-null string is written.
            if ((message.Layout == null)) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(SaveBattleLayout), 1, "Layout");
            }
            // The string is written with Fixed encoding, and DeserializeFields_Static reads it
            // back with the same setting.
            writer.WriteString(1, message.Layout, ProtoSharp.ProtoFieldEncoding.Fixed);
            return writer.ToBytesBuffer();
        }
        
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static(((SaveBattleLayout)(message)));
        }
        
        public byte[] Serialize(SaveBattleLayout message) {
            return Serialize_Static(message);
        }
        
        byte[] ProtoSharp.IProtoSerializer.Serialize(object message) {
            return Serialize_Static(((SaveBattleLayout)(message)));
        }
        
        /// <summary>
        /// If Layout appears more than once, the last occurrence is kept.
        /// </summary>
        public static void DeserializeFields_Static(SaveBattleLayout message, ProtoSharp.ProtoReader reader) {
            bool result_1 = false;
            foreach (ProtoSharp.ProtoFieldReader fieldReader in reader) {
                switch (fieldReader.Tag) {
                    case 1:
                        message.Layout = fieldReader.ToString(ProtoSharp.ProtoFieldEncoding.Fixed);
                        result_1 = true;
                        break;
                }
            }
            if (!result_1) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(SaveBattleLayout), 1, "Layout");
            }
        }
        
        /// <summary>
        /// Reports missing Layout for empty input, then checks start and length as the other
        /// serializers do.
        /// </summary>
        public static SaveBattleLayout Deserialize_Static(byte[] buffer, int start, int length) {
            if (((buffer == null) 
                        || ((buffer.Length == 0) || (length == 0)))) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(SaveBattleLayout), 1, "Layout");
            }
            if (((start < 0) 
                        || (start >= buffer.Length))) {
                throw new System.ArgumentOutOfRangeException("start");
            }
            if (((length < 0) 
                        || ((start + length) 
                        > buffer.Length))) {
                throw new System.ArgumentOutOfRangeException("length");
            }
            // Built empty and returned only if Layout was read.
            SaveBattleLayout message = new SaveBattleLayout();
            ProtoSharp.ProtoReader reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        
        public SaveBattleLayout Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        
        /// <summary>
        /// A null buffer maps to the empty-input error, as in the other Deserialize(byte[])
        /// overloads.
        /// </summary>
        public SaveBattleLayout Deserialize(byte[] buffer) {
            if ((buffer == null)) {
                return Deserialize_Static(null, 0, 0);
            }
            else {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
        
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        
        /// <summary>
        /// Explicit interface form for callers that hold only IProtoSerializer, with the same null
        /// mapping as the typed overload.
        /// </summary>
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer) {
            if ((buffer == null)) {
                return Deserialize_Static(null, 0, 0);
            }
            else {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
    }
}
