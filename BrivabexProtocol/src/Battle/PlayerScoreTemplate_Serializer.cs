/*
 * Turns a PlayerScoreTemplate into a tagged protobuf-style byte buffer and rebuilds one from such
 * a buffer. Serialize_Static writes each field with a fixed tag through a ProtoWriter.
 * Deserialize_Static checks the buffer bounds, creates an empty message and hands a ProtoReader to
 * DeserializeFields_Static, which fills the fields tag by tag and then checks the required ones.
 * The other Serialize and Deserialize members only forward to these static methods, so every path
 * shares the same checks and tag map.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;
using Brivabex.Protocol.Battle;
namespace Brivabex.Protocol.Battle {
    /// <summary>
    /// Has no instance state, so the shared Instance can be used from any caller; MetaData and
    /// ReferenceMetaProviders are both null here.
    /// </summary>
    public class PlayerScoreTemplate_Serializer : IProtoSerializer<PlayerScoreTemplate>, IProtoSerializer, IProtoMetaProvider {
        public static readonly PlayerScoreTemplate_Serializer Instance = new PlayerScoreTemplate_Serializer();

        public static readonly Guid MetaId_Static = new Guid("e57ee632-3a76-3378-9149-231442748e99");
        public static readonly byte[] MetaData_Static = null;
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public Guid MetaId {get {return MetaId_Static;}}
        public byte[] MetaData {get {return MetaData_Static;}}
        public IProtoMetaProvider[] ReferenceMetaProviders {get {return ReferenceMetaProviders_Static;}}

        /// <summary>
        /// The tag numbers written here must match the cases in DeserializeFields_Static, or a
        /// field read back lands in the wrong member or is dropped.
        /// </summary>
        public static byte[] Serialize_Static(PlayerScoreTemplate message) {
            if (message == null) throw new ArgumentNullException("message");
            ProtoWriter writer__ = new ProtoWriter();
            writer__.WriteUInt32(2, message.@Score, ProtoFieldEncoding.Default);

            writer__.WriteUInt32(11, message.@DrinkSPPotionCount, ProtoFieldEncoding.Default);

            writer__.WriteUInt32(12, message.@DoubleKillDuration, ProtoFieldEncoding.Default);

            writer__.WriteUInt32(13, message.@TrippleKillDuration, ProtoFieldEncoding.Default);

            writer__.WriteUInt32(14, message.@QuadrupleKillDuration, ProtoFieldEncoding.Default);

            writer__.WriteUInt32(15, message.@QuintupleKillDuration, ProtoFieldEncoding.Default);

            writer__.WriteUInt32(16, message.@ForceToAbortCheeseTransportCooldownDuration, ProtoFieldEncoding.Default);

            writer__.WriteUInt32(17, message.@ChaseCooldownDuration, ProtoFieldEncoding.Default);

            // Fields 18 and 20 are floats and use WriteFloat with no encoding argument; the reader
            // pairs them with ToFloat.
            writer__.WriteFloat(18, message.@EscapeStartDistance);

            writer__.WriteUInt32(19, message.@EscapeCooldownDuration, ProtoFieldEncoding.Default);

            writer__.WriteFloat(20, message.@ForceToAbortCheeseTransportQueryRadius);

            writer__.WriteUInt32(21, message.@ChaseDistance, ProtoFieldEncoding.Default);

            // Id is written last although its tag is 1, and the enum is cast to int. The reader
            // matches fields by tag, so this order does not change the result.
            writer__.WriteInt32(1, (int)message.@Id, ProtoFieldEncoding.Default);
            return writer__.ToBytesBuffer();
        }

        /// <summary>
        /// A non-PlayerScoreTemplate argument fails the cast with InvalidCastException. A null
        /// argument passes the cast and then hits the ArgumentNullException in Serialize_Static.
        /// </summary>
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((PlayerScoreTemplate)message); }
        public byte[] Serialize(PlayerScoreTemplate message) { return Serialize_Static(message); }
        byte[] IProtoSerializer.Serialize(object message) { return Serialize_Static((PlayerScoreTemplate)message); }

        public static void DeserializeFields_Static(PlayerScoreTemplate message, ProtoReader reader) {
            // Only tags 2 and 1 are tracked, because Score and Id are the only fields checked
            // after the loop. The other members keep whatever value the new object had.
            Boolean seenField_2 = false;
            Boolean seenField_1 = false;
            foreach(ProtoFieldReader field in reader) {
                // Tags with no case are skipped. If a tag appears twice, the later value
                // overwrites the earlier one.
                switch (field.Tag) {
                    case 2: {
                        message.@Score = field.ToUInt32(ProtoFieldEncoding.Default);
                        seenField_2 = true;
                        break;
                    }

                    case 11: {
                        message.@DrinkSPPotionCount = field.ToUInt32(ProtoFieldEncoding.Default);
                        break;
                    }
                    case 12: {
                        message.@DoubleKillDuration = field.ToUInt32(ProtoFieldEncoding.Default);
                        break;
                    }
                    case 13: {
                        message.@TrippleKillDuration = field.ToUInt32(ProtoFieldEncoding.Default);
                        break;
                    }
                    case 14: {
                        message.@QuadrupleKillDuration = field.ToUInt32(ProtoFieldEncoding.Default);
                        break;
                    }
                    case 15: {
                        message.@QuintupleKillDuration = field.ToUInt32(ProtoFieldEncoding.Default);
                        break;
                    }
                    case 16: {
                        message.@ForceToAbortCheeseTransportCooldownDuration = field.ToUInt32(ProtoFieldEncoding.Default);
                        break;
                    }
                    case 17: {
                        message.@ChaseCooldownDuration = field.ToUInt32(ProtoFieldEncoding.Default);
                        break;
                    }
                    case 18: {
                        message.@EscapeStartDistance = field.ToFloat();
                        break;
                    }
                    case 19: {
                        message.@EscapeCooldownDuration = field.ToUInt32(ProtoFieldEncoding.Default);
                        break;
                    }
                    case 20: {
                        message.@ForceToAbortCheeseTransportQueryRadius = field.ToFloat();
                        break;
                    }
                    case 21: {
                        message.@ChaseDistance = field.ToUInt32(ProtoFieldEncoding.Default);
                        break;
                    }
                    case 1: {
                        message.@Id = (PlayerScoreReason)field.ToInt32(ProtoFieldEncoding.Default);
                        seenField_1 = true;
                        break;
                    }
                }
            }

            // Score is checked before Id, so a buffer missing both reports Score.
            if (!seenField_2) {
                throw new ProtoMissingRequiredFieldException(typeof(PlayerScoreTemplate), 2, "Score");
            }

            if (!seenField_1) {
                throw new ProtoMissingRequiredFieldException(typeof(PlayerScoreTemplate), 1, "Id");
            }
        }

        public static PlayerScoreTemplate Deserialize_Static(byte[] buffer, int start, int length) {
            // A null buffer, an empty buffer or a zero length is reported as a missing Score
            // rather than a range error. This check comes first, so start is not validated when
            // length is 0.
            if (buffer == null || buffer.Length == 0 || length == 0) {
                throw new ProtoMissingRequiredFieldException(typeof(PlayerScoreTemplate), 2, "Score");
            }
            // Start must index an existing byte. With a 10-byte buffer, start 10 is rejected even
            // when the length is 0.
            if (start < 0 || start >= buffer.Length) { 
                throw new ArgumentOutOfRangeException("start");
            }
            // The slice must end inside the buffer. With 10 bytes and start 4, length 6 ends
            // exactly at byte 10 and passes, while length 7 would reach 11 and throw.
            if (length < 0 || (start + length) > buffer.Length) { 
                throw new ArgumentOutOfRangeException("length");
            }
            PlayerScoreTemplate message = new PlayerScoreTemplate();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            PlayerScoreTemplate_Serializer.DeserializeFields_Static(message, reader);
            return message;
        }

        public static Object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        public PlayerScoreTemplate Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        /// <summary>
        /// A null buffer is forwarded as (null, 0, 0), so it ends in the same missing-Score
        /// exception instead of a NullReferenceException on buffer.Length.
        /// </summary>
        public PlayerScoreTemplate Deserialize(byte[] buffer) { 
            if (buffer == null) {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length); 
        }
        Object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        /// <summary>
        /// Mirrors the typed Deserialize(byte[]) overload for callers that only hold the
        /// non-generic IProtoSerializer.
        /// </summary>
        Object IProtoSerializer.Deserialize(byte[] buffer) { 
            if (buffer == null) {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length); 
        }        
    }
}
