/*
 * Binary serializers for battle messages: each class turns one message type into a buffer of
 * tagged fields through ProtoWriter, and rebuilds it from a byte range through ProtoReader. Every
 * entry point, whether static, instance or interface, ends in one Serialize_Static or
 * Deserialize_Static pair, so the tag numbers and encodings in those two methods must agree. To
 * deserialize, a class creates an empty message and lets DeserializeFields_Static fill it tag by
 * tag. It then throws ProtoMissingRequiredFieldException for any required field that never
 * appeared. BuffTemplate and BuffSlot embed other messages as byte fields and hand each one to
 * that nested type's static serializer.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Battle
{

    /// <summary>
    /// Serializer for SPPotionSpawnerSnapshot.SpawnRequest, whose single field Time travels under
    /// tag 1. The static methods need no instance; the instance and interface members exist so the
    /// type can be used through IProtoSerializer and IProtoMetaProvider.
    /// </summary>
    public class SPPotionSpawnerSnapshot_SpawnRequest_Serializer : IProtoSerializer<SPPotionSpawnerSnapshot.SpawnRequest>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// Shared instance. The class has no instance fields, so a call through it behaves exactly
        /// like calling the matching static method.
        /// </summary>
        public static readonly SPPotionSpawnerSnapshot_SpawnRequest_Serializer Instance = new SPPotionSpawnerSnapshot_SpawnRequest_Serializer();

        /// <summary>
        /// The IProtoMetaProvider properties only return the static fields below, so every instance
        /// reports the same values.
        /// </summary>
        public Guid MetaId { get { return MetaId_Static; } }

        public byte[] MetaData { get { return MetaData_Static; } }

        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        /// <summary>
        /// Identifier reported through MetaId; each serializer class in this file carries a
        /// different GUID.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("16a1745e-8103-3172-afc8-87f915bffd9c");

        /// <summary>
        /// MetaData and ReferenceMetaProviders report null for this message type.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;

        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        /// <summary>
        /// Writes Time as tag 1 with the Fixed encoding. DeserializeFields_Static reads tag 1 with
        /// the same encoding, so changing one side without the other breaks round trips. A null
        /// message throws ArgumentNullException before any writer is created.
        /// </summary>
        public static byte[] Serialize_Static(SPPotionSpawnerSnapshot.SpawnRequest message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            var writer_0 = new ProtoWriter();
            writer_0.WriteUInt32(1, message.Time, ProtoFieldEncoding.Fixed);
            return writer_0.ToBytesBuffer();
        }

        /// <summary>
        /// A null argument passes the cast and reaches the ArgumentNullException in
        /// Serialize_Static. An object of any other type throws InvalidCastException here, before
        /// anything is written.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((SPPotionSpawnerSnapshot.SpawnRequest)message);
        }

        public byte[] Serialize(SPPotionSpawnerSnapshot.SpawnRequest message)
        {
            return Serialize_Static(message);
        }

        /// <summary>
        /// Explicit interface form for callers holding only IProtoSerializer; it uses the same
        /// cast-then-serialize path as SerializeObject_Static.
        /// </summary>
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((SPPotionSpawnerSnapshot.SpawnRequest)message);
        }

        /// <summary>
        /// Fills an already created message from every field the reader yields. Tags other than 1
        /// match no case and are passed over. If tag 1 appears more than once, the last value wins.
        /// The flag records whether Time was seen at all, because the property alone can't tell an
        /// absent field from one that was read.
        /// </summary>
        public static void DeserializeFields_Static(SPPotionSpawnerSnapshot.SpawnRequest message, ProtoReader reader)
        {
            var onceAssignedVerifier_0 = false;
            foreach (var fieldReader_0 in reader)
            {
                switch (fieldReader_0.Tag)
                {
                    case 1:
                    {
                        message.Time = fieldReader_0.ToUInt32(ProtoFieldEncoding.Fixed);
                        onceAssignedVerifier_0 = true;
                        break;
                    }
                }
            }
            // The check runs after the loop, so the required field may arrive anywhere among other
            // fields.
            if (onceAssignedVerifier_0 == false)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SPPotionSpawnerSnapshot.SpawnRequest), 1, "Time");
            }
        }

        /// <summary>
        /// Checks the range, then builds a fresh message and fills it. Empty input (a null buffer,
        /// a zero-length buffer or length 0) is reported as missing Time rather than as a bad
        /// argument. Example: a 10-byte buffer with start 8 and length 4 passes the start check,
        /// but 8 + 4 = 12 &gt; 10 throws for length.
        /// </summary>
        public static SPPotionSpawnerSnapshot.SpawnRequest Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SPPotionSpawnerSnapshot.SpawnRequest), 1, "Time");
            }
            // start must point at a real byte. Length 0 was already rejected above, so a start
            // equal to buffer.Length never has a valid meaning here.
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            var message_0 = new SPPotionSpawnerSnapshot.SpawnRequest();
            // The reader is given start and length, so a message can be decoded from a slice of a
            // larger buffer without copying it first.
            var reader_0 = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message_0, reader_0);
            return message_0;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public SPPotionSpawnerSnapshot.SpawnRequest Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer goes to Deserialize_Static(null, 0, 0), so the caller gets the
        /// missing-field exception instead of a NullReferenceException from buffer.Length.
        /// </summary>
        public SPPotionSpawnerSnapshot.SpawnRequest Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Interface forms mirror the typed overloads and return the message boxed as object.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }

    /// <summary>
    /// Serializer for ChangableBooleanProperty.Modifier. It has two required fields: Id under tag 1
    /// and Value under tag 2.
    /// </summary>
    public class ChangableBooleanProperty_Modifier_Serializer : IProtoSerializer<ChangableBooleanProperty.Modifier>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// Shared, stateless instance used by interface-based callers.
        /// </summary>
        public static readonly ChangableBooleanProperty_Modifier_Serializer Instance = new ChangableBooleanProperty_Modifier_Serializer();

        public Guid MetaId { get { return MetaId_Static; } }

        public byte[] MetaData { get { return MetaData_Static; } }

        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        /// <summary>
        /// Distinct identifier reported as MetaId; the metadata and reference fields below report
        /// null.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("7a33f762-437c-3d63-90b2-0ae51b6ccae7");

        public static readonly byte[] MetaData_Static = null;

        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        /// <summary>
        /// Both fields are always written, Id as a Fixed uint32 and Value as a bool. Nothing here
        /// is optional, so the reader treats both as required.
        /// </summary>
        public static byte[] Serialize_Static(ChangableBooleanProperty.Modifier message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            var writer_0 = new ProtoWriter();
            writer_0.WriteUInt32(1, message.Id, ProtoFieldEncoding.Fixed);
            writer_0.WriteBool(2, message.Value);
            return writer_0.ToBytesBuffer();
        }

        /// <summary>
        /// Casts and forwards; a wrong object type fails with InvalidCastException, and null
        /// reaches the ArgumentNullException in Serialize_Static.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((ChangableBooleanProperty.Modifier)message);
        }

        public byte[] Serialize(ChangableBooleanProperty.Modifier message)
        {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((ChangableBooleanProperty.Modifier)message);
        }

        /// <summary>
        /// Keeps one flag per required field. Id is checked first, so a buffer missing both fields
        /// reports Id. A repeated tag overwrites the earlier value, and unknown tags are ignored.
        /// </summary>
        public static void DeserializeFields_Static(ChangableBooleanProperty.Modifier message, ProtoReader reader)
        {
            var onceAssignedVerifier_0 = false;
            var onceAssignedVerifier_1 = false;
            foreach (var fieldReader_0 in reader)
            {
                switch (fieldReader_0.Tag)
                {
                    case 1:
                    {
                        message.Id = fieldReader_0.ToUInt32(ProtoFieldEncoding.Fixed);
                        onceAssignedVerifier_0 = true;
                        break;
                    }
                    case 2:
                    {
                        message.Value = fieldReader_0.ToBool();
                        onceAssignedVerifier_1 = true;
                        break;
                    }
                }
            }
            if (onceAssignedVerifier_0 == false)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ChangableBooleanProperty.Modifier), 1, "Id");
            }
            if (onceAssignedVerifier_1 == false)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ChangableBooleanProperty.Modifier), 2, "Value");
            }
        }

        /// <summary>
        /// Empty input is reported as missing Id, the first required field, before the range checks
        /// run.
        /// </summary>
        public static ChangableBooleanProperty.Modifier Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ChangableBooleanProperty.Modifier), 1, "Id");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            // Example: start 2, length 3 on a 4-byte buffer gives 2 + 3 = 5 > 4, so the length
            // argument is rejected.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            var message_0 = new ChangableBooleanProperty.Modifier();
            var reader_0 = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message_0, reader_0);
            return message_0;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public ChangableBooleanProperty.Modifier Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer is sent through the empty-input path, so the caller gets the missing-field
        /// exception for Id.
        /// </summary>
        public ChangableBooleanProperty.Modifier Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }

    /// <summary>
    /// Serializer for ChangableEnumProperty.Modifier: Id as a Fixed uint32 under tag 1 and Value as
    /// an Int32 under tag 2.
    /// </summary>
    public class ChangableEnumProperty_Modifier_Serializer : IProtoSerializer<ChangableEnumProperty.Modifier>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// Shared, stateless instance for interface-based callers.
        /// </summary>
        public static readonly ChangableEnumProperty_Modifier_Serializer Instance = new ChangableEnumProperty_Modifier_Serializer();

        public Guid MetaId { get { return MetaId_Static; } }

        public byte[] MetaData { get { return MetaData_Static; } }

        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        /// <summary>
        /// Identifier reported through MetaId; MetaData and ReferenceMetaProviders report null.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("62def4fa-30ef-3770-8dc5-ca371a3a4123");

        public static readonly byte[] MetaData_Static = null;

        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        /// <summary>
        /// Value uses the Varint encoding while Id uses Fixed. The reader must use the same
        /// encoding per tag, so changing one side alone corrupts round trips.
        /// </summary>
        public static byte[] Serialize_Static(ChangableEnumProperty.Modifier message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            var writer_0 = new ProtoWriter();
            writer_0.WriteUInt32(1, message.Id, ProtoFieldEncoding.Fixed);
            writer_0.WriteInt32(2, message.Value, ProtoFieldEncoding.Varint);
            return writer_0.ToBytesBuffer();
        }

        /// <summary>
        /// Cast-and-forward entry point for callers that hold only an object.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((ChangableEnumProperty.Modifier)message);
        }

        public byte[] Serialize(ChangableEnumProperty.Modifier message)
        {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((ChangableEnumProperty.Modifier)message);
        }

        /// <summary>
        /// Tag 2 is read with Varint to match the writer. If both fields are missing, Id is
        /// reported because its check comes first.
        /// </summary>
        public static void DeserializeFields_Static(ChangableEnumProperty.Modifier message, ProtoReader reader)
        {
            var onceAssignedVerifier_0 = false;
            var onceAssignedVerifier_1 = false;
            foreach (var fieldReader_0 in reader)
            {
                switch (fieldReader_0.Tag)
                {
                    case 1:
                    {
                        message.Id = fieldReader_0.ToUInt32(ProtoFieldEncoding.Fixed);
                        onceAssignedVerifier_0 = true;
                        break;
                    }
                    case 2:
                    {
                        message.Value = fieldReader_0.ToInt32(ProtoFieldEncoding.Varint);
                        onceAssignedVerifier_1 = true;
                        break;
                    }
                }
            }
            if (onceAssignedVerifier_0 == false)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ChangableEnumProperty.Modifier), 1, "Id");
            }
            if (onceAssignedVerifier_1 == false)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ChangableEnumProperty.Modifier), 2, "Value");
            }
        }

        /// <summary>
        /// Null or empty input reports missing Id. A start at or past the end of the buffer, or a
        /// slice running past it, throws ArgumentOutOfRangeException.
        /// </summary>
        public static ChangableEnumProperty.Modifier Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ChangableEnumProperty.Modifier), 1, "Id");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            var message_0 = new ChangableEnumProperty.Modifier();
            // The reader covers only the given slice, so this range overload can decode a message
            // sitting inside another buffer.
            var reader_0 = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message_0, reader_0);
            return message_0;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public ChangableEnumProperty.Modifier Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer is turned into the empty-input case instead of dereferencing
        /// buffer.Length.
        /// </summary>
        public ChangableEnumProperty.Modifier Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }

    /// <summary>
    /// Serializer for ChangableFloatProperty.Modifier, which has three required fields: Id (tag 1),
    /// Type (tag 2) and Value (tag 3).
    /// </summary>
    public class ChangableFloatProperty_Modifier_Serializer : IProtoSerializer<ChangableFloatProperty.Modifier>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// Shared, stateless instance for interface-based callers.
        /// </summary>
        public static readonly ChangableFloatProperty_Modifier_Serializer Instance = new ChangableFloatProperty_Modifier_Serializer();

        public Guid MetaId { get { return MetaId_Static; } }

        public byte[] MetaData { get { return MetaData_Static; } }

        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        /// <summary>
        /// Identifier reported as MetaId; the two fields below report null.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("91e4acce-f2aa-3e71-880c-96f6b42ccfe9");

        public static readonly byte[] MetaData_Static = null;

        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        /// <summary>
        /// Type is an enum, so it is cast to Int32 and written with the Fixed encoding. Value is
        /// written through WriteFloat. All three fields are always present in the output.
        /// </summary>
        public static byte[] Serialize_Static(ChangableFloatProperty.Modifier message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            var writer_0 = new ProtoWriter();
            writer_0.WriteUInt32(1, message.Id, ProtoFieldEncoding.Fixed);
            writer_0.WriteInt32(2, (Int32)message.Type, ProtoFieldEncoding.Fixed);
            writer_0.WriteFloat(3, message.Value);
            return writer_0.ToBytesBuffer();
        }

        /// <summary>
        /// Cast-and-forward entry point; null reaches the ArgumentNullException in
        /// Serialize_Static.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((ChangableFloatProperty.Modifier)message);
        }

        public byte[] Serialize(ChangableFloatProperty.Modifier message)
        {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((ChangableFloatProperty.Modifier)message);
        }

        /// <summary>
        /// One flag per required field. After the loop they are checked in tag order (Id, Type,
        /// Value), so the first absent field in that order is the one named in the exception.
        /// </summary>
        public static void DeserializeFields_Static(ChangableFloatProperty.Modifier message, ProtoReader reader)
        {
            var onceAssignedVerifier_0 = false;
            var onceAssignedVerifier_1 = false;
            var onceAssignedVerifier_2 = false;
            foreach (var fieldReader_0 in reader)
            {
                switch (fieldReader_0.Tag)
                {
                    case 1:
                    {
                        message.Id = fieldReader_0.ToUInt32(ProtoFieldEncoding.Fixed);
                        onceAssignedVerifier_0 = true;
                        break;
                    }
                    case 2:
                    {
                        // The cast to ModifierType does not check that the number names a declared
                        // member, so a number from the wire is kept even if no member has that
                        // value.
                        message.Type = (ChangableFloatProperty.ModifierType)fieldReader_0.ToInt32(ProtoFieldEncoding.Fixed);
                        onceAssignedVerifier_1 = true;
                        break;
                    }
                    case 3:
                    {
                        message.Value = fieldReader_0.ToFloat();
                        onceAssignedVerifier_2 = true;
                        break;
                    }
                }
            }
            if (onceAssignedVerifier_0 == false)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ChangableFloatProperty.Modifier), 1, "Id");
            }
            if (onceAssignedVerifier_1 == false)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ChangableFloatProperty.Modifier), 2, "Type");
            }
            if (onceAssignedVerifier_2 == false)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ChangableFloatProperty.Modifier), 3, "Value");
            }
        }

        /// <summary>
        /// Empty input reports missing Id. Example: an 8-byte buffer with start 8 fails the start
        /// check, since 8 &gt;= 8, before length is looked at.
        /// </summary>
        public static ChangableFloatProperty.Modifier Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ChangableFloatProperty.Modifier), 1, "Id");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            var message_0 = new ChangableFloatProperty.Modifier();
            // The reader is limited to the slice, so trailing bytes of a larger buffer are not
            // read as fields of this message.
            var reader_0 = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message_0, reader_0);
            return message_0;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public ChangableFloatProperty.Modifier Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer goes through the empty-input path and ends in the missing-Id exception.
        /// </summary>
        public ChangableFloatProperty.Modifier Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }

    /// <summary>
    /// Serializer for BuffTemplate. Its required fields are Id (tag 1) and SlotType (tag 2). It
    /// also has three repeated lists of nested modifier messages under tags 3, 4 and 5. Each nested
    /// message goes through its own serializer's static methods.
    /// </summary>
    public class BuffTemplate_Serializer : IProtoSerializer<BuffTemplate>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// Shared, stateless instance for interface-based callers.
        /// </summary>
        public static readonly BuffTemplate_Serializer Instance = new BuffTemplate_Serializer();

        public Guid MetaId { get { return MetaId_Static; } }

        public byte[] MetaData { get { return MetaData_Static; } }

        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        /// <summary>
        /// Identifier reported through MetaId; MetaData and ReferenceMetaProviders report null.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("032f43c5-06bf-36c9-8be4-1a899187bd5b");

        public static readonly byte[] MetaData_Static = null;

        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        /// <summary>
        /// Writes SlotType first, then every element of each modifier list, then Id last, even
        /// though Id has the lowest tag. A null list writes nothing for its tag. The Id check
        /// happens only after the lists are written, so a null Id throws after the nested modifiers
        /// were already serialized, and the partly filled writer is dropped.
        /// </summary>
        public static byte[] Serialize_Static(BuffTemplate message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            var writer_0 = new ProtoWriter();
            writer_0.WriteInt32(2, (Int32)message.SlotType, ProtoFieldEncoding.Fixed);
            if (message.FloatModifiers != null)
            {
                foreach (var item_0 in message.FloatModifiers)
                {
                    // A null element inside a list throws ProtoNullValueException instead of being
                    // skipped, so element counts survive the round trip.
                    if (item_0 == null)
                    {
                        throw new ProtoNullValueException();
                    }
                    // Each modifier becomes its own byte array and is written as one tag-3 bytes
                    // field. A list of three modifiers therefore produces three tag-3 fields, in
                    // list order.
                    writer_0.WriteBytes(3, FloatPropertyModifier_Serializer.Serialize_Static(item_0));
                }
            }
            if (message.BooleanModifiers != null)
            {
                foreach (var item_1 in message.BooleanModifiers)
                {
                    if (item_1 == null)
                    {
                        throw new ProtoNullValueException();
                    }
                    // Boolean modifiers follow the same per-element pattern under tag 4.
                    writer_0.WriteBytes(4, BooleanPropertyModifier_Serializer.Serialize_Static(item_1));
                }
            }
            if (message.EnumModifiers != null)
            {
                foreach (var item_2 in message.EnumModifiers)
                {
                    if (item_2 == null)
                    {
                        throw new ProtoNullValueException();
                    }
                    // Enum modifiers follow the same per-element pattern under tag 5.
                    writer_0.WriteBytes(5, EnumPropertyModifier_Serializer.Serialize_Static(item_2));
                }
            }
            // Id is required. Unlike the lists, a null Id ends serialization with an exception
            // instead of leaving the field out.
            if (message.Id == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(BuffTemplate), 1, "Id");
            }
            writer_0.WriteString(1, message.Id, ProtoFieldEncoding.Utf8);
            return writer_0.ToBytesBuffer();
        }

        /// <summary>
        /// Cast-and-forward entry point for object callers.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((BuffTemplate)message);
        }

        public byte[] Serialize(BuffTemplate message)
        {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((BuffTemplate)message);
        }

        /// <summary>
        /// Collects tags 3, 4 and 5 into local lists in the order they arrive, and assigns them to
        /// the message as arrays only after the loop. Each list property is therefore set once, and
        /// after a successful read none of them is null. A list whose tag never appeared becomes an
        /// empty array.
        /// </summary>
        public static void DeserializeFields_Static(BuffTemplate message, ProtoReader reader)
        {
            var onceAssignedVerifier_0 = false;
            var collection_0 = new System.Collections.Generic.List<FloatPropertyModifier>();
            var collection_1 = new System.Collections.Generic.List<BooleanPropertyModifier>();
            var collection_2 = new System.Collections.Generic.List<EnumPropertyModifier>();
            var onceAssignedVerifier_1 = false;
            foreach (var fieldReader_0 in reader)
            {
                switch (fieldReader_0.Tag)
                {
                    // A repeated SlotType tag overwrites the earlier value. The int is cast to
                    // BuffSlotType without checking that it names a declared member.
                    case 2:
                    {
                        message.SlotType = (BuffSlotType)fieldReader_0.ToInt32(ProtoFieldEncoding.Fixed);
                        onceAssignedVerifier_0 = true;
                        break;
                    }
                    case 3:
                    {
                        // ToBytesRef gives the Buffer, Start and Length of the nested field. These
                        // go straight to the nested serializer's range overload, which decodes one
                        // modifier per field.
                        ProtoBufferRef protoBufferRef_0 = fieldReader_0.ToBytesRef();
                        collection_0.Add(FloatPropertyModifier_Serializer.Deserialize_Static(protoBufferRef_0.Buffer, protoBufferRef_0.Start, protoBufferRef_0.Length));
                        break;
                    }
                    case 4:
                    {
                        ProtoBufferRef protoBufferRef_1 = fieldReader_0.ToBytesRef();
                        collection_1.Add(BooleanPropertyModifier_Serializer.Deserialize_Static(protoBufferRef_1.Buffer, protoBufferRef_1.Start, protoBufferRef_1.Length));
                        break;
                    }
                    case 5:
                    {
                        ProtoBufferRef protoBufferRef_2 = fieldReader_0.ToBytesRef();
                        collection_2.Add(EnumPropertyModifier_Serializer.Deserialize_Static(protoBufferRef_2.Buffer, protoBufferRef_2.Start, protoBufferRef_2.Length));
                        break;
                    }
                    // Id is read as a UTF-8 string. The case order here doesn't matter, because
                    // the switch matches whatever tag the reader yields.
                    case 1:
                    {
                        message.Id = fieldReader_0.ToString(ProtoFieldEncoding.Utf8);
                        onceAssignedVerifier_1 = true;
                        break;
                    }
                }
            }
            // SlotType is checked before the arrays are assigned and Id after. A missing SlotType
            // throws with the arrays unset; a missing Id throws with them already set. Either way
            // Deserialize_Static returns no message.
            if (onceAssignedVerifier_0 == false)
            {
                throw new ProtoMissingRequiredFieldException(typeof(BuffTemplate), 2, "SlotType");
            }
            message.FloatModifiers = collection_0.ToArray();
            message.BooleanModifiers = collection_1.ToArray();
            message.EnumModifiers = collection_2.ToArray();
            if (onceAssignedVerifier_1 == false)
            {
                throw new ProtoMissingRequiredFieldException(typeof(BuffTemplate), 1, "Id");
            }
        }

        /// <summary>
        /// Empty input reports SlotType (tag 2) rather than Id. This matches the first
        /// required-field check in DeserializeFields_Static.
        /// </summary>
        public static BuffTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(BuffTemplate), 2, "SlotType");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            var message_0 = new BuffTemplate();
            // The reader works on the given slice, so the nested modifiers it finds are decoded
            // from subranges of this same buffer.
            var reader_0 = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message_0, reader_0);
            return message_0;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public BuffTemplate Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer is routed to the empty-input case and ends in the missing-SlotType
        /// exception.
        /// </summary>
        public BuffTemplate Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }

    /// <summary>
    /// Serializer for BuffSlot. It has two required scalar fields, InstanceId (tag 1) and
    /// BuffTemplateId (tag 2), and a repeated list of nested Buff messages under tag 3.
    /// </summary>
    public class BuffSlot_Serializer : IProtoSerializer<BuffSlot>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// Shared, stateless instance for interface-based callers.
        /// </summary>
        public static readonly BuffSlot_Serializer Instance = new BuffSlot_Serializer();

        public Guid MetaId { get { return MetaId_Static; } }

        public byte[] MetaData { get { return MetaData_Static; } }

        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        /// <summary>
        /// Identifier reported as MetaId; MetaData and ReferenceMetaProviders report null.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("a36754ef-a35b-3cd8-a1f5-d495709463e2");

        public static readonly byte[] MetaData_Static = null;

        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        /// <summary>
        /// Writes InstanceId, then BuffTemplateId, then one tag-3 bytes field per Buff. A null
        /// BuffTemplateId throws before any buff is written. A null Buffs collection writes no
        /// tag-3 field, so it reads back as an empty list.
        /// </summary>
        public static byte[] Serialize_Static(BuffSlot message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            var writer_0 = new ProtoWriter();
            writer_0.WriteUInt32(1, message.InstanceId, ProtoFieldEncoding.Fixed);
            if (message.BuffTemplateId == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(BuffSlot), 2, "BuffTemplateId");
            }
            writer_0.WriteString(2, message.BuffTemplateId, ProtoFieldEncoding.Utf8);
            if (message.Buffs != null)
            {
                foreach (var item_0 in message.Buffs)
                {
                    // A null Buff inside the collection throws ProtoNullValueException; it is
                    // never left out silently.
                    if (item_0 == null)
                    {
                        throw new ProtoNullValueException();
                    }
                    writer_0.WriteBytes(3, Buff_Serializer.Serialize_Static(item_0));
                }
            }
            return writer_0.ToBytesBuffer();
        }

        /// <summary>
        /// Cast-and-forward entry point for object callers.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((BuffSlot)message);
        }

        public byte[] Serialize(BuffSlot message)
        {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((BuffSlot)message);
        }

        /// <summary>
        /// Unlike BuffTemplate, Buffs is given a new List before the loop, and decoded buffs are
        /// added to it directly through an ICollection view. After a successful read, Buffs is
        /// never null: it is empty when no tag 3 appeared, and otherwise holds the buffs in wire
        /// order.
        /// </summary>
        public static void DeserializeFields_Static(BuffSlot message, ProtoReader reader)
        {
            var onceAssignedVerifier_0 = false;
            var onceAssignedVerifier_1 = false;
            message.Buffs = new System.Collections.Generic.List<Buff>();
            System.Collections.Generic.ICollection<Buff> collection_0 = message.Buffs;
            foreach (var fieldReader_0 in reader)
            {
                switch (fieldReader_0.Tag)
                {
                    case 1:
                    {
                        // A repeated InstanceId tag overwrites the earlier value; only the last
                        // one is kept.
                        message.InstanceId = fieldReader_0.ToUInt32(ProtoFieldEncoding.Fixed);
                        onceAssignedVerifier_0 = true;
                        break;
                    }
                    case 2:
                    {
                        message.BuffTemplateId = fieldReader_0.ToString(ProtoFieldEncoding.Utf8);
                        onceAssignedVerifier_1 = true;
                        break;
                    }
                    case 3:
                    {
                        // ToBytesRef gives the nested field's range within the buffer.
                        // Buff_Serializer decodes one Buff from that range, and any exception it
                        // throws ends this whole read.
                        ProtoBufferRef protoBufferRef_0 = fieldReader_0.ToBytesRef();
                        collection_0.Add(Buff_Serializer.Deserialize_Static(protoBufferRef_0.Buffer, protoBufferRef_0.Start, protoBufferRef_0.Length));
                        break;
                    }
                }
            }
            // InstanceId is reported before BuffTemplateId when both are missing. Missing buffs
            // are never an error.
            if (onceAssignedVerifier_0 == false)
            {
                throw new ProtoMissingRequiredFieldException(typeof(BuffSlot), 1, "InstanceId");
            }
            if (onceAssignedVerifier_1 == false)
            {
                throw new ProtoMissingRequiredFieldException(typeof(BuffSlot), 2, "BuffTemplateId");
            }
        }

        /// <summary>
        /// Empty input reports missing InstanceId. The start and length checks that follow only run
        /// on a non-empty request.
        /// </summary>
        public static BuffSlot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(BuffSlot), 1, "InstanceId");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            var message_0 = new BuffSlot();
            // The reader is limited to the given slice, so a BuffSlot can be decoded from inside a
            // larger buffer.
            var reader_0 = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message_0, reader_0);
            return message_0;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public BuffSlot Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer is sent through the empty-input path and ends in the missing-InstanceId
        /// exception.
        /// </summary>
        public BuffSlot Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Interface form with the same null handling as the typed single-argument overload; the
        /// result is returned as object.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}
