/*
 * Converts a ChangedToFollowMotionModeEvent to and from a tagged binary buffer holding two
 * required unsigned 32-bit fields: ModifierId under tag 1 and FollowTargetEntityId under tag 2.
 * Serialize_Static writes both through a ProtoWriter, and the other serialize members just cast
 * and forward to it. Deserialize_Static checks the range, creates an empty message and has
 * DeserializeFields_Static fill it. That method throws if either tag never appeared.
 */
using System;
using System.Runtime.CompilerServices;
using ProtoSharp;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Battle
{

    /// <summary />
    public class ChangedToFollowMotionModeEvent_Serializer : IProtoSerializer<ChangedToFollowMotionModeEvent>, IProtoSerializer, IProtoMetaProvider
    {
        /// <summary />
        public static readonly ChangedToFollowMotionModeEvent_Serializer Instance = new ChangedToFollowMotionModeEvent_Serializer();

        /// <summary />
        public static readonly Guid MetaId_Static = new Guid("fb8c7479-2c3c-3b5d-941a-05a7215a688a");

        /// <summary />
        public Guid MetaId { get { return MetaId_Static; } }

        /// <summary />
        public static readonly byte[] MetaData_Static = null;

        /// <summary />
        public byte[] MetaData { get { return MetaData_Static; } }

        /// <summary />
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        /// <summary />
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        /// <summary />
        public static byte[] Serialize_Static(ChangedToFollowMotionModeEvent message)
        {
            // A null message is rejected here, before any of its properties are read.
            if (message == null) { throw new ArgumentNullException("message"); }
            ProtoWriter writer = new ProtoWriter();
            // Tag 1 must match the case 1 branch in DeserializeFields_Static, and both sides must
            // use Fixed32LittleEndian. If either the tag or the encoding changes on one side only,
            // the required-field check will throw for messages that are otherwise valid.
            writer.WriteUInt32(1, message.ModifierId, ProtoFieldEncoding.Fixed);
            // The order of writes does not matter to the reader, because DeserializeFields_Static
            // matches fields by tag and accepts tag 2 before or after tag 1.
            writer.WriteUInt32(2, message.FollowTargetEntityId, ProtoFieldEncoding.Fixed);
            return writer.ToBytesBuffer();
        }

        /// <summary />
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((ChangedToFollowMotionModeEvent)message); }

        /// <summary />
        public byte[] Serialize(ChangedToFollowMotionModeEvent message) { return Serialize_Static(message); }

        /// <summary />
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((ChangedToFollowMotionModeEvent)message); }

        /// <summary />
        public static void DeserializeFields_Static(ChangedToFollowMotionModeEvent message, ProtoReader reader)
        {
            // Presence is tracked separately because a value of zero cannot show whether a field
            // was sent.
            bool hasModifierId = false;
            bool hasFollowTargetEntityId = false;
            // Tags other than 1 and 2 fall through the switch without error, and a repeated tag
            // overwrites the earlier value, so the last one wins.
            foreach (ProtoFieldReader field in reader)
            {
                switch (field.Tag)
                {
                    case 1:
                        message.ModifierId = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasModifierId = true;
                        break;
                    case 2:
                        message.FollowTargetEntityId = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasFollowTargetEntityId = true;
                        break;
                }
            }

            // These checks run only after the loop, so fields may arrive in any order. If both are
            // missing, ModifierId is reported first.
            if (!hasModifierId) { throw new ProtoMissingRequiredFieldException(typeof(ChangedToFollowMotionModeEvent), 1u, "ModifierId"); }
            if (!hasFollowTargetEntityId) { throw new ProtoMissingRequiredFieldException(typeof(ChangedToFollowMotionModeEvent), 2u, "FollowTargetEntityId"); }
        }

        /// <summary />
        public static ChangedToFollowMotionModeEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Zero bytes cannot hold ModifierId, so a null or empty input is reported as that
            // field missing, not as an argument error. This test runs before the range checks, so
            // Deserialize(null) stops here.
            if (buffer == null || buffer.Length == 0 || length == 0) { throw new ProtoMissingRequiredFieldException(typeof(ChangedToFollowMotionModeEvent), 1u, "ModifierId"); }
            if (start < 0 || start >= buffer.Length) { throw new ArgumentOutOfRangeException("start"); }
            // Example: with a 10-byte buffer, start 8 and length 4 give 12 > 10 and throw here,
            // while start 10 would already have failed the start check.
            if (length < 0 || start + length > buffer.Length) { throw new ArgumentOutOfRangeException("length"); }
            ChangedToFollowMotionModeEvent message = new ChangedToFollowMotionModeEvent();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            // If a required field is missing, the exception escapes and the partly filled message
            // is never returned.
            DeserializeFields_Static(message, reader);
            return message;
        }

        /// <summary />
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }

        /// <summary />
        public ChangedToFollowMotionModeEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }

        /// <summary />
        public ChangedToFollowMotionModeEvent Deserialize(byte[] buffer) { return buffer != null ? Deserialize_Static(buffer, 0, buffer.Length) : Deserialize_Static(null, 0, 0); }

        /// <summary />
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }

        /// <summary />
        object IProtoSerializer.Deserialize(byte[] buffer) { return buffer != null ? Deserialize_Static(buffer, 0, buffer.Length) : Deserialize_Static(null, 0, 0); }
    }
}
