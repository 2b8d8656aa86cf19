/*
 * Five serializer classes convert battle item templates to and from a tag-numbered binary form
 * using ProtoWriter and ProtoReader. Each Serialize_Static first encodes the base ItemTemplate
 * part as one nested byte block under tag 127, then writes the type's own fields by tag number.
 * Deserialize_Static checks the buffer range, creates an empty message and hands it to
 * DeserializeFields_Static. That method fills both the type's own fields and, through
 * ItemTemplate_Serializer, the base fields of the same object, then throws if any required own
 * field never appeared. Every other public or interface method only casts and forwards to these
 * two static methods.
 */
using System;
using System.Runtime.InteropServices;
using ProtoSharp;
using ProtoSharp.Inspection;

/*** Auto generated, do not change! ***/

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Handles CatcherTemplate: a required buff template id string (tag 1) plus two required
    /// unsigned varint counts (tags 2 and 3), on top of the base block at tag 127.
    /// </summary>
    public class CatcherTemplate_Serializer : IProtoSerializer<CatcherTemplate>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// Shared stateless instance for callers that need an IProtoSerializer object rather than
        /// the static methods; it holds no fields of its own, so one instance can serve every
        /// caller.
        /// </summary>
        public static readonly CatcherTemplate_Serializer Instance = new CatcherTemplate_Serializer();
        
        /// <summary>
        /// Fixed identifier returned through IProtoMetaProvider.MetaId; each serializer class in
        /// this file declares its own distinct value.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid(0xe323f2ab, 0x45ae, 0x32a1, 0x96, 0xce, 0xba, 0x6c, 0xf0, 0x19, 0x0e, 0x8b);
        public Guid MetaId { get { return MetaId_Static; } }
        
        /// <summary>
        /// No metadata bytes are provided, so MetaData returns null and callers of the provider
        /// must handle a null array.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        
        /// <summary>
        /// Likewise null, so this provider reports no referenced providers, not even the
        /// ItemTemplate serializer it calls for the base block.
        /// </summary>
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        
        
        ////// Serialization //////
        public static byte[] Serialize_Static(CatcherTemplate message)
        {
            // A null message is rejected before any writer is created, so no partial output is
            // produced.
            if (message == null) throw new ArgumentNullException("message");
            
            var writer = new ProtoWriter();
            // The base part is serialized separately and written as a length-delimited byte block
            // under tag 127, which the matching case 127 in DeserializeFields_Static reads back
            // into the same object.
            writer.WriteBytes(127, ItemTemplate_Serializer.Serialize_Static(message));
            // Only the string field needs a null check; the two uint fields are value types and
            // are always written, even when 0.
            if (message.CatcherBuffTemplateId == null) throw new ProtoMissingRequiredFieldException(typeof(CatcherTemplate), 1, "CatcherBuffTemplateId");
            writer.WriteString(1, message.CatcherBuffTemplateId, ProtoFieldEncoding.Utf8);
            // Zero is written as a normal value, so a CatcherBuffDuration of 0 still counts as
            // present when read back and passes the required-field check.
            writer.WriteUInt32(2, message.CatcherBuffDuration, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(3, message.SceneMaxCount, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        
        /// <summary>
        /// Untyped entry point; a null object passes the cast and reaches the ArgumentNullException
        /// above, while an object of another type fails the cast with InvalidCastException.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((CatcherTemplate)message);
        }
        
        public byte[] Serialize(CatcherTemplate message)
        {
            return Serialize_Static(message);
        }
        
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((CatcherTemplate)message);
        }
        
        ////// Deserialization //////
        public static void DeserializeFields_Static(CatcherTemplate message, ProtoReader reader)
        {
            // One flag per required field records whether its tag was seen, because the field
            // values alone cannot tell an absent field from a present zero or default.
            bool CatcherBuffTemplateId_IsSet = false;
            bool CatcherBuffDuration_IsSet = false;
            bool SceneMaxCount_IsSet = false;
            // The reader yields fields in wire order, so tags may arrive in any order; tags not
            // matched by a case, such as 4, are read past and ignored without error.
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                case 1:
                    // If tag 1 appears more than once, each occurrence overwrites the previous
                    // value, so the last one wins.
                    message.CatcherBuffTemplateId = field.ToString(ProtoFieldEncoding.Utf8);
                    CatcherBuffTemplateId_IsSet = true;
                    break;
                case 2:
                    message.CatcherBuffDuration = field.ToUInt32(ProtoFieldEncoding.Varint);
                    CatcherBuffDuration_IsSet = true;
                    break;
                case 3:
                    message.SceneMaxCount = field.ToUInt32(ProtoFieldEncoding.Varint);
                    SceneMaxCount_IsSet = true;
                    break;
                // Base-class fields arrive as one nested block rather than mixed in with this
                // type's tags.
                case 127: /* ItemTemplate */
                {
                    var fieldBuffer = field.ToBytesRef();
                    // An empty base block is skipped, leaving base fields at whatever the
                    // CatcherTemplate constructor set.
                    if (fieldBuffer.Length > 0)
                    {
                        // A second reader is opened over just the nested slice, Start to Start +
                        // Length of the field's buffer, so base tag numbers cannot collide with
                        // tags 1 to 3 here.
                        var fieldReader = new ProtoReader(fieldBuffer.Buffer, fieldBuffer.Start, fieldBuffer.Length);
                        // The same message object is passed, so base fields are filled in place; a
                        // repeated tag 127 would run this again and overwrite base values.
                        ItemTemplate_Serializer.DeserializeFields_Static(message, fieldReader); // base
                    }
                    break;
                }
                }
            }
            
            // Required checks run only after the whole buffer is consumed, so a message is either
            // fully populated or an exception is thrown and the partly filled object is never
            // returned.
            if (!CatcherBuffTemplateId_IsSet) throw new ProtoMissingRequiredFieldException(typeof(CatcherTemplate), 1, "CatcherBuffTemplateId");
            if (!CatcherBuffDuration_IsSet) throw new ProtoMissingRequiredFieldException(typeof(CatcherTemplate), 2, "CatcherBuffDuration");
            if (!SceneMaxCount_IsSet) throw new ProtoMissingRequiredFieldException(typeof(CatcherTemplate), 3, "SceneMaxCount");
        }
        
        public static CatcherTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            #region Check parameters
            
            // A null, empty or zero-length input cannot carry any field, so it is reported as the
            // first required field being missing rather than as an argument error.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(CatcherTemplate), 1, "CatcherBuffTemplateId");
            }
            else if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            else if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }

            #endregion
            
            // A fresh object is filled, so no caller-supplied instance is ever modified by
            // deserialization.
            var message = new CatcherTemplate();
            
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            
            return message;
        }
        
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        
        public CatcherTemplate Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        
        /// <summary>
        /// A null buffer is forwarded as (null, 0, 0) so it reaches the missing-field exception
        /// above instead of failing on buffer.Length.
        /// </summary>
        public CatcherTemplate Deserialize(byte[] buffer)
        {
            if (buffer == null)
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
        /// Mirrors the typed overload for callers holding only the non-generic interface; the
        /// result is boxed as object.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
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

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Handles CheeseTemplate, whose only own field is the required unsigned EatDuration at tag 1.
    /// </summary>
    public class CheeseTemplate_Serializer : IProtoSerializer<CheeseTemplate>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// Same stateless singleton pattern as the other serializers; no per-call state is kept on
        /// the instance.
        /// </summary>
        public static readonly CheeseTemplate_Serializer Instance = new CheeseTemplate_Serializer();
        
        public static readonly Guid MetaId_Static = new Guid(0xaa4f8b80, 0x7ab6, 0x3f64, 0x92, 0xb9, 0x7a, 0xba, 0xda, 0xe5, 0x80, 0x67);
        public Guid MetaId { get { return MetaId_Static; } }
        
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        
        
        ////// Serialization //////
        public static byte[] Serialize_Static(CheeseTemplate message)
        {
            if (message == null) throw new ArgumentNullException("message");
            
            var writer = new ProtoWriter();
            // Base ItemTemplate fields go first as a nested block at tag 127, before EatDuration.
            writer.WriteBytes(127, ItemTemplate_Serializer.Serialize_Static(message));
            // No null check is needed because EatDuration is a uint; it is always emitted,
            // including 0.
            writer.WriteUInt32(1, message.EatDuration, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((CheeseTemplate)message);
        }
        
        public byte[] Serialize(CheeseTemplate message)
        {
            return Serialize_Static(message);
        }
        
        byte[] IProtoSerializer.Serialize(object message)
        {
            // An object of any type other than CheeseTemplate, even another template from this
            // file, fails this cast.
            return Serialize_Static((CheeseTemplate)message);
        }
        
        ////// Deserialization //////
        public static void DeserializeFields_Static(CheeseTemplate message, ProtoReader reader)
        {
            // Tracks whether tag 1 was seen, since 0 is a valid EatDuration and cannot signal
            // absence.
            bool EatDuration_IsSet = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                case 1:
                    message.EatDuration = field.ToUInt32(ProtoFieldEncoding.Varint);
                    EatDuration_IsSet = true;
                    break;
                case 127: /* ItemTemplate */
                {
                    // The nested base block is read with its own reader so that its tags are
                    // interpreted by ItemTemplate_Serializer, not by this switch.
                    var fieldBuffer = field.ToBytesRef();
                    if (fieldBuffer.Length > 0)
                    {
                        var fieldReader = new ProtoReader(fieldBuffer.Buffer, fieldBuffer.Start, fieldBuffer.Length);
                        ItemTemplate_Serializer.DeserializeFields_Static(message, fieldReader); // base
                    }
                    break;
                }
                }
            }
            
            // A buffer holding only a tag 127 block still fails here, because EatDuration never
            // appeared.
            if (!EatDuration_IsSet) throw new ProtoMissingRequiredFieldException(typeof(CheeseTemplate), 1, "EatDuration");
        }
        
        public static CheeseTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            #region Check parameters
            
            // Empty input is reported as EatDuration missing, the only required own field of this
            // type.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(CheeseTemplate), 1, "EatDuration");
            }
            else if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            else if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }

            #endregion
            
            var message = new CheeseTemplate();
            
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            
            return message;
        }
        
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        
        public CheeseTemplate Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        
        /// <summary>
        /// Whole-buffer overload: reads from offset 0 for buffer.Length bytes; null is routed to
        /// the missing-field exception.
        /// </summary>
        public CheeseTemplate Deserialize(byte[] buffer)
        {
            if (buffer == null)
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
            if (buffer == null)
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

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Handles GluePuddleTemplate: two required buff id strings (tags 1 and 2) and a required
    /// unsigned OutsideBuffDuration (tag 3).
    /// </summary>
    public class GluePuddleTemplate_Serializer : IProtoSerializer<GluePuddleTemplate>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// Shared singleton; methods hold no instance state, so concurrent use of this object
        /// shares nothing mutable here.
        /// </summary>
        public static readonly GluePuddleTemplate_Serializer Instance = new GluePuddleTemplate_Serializer();
        
        public static readonly Guid MetaId_Static = new Guid(0x454abbf5, 0xa7e2, 0x38f2, 0xaf, 0xaf, 0x5d, 0xc9, 0xb5, 0x6d, 0xe6, 0x0d);
        public Guid MetaId { get { return MetaId_Static; } }
        
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        
        
        ////// Serialization //////
        public static byte[] Serialize_Static(GluePuddleTemplate message)
        {
            if (message == null) throw new ArgumentNullException("message");
            
            var writer = new ProtoWriter();
            // The base block is serialized before the string checks below, so a null id still
            // throws after the base part has been encoded; the writer is then discarded.
            writer.WriteBytes(127, ItemTemplate_Serializer.Serialize_Static(message));
            // Checks run in tag order, so when both ids are null the exception names
            // InsideBuffTemplateId, tag 1.
            if (message.InsideBuffTemplateId == null) throw new ProtoMissingRequiredFieldException(typeof(GluePuddleTemplate), 1, "InsideBuffTemplateId");
            writer.WriteString(1, message.InsideBuffTemplateId, ProtoFieldEncoding.Utf8);
            // Checked separately from tag 1, so each missing string reports its own tag number and
            // name.
            if (message.OutsideBuffTemplateId == null) throw new ProtoMissingRequiredFieldException(typeof(GluePuddleTemplate), 2, "OutsideBuffTemplateId");
            writer.WriteString(2, message.OutsideBuffTemplateId, ProtoFieldEncoding.Utf8);
            // OutsideBuffDuration is a uint written as varint; small values take fewer bytes, and
            // 0 is still written.
            writer.WriteUInt32(3, message.OutsideBuffDuration, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((GluePuddleTemplate)message);
        }
        
        public byte[] Serialize(GluePuddleTemplate message)
        {
            return Serialize_Static(message);
        }
        
        byte[] IProtoSerializer.Serialize(object message)
        {
            // Explicit interface form; callers must pass a GluePuddleTemplate or the cast throws.
            return Serialize_Static((GluePuddleTemplate)message);
        }
        
        ////// Deserialization //////
        public static void DeserializeFields_Static(GluePuddleTemplate message, ProtoReader reader)
        {
            // Three independent flags, one per required field, each cleared at the start of every
            // call.
            bool InsideBuffTemplateId_IsSet = false;
            bool OutsideBuffTemplateId_IsSet = false;
            bool OutsideBuffDuration_IsSet = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                case 1:
                    // The bytes are decoded as UTF-8; a repeated tag 1 replaces the earlier
                    // string.
                    message.InsideBuffTemplateId = field.ToString(ProtoFieldEncoding.Utf8);
                    InsideBuffTemplateId_IsSet = true;
                    break;
                case 2:
                    message.OutsideBuffTemplateId = field.ToString(ProtoFieldEncoding.Utf8);
                    OutsideBuffTemplateId_IsSet = true;
                    break;
                case 3:
                    message.OutsideBuffDuration = field.ToUInt32(ProtoFieldEncoding.Varint);
                    OutsideBuffDuration_IsSet = true;
                    break;
                case 127: /* ItemTemplate */
                {
                    // The base block is located as a slice reference inside the field before a
                    // reader is built over it.
                    var fieldBuffer = field.ToBytesRef();
                    if (fieldBuffer.Length > 0)
                    {
                        var fieldReader = new ProtoReader(fieldBuffer.Buffer, fieldBuffer.Start, fieldBuffer.Length);
                        // Base fields land on the same GluePuddleTemplate object that this method
                        // is filling.
                        ItemTemplate_Serializer.DeserializeFields_Static(message, fieldReader); // base
                    }
                    break;
                }
                }
            }
            
            // Checked in tag order, so with several fields absent the exception names the lowest
            // tag, here InsideBuffTemplateId.
            if (!InsideBuffTemplateId_IsSet) throw new ProtoMissingRequiredFieldException(typeof(GluePuddleTemplate), 1, "InsideBuffTemplateId");
            if (!OutsideBuffTemplateId_IsSet) throw new ProtoMissingRequiredFieldException(typeof(GluePuddleTemplate), 2, "OutsideBuffTemplateId");
            if (!OutsideBuffDuration_IsSet) throw new ProtoMissingRequiredFieldException(typeof(GluePuddleTemplate), 3, "OutsideBuffDuration");
        }
        
        public static GluePuddleTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            #region Check parameters
            
            // Input with no bytes at all is reported as tag 1, InsideBuffTemplateId, missing.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(GluePuddleTemplate), 1, "InsideBuffTemplateId");
            }
            else if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            else if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }

            #endregion
            
            // Created only after the range checks pass, so an invalid range never allocates a
            // message.
            var message = new GluePuddleTemplate();
            
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            
            return message;
        }
        
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        
        public GluePuddleTemplate Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        
        /// <summary>
        /// Null input goes through the (null, 0, 0) path so every invalid input ends in one of the
        /// exceptions above.
        /// </summary>
        public GluePuddleTemplate Deserialize(byte[] buffer)
        {
            if (buffer == null)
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
            if (buffer == null)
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

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Handles SmokeScreenTemplate, whose only own field is the required unsigned ExistenceDuration
    /// at tag 1.
    /// </summary>
    public class SmokeScreenTemplate_Serializer : IProtoSerializer<SmokeScreenTemplate>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// Shared singleton used through the interfaces; all work is done by the static methods.
        /// </summary>
        public static readonly SmokeScreenTemplate_Serializer Instance = new SmokeScreenTemplate_Serializer();
        
        public static readonly Guid MetaId_Static = new Guid(0x03b98c9d, 0x5125, 0x3ae3, 0xaa, 0x8f, 0x45, 0x37, 0x05, 0x6e, 0x12, 0xee);
        public Guid MetaId { get { return MetaId_Static; } }
        
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        
        
        ////// Serialization //////
        public static byte[] Serialize_Static(SmokeScreenTemplate message)
        {
            if (message == null) throw new ArgumentNullException("message");
            
            var writer = new ProtoWriter();
            // As in the other serializers, the base block is written first under tag 127 and
            // decoded separately on read.
            writer.WriteBytes(127, ItemTemplate_Serializer.Serialize_Static(message));
            // ExistenceDuration is a uint, so there is nothing to null-check and it is always
            // written.
            writer.WriteUInt32(1, message.ExistenceDuration, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((SmokeScreenTemplate)message);
        }
        
        public byte[] Serialize(SmokeScreenTemplate message)
        {
            return Serialize_Static(message);
        }
        
        byte[] IProtoSerializer.Serialize(object message)
        {
            // Casts the untyped argument; a null object reaches the ArgumentNullException in
            // Serialize_Static.
            return Serialize_Static((SmokeScreenTemplate)message);
        }
        
        ////// Deserialization //////
        public static void DeserializeFields_Static(SmokeScreenTemplate message, ProtoReader reader)
        {
            bool ExistenceDuration_IsSet = false;
            // Every field in the buffer is visited once; only tags 1 and 127 change the message.
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                case 1:
                    message.ExistenceDuration = field.ToUInt32(ProtoFieldEncoding.Varint);
                    ExistenceDuration_IsSet = true;
                    break;
                case 127: /* ItemTemplate */
                {
                    // The nested block for tag 127 is taken as a slice reference before a reader
                    // is opened over it.
                    var fieldBuffer = field.ToBytesRef();
                    if (fieldBuffer.Length > 0)
                    {
                        var fieldReader = new ProtoReader(fieldBuffer.Buffer, fieldBuffer.Start, fieldBuffer.Length);
                        // Base fields are written into this SmokeScreenTemplate through its
                        // ItemTemplate part.
                        ItemTemplate_Serializer.DeserializeFields_Static(message, fieldReader); // base
                    }
                    break;
                }
                }
            }
            
            // The only required check for this type, made after all fields are read.
            if (!ExistenceDuration_IsSet) throw new ProtoMissingRequiredFieldException(typeof(SmokeScreenTemplate), 1, "ExistenceDuration");
        }
        
        public static SmokeScreenTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            #region Check parameters
            
            // Example: a non-null 5-byte buffer called with length 0 is treated as empty and
            // throws here, before start is checked.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SmokeScreenTemplate), 1, "ExistenceDuration");
            }
            else if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            else if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }

            #endregion
            
            var message = new SmokeScreenTemplate();
            
            var reader = new ProtoReader(buffer, start, length);
            // All parsing and required-field checks happen in DeserializeFields_Static; this
            // method only validates the range and supplies the new object.
            DeserializeFields_Static(message, reader);
            
            return message;
        }
        
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        
        public SmokeScreenTemplate Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        
        /// <summary>
        /// Convenience overload for a whole buffer; null is routed to the missing-field exception.
        /// </summary>
        public SmokeScreenTemplate Deserialize(byte[] buffer)
        {
            if (buffer == null)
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
            if (buffer == null)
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

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Handles SPPotionTemplate, whose only own field is the required unsigned SP value at tag 1.
    /// </summary>
    public class SPPotionTemplate_Serializer : IProtoSerializer<SPPotionTemplate>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary>
        /// Shared singleton with no instance state, used where an IProtoSerializer object is
        /// needed.
        /// </summary>
        public static readonly SPPotionTemplate_Serializer Instance = new SPPotionTemplate_Serializer();
        
        public static readonly Guid MetaId_Static = new Guid(0xfe3e35d5, 0xb35e, 0x37d9, 0x9a, 0xdb, 0x5f, 0xe9, 0x8e, 0x34, 0xb2, 0x4e);
        public Guid MetaId { get { return MetaId_Static; } }
        
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        
        
        ////// Serialization //////
        public static byte[] Serialize_Static(SPPotionTemplate message)
        {
            // Rejects null before the base serializer is called with it.
            if (message == null) throw new ArgumentNullException("message");
            
            var writer = new ProtoWriter();
            // The base part is encoded first as the nested tag 127 block, so the base fields
            // precede SP in the output.
            writer.WriteBytes(127, ItemTemplate_Serializer.Serialize_Static(message));
            // SP is a uint varint; it is always written, so a value of 0 round-trips as present.
            writer.WriteUInt32(1, message.SP, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((SPPotionTemplate)message);
        }
        
        public byte[] Serialize(SPPotionTemplate message)
        {
            return Serialize_Static(message);
        }
        
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((SPPotionTemplate)message);
        }
        
        ////// Deserialization //////
        public static void DeserializeFields_Static(SPPotionTemplate message, ProtoReader reader)
        {
            // Tracks tag 1 so that an SP of 0 read from the buffer counts as present.
            bool SP_IsSet = false;
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                case 1:
                    // A repeated tag 1 keeps only the last SP value read.
                    message.SP = field.ToUInt32(ProtoFieldEncoding.Varint);
                    SP_IsSet = true;
                    break;
                // The base block is parsed with its own reader and filled into the same object.
                case 127: /* ItemTemplate */
                {
                    var fieldBuffer = field.ToBytesRef();
                    // A zero-length base block is skipped, leaving base fields at their
                    // constructor values.
                    if (fieldBuffer.Length > 0)
                    {
                        var fieldReader = new ProtoReader(fieldBuffer.Buffer, fieldBuffer.Start, fieldBuffer.Length);
                        ItemTemplate_Serializer.DeserializeFields_Static(message, fieldReader); // base
                    }
                    break;
                }
                }
            }
            
            // Thrown only after all fields, including the base block, have been read.
            if (!SP_IsSet) throw new ProtoMissingRequiredFieldException(typeof(SPPotionTemplate), 1, "SP");
        }
        
        public static SPPotionTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            #region Check parameters
            
            // Empty or null input reports SP as missing, since no field could have been read.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(SPPotionTemplate), 1, "SP");
            }
            else if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            else if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }

            #endregion
            
            var message = new SPPotionTemplate();
            
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            
            return message;
        }
        
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        
        public SPPotionTemplate Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        
        /// <summary>
        /// Whole-buffer form; a null buffer becomes (null, 0, 0) and so ends in the missing-SP
        /// exception.
        /// </summary>
        public SPPotionTemplate Deserialize(byte[] buffer)
        {
            if (buffer == null)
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
        /// Non-generic whole-buffer path, with the same null routing as the typed overload.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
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
