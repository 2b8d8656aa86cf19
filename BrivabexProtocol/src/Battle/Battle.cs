/*
 * Converts four battle messages (transform settings, transform snapshots, command frames and
 * client status) to and from byte arrays through ProtoSharp's writer and reader. Each serializer
 * class has a shared Instance, static methods that do the work, and instance and interface methods
 * that only forward to those statics. Serialize_Static writes the fields in tag order.
 * Deserialize_Static checks the buffer range, creates an empty message and hands it to
 * DeserializeFields_Static, which fills it from tagged fields and then checks for required tags.
 * Nested Vector2D and Command values go through their own serializers as byte fields, and the
 * classes keep no mutable state.
 */
namespace Brivabex.Protocol.Battle
{
#pragma warning disable

    /// <summary>
    /// Serializer for TransformSettings, whose three fields (Position, RotationAngle, IsStatic) are
    /// all required when reading.
    /// </summary>
    public class TransformSettings_Serializer : ProtoSharp.IProtoSerializer<TransformSettings>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// Shared instance for callers that need the generic or non-generic interface; it has no
        /// fields of its own, so one object serves every caller.
        /// </summary>
        public static readonly TransformSettings_Serializer Instance = new TransformSettings_Serializer();

        /// <summary>
        /// Fixed identifier returned by MetaId; each serializer class in this namespace has a
        /// different value.
        /// </summary>
        public static readonly System.Guid MetaId_Static = new System.Guid("7ff9c548-4a99-35b6-94c9-a0ba28a54986");
        /// <summary>
        /// The MetaData and ReferenceMetaProviders properties below return these values unchanged,
        /// so both are null for this class.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public System.Guid MetaId
        {
            get { return MetaId_Static; }

        }

