/*
 * Encodes and decodes CharacterProps.Skin, CharacterProps and CharacterTemplateList with
 * ProtoSharp. Each serializer has static encode and decode cores, and its instance, object-typed
 * and explicit interface members all forward to them. Encoding writes fields in tag order, embeds
 * nested messages as byte fields produced by the nested type's serializer, and throws when a
 * required field is null. Decoding checks the buffer bounds, walks the tagged items, collects
 * repeated fields into lists that become arrays, and throws after the walk if a required tag never
 * appeared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoSharp;

namespace Brivabex.Protocol.Characters
{
    /// <summary>
    /// A skin is encoded as a required TemplateId (tag 1) and repeated CustomParameters (tag 2).
    /// Each parameter is encoded by CharacterProps_SkinCustomParameter_Serializer.
    /// </summary>
    public class CharacterProps_Skin_Serializer : ProtoSharp.IProtoSerializer<Characters.CharacterProps.Skin>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// A null message throws ArgumentNullException, and a null TemplateId throws before
        /// anything is written. A null CustomParameters array simply emits no tag 2, but a null
        /// entry inside it throws ProtoNullValueException.
        /// </summary>
        public static byte[] Serialize_Static(Characters.CharacterProps.Skin message)
        {
            if(message == null)
                throw new System.ArgumentNullException(nameof(message));
            ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
            if(message.TemplateId == null)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(CharacterProps.Skin), 1, "TemplateId");
            writer.WriteString(1, message.TemplateId, ProtoFieldEncoding.Utf8);
            if(message.CustomParameters != null)
                foreach(var item in message.CustomParameters)
                {
                    if(item == null)
                        throw new ProtoSharp.ProtoNullValueException();
                    // Each parameter becomes its own length-delimited tag 2 field, so a skin with
                    // three parameters emits tag 2 three times.
                    writer.WriteBytes(2, CharacterProps_SkinCustomParameter_Serializer.Serialize_Static(item));
                }
            return writer.ToBytesBuffer();
        }
        #region ProtoSharp.IProtoSerializer<Characters.CharacterProps.Skin>

        /// <summary>
        /// Shared instance; the class keeps no per-call state, so one instance can serve every
        /// caller.
        /// </summary>
        public static readonly CharacterProps_Skin_Serializer Instance = new CharacterProps_Skin_Serializer();
        
        /// <summary>
        /// Fixed id for this message's metadata. MetaData_Static and ReferenceMetaProviders_Static
        /// are null, so the metadata members expose only this id.
        /// </summary>
        public static readonly System.Guid MetaId_Static = new System.Guid("ee9e8760-8602-3af1-a136-922d8a7200c8");

        public static readonly byte[] MetaData_Static = null;

        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        
        /// <summary>
        /// The cast throws InvalidCastException for any other type. A null object passes the cast
        /// and then fails in Serialize_Static with ArgumentNullException.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((CharacterProps.Skin)message);
        }


        public byte[] Serialize(Characters.CharacterProps.Skin message)
        {
            return Serialize_Static(message);
        }



        #endregion

        #region ProtoSharp.Inspection.IProtoMetaProvider

        public System.Guid MetaId { get { return MetaId_Static; } }



        public byte[] MetaData { get { return MetaData_Static; } }



        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        #endregion

        #region ProtoSharp.IProtoSerializer

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((CharacterProps.Skin)message);
        }
        #endregion
        
        /// <summary>
        /// Tags other than 1 and 2 fall through the switch and are skipped. A repeated tag 1
        /// overwrites the earlier value, so the last one wins. A missing tag 1 throws before
        /// CustomParameters is assigned; otherwise CustomParameters always becomes an array, empty
        /// when no tag 2 arrived.
        /// </summary>
        public static void DeserializeFields_Static(Characters.CharacterProps.Skin message, ProtoReader reader)
        {
            bool hasTemplateId = false;
            System.Collections.Generic.ICollection<Characters.CharacterProps.SkinCustomParameter> customParameters = new System.Collections.Generic.List<Characters.CharacterProps.SkinCustomParameter>();
            foreach(var item in reader)
            {
                switch(item.Tag)
                {
                    case 1:
                        message.TemplateId = item.ToString(ProtoSharp.ProtoFieldEncoding.Utf8);
                        hasTemplateId = true;
                        break;
                    case 2:
                        // The nested field's buffer, start and length are handed straight to the
                        // nested decoder, which runs its own bounds and required-field checks.
                        var ref_CustomParameters = item.ToBytesRef();
                        customParameters.Add(CharacterProps_SkinCustomParameter_Serializer.Deserialize_Static(ref_CustomParameters.Buffer, ref_CustomParameters.Start, ref_CustomParameters.Length));
                        break;
                }
            }
            if(!hasTemplateId)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(CharacterProps.Skin), 1, "TemplateId");
            message.CustomParameters = System.Linq.Enumerable.ToArray(customParameters);
        }


        /// <summary>
        /// A null or empty buffer, or a zero length, throws the missing-field exception for
        /// TemplateId, because no bytes can carry that required tag. Next, start must index inside
        /// the buffer, and start plus length must not pass its end. For example, with a 10-byte
        /// buffer, start 10 fails the start check, while start 4 with length 7 reaches 11 and fails
        /// the length check.
        /// </summary>
        public static Characters.CharacterProps.Skin Deserialize_Static(byte[] buffer, int start, int length)
        {
            if(buffer == null || buffer.Length == 0 || length == 0)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(CharacterProps.Skin), 1, "TemplateId");
            if(start < 0 || start >= buffer.Length)
                throw new System.ArgumentOutOfRangeException(nameof(start));
            if(length < 0 || start + length > buffer.Length)
                throw new System.ArgumentOutOfRangeException(nameof(length));
            var message = new CharacterProps.Skin();
            ProtoSharp.ProtoReader reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        #region ProtoSharp.IProtoSerializer<Characters.CharacterProps.Skin>
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public CharacterProps.Skin Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer is routed through Deserialize_Static(null, 0, 0), so it surfaces as the
        /// missing-field exception rather than ArgumentNullException.
        /// </summary>
        public CharacterProps.Skin Deserialize(byte[] buffer)
        {
            if(buffer == null)
                return Deserialize_Static(null, 0, 0);
            else
                return Deserialize_Static(buffer, 0, buffer.Length);
        }


        #endregion

        #region ProtoSharp.IProtoSerializer
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Same null routing as the typed Deserialize(byte[]) overload; the result is returned as
        /// object.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if(buffer == null)
                return Deserialize_Static(null, 0, 0);
            else
                return Deserialize_Static(buffer, 0, buffer.Length);
        }
        #endregion
    }
}

namespace Brivabex.Protocol.Characters
{
    /// <summary>
    /// Covers tags 1 to 7. TemplateId (1) and CurrentSkinTemplateId (3) are required, Skins (2) and
    /// PlayerSkillTemplateIds (4) are repeated, the strings at tags 5 and 6 are optional, and
    /// LearningCompletionTime (7) is a nullable unsigned 64-bit value.
    /// </summary>
    public class CharacterProps_Serializer : ProtoSharp.IProtoSerializer<Characters.CharacterProps>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// Required fields are checked as they are reached. A null CurrentSkinTemplateId therefore
        /// throws after the skins have already been encoded into the writer, and no bytes are
        /// returned.
        /// </summary>
        public static byte[] Serialize_Static(Characters.CharacterProps message)
        {
            if(message == null)
                throw new System.ArgumentNullException(nameof(message));
            ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
            if(message.TemplateId == null)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(CharacterProps), 1, "TemplateId");
            writer.WriteString(1, message.TemplateId, ProtoFieldEncoding.Utf8);
            if(message.Skins != null)
                foreach(var item in message.Skins)
                {
                    if(item == null)
                        throw new ProtoSharp.ProtoNullValueException();
                    writer.WriteBytes(2, CharacterProps_Skin_Serializer.Serialize_Static(item));
                }
            if(message.CurrentSkinTemplateId == null)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(CharacterProps), 3, "CurrentSkinTemplateId");
            writer.WriteString(3, message.CurrentSkinTemplateId, ProtoFieldEncoding.Utf8);
            // Each id is written as its own tag 4 string, in array order. The decoder rebuilds the
            // array in the same order.
            if(message.PlayerSkillTemplateIds != null)
                foreach(var item in message.PlayerSkillTemplateIds)
                {
                    writer.WriteString(4, item, ProtoFieldEncoding.Utf8);
                }
            // The optional strings are emitted only when non-null. When a tag is absent, decoding
            // leaves that property as a new CharacterProps holds it.
            if(message.DefaultPlayerSkillTemplateId != null)
                writer.WriteString(5, message.DefaultPlayerSkillTemplateId, ProtoFieldEncoding.Utf8);
            if(message.LearningPlayerSkillTemplateId != null)
                writer.WriteString(6, message.LearningPlayerSkillTemplateId, ProtoFieldEncoding.Utf8);
            // Written as a varint only when HasValue. Decoding sets it only when tag 7 appears, so
            // absence stays distinguishable from zero.
            if(message.LearningCompletionTime.HasValue)
                writer.WriteUInt64(7, message.LearningCompletionTime.Value, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }
        #region ProtoSharp.IProtoSerializer<Characters.CharacterProps>

        public static readonly CharacterProps_Serializer Instance = new CharacterProps_Serializer();
        
        /// <summary>
        /// Fixed metadata id for CharacterProps. Its companion metadata and reference arrays are
        /// null.
        /// </summary>
        public static readonly System.Guid MetaId_Static = new System.Guid("c2099405-cb9d-33bf-9e6c-3bf930ad7564");

        public static readonly byte[] MetaData_Static = null;

        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        
        /// <summary>
        /// Casts and forwards to Serialize_Static; a wrong type throws InvalidCastException.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((CharacterProps)message);
        }


        public byte[] Serialize(Characters.CharacterProps message)
        {
            return Serialize_Static(message);
        }



        #endregion

        #region ProtoSharp.Inspection.IProtoMetaProvider

        public System.Guid MetaId { get { return MetaId_Static; } }



        public byte[] MetaData { get { return MetaData_Static; } }



        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        #endregion

        #region ProtoSharp.IProtoSerializer

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((CharacterProps)message);
        }
        #endregion
        
        /// <summary>
        /// Presence flags track the two required tags during the walk. After it, a missing tag 1 is
        /// reported before a missing tag 3, and Skins is assigned between the two checks. Both
        /// repeated fields end as arrays, empty when none of their items arrived.
        /// </summary>
        public static void DeserializeFields_Static(Characters.CharacterProps message, ProtoReader reader)
        {
            bool hasTemplateId = false;
            System.Collections.Generic.ICollection<Characters.CharacterProps.Skin> skins = new System.Collections.Generic.List<Characters.CharacterProps.Skin>();
            bool hasCurrentSkinTemplateId = false;
            System.Collections.Generic.ICollection<System.String> playerSkillTemplateIds = new System.Collections.Generic.List<System.String>();
            foreach(var item in reader)
            {
                switch(item.Tag)
                {
                    case 1:
                        message.TemplateId = item.ToString(ProtoSharp.ProtoFieldEncoding.Utf8);
                        hasTemplateId = true;
                        break;
                    case 2:
                        var ref_Skins = item.ToBytesRef();
                        // Each tag 2 item is decoded by the skin serializer, which requires its
                        // own TemplateId. A failure there propagates out of this decode.
                        skins.Add(CharacterProps_Skin_Serializer.Deserialize_Static(ref_Skins.Buffer, ref_Skins.Start, ref_Skins.Length));
                        break;
                    case 3:
                        message.CurrentSkinTemplateId = item.ToString(ProtoSharp.ProtoFieldEncoding.Utf8);
                        hasCurrentSkinTemplateId = true;
                        break;
                    case 4:
                        playerSkillTemplateIds.Add(item.ToString(ProtoSharp.ProtoFieldEncoding.Utf8));
                        break;
                    case 5:
                        message.DefaultPlayerSkillTemplateId = item.ToString(ProtoSharp.ProtoFieldEncoding.Utf8);
                        break;
                    case 6:
                        message.LearningPlayerSkillTemplateId = item.ToString(ProtoSharp.ProtoFieldEncoding.Utf8);
                        break;
                    case 7:
                        // Tag 7 is read with the same varint encoding it was written with.
                        // Decoding it as another encoding would misread the bytes.
                        message.LearningCompletionTime = item.ToUInt64(ProtoSharp.ProtoFieldEncoding.Varint);
                        break;
                }
            }
            if(!hasTemplateId)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(CharacterProps), 1, "TemplateId");
            message.Skins = System.Linq.Enumerable.ToArray(skins);
            if(!hasCurrentSkinTemplateId)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(CharacterProps), 3, "CurrentSkinTemplateId");
            message.PlayerSkillTemplateIds = System.Linq.Enumerable.ToArray(playerSkillTemplateIds);
        }


        /// <summary>
        /// An empty input reports the missing TemplateId (tag 1), since no CharacterProps can be
        /// valid without it. The bounds checks then follow the same order as in the skin decoder.
        /// </summary>
        public static Characters.CharacterProps Deserialize_Static(byte[] buffer, int start, int length)
        {
            if(buffer == null || buffer.Length == 0 || length == 0)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(CharacterProps), 1, "TemplateId");
            if(start < 0 || start >= buffer.Length)
                throw new System.ArgumentOutOfRangeException(nameof(start));
            if(length < 0 || start + length > buffer.Length)
                throw new System.ArgumentOutOfRangeException(nameof(length));
            var message = new CharacterProps();
            ProtoSharp.ProtoReader reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        #region ProtoSharp.IProtoSerializer<Characters.CharacterProps>
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public CharacterProps Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer becomes Deserialize_Static(null, 0, 0) and throws the tag 1 missing-field
        /// exception.
        /// </summary>
        public CharacterProps Deserialize(byte[] buffer)
        {
            if(buffer == null)
                return Deserialize_Static(null, 0, 0);
            else
                return Deserialize_Static(buffer, 0, buffer.Length);
        }


        #endregion

        #region ProtoSharp.IProtoSerializer
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Null routing matches the typed overload, so object callers see the same exception.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if(buffer == null)
                return Deserialize_Static(null, 0, 0);
            else
                return Deserialize_Static(buffer, 0, buffer.Length);
        }
        #endregion
    }
}

namespace Brivabex.Protocol.Characters
{
    /// <summary>
    /// Encodes a repeated CharacterTemplate (tag 1) through CharacterTemplate_Serializer and two
    /// required floats: SkinColorMinSaturation (tag 2) and SkinColorMinBrightness (tag 3).
    /// </summary>
    public class CharacterTemplateList_Serializer : ProtoSharp.IProtoSerializer<Characters.CharacterTemplateList>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// Both floats are written on every call, even when they are 0, because they have no null
        /// state. Any buffer produced here therefore satisfies the decoder's required checks for
        /// tags 2 and 3. A null entry in Characters throws ProtoNullValueException.
        /// </summary>
        public static byte[] Serialize_Static(Characters.CharacterTemplateList message)
        {
            if(message == null)
                throw new System.ArgumentNullException(nameof(message));
            ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
            if(message.Characters != null)
                foreach(var item in message.Characters)
                {
                    if(item == null)
                        throw new ProtoSharp.ProtoNullValueException();
                    writer.WriteBytes(1, CharacterTemplate_Serializer.Serialize_Static(item));
                }
            writer.WriteFloat(2, message.SkinColorMinSaturation);
            writer.WriteFloat(3, message.SkinColorMinBrightness);
            return writer.ToBytesBuffer();
        }
        #region ProtoSharp.IProtoSerializer<Characters.CharacterTemplateList>

        public static readonly CharacterTemplateList_Serializer Instance = new CharacterTemplateList_Serializer();
        
        /// <summary>
        /// Fixed metadata id for CharacterTemplateList. MetaData_Static and
        /// ReferenceMetaProviders_Static are null beside it.
        /// </summary>
        public static readonly System.Guid MetaId_Static = new System.Guid("c0194145-f0b4-3afa-997b-5f1ae42a6309");

        public static readonly byte[] MetaData_Static = null;

        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((CharacterTemplateList)message);
        }


        public byte[] Serialize(Characters.CharacterTemplateList message)
        {
            return Serialize_Static(message);
        }



        #endregion

        #region ProtoSharp.Inspection.IProtoMetaProvider

        public System.Guid MetaId { get { return MetaId_Static; } }



        public byte[] MetaData { get { return MetaData_Static; } }



        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        #endregion

        #region ProtoSharp.IProtoSerializer

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((CharacterTemplateList)message);
        }
        #endregion
        
        /// <summary>
        /// Characters is assigned before the float checks and is an empty array when no tag 1
        /// arrived, so an empty list of templates is valid. If both floats are missing, saturation
        /// is reported first.
        /// </summary>
        public static void DeserializeFields_Static(Characters.CharacterTemplateList message, ProtoReader reader)
        {
            System.Collections.Generic.ICollection<Characters.CharacterTemplate> characters = new System.Collections.Generic.List<Characters.CharacterTemplate>();
            bool hasSkinColorMinSaturation = false;
            bool hasSkinColorMinBrightness = false;
            foreach(var item in reader)
            {
                switch(item.Tag)
                {
                    case 1:
                        var ref_Characters = item.ToBytesRef();
                        // Each template comes from CharacterTemplate_Serializer's decoder using
                        // the nested field's buffer window. Any exception it raises aborts the
                        // whole list.
                        characters.Add(CharacterTemplate_Serializer.Deserialize_Static(ref_Characters.Buffer, ref_Characters.Start, ref_Characters.Length));
                        break;
                    case 2:
                        message.SkinColorMinSaturation = item.ToFloat();
                        hasSkinColorMinSaturation = true;
                        break;
                    case 3:
                        message.SkinColorMinBrightness = item.ToFloat();
                        hasSkinColorMinBrightness = true;
                        break;
                }
            }
            message.Characters = System.Linq.Enumerable.ToArray(characters);
            if(!hasSkinColorMinSaturation)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(CharacterTemplateList), 2, "SkinColorMinSaturation");
            if(!hasSkinColorMinBrightness)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(CharacterTemplateList), 3, "SkinColorMinBrightness");
        }


        /// <summary>
        /// An empty input reports SkinColorMinSaturation (tag 2) rather than tag 1. Tag 1 is
        /// repeated and may legally be absent, so the first required field is tag 2.
        /// </summary>
        public static Characters.CharacterTemplateList Deserialize_Static(byte[] buffer, int start, int length)
        {
            if(buffer == null || buffer.Length == 0 || length == 0)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(CharacterTemplateList), 2, "SkinColorMinSaturation");
            if(start < 0 || start >= buffer.Length)
                throw new System.ArgumentOutOfRangeException(nameof(start));
            if(length < 0 || start + length > buffer.Length)
                throw new System.ArgumentOutOfRangeException(nameof(length));
            var message = new CharacterTemplateList();
            ProtoSharp.ProtoReader reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        #region ProtoSharp.IProtoSerializer<Characters.CharacterTemplateList>
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public CharacterTemplateList Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer becomes Deserialize_Static(null, 0, 0), which throws the tag 2
        /// missing-field exception.
        /// </summary>
        public CharacterTemplateList Deserialize(byte[] buffer)
        {
            if(buffer == null)
                return Deserialize_Static(null, 0, 0);
            else
                return Deserialize_Static(buffer, 0, buffer.Length);
        }


        #endregion

        #region ProtoSharp.IProtoSerializer
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Same null routing as the typed overload; the result is returned as object.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if(buffer == null)
                return Deserialize_Static(null, 0, 0);
            else
                return Deserialize_Static(buffer, 0, buffer.Length);
        }
        #endregion
    }
}
