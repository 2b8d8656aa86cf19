/*
 * Converts a SlingshotTemplate to and from ProtoSharp bytes. The inherited SkillTemplate part goes
 * through Brivabex.Protocol.Skills.SkillTemplate_Serializer as a byte block under tag 127, and the
 * slingshot settings occupy tags 1 to 6 and 8 to 10. Floats are written with WriteFloat, unsigned
 * counts and durations as varints, the target type as an Int32 varint, and the buff template id as
 * a UTF-8 string. On read, every one of the nine own fields must appear, and tag 127 fills the
 * base properties on the same object. Instance and interface members forward to the static
 * methods.
 */
using System;

namespace Brivabex.Protocol.Battle
{
    public class SlingshotTemplate_Serializer : ProtoSharp.IProtoSerializer<Brivabex.Protocol.Battle.SlingshotTemplate>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider {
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
        /// Null is refused first, before the base serializer or any property is touched.
        /// </summary>
        public static byte[] Serialize_Static(Brivabex.Protocol.Battle.SlingshotTemplate message) {
            if (message == null) {
                throw new System.ArgumentNullException("message");
            }
            ProtoSharp.ProtoWriter w0 = new ProtoSharp.ProtoWriter();
            // write for field SkillTemplate_Serializer.Serialize_Static(message)
            w0.WriteBytes(127, Brivabex.Protocol.Skills.SkillTemplate_Serializer.Serialize_Static(message));
            // write for field message.QueryRadius
            w0.WriteFloat(1, message.QueryRadius);
            // write for field message.QueryTargetType
            w0.WriteInt32(2, (System.Int32)message.QueryTargetType, ProtoSharp.ProtoFieldEncoding.Varint);
            // write for field message.ShotDistance
            w0.WriteFloat(3, message.ShotDistance);
            // write for field message.PrepareDuration
            w0.WriteUInt32(4, message.PrepareDuration, ProtoSharp.ProtoFieldEncoding.Varint);
            // write for field message.ShootCount
            w0.WriteUInt32(5, message.ShootCount, ProtoSharp.ProtoFieldEncoding.Varint);
            // write for field message.ShootInterval
            w0.WriteUInt32(6, message.ShootInterval, ProtoSharp.ProtoFieldEncoding.Varint);
            // write for field message.KnockbackBuffTemplateId
            if ((object)message.KnockbackBuffTemplateId == null) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.SlingshotTemplate), 8, "KnockbackBuffTemplateId");
            }
            w0.WriteString(8, message.KnockbackBuffTemplateId, ProtoSharp.ProtoFieldEncoding.Utf8);
            // write for field message.KnockbackDuration
            w0.WriteUInt32(9, message.KnockbackDuration, ProtoSharp.ProtoFieldEncoding.Varint);
            // write for field message.KnockbackSpeed
            w0.WriteFloat(10, message.KnockbackSpeed);
            // Tag 7 is never written, and tags run 1 to 6, then 8 to 10, then the base block first
            // of all.
            return w0.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static((Brivabex.Protocol.Battle.SlingshotTemplate)message);
        }
        public byte[] Serialize(Brivabex.Protocol.Battle.SlingshotTemplate message) {
            return Serialize_Static(message);
        }
        byte[] ProtoSharp.IProtoSerializer.Serialize(object message) {
            return Serialize_Static((Brivabex.Protocol.Battle.SlingshotTemplate)message);
        }
        /// <summary>
        /// One flag per required own field, nine in all, is set when its tag is seen, and all nine
        /// are checked after the loop. A repeated tag overwrites the earlier value, and tags
        /// missing from the switch are skipped.
        /// </summary>
        public static void DeserializeFields_Static(Brivabex.Protocol.Battle.SlingshotTemplate message, ProtoSharp.ProtoReader reader) {
            bool QueryRadius_flag = false;
            bool QueryTargetType_flag = false;
            bool ShotDistance_flag = false;
            bool PrepareDuration_flag = false;
            bool ShootCount_flag = false;
            bool ShootInterval_flag = false;
            bool KnockbackBuffTemplateId_flag = false;
            bool KnockbackDuration_flag = false;
            bool KnockbackSpeed_flag = false;
            foreach (ProtoSharp.ProtoFieldReader fieldReader in reader) {
                switch (fieldReader.Tag) {
                case 1: {
                        message.QueryRadius = (System.Single)fieldReader.ToFloat();
                        QueryRadius_flag = true;
                        break;
                    }
                case 2: {
                        // The read integer is cast to TargetType without checking that it names a
                        // declared member; C# keeps the number as it is.
                        message.QueryTargetType = (Brivabex.Protocol.Battle.TargetType)fieldReader.ToInt32(ProtoSharp.ProtoFieldEncoding.Varint);
                        QueryTargetType_flag = true;
                        break;
                    }
                case 3: {
                        message.ShotDistance = (System.Single)fieldReader.ToFloat();
                        ShotDistance_flag = true;
                        break;
                    }
                case 4: {
                        message.PrepareDuration = (System.UInt32)fieldReader.ToUInt32(ProtoSharp.ProtoFieldEncoding.Varint);
                        PrepareDuration_flag = true;
                        break;
                    }
                case 5: {
                        message.ShootCount = (System.UInt32)fieldReader.ToUInt32(ProtoSharp.ProtoFieldEncoding.Varint);
                        ShootCount_flag = true;
                        break;
                    }
                case 6: {
                        message.ShootInterval = (System.UInt32)fieldReader.ToUInt32(ProtoSharp.ProtoFieldEncoding.Varint);
                        ShootInterval_flag = true;
                        break;
                    }
                case 8: {
                        // A present but empty string is accepted and sets the flag; only an absent
                        // tag 8 fails the check below.
                        message.KnockbackBuffTemplateId = (System.String)fieldReader.ToString(ProtoSharp.ProtoFieldEncoding.Utf8);
                        KnockbackBuffTemplateId_flag = true;
                        break;
                    }
                case 9: {
                        message.KnockbackDuration = (System.UInt32)fieldReader.ToUInt32(ProtoSharp.ProtoFieldEncoding.Varint);
                        KnockbackDuration_flag = true;
                        break;
                    }
                case 10: {
                        message.KnockbackSpeed = (System.Single)fieldReader.ToFloat();
                        KnockbackSpeed_flag = true;
                        break;
                    }
                case 127: {
                        var baseBuffer = fieldReader.ToBytesRef();
                        // An empty base block is skipped. Otherwise SkillTemplate_Serializer fills
                        // the inherited properties of this same message from a reader bounded to
                        // the block.
                        if (baseBuffer.Length > 0) {
                            Brivabex.Protocol.Skills.SkillTemplate_Serializer.DeserializeFields_Static(message, new ProtoSharp.ProtoReader(baseBuffer.Buffer, baseBuffer.Start, baseBuffer.Length));
                        }
                        break;
                    }
                // Tag 7 is consumed and nothing is stored, which has the same effect as any
                // unlisted tag.
                case 7: {
                        break;
                    }
                }
            }

            // Checks run in tag order, so when several fields are missing the lowest tag is
            // reported; for example, input with only tags 1, 2 and 5 fails on ShotDistance (3).
            if (!QueryRadius_flag) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.SlingshotTemplate), 1, "QueryRadius");
            }
            if (!QueryTargetType_flag) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.SlingshotTemplate), 2, "QueryTargetType");
            }
            if (!ShotDistance_flag) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.SlingshotTemplate), 3, "ShotDistance");
            }
            if (!PrepareDuration_flag) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.SlingshotTemplate), 4, "PrepareDuration");
            }
            if (!ShootCount_flag) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.SlingshotTemplate), 5, "ShootCount");
            }
            if (!ShootInterval_flag) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.SlingshotTemplate), 6, "ShootInterval");
            }
            // Tag 8 is checked after tag 6 because tag 7 has no required field.
            if (!KnockbackBuffTemplateId_flag) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.SlingshotTemplate), 8, "KnockbackBuffTemplateId");
            }
            if (!KnockbackDuration_flag) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.SlingshotTemplate), 9, "KnockbackDuration");
            }
            if (!KnockbackSpeed_flag) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.SlingshotTemplate), 10, "KnockbackSpeed");
            }
        }
        public static Brivabex.Protocol.Battle.SlingshotTemplate Deserialize_Static(byte[] buffer, int start, int length) {
            // Null, empty or zero-length input is reported as QueryRadius (tag 1) missing, the
            // first required field, rather than as an argument error.
            if (buffer == null || buffer.Length == 0 || (length == 0)) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.SlingshotTemplate), 1, "QueryRadius");
            }
            if (start < 0 || start >= buffer.Length) {
                throw new System.ArgumentOutOfRangeException("start");
            }
            // Length example: with 20 bytes, start 15 and length 5 pass (15 + 5 = 20), but length
            // 6 throws because 21 > 20.
            if (length < 0 || start + length > buffer.Length) {
                throw new System.ArgumentOutOfRangeException("length");
            }
            var message = new Brivabex.Protocol.Battle.SlingshotTemplate();
            var reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        public Brivabex.Protocol.Battle.SlingshotTemplate Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        public Brivabex.Protocol.Battle.SlingshotTemplate Deserialize(byte[] buffer) {
            // A null buffer is routed to the zero-length path, so the caller gets the QueryRadius
            // missing-field exception.
            return (buffer == null) ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length);
        }
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer) {
            return (buffer == null) ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length);
        }
        /// <summary>
        /// One shared instance suffices because the class keeps no per-instance data.
        /// </summary>
        public static readonly Brivabex.Protocol.Battle.SlingshotTemplate_Serializer Instance = new Brivabex.Protocol.Battle.SlingshotTemplate_Serializer();
        /// <summary>
        /// Fixed identifier exposed through MetaId; the two null fields below are what MetaData and
        /// ReferenceMetaProviders return.
        /// </summary>
        public static readonly System.Guid MetaId_Static = new System.Guid("d8cf818a-50a2-303d-8e9d-f66a06cf469d");
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
    }
}