        public byte[] MetaData
        {
            get { return MetaData_Static; }

        }

        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }

        }

        /// <summary>
        /// Writes all three fields on every call; none is skipped for a default value, unlike the
        /// optional FollowEntityId in the snapshot serializer.
        /// </summary>
        public static byte[] Serialize_Static(Brivabex.Protocol.Battle.TransformSettings message)
        {
            if (message == null) throw new System.ArgumentNullException("message");

            ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
            // Position is serialized to its own byte array first and stored as bytes under tag 1.
            // DeserializeFields_Static reverses this by taking a slice reference and decoding only
            // that slice.
            writer.WriteBytes(1, Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Serialize(message.Position));
            writer.WriteFloat(2, message.RotationAngle);
            writer.WriteBool(3, message.IsStatic);
            return writer.ToBytesBuffer();
        }

        /// <summary>
        /// The cast throws InvalidCastException for an object of another type. A null argument
        /// casts to null and then gets ArgumentNullException from Serialize_Static.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Battle.TransformSettings)message);
        }

        public byte[] Serialize(Brivabex.Protocol.Battle.TransformSettings message)
        {
            return Serialize_Static(message);
        }

        /// <summary>
        /// Explicit implementation, reached only through an IProtoSerializer reference; it uses the
        /// same cast path as SerializeObject_Static.
        /// </summary>
        byte[] ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Battle.TransformSettings)message);
        }

        /// <summary>
        /// Reads every field the reader yields. Tags other than 1 to 3 match no case and are
        /// skipped, so unknown fields do not cause an error. A tag that appears twice overwrites
        /// the earlier value, so the last one wins.
        /// </summary>
        public static void DeserializeFields_Static(Brivabex.Protocol.Battle.TransformSettings message, ProtoSharp.ProtoReader reader)
        {
            // A single variable reused for each required-field check below; the per-tag flags
            // record whether that tag was seen at least once.
            bool __hasField;
            bool __hasField0 = false;
            bool __hasField1 = false;
            bool __hasField2 = false;
            foreach (var __fieldReader in reader)
            {
                switch (__fieldReader.Tag)
                {
                    case 1:
                        var __fieldRef = __fieldReader.ToBytesRef();
                        message.Position = Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Deserialize(__fieldRef.Buffer, __fieldRef.Start, __fieldRef.Length);
                        __hasField0 = true;
                        continue;
                    case 2:
                        message.RotationAngle = __fieldReader.ToFloat();
                        __hasField1 = true;
                        continue;
                    case 3:
                        message.IsStatic = __fieldReader.ToBool();
                        __hasField2 = true;
                        continue;
                }
            }
            // Required tags are checked in tag order, so only the first missing one is reported.
            // For example, input holding only tags 2 and 3 throws for Position (tag 1).
            __hasField = __hasField0;
            if (!__hasField) throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.TransformSettings), 1, "Position");
            __hasField = __hasField1;
            if (!__hasField) throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.TransformSettings), 2, "RotationAngle");
            __hasField = __hasField2;
            if (!__hasField) throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.TransformSettings), 3, "IsStatic");
        }

        /// <summary>
        /// Null, zero-size or zero-length input is treated as a message with no fields, so it
        /// throws the missing-Position exception rather than an argument exception.
        /// </summary>
        public static Brivabex.Protocol.Battle.TransformSettings Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.TransformSettings), 1, "Position");
            // The valid slice is start in [0, buffer.Length) and start + length <= buffer.Length.
            // For a 10-byte buffer, start 4 with length 6 passes, but length 7 throws for
            // "length".
            if (start < 0 || start >= buffer.Length) throw new System.ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new System.ArgumentOutOfRangeException("length");

            // The message is created before reading; if a required-field check throws, the partly
            // filled object is never returned.
            Brivabex.Protocol.Battle.TransformSettings message = new Brivabex.Protocol.Battle.TransformSettings();
            ProtoSharp.ProtoReader reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public Brivabex.Protocol.Battle.TransformSettings Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer is sent on with length 0, so it reaches the first check in
        /// Deserialize_Static and throws there instead of dereferencing null.
        /// </summary>
        public Brivabex.Protocol.Battle.TransformSettings Deserialize(byte[] buffer)
        {
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            else
                return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Same null handling as the public Deserialize(byte[]), but returned as object for untyped
        /// callers.
        /// </summary>
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            else
                return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }

    /// <summary>
    /// Serializer for TransformSnapshot. It has five fields; tags 1, 2, 3 and 5 are required, and
    /// tag 4 (FollowEntityId) is optional.
    /// </summary>
    public class TransformSnapshot_Serializer : ProtoSharp.IProtoSerializer<TransformSnapshot>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly TransformSnapshot_Serializer Instance = new TransformSnapshot_Serializer();

        public static readonly System.Guid MetaId_Static = new System.Guid("4b9012fa-61ef-3769-8e4a-a64b549d58e0");
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public System.Guid MetaId
        {
            get { return MetaId_Static; }

        }

        public byte[] MetaData
        {
            get { return MetaData_Static; }

        }

        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }

        }

        /// <summary>
        /// Field order on the wire follows tag order 1 to 5, with tag 4 left out when
        /// FollowEntityId has no value.
        /// </summary>
        public static byte[] Serialize_Static(Brivabex.Protocol.Battle.TransformSnapshot message)
        {
            if (message == null) throw new System.ArgumentNullException("message");

            ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
            writer.WriteBytes(1, Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Serialize(message.Position));
            writer.WriteFloat(2, message.RotationAngle);
            // Velocity is nested the same way as Position, as a separately serialized Vector2D
            // stored as bytes under tag 3.
            writer.WriteBytes(3, Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Serialize(message.Velocity));
            // FollowEntityId is written only when it has a value, in fixed encoding. The reader
            // must use the same Fixed encoding for tag 4, and it does.
            if (message.FollowEntityId.HasValue) writer.WriteUInt32(4, message.FollowEntityId.Value, ProtoSharp.ProtoFieldEncoding.Fixed);
            writer.WriteBool(5, message.IsTeleported);
            return writer.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Battle.TransformSnapshot)message);
        }

        public byte[] Serialize(Brivabex.Protocol.Battle.TransformSnapshot message)
        {
            return Serialize_Static(message);
        }

        byte[] ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Battle.TransformSnapshot)message);
        }

        /// <summary>
        /// Only four flags exist because tag 4 is optional. If tag 4 is absent, FollowEntityId
        /// keeps whatever the new TransformSnapshot holds after construction.
        /// </summary>
        public static void DeserializeFields_Static(Brivabex.Protocol.Battle.TransformSnapshot message, ProtoSharp.ProtoReader reader)
        {
            bool __hasField;
            bool __hasField0 = false;
            bool __hasField1 = false;
            bool __hasField2 = false;
            bool __hasField3 = false;
            foreach (var __fieldReader in reader)
            {
                switch (__fieldReader.Tag)
                {
                    case 1:
                        var __fieldRef = __fieldReader.ToBytesRef();
                        message.Position = Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Deserialize(__fieldRef.Buffer, __fieldRef.Start, __fieldRef.Length);
                        __hasField0 = true;
                        continue;
                    case 2:
                        message.RotationAngle = __fieldReader.ToFloat();
                        __hasField1 = true;
                        continue;
                    case 3:
                        // A separate slice variable for Velocity, because case labels in one
                        // switch share one scope and __fieldRef is already declared under tag 1.
                        var __fieldRef0 = __fieldReader.ToBytesRef();
                        message.Velocity = Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Deserialize(__fieldRef0.Buffer, __fieldRef0.Start, __fieldRef0.Length);
                        __hasField2 = true;
                        continue;
                    case 4:
                        // No flag is set here, so no check after the loop covers tag 4.
                        message.FollowEntityId = __fieldReader.ToUInt32(ProtoSharp.ProtoFieldEncoding.Fixed);
                        continue;
                    case 5:
                        message.IsTeleported = __fieldReader.ToBool();
                        __hasField3 = true;
                        continue;
                }
            }
            __hasField = __hasField0;
            if (!__hasField) throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.TransformSnapshot), 1, "Position");
            __hasField = __hasField1;
            if (!__hasField) throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.TransformSnapshot), 2, "RotationAngle");
            __hasField = __hasField2;
            if (!__hasField) throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.TransformSnapshot), 3, "Velocity");
            // The fourth flag corresponds to tag 5, which is why this exception names tag 5 rather
            // than 4.
            __hasField = __hasField3;
            if (!__hasField) throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.TransformSnapshot), 5, "IsTeleported");
        }

        public static Brivabex.Protocol.Battle.TransformSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            // As with TransformSettings, empty input throws for the first required tag, Position.
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.TransformSnapshot), 1, "Position");
            if (start < 0 || start >= buffer.Length) throw new System.ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new System.ArgumentOutOfRangeException("length");

            Brivabex.Protocol.Battle.TransformSnapshot message = new Brivabex.Protocol.Battle.TransformSnapshot();
            ProtoSharp.ProtoReader reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public Brivabex.Protocol.Battle.TransformSnapshot Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer becomes a zero-length request and throws the missing-Position exception.
        /// </summary>
        public Brivabex.Protocol.Battle.TransformSnapshot Deserialize(byte[] buffer)
        {
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            else
                return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            else
                return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }

    /// <summary>
    /// Serializer for CommandFrame, a message with one repeated field (tag 1, one entry per
    /// Command) and no required fields.
    /// </summary>
    public class CommandFrame_Serializer : ProtoSharp.IProtoSerializer<CommandFrame>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly CommandFrame_Serializer Instance = new CommandFrame_Serializer();

        public static readonly System.Guid MetaId_Static = new System.Guid("92b36b51-b06e-3abf-be16-7727cb6feae3");
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public System.Guid MetaId
        {
            get { return MetaId_Static; }

        }

        public byte[] MetaData
        {
            get { return MetaData_Static; }

        }

        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }

        }

        /// <summary>
        /// A null Commands list writes no fields, so the result holds only what an empty writer
        /// produces.
        /// </summary>
        public static byte[] Serialize_Static(Brivabex.Protocol.Battle.CommandFrame message)
        {
            if (object.ReferenceEquals(message, null)) throw new System.ArgumentNullException("message");

            ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
            if (message.Commands != null)
            {
                // Each command is written as its own tag 1 entry, in list order. The reader
                // appends entries in the order they appear, so the order survives a round trip.
                foreach (var __item in message.Commands)
                {
                    // A null element stops serialization with ProtoNullValueException; no bytes
                    // are returned, even for elements written before it.
                    if (__item == null) throw new ProtoSharp.ProtoNullValueException();
                    writer.WriteBytes(1, Brivabex.Protocol.Battle.CommandSerializer.Instance.Serialize(__item));
                }
            }
            return writer.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Battle.CommandFrame)message);
        }

        public byte[] Serialize(Brivabex.Protocol.Battle.CommandFrame message)
        {
            return Serialize_Static(message);
        }

        byte[] ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Battle.CommandFrame)message);
        }

        public static void DeserializeFields_Static(Brivabex.Protocol.Battle.CommandFrame message, ProtoSharp.ProtoReader reader)
        {
            // Replaces any existing Commands list with a new empty one before reading, so entries
            // are never merged into earlier content. Input with no tag 1 fields yields an empty
            // list.
            message.Commands = new System.Collections.Generic.List<Brivabex.Protocol.Battle.Command>();
            // Items are added through the ICollection view of the list just created.
            System.Collections.Generic.ICollection<Brivabex.Protocol.Battle.Command> __collection = message.Commands;
            foreach (var __fieldReader in reader)
            {
                switch (__fieldReader.Tag)
                {
                    case 1:
                        var __fieldRef = __fieldReader.ToBytesRef();
                        // Each entry is decoded from its own slice by CommandSerializer. An
                        // exception there stops the frame's decode and propagates to the caller.
                        __collection.Add(Brivabex.Protocol.Battle.CommandSerializer.Instance.Deserialize(__fieldRef.Buffer, __fieldRef.Start, __fieldRef.Length));
                        continue;
                }
            }
        }

        public static Brivabex.Protocol.Battle.CommandFrame Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input returns a fresh CommandFrame without running DeserializeFields_Static.
            // Commands is therefore whatever the constructor leaves, not the new list created in
            // DeserializeFields_Static.
            if (buffer == null || buffer.Length == 0 || length == 0) return new Brivabex.Protocol.Battle.CommandFrame();
            // The range checks apply only to non-empty input, because the early return above runs
            // first.
            if (start < 0 || start >= buffer.Length) throw new System.ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new System.ArgumentOutOfRangeException("length");

            Brivabex.Protocol.Battle.CommandFrame message = new Brivabex.Protocol.Battle.CommandFrame();
            ProtoSharp.ProtoReader reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public Brivabex.Protocol.Battle.CommandFrame Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer follows the early-return path above and yields an empty CommandFrame
        /// instead of an exception.
        /// </summary>
        public Brivabex.Protocol.Battle.CommandFrame Deserialize(byte[] buffer)
        {
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            else
                return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            else
                return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }

    /// <summary>
    /// Serializer for ClientStatus; both of its fields, InstanceId (tag 1) and Connected (tag 2),
    /// are required.
    /// </summary>
    public class ClientStatus_Serializer : ProtoSharp.IProtoSerializer<ClientStatus>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly ClientStatus_Serializer Instance = new ClientStatus_Serializer();

        public static readonly System.Guid MetaId_Static = new System.Guid("dd2863e6-ab98-3345-b60d-4d643385a8a5");
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public System.Guid MetaId
        {
            get { return MetaId_Static; }

        }

        public byte[] MetaData
        {
            get { return MetaData_Static; }

        }

        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }

        }

        public static byte[] Serialize_Static(Brivabex.Protocol.Battle.ClientStatus message)
        {
            if (message == null) throw new System.ArgumentNullException("message");

            ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
            // InstanceId is written in fixed encoding. The reader at tag 1 uses Fixed as well, and
            // the two must stay matched.
            writer.WriteUInt32(1, message.InstanceId, ProtoSharp.ProtoFieldEncoding.Fixed);
            writer.WriteBool(2, message.Connected);
            return writer.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Battle.ClientStatus)message);
        }

        public byte[] Serialize(Brivabex.Protocol.Battle.ClientStatus message)
        {
            return Serialize_Static(message);
        }

        byte[] ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Battle.ClientStatus)message);
        }

        /// <summary>
        /// The same pattern as the other required-field readers: unknown tags are skipped, the last
        /// duplicate wins, and missing tags are reported in tag order.
        /// </summary>
        public static void DeserializeFields_Static(Brivabex.Protocol.Battle.ClientStatus message, ProtoSharp.ProtoReader reader)
        {
            bool __hasField;
            bool __hasField0 = false;
            bool __hasField1 = false;
            foreach (var __fieldReader in reader)
            {
                switch (__fieldReader.Tag)
                {
                    case 1:
                        message.InstanceId = __fieldReader.ToUInt32(ProtoSharp.ProtoFieldEncoding.Fixed);
                        __hasField0 = true;
                        continue;
                    case 2:
                        message.Connected = __fieldReader.ToBool();
                        __hasField1 = true;
                        continue;
                }
            }
            // InstanceId is checked first, so input with neither field reports tag 1.
            __hasField = __hasField0;
            if (!__hasField) throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.ClientStatus), 1, "InstanceId");
            __hasField = __hasField1;
            if (!__hasField) throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.ClientStatus), 2, "Connected");
        }

        public static Brivabex.Protocol.Battle.ClientStatus Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty or null input throws for InstanceId, the first required tag, rather than
            // returning a default status.
            if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.ClientStatus), 1, "InstanceId");
            if (start < 0 || start >= buffer.Length) throw new System.ArgumentOutOfRangeException("start");
            if (length < 0 || start + length > buffer.Length) throw new System.ArgumentOutOfRangeException("length");

            Brivabex.Protocol.Battle.ClientStatus message = new Brivabex.Protocol.Battle.ClientStatus();
            ProtoSharp.ProtoReader reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public Brivabex.Protocol.Battle.ClientStatus Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer becomes a zero-length call and throws the missing-InstanceId exception.
        /// </summary>
        public Brivabex.Protocol.Battle.ClientStatus Deserialize(byte[] buffer)
        {
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            else
                return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Untyped entry point with the same null routing; the result is a ClientStatus boxed as
        /// object.
        /// </summary>
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            else
                return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }

#pragma warning restore
}
