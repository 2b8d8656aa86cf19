/*
 * Converts a ShootSnapshot to and from ProtoSharp bytes, with the inherited SkillSnapshot part
 * nested as a byte field under tag 127 and handled by SkillSnapshot_Serializer. Serialization
 * writes that nested block first, then ShootCount (1) and ShootTime (2) as varints and Direction
 * (3) as bytes produced by Vector2DSerializer. Deserialization creates an empty message, and
 * DeserializeFields_Static then walks the fields, filling the own properties and handing tag 127
 * to the base serializer on the same object. All three own fields are required on read. Every
 * serialize and deserialize entry point funnels into the two static methods, so the class keeps no
 * state of its own.
 */
using System;

namespace Brivabex.Protocol.Battle
{
    public class ShootSnapshot_Serializer : ProtoSharp.IProtoSerializer<Brivabex.Protocol.Battle.ShootSnapshot>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider {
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
        /// A null message is rejected up front, so null never reaches the nested base serializer or
        /// the property reads.
        /// </summary>
        public static byte[] Serialize_Static(Brivabex.Protocol.Battle.ShootSnapshot message) {
            if (message == null) {
                throw new System.ArgumentNullException("message");
            }
            ProtoSharp.ProtoWriter w0 = new ProtoSharp.ProtoWriter();
            // write for field SkillSnapshot_Serializer.Serialize_Static(message)
            w0.WriteBytes(127, Brivabex.Protocol.Battle.SkillSnapshot_Serializer.Serialize_Static(message));
            // write for field message.ShootCount
            w0.WriteUInt32(1, message.ShootCount, ProtoSharp.ProtoFieldEncoding.Varint);
            // write for field message.ShootTime
            w0.WriteUInt32(2, message.ShootTime, ProtoSharp.ProtoFieldEncoding.Varint);
            // write for field message.Direction
            w0.WriteBytes(3, Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Serialize(message.Direction));
            return w0.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static((Brivabex.Protocol.Battle.ShootSnapshot)message);
        }
        public byte[] Serialize(Brivabex.Protocol.Battle.ShootSnapshot message) {
            return Serialize_Static(message);
        }
        byte[] ProtoSharp.IProtoSerializer.Serialize(object message) {
            return Serialize_Static((Brivabex.Protocol.Battle.ShootSnapshot)message);
        }
        /// <summary>
        /// Fills a message it is given rather than creating one, so a caller can pass in an object
        /// it already holds. A local flag per required field records whether that field was seen. A
        /// tag repeated in the input overwrites the earlier value, and any tag not listed in the
        /// switch is skipped without error.
        /// </summary>
        public static void DeserializeFields_Static(Brivabex.Protocol.Battle.ShootSnapshot message, ProtoSharp.ProtoReader reader) {
            bool ShootCount_flag = false;
            bool ShootTime_flag = false;
            bool Direction_flag = false;
            foreach (ProtoSharp.ProtoFieldReader fieldReader in reader) {
                switch (fieldReader.Tag) {
                case 1: {
                        message.ShootCount = (System.UInt32)fieldReader.ToUInt32(ProtoSharp.ProtoFieldEncoding.Varint);
                        ShootCount_flag = true;
                        break;
                    }
                case 2: {
                        message.ShootTime = (System.UInt32)fieldReader.ToUInt32(ProtoSharp.ProtoFieldEncoding.Varint);
                        ShootTime_flag = true;
                        break;
                    }
                case 3: {
                        // Direction arrives as a slice of the input buffer, which
                        // Vector2DSerializer decodes before the result is cast to
                        // Brivabex.Physics.Vector2D.
                        var fieldBuffer = fieldReader.ToBytesRef();
                        message.Direction = (Brivabex.Physics.Vector2D)Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Deserialize(fieldBuffer.Buffer, fieldBuffer.Start, fieldBuffer.Length);
                        Direction_flag = true;
                        break;
                    }
                case 127: {
                        var baseBuffer = fieldReader.ToBytesRef();
                        // An empty base block is skipped, which leaves the inherited properties as
                        // the new message was constructed. A non-empty block is read by a fresh
                        // reader limited to that slice.
                        if (baseBuffer.Length > 0) {
                            Brivabex.Protocol.Battle.SkillSnapshot_Serializer.DeserializeFields_Static(message, new ProtoSharp.ProtoReader(baseBuffer.Buffer, baseBuffer.Start, baseBuffer.Length));
                        }
                        break;
                    }
                }
            }

            // These checks run after the whole loop, so fields may arrive in any order; when
            // several are missing, the lowest tag is the one reported.
            if (!ShootCount_flag) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.ShootSnapshot), 1, "ShootCount");
            }
            if (!ShootTime_flag) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.ShootSnapshot), 2, "ShootTime");
            }
            if (!Direction_flag) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.ShootSnapshot), 3, "Direction");
            }
        }
        public static Brivabex.Protocol.Battle.ShootSnapshot Deserialize_Static(byte[] buffer, int start, int length) {
            // Null, empty or zero-length input cannot hold the required fields, so it is reported
            // as ShootCount (tag 1) missing rather than as an argument error.
            if (buffer == null || buffer.Length == 0 || (length == 0)) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.ShootSnapshot), 1, "ShootCount");
            }
            // Range example: with a 10-byte buffer, start 4 and length 6 pass (4 + 6 = 10), length
            // 7 fails the next check (11 > 10), and start 10 fails here.
            if (start < 0 || start >= buffer.Length) {
                throw new System.ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length) {
                throw new System.ArgumentOutOfRangeException("length");
            }
            var message = new Brivabex.Protocol.Battle.ShootSnapshot();
            var reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        public Brivabex.Protocol.Battle.ShootSnapshot Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        public Brivabex.Protocol.Battle.ShootSnapshot Deserialize(byte[] buffer) {
            return (buffer == null) ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length);
        }
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer) {
            return (buffer == null) ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length);
        }
        /// <summary>
        /// The class has no instance state, so this single shared instance can serve every caller
        /// that needs the interface form.
        /// </summary>
        public static readonly Brivabex.Protocol.Battle.ShootSnapshot_Serializer Instance = new Brivabex.Protocol.Battle.ShootSnapshot_Serializer();
        /// <summary>
        /// Fixed identifier returned by MetaId; MetaData and ReferenceMetaProviders return the
        /// nulls set below.
        /// </summary>
        public static readonly System.Guid MetaId_Static = new System.Guid("9bcf2d09-c74c-39da-87ca-6336b4791e49");
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
    }
}
