/*
 * Converts ChangableBooleanPropertyChangedEvent to and from a tagged field buffer with ProtoSharp,
 * with ModifierId as varint tag 1 and ModifierValue as a bool in tag 2. Writing goes through
 * Serialize_Static, which every Serialize overload calls. Reading goes through Deserialize_Static,
 * which checks the buffer window, builds an empty message and lets DeserializeFields_Static fill
 * it. Both fields must be present on read. The shared Instance holds no mutable state, so the
 * typed, object and interface entry points all give the same result.
 */
namespace Brivabex.Protocol.Battle
{
    using ProtoSharp;
    using ProtoSharp.Inspection;
    using System;

    public class ChangableBooleanPropertyChangedEvent_Serializer : IProtoSerializer<ChangableBooleanPropertyChangedEvent>, IProtoSerializer, IProtoMetaProvider
    {
        public static readonly ChangableBooleanPropertyChangedEvent_Serializer Instance = new ChangableBooleanPropertyChangedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("96580c13-b39e-3d48-adec-67f2456d8efb");
        public static readonly byte[] MetaData_Static = null;
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        /// <summary>
        /// These three properties only return the static fields, so every instance reports the same
        /// id, data and providers.
        /// </summary>
        public Guid MetaId { get { return MetaId_Static; } }
        public byte[] MetaData { get { return MetaData_Static; } }
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        #region Serialization

        public static byte[] Serialize_Static(ChangableBooleanPropertyChangedEvent message)
        {
            // The object overloads also reach this check, because casting null to the event type
            // yields null rather than throwing.
            if (message == null)
                throw new ArgumentNullException("message");

            var writer = new ProtoWriter();
            // Both fields are written on every call, in tag order, so a buffer produced here
            // always passes the required-field checks on read.
            writer.WriteUInt32(1, message.ModifierId, ProtoFieldEncoding.Varint);
            writer.WriteBool(2, message.ModifierValue);

            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((ChangableBooleanPropertyChangedEvent)message);
        }
        public byte[] Serialize(ChangableBooleanPropertyChangedEvent message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((ChangableBooleanPropertyChangedEvent)message);
        }

        #endregion
        #region Deserialization

        public static void DeserializeFields_Static(ChangableBooleanPropertyChangedEvent message, ProtoReader reader)
        {
            bool hasModifierId = false;
            bool hasModifierValue = false;

            // A tag other than 1 or 2 matches no case and is passed over. A repeated tag
            // overwrites the value set earlier in the loop, so the last occurrence wins.
            foreach (var fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 1: // ModifierId
                        message.ModifierId = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
                        hasModifierId = true;
                        break;
                    case 2: // ModifierValue
                        message.ModifierValue = fieldReader.ToBool();
                        hasModifierValue = true;
                        break;
                }
            }

            // Presence is tracked by flags rather than by the decoded values, because 0 and false
            // are valid values and cannot signal absence.
            if (!hasModifierId)
                throw new ProtoMissingRequiredFieldException(typeof(ChangableBooleanPropertyChangedEvent), 1, "ModifierId");
            if (!hasModifierValue)
                throw new ProtoMissingRequiredFieldException(typeof(ChangableBooleanPropertyChangedEvent), 2, "ModifierValue");
        }
        public static ChangableBooleanPropertyChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Null, empty or zero-length input is reported as the first required field being
            // missing rather than as an argument error.
            if (buffer == null || buffer.Length == 0 || length == 0)
                throw new ProtoMissingRequiredFieldException(typeof(ChangableBooleanPropertyChangedEvent), 1, "ModifierId");
            if (start < 0 || start >= buffer.Length)
                throw new ArgumentOutOfRangeException("start");
            // The window must fit inside the buffer: with a 10-byte buffer, start 8 and length 3
            // end at 11, which is past 10, so this throws for length.
            if (length < 0 || start + length > buffer.Length)
                throw new ArgumentOutOfRangeException("length");

            var message = new ChangableBooleanPropertyChangedEvent();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public ChangableBooleanPropertyChangedEvent Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public ChangableBooleanPropertyChangedEvent Deserialize(byte[] buffer)
        {
            // Passing null on raises the missing-field exception instead of a
            // NullReferenceException from buffer.Length.
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        #endregion
    }
}
