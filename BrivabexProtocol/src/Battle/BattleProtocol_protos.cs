/*
 * Converts four battle-protocol message types to and from tagged byte buffers using ProtoWriter
 * and ProtoReader. Each serializer class has static methods that do the work. Its shared Instance
 * and its interface members only forward to those methods. The two hiding-event serializers hand
 * the whole message to another serializer and store that output as a nested bytes field under tag
 * 127. On read, they feed the nested bytes back into the same message object through that
 * serializer's DeserializeFields_Static. Required fields are tracked with flags and raise
 * ProtoMissingRequiredFieldException when absent. Empty or null input counts as a message with no
 * fields, so only ClientAuthenticationSnapshot gets back an empty instance instead of an
 * exception.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;
using System.Linq;

namespace Brivabex.Protocol.Battle {
    /// <summary>
    /// Wire layout is the nested base-event bytes under tag 127, followed by SmokeEntityId as a
    /// varint under tag 1.
    /// </summary>
    public class IsHidingChangedEvent_Serializer : IProtoSerializer<IsHidingChangedEvent>, IProtoSerializer, IProtoMetaProvider {
        /// <summary>
        /// The class keeps no per-instance state, so this one shared object can serve every caller;
        /// each instance member just calls the matching static member.
        /// </summary>
        public static readonly IsHidingChangedEvent_Serializer Instance
            = new IsHidingChangedEvent_Serializer();
        /// <summary>
        /// Fixed identifier returned unchanged by the MetaId property on every call.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("4391eedb-71aa-3db4-ae84-639f081a2ab3");
        public Guid MetaId {
            get {
                return MetaId_Static;
            }
        }
        /// <summary>
        /// Both this and ReferenceMetaProviders_Static are null, so callers going through
        /// IProtoMetaProvider get null from MetaData and ReferenceMetaProviders.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData {
            get {
                return MetaData_Static;
            }
        }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders {
            get {
                return ReferenceMetaProviders_Static;
            }
        }
        /// <summary>
        /// Tag 127 is written before tag 1, but nothing depends on that order: the reader tests
        /// every field against both tags.
        /// </summary>
        public static byte[] Serialize_Static(IsHidingChangedEvent message) {
            if (message == null) {
                throw new ArgumentNullException("message");
            }
            var writer_1 = new ProtoWriter();
            const int field_127_Tag = 127;
            // The message itself is passed as the other serializer's argument, so
            // IsHidingChangedEvent must be usable where that serializer expects its own type. Its
            // returned array becomes one length-delimited field.
            writer_1.WriteBytes(field_127_Tag, global::Brivabex.Protocol.Battle.ChangableBooleanPropertyChangedEvent_Serializer.Serialize_Static(message));
            const int field_1_Tag = 1;
            // Written as a varint, so a small id such as 5 takes a single value byte.
            writer_1.WriteUInt32(field_1_Tag, message.SmokeEntityId, ProtoFieldEncoding.Varint);
            return writer_1.ToBytesBuffer();
        }
        /// <summary>
        /// A null argument passes the cast and then hits the ArgumentNullException in
        /// Serialize_Static; an object of another type fails at the cast with InvalidCastException.
        /// </summary>
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static((IsHidingChangedEvent) message);
        }
        public byte[] Serialize(IsHidingChangedEvent message) {
            return Serialize_Static(message);
        }
        /// <summary>
        /// Explicit interface member with the same casting behaviour as SerializeObject_Static.
        /// </summary>
        byte[] IProtoSerializer.Serialize(object message) {
            return Serialize_Static((IsHidingChangedEvent) message);
        }
        /// <summary>
        /// Fills a message the caller already created instead of building one, so
        /// Deserialize_Static and any outer serializer can share it. Tags other than 1 and 127 are
        /// skipped without error. If tag 1 appears twice, the later value wins.
        /// </summary>
        public static void DeserializeFields_Static(IsHidingChangedEvent message, ProtoReader reader) {
            // A flag is needed because a SmokeEntityId of 0 cannot be told apart from a field that
            // never arrived.
            bool hasRead_SmokeEntityId = false;
            foreach (var field in reader) {
                const int field_1_Tag = 1;
                if (field.Tag == field_1_Tag) {
                    message.SmokeEntityId = field.ToUInt32(ProtoFieldEncoding.Varint);
                    hasRead_SmokeEntityId = true;
                }
                const int field_127_Tag = 127;
                if (field.Tag == field_127_Tag) {
                    var field_127_Ref = field.ToBytesRef();
                    // An empty nested field is skipped, which leaves the base-event properties at
                    // whatever the new message holds.
                    if (field_127_Ref.Length > 0) {
                        // A separate reader limited to the nested slice keeps the base serializer
                        // from reading past its own bytes into the outer fields.
                        var field_127_Reader = new ProtoReader(field_127_Ref.Buffer, field_127_Ref.Start, field_127_Ref.Length);
                        global::Brivabex.Protocol.Battle.ChangableBooleanPropertyChangedEvent_Serializer.DeserializeFields_Static(message, field_127_Reader);
                    }
                }
            }
            // Checked only after the loop, so the id is accepted wherever it appears in the
            // buffer.
            if (!hasRead_SmokeEntityId) {
                throw new ProtoMissingRequiredFieldException(typeof(IsHidingChangedEvent), 1, "SmokeEntityId");
            }
        }
        /// <summary>
        /// A null buffer, an empty array or a zero length is treated as a message with no fields,
        /// so the missing-field exception comes before any range check. For a 10-byte buffer, start
        /// 4 with length 7 gives 11 &gt; 10 and throws for "length".
        /// </summary>
        public static IsHidingChangedEvent Deserialize_Static(byte[] buffer, int start, int length) {
            if (buffer == null || buffer.Length == 0 || length == 0) {
                throw new ProtoMissingRequiredFieldException(typeof(IsHidingChangedEvent), 1, "SmokeEntityId");
            }
            if (start < 0 || start >= buffer.Length) {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || (start + length) > buffer.Length) {
                throw new ArgumentOutOfRangeException("length");
            }
            // A new message is created only after all bounds checks pass.
            var message = new IsHidingChangedEvent();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        public IsHidingChangedEvent Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer is routed as (null, 0, 0) so the caller gets the missing-field exception
        /// rather than a failure on buffer.Length.
        /// </summary>
        public IsHidingChangedEvent Deserialize(byte[] buffer) {
            if (buffer == null) {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
        /// <summary>
        /// Untyped interface path; the result is an IsHidingChangedEvent returned as object.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// Same null handling as the typed single-argument Deserialize.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer) {
            if (buffer == null) {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}

namespace Brivabex.Protocol.Battle {
    /// <summary>
    /// Same shape as IsHidingChangedEvent_Serializer, but SmokeEntityId travels under tag 2 and the
    /// nested tag-127 bytes come from the cancel-event base serializer.
    /// </summary>
    public class IsHidingCancelChangedEvent_Serializer : IProtoSerializer<IsHidingCancelChangedEvent>, IProtoSerializer, IProtoMetaProvider {
        public static readonly IsHidingCancelChangedEvent_Serializer Instance
            = new IsHidingCancelChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("295d2c36-f29a-36f5-9cad-38b84b098cc1");
        public Guid MetaId {
            get {
                return MetaId_Static;
            }
        }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData {
            get {
                return MetaData_Static;
            }
        }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders {
            get {
                return ReferenceMetaProviders_Static;
            }
        }
        public static byte[] Serialize_Static(IsHidingCancelChangedEvent message) {
            if (message == null) {
                throw new ArgumentNullException("message");
            }
            var writer_1 = new ProtoWriter();
            const int field_127_Tag = 127;
            // The message is again passed directly to the base serializer, which produces the
            // nested bytes.
            writer_1.WriteBytes(field_127_Tag, global::Brivabex.Protocol.Battle.ChangableBooleanPropertyCancelChangedEvent_Serializer.Serialize_Static(message));
            const int field_2_Tag = 2;
            // Because the tag is 2 here, bytes produced by the non-cancel serializer would be read
            // without an id: their tag 1 is ignored and the required check throws.
            writer_1.WriteUInt32(field_2_Tag, message.SmokeEntityId, ProtoFieldEncoding.Varint);
            return writer_1.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static((IsHidingCancelChangedEvent) message);
        }
        public byte[] Serialize(IsHidingCancelChangedEvent message) {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message) {
            return Serialize_Static((IsHidingCancelChangedEvent) message);
        }
        /// <summary>
        /// Matching runs per field as in the non-cancel serializer, so the order of fields does not
        /// matter and unknown tags are ignored.
        /// </summary>
        public static void DeserializeFields_Static(IsHidingCancelChangedEvent message, ProtoReader reader) {
            bool hasRead_SmokeEntityId = false;
            foreach (var field in reader) {
                const int field_2_Tag = 2;
                if (field.Tag == field_2_Tag) {
                    message.SmokeEntityId = field.ToUInt32(ProtoFieldEncoding.Varint);
                    hasRead_SmokeEntityId = true;
                }
                const int field_127_Tag = 127;
                if (field.Tag == field_127_Tag) {
                    var field_127_Ref = field.ToBytesRef();
                    // A zero-length nested field is skipped, so the base properties keep their
                    // initial values.
                    if (field_127_Ref.Length > 0) {
                        var field_127_Reader = new ProtoReader(field_127_Ref.Buffer, field_127_Ref.Start, field_127_Ref.Length);
                        global::Brivabex.Protocol.Battle.ChangableBooleanPropertyCancelChangedEvent_Serializer.DeserializeFields_Static(message, field_127_Reader);
                    }
                }
            }
            // The exception reports field number 2, matching the tag used on write.
            if (!hasRead_SmokeEntityId) {
                throw new ProtoMissingRequiredFieldException(typeof(IsHidingCancelChangedEvent), 2, "SmokeEntityId");
            }
        }
        public static IsHidingCancelChangedEvent Deserialize_Static(byte[] buffer, int start, int length) {
            // An empty input always lacks the required id, so it throws before any range checks
            // run.
            if (buffer == null || buffer.Length == 0 || length == 0) {
                throw new ProtoMissingRequiredFieldException(typeof(IsHidingCancelChangedEvent), 2, "SmokeEntityId");
            }
            if (start < 0 || start >= buffer.Length) {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || (start + length) > buffer.Length) {
                throw new ArgumentOutOfRangeException("length");
            }
            // Like the other Deserialize_Static methods, this builds a message only after the
            // checks have passed.
            var message = new IsHidingCancelChangedEvent();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        public IsHidingCancelChangedEvent Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer becomes (null, 0, 0), which produces the missing-field exception.
        /// </summary>
        public IsHidingCancelChangedEvent Deserialize(byte[] buffer) {
            if (buffer == null) {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer) {
            if (buffer == null) {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}
namespace Brivabex.Protocol.Battle {
    /// <summary>
    /// Carries only a repeated ClientStatus field under tag 1 and has no required fields.
    /// </summary>
    public class ClientAuthenticationSnapshot_Serializer : IProtoSerializer<ClientAuthenticationSnapshot>, IProtoSerializer, IProtoMetaProvider {
        public static readonly ClientAuthenticationSnapshot_Serializer Instance
            = new ClientAuthenticationSnapshot_Serializer();
        public static readonly Guid MetaId_Static = new Guid("95c9b760-c63f-3ff0-be29-c9a1e69d7613");
        public Guid MetaId {
            get {
                return MetaId_Static;
            }
        }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData {
            get {
                return MetaData_Static;
            }
        }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders {
            get {
                return ReferenceMetaProviders_Static;
            }
        }
        public static byte[] Serialize_Static(ClientAuthenticationSnapshot message) {
            if (message == null) {
                throw new ArgumentNullException("message");
            }
            var writer_1 = new ProtoWriter();
            const int field_1_Tag = 1;
            // A null ClientStatuses list writes no entries at all. A null element throws
            // ProtoNullValueException partway through, and no buffer is returned.
            if (message.ClientStatuses != null) {
                foreach (var o_1 in message.ClientStatuses) {
                    if (o_1 == null) {
                        throw new ProtoNullValueException();
                    }
                    // Each status is serialized separately and written as its own tag-1 entry, so
                    // three statuses produce three entries in list order.
                    writer_1.WriteBytes(field_1_Tag, global::Brivabex.Protocol.Battle.ClientStatus_Serializer.Serialize_Static(o_1));
                }
            }
            // With no statuses, this returns whatever ProtoWriter produces when nothing has been
            // written.
            return writer_1.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static((ClientAuthenticationSnapshot) message);
        }
        public byte[] Serialize(ClientAuthenticationSnapshot message) {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message) {
            return Serialize_Static((ClientAuthenticationSnapshot) message);
        }
        /// <summary>
        /// ClientStatuses is replaced with a new List before reading, so any earlier contents are
        /// dropped. After this method it is never null, even when there are no entries.
        /// </summary>
        public static void DeserializeFields_Static(ClientAuthenticationSnapshot message, ProtoReader reader) {
            message.ClientStatuses = new global::System.Collections.Generic.List<global::Brivabex.Protocol.Battle.ClientStatus>();
            var tmpList_1 = message.ClientStatuses;
            foreach (var field in reader) {
                const int field_1_Tag = 1;
                if (field.Tag == field_1_Tag) {
                    var el_1_1 = field.ToBytesRef();
                    // Each entry goes through ClientStatus_Serializer's full Deserialize_Static on
                    // its slice, so a zero-length entry takes that serializer's empty-input path.
                    // Entries keep their wire order.
                    tmpList_1.Add(global::Brivabex.Protocol.Battle.ClientStatus_Serializer.Deserialize_Static(el_1_1.Buffer, el_1_1.Start, el_1_1.Length));
                }
            }
        }
        public static ClientAuthenticationSnapshot Deserialize_Static(byte[] buffer, int start, int length) {
            // With nothing required, empty input returns a new instance without calling
            // DeserializeFields_Static, so ClientStatuses is whatever a new instance holds.
            if (buffer == null || buffer.Length == 0 || length == 0) {
                return new ClientAuthenticationSnapshot();
            }
            if (start < 0 || start >= buffer.Length) {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || (start + length) > buffer.Length) {
                throw new ArgumentOutOfRangeException("length");
            }
            // Non-empty input always goes through DeserializeFields_Static, which sets a fresh
            // list.
            var message = new ClientAuthenticationSnapshot();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        public ClientAuthenticationSnapshot Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer leads to the empty-instance shortcut instead of an exception.
        /// </summary>
        public ClientAuthenticationSnapshot Deserialize(byte[] buffer) {
            if (buffer == null) {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer) {
            if (buffer == null) {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}

namespace Brivabex.Protocol.Battle {
    /// <summary>
    /// Writes a required GameResultType under tag 1 and a repeated PlayerScore field under tag 2,
    /// which reads back as an array.
    /// </summary>
    public class GameResult_Serializer : IProtoSerializer<GameResult>, IProtoSerializer, IProtoMetaProvider {
        public static readonly GameResult_Serializer Instance
            = new GameResult_Serializer();
        public static readonly Guid MetaId_Static = new Guid("007ae2f1-79cf-32e5-89bc-4a3f637128c0");
        public Guid MetaId {
            get {
                return MetaId_Static;
            }
        }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData {
            get {
                return MetaData_Static;
            }
        }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders {
            get {
                return ReferenceMetaProviders_Static;
            }
        }
        public static byte[] Serialize_Static(GameResult message) {
            if (message == null) {
                throw new ArgumentNullException("message");
            }
            var writer_1 = new ProtoWriter();
            const int field_1_Tag = 1;
            // The enum is written as its int value, so any numeric value, declared or not, is
            // sent.
            writer_1.WriteInt32(field_1_Tag, (int) message.Type, ProtoFieldEncoding.Varint);
            const int field_2_Tag = 2;
            // A null PlayerScores writes nothing and reads back as an empty array, so null does
            // not round-trip.
            if (message.PlayerScores != null) {
                foreach (var o_1 in message.PlayerScores) {
                    // A null score aborts serialization with ProtoNullValueException.
                    if (o_1 == null) {
                        throw new ProtoNullValueException();
                    }
                    writer_1.WriteBytes(field_2_Tag, global::Brivabex.Protocol.Battle.GameResult_PlayerScore_Serializer.Serialize_Static(o_1));
                }
            }
            return writer_1.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static((GameResult) message);
        }
        public byte[] Serialize(GameResult message) {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message) {
            return Serialize_Static((GameResult) message);
        }
        /// <summary>
        /// Scores are gathered in a list because the count is only known after the loop; the array
        /// is built once at the end.
        /// </summary>
        public static void DeserializeFields_Static(GameResult message, ProtoReader reader) {
            bool hasRead_Type = false;
            global::System.Collections.Generic.ICollection<global::Brivabex.Protocol.Battle.GameResult.PlayerScore> tmpList_2 = new global::System.Collections.Generic.List<global::Brivabex.Protocol.Battle.GameResult.PlayerScore>();
            foreach (var field in reader) {
                const int field_1_Tag = 1;
                if (field.Tag == field_1_Tag) {
                    // The cast does no range check, so an unknown number arrives as an undeclared
                    // GameResultType value.
                    message.Type = (GameResultType) field.ToInt32(ProtoFieldEncoding.Varint);
                    hasRead_Type = true;
                }
                const int field_2_Tag = 2;
                if (field.Tag == field_2_Tag) {
                    var el_1_2 = field.ToBytesRef();
                    tmpList_2.Add(global::Brivabex.Protocol.Battle.GameResult_PlayerScore_Serializer.Deserialize_Static(el_1_2.Buffer, el_1_2.Start, el_1_2.Length));
                }
            }
            // If Type is missing, this throws before PlayerScores is assigned, and the scores
            // already read are thrown away along with the message.
            if (!hasRead_Type) {
                throw new ProtoMissingRequiredFieldException(typeof(GameResult), 1, "Type");
            }
            // Called with no tag-2 fields, this gives an empty array, never null.
            message.PlayerScores = tmpList_2.ToArray();
        }
        public static GameResult Deserialize_Static(byte[] buffer, int start, int length) {
            // An empty input cannot contain the required Type, so it fails here with field number
            // 1.
            if (buffer == null || buffer.Length == 0 || length == 0) {
                throw new ProtoMissingRequiredFieldException(typeof(GameResult), 1, "Type");
            }
            if (start < 0 || start >= buffer.Length) {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || (start + length) > buffer.Length) {
                throw new ArgumentOutOfRangeException("length");
            }
            // The message is created only once the buffer bounds are known to be valid.
            var message = new GameResult();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        public GameResult Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// Null is routed as (null, 0, 0), which produces the missing-Type exception.
        /// </summary>
        public GameResult Deserialize(byte[] buffer) {
            if (buffer == null) {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// Same forwarding and null handling as the typed overload, with the GameResult returned as
        /// object.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer) {
            if (buffer == null) {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}
