/*
 * Converts three battle snapshot types to and from tagged binary form, one serializer class per
 * type. Each class follows the same pattern of static Serialize_Static and Deserialize_Static
 * methods behind instance and object-typed wrappers. BuffTemplateList and BuffManagerSnapshot hold
 * only a repeated tag-1 list of nested messages and have no required field, so a null or empty
 * buffer yields a new object instead of an error. CatSnapshot first writes, under tag 127, the
 * fields that CharacterRoleSnapshot_Serializer handles for the same object. It then writes its
 * required CanAttack property and its optional cooldown stop time, and its deserializer throws
 * when CanAttack is missing.
 */
using ProtoSharp;
using ProtoSharp.Inspection;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
namespace Brivabex.Protocol.Battle
{
    #pragma warning disable 612
    #pragma warning disable 219
    /// <summary>
    /// Writes a BuffTemplateList as one tag-1 entry per buff template, in collection order, and
    /// reads them back into an array.
    /// </summary>
    public class BuffTemplateList_Serializer : IProtoSerializer<BuffTemplateList>, IProtoSerializer, IProtoMetaProvider
    {
        public static readonly BuffTemplateList_Serializer Instance = new BuffTemplateList_Serializer();
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly Guid MetaId_Static = new Guid("d013c81d-4b40-36ee-b9c2-3fd4504a960a");
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public static byte[] Serialize_Static(BuffTemplateList message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            ProtoWriter writer = new ProtoWriter();
            // A null Buffs collection writes no entries; reading such output gives an empty array,
            // not null.
            if (message.Buffs != null)
            {
                foreach (var i in message.Buffs)
                {
                    // A null template throws ProtoNullValueException and the method returns no
                    // bytes.
                    if (i == null)
                    {
                        throw new ProtoNullValueException();
                    }
                    writer.WriteBytes(1, BuffTemplate_Serializer.Serialize_Static(i));
                }
            }
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((BuffTemplateList)message);
        }
        public byte[] Serialize(BuffTemplateList message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((BuffTemplateList)message);
        }
        public static void DeserializeFields_Static(BuffTemplateList message, ProtoReader reader)
        {
            // Entries collect in a temporary list and are turned into an array only after the
            // loop. If a nested template fails to parse, this method never assigns Buffs.
            var Buffs_0 = new List<BuffTemplate>();
            foreach (var field_0 in reader)
            {
                switch(field_0.Tag)
                {
                    case 1:
                        var ref_0 = field_0.ToBytesRef();
                        Buffs_0.Add(BuffTemplate_Serializer.Deserialize_Static(ref_0.Buffer, ref_0.Start, ref_0.Length));
                        break;
                }
            }
            // Example: three tag-1 entries give a three-element array; no tag-1 entries give a
            // zero-length array.
            message.Buffs = Buffs_0.ToArray();
        }
        public static BuffTemplateList Deserialize_Static(byte[] buffer, int start, int length)
        {
            // With no bytes there is nothing required to miss, so a new BuffTemplateList is
            // returned without running DeserializeFields_Static. Its Buffs is whatever the
            // constructor sets, not the empty array the parsing path produces.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                return new BuffTemplateList();
            }
            // Length is nonzero by this point, so start must index an existing byte; start equal
            // to buffer.Length is out of range.
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            BuffTemplateList message = new BuffTemplateList();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public BuffTemplateList Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer goes through the zero-length case and yields an empty list object rather
        /// than an exception.
        /// </summary>
        public BuffTemplateList Deserialize(byte[] buffer)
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
    /// Writes a BuffManagerSnapshot as one tag-1 entry per buff slot; no field is required.
    /// </summary>
    public class BuffManagerSnapshot_Serializer : IProtoSerializer<BuffManagerSnapshot>, IProtoSerializer, IProtoMetaProvider
    {
        public static readonly BuffManagerSnapshot_Serializer Instance = new BuffManagerSnapshot_Serializer();
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly Guid MetaId_Static = new Guid("ca0d2e32-f330-37c6-85e0-637a18d44d68");
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public static byte[] Serialize_Static(BuffManagerSnapshot message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            ProtoWriter writer = new ProtoWriter();
            if (message.BuffSlots != null)
            {
                foreach (var i in message.BuffSlots)
                {
                    // A null slot throws ProtoNullValueException and the whole write fails, while
                    // a null BuffSlots collection writes nothing.
                    if (i == null)
                    {
                        throw new ProtoNullValueException();
                    }
                    writer.WriteBytes(1, BuffSlot_Serializer.Serialize_Static(i));
                }
            }
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((BuffManagerSnapshot)message);
        }
        public byte[] Serialize(BuffManagerSnapshot message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((BuffManagerSnapshot)message);
        }
        public static void DeserializeFields_Static(BuffManagerSnapshot message, ProtoReader reader)
        {
            // The new list is assigned before reading and filled in place, unlike
            // BuffTemplateList's array built after the loop. A parse failure midway therefore
            // leaves a partly filled list on the message.
            message.BuffSlots = new List<BuffSlot>();
            var BuffSlots = (System.Collections.Generic.ICollection<BuffSlot>)message.BuffSlots;
            foreach (var field_0 in reader)
            {
                switch(field_0.Tag)
                {
                    case 1:
                        var ref_0 = field_0.ToBytesRef();
                        BuffSlots.Add(BuffSlot_Serializer.Deserialize_Static(ref_0.Buffer, ref_0.Start, ref_0.Length));
                        break;
                }
            }
        }
        public static BuffManagerSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                // Empty input returns a new snapshot without running DeserializeFields_Static, so
                // BuffSlots is not replaced with an empty list on this path.
                return new BuffManagerSnapshot();
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            BuffManagerSnapshot message = new BuffManagerSnapshot();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public BuffManagerSnapshot Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public BuffManagerSnapshot Deserialize(byte[] buffer)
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
        /// Forwards like the generic overload: a null buffer still returns an empty snapshot.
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
    /// <summary>
    /// Writes a CatSnapshot as a tag-127 block produced by CharacterRoleSnapshot_Serializer for
    /// this same object, followed by CatSnapshot's own tags 1 and 2.
    /// </summary>
    public class CatSnapshot_Serializer : IProtoSerializer<CatSnapshot>, IProtoSerializer, IProtoMetaProvider
    {
        public static readonly CatSnapshot_Serializer Instance = new CatSnapshot_Serializer();
        public Guid MetaId { get { return MetaId_Static; } }
        public static readonly Guid MetaId_Static = new Guid("f9bd97f4-30ad-3180-956c-88ea2f44cba8");
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public static byte[] Serialize_Static(CatSnapshot message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            ProtoWriter writer = new ProtoWriter();
            // The CharacterRoleSnapshot_Serializer encoding of this same message goes first under
            // tag 127, so those shared fields travel as one nested entry ahead of CatSnapshot's
            // own tags.
            writer.WriteBytes(127, CharacterRoleSnapshot_Serializer.Serialize_Static(message));
            // The required check runs only after the tag-127 bytes are built; a null CanAttack
            // still throws and no buffer is returned.
            if (message.CanAttack == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(CatSnapshot), 1, "CanAttack");
            }
            writer.WriteBytes(1, ChangableBooleanProperty_Serializer.Serialize_Static(message.CanAttack));
            // The cooldown stop time is optional. It is written only when the nullable has a
            // value, and when tag 2 is absent on read the property keeps whatever the new
            // CatSnapshot started with.
            if (message.AttackCooldownStopTime.HasValue)
            {
                writer.WriteUInt32(2, message.AttackCooldownStopTime.Value, ProtoFieldEncoding.Varint);
            }
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((CatSnapshot)message);
        }
        public byte[] Serialize(CatSnapshot message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((CatSnapshot)message);
        }
        public static void DeserializeFields_Static(CatSnapshot message, ProtoReader reader)
        {
            // Only CanAttack is tracked as required; neither the tag-127 block nor the cooldown
            // must be present.
            bool hasCanAttack = false;
            foreach (var field_0 in reader)
            {
                switch(field_0.Tag)
                {
                    case 1:
                        var ref_0 = field_0.ToBytesRef();
                        message.CanAttack = ChangableBooleanProperty_Serializer.Deserialize_Static(ref_0.Buffer, ref_0.Start, ref_0.Length);
                        hasCanAttack = true;
                        break;
                    case 2:
                        message.AttackCooldownStopTime = field_0.ToUInt32(ProtoFieldEncoding.Varint);
                        break;
                    // Tag 127 gets its own ProtoReader over the payload, which is passed to
                    // CharacterRoleSnapshot_Serializer.DeserializeFields_Static with this same
                    // message. The shared fields and CatSnapshot's own fields therefore end up on
                    // one object.
                    case 127:
                        var ref_1 = field_0.ToBytesRef();
                        // A zero-length tag-127 payload is skipped instead of being handed to the
                        // nested reader.
                        if(ref_1.Length > 0)
                        {
                            var extensionReader = new ProtoReader(ref_1.Buffer, ref_1.Start, ref_1.Length);
                            CharacterRoleSnapshot_Serializer.DeserializeFields_Static(message, extensionReader);
                        }
                        break;
                }
            }
            // Checked after the loop, so tag 1 may appear anywhere in the stream, including after
            // tag 127.
            if (!hasCanAttack)
            {
                throw new ProtoMissingRequiredFieldException(typeof(CatSnapshot), 1, "CanAttack");
            }
        }
        public static CatSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input lacks the required CanAttack, so unlike the two buff serializers this
            // throws instead of returning an empty snapshot.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(CatSnapshot), 1, "CanAttack");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            // Example: buffer length 5, start 1 and length 4 end at 5 and pass; length 5 would end
            // at 6 and throw.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            CatSnapshot message = new CatSnapshot();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public CatSnapshot Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer is forwarded as (null, 0, 0) and therefore throws the missing-CanAttack
        /// exception.
        /// </summary>
        public CatSnapshot Deserialize(byte[] buffer)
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
                // Same routing as the generic overload, so the object-typed call with null also
                // throws for missing CanAttack.
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}
