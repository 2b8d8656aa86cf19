/*
 * Reads and writes a SkillPreparingSnapshot in ProtoSharp form. The inherited SkillSnapshot fields
 * come from SkillSnapshot_Serializer as a byte block under tag 127, and StopTime is written as a
 * varint under tag 1. On read, an empty message is created and filled in one pass over the tags.
 * Tag 127 is passed to the base serializer against the same object, and a missing StopTime is an
 * error. All public and interface methods delegate to the static methods, and the class holds no
 * fields apart from the static ones.
 */
using System;

namespace Brivabex.Protocol.Battle
{
    public class SkillPreparingSnapshot_Serializer : ProtoSharp.IProtoSerializer<Brivabex.Protocol.Battle.SkillPreparingSnapshot>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider {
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
        /// Null is refused before anything is written, so the nested base call never sees null.
        /// </summary>
        public static byte[] Serialize_Static(Brivabex.Protocol.Battle.SkillPreparingSnapshot message) {
            if (message == null) {
                throw new System.ArgumentNullException("message");
            }
            ProtoSharp.ProtoWriter w0 = new ProtoSharp.ProtoWriter();
            // write for field SkillSnapshot_Serializer.Serialize_Static(message)
            w0.WriteBytes(127, Brivabex.Protocol.Battle.SkillSnapshot_Serializer.Serialize_Static(message));
            // write for field message.StopTime
            w0.WriteUInt32(1, message.StopTime, ProtoSharp.ProtoFieldEncoding.Varint);
            // The writer's bytes become the whole result. The base block is a length-delimited
            // field inside it, not a separate buffer.
            return w0.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static((Brivabex.Protocol.Battle.SkillPreparingSnapshot)message);
        }
        public byte[] Serialize(Brivabex.Protocol.Battle.SkillPreparingSnapshot message) {
            return Serialize_Static(message);
        }
        byte[] ProtoSharp.IProtoSerializer.Serialize(object message) {
            return Serialize_Static((Brivabex.Protocol.Battle.SkillPreparingSnapshot)message);
        }
        /// <summary>
        /// Both this serializer and its callers can use this method to fill a message that has
        /// already been created. Tags are handled in whatever order they appear, a repeated
        /// StopTime keeps the last value, and unlisted tags are ignored.
        /// </summary>
        public static void DeserializeFields_Static(Brivabex.Protocol.Battle.SkillPreparingSnapshot message, ProtoSharp.ProtoReader reader) {
            bool StopTime_flag = false;
            foreach (ProtoSharp.ProtoFieldReader fieldReader in reader) {
                switch (fieldReader.Tag) {
                case 1: {
                        message.StopTime = (System.UInt32)fieldReader.ToUInt32(ProtoSharp.ProtoFieldEncoding.Varint);
                        StopTime_flag = true;
                        break;
                    }
                case 127: {
                        var baseBuffer = fieldReader.ToBytesRef();
                        if (baseBuffer.Length > 0) {
                            // The base serializer works on the same message instance, so the
                            // inherited properties end up on the object being returned. It uses a
                            // reader limited to the block's own bytes.
                            Brivabex.Protocol.Battle.SkillSnapshot_Serializer.DeserializeFields_Static(message, new ProtoSharp.ProtoReader(baseBuffer.Buffer, baseBuffer.Start, baseBuffer.Length));
                        }
                        break;
                    }
                }
            }

            // StopTime is the only field this method insists on; the base block may be absent or
            // empty without error.
            if (!StopTime_flag) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.SkillPreparingSnapshot), 1, "StopTime");
            }
        }
        public static Brivabex.Protocol.Battle.SkillPreparingSnapshot Deserialize_Static(byte[] buffer, int start, int length) {
            if (buffer == null || buffer.Length == 0 || (length == 0)) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.SkillPreparingSnapshot), 1, "StopTime");
            }
            // A start at or beyond the end is refused, for example start 8 in an 8-byte buffer.
            // Zero length was already caught, so any accepted range covers at least one byte.
            if (start < 0 || start >= buffer.Length) {
                throw new System.ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length) {
                throw new System.ArgumentOutOfRangeException("length");
            }
            var message = new Brivabex.Protocol.Battle.SkillPreparingSnapshot();
            var reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        public Brivabex.Protocol.Battle.SkillPreparingSnapshot Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        public Brivabex.Protocol.Battle.SkillPreparingSnapshot Deserialize(byte[] buffer) {
            // Null maps to a zero-length call and therefore to the StopTime missing-field
            // exception, not to ArgumentNullException.
            return (buffer == null) ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length);
        }
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer) {
            return (buffer == null) ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length);
        }
        /// <summary>
        /// A single shared instance is enough because every instance member forwards to a static
        /// one.
        /// </summary>
        public static readonly Brivabex.Protocol.Battle.SkillPreparingSnapshot_Serializer Instance = new Brivabex.Protocol.Battle.SkillPreparingSnapshot_Serializer();
        public static readonly System.Guid MetaId_Static = new System.Guid("3f03fe79-a329-327f-9004-afe7d5e1007d");
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
    }
}
