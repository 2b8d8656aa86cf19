/*
 * Converts a SkillCoolingDownSnapshot to and from ProtoSharp bytes. The inherited SkillSnapshot
 * data is serialized by SkillSnapshot_Serializer and stored as a nested byte block under tag 127,
 * followed by StopTime as a varint under tag 1. On read, a new message is filled field by field,
 * tag 127 is handed back to the base serializer on the same object, and StopTime is required. The
 * instance members only forward to the static ones.
 */
using System;

namespace Brivabex.Protocol.Battle
{
    public class SkillCoolingDownSnapshot_Serializer : ProtoSharp.IProtoSerializer<Brivabex.Protocol.Battle.SkillCoolingDownSnapshot>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider {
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
        public static byte[] Serialize_Static(Brivabex.Protocol.Battle.SkillCoolingDownSnapshot message) {
            if (message == null) {
                throw new System.ArgumentNullException("message");
            }
            // The base block is written before StopTime, but the reader does not depend on that
            // order because it switches on each tag as it arrives.
            ProtoSharp.ProtoWriter w0 = new ProtoSharp.ProtoWriter();
            // write for field SkillSnapshot_Serializer.Serialize_Static(message)
            w0.WriteBytes(127, Brivabex.Protocol.Battle.SkillSnapshot_Serializer.Serialize_Static(message));
            // write for field message.StopTime
            w0.WriteUInt32(1, message.StopTime, ProtoSharp.ProtoFieldEncoding.Varint);
            return w0.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static((Brivabex.Protocol.Battle.SkillCoolingDownSnapshot)message);
        }
        public byte[] Serialize(Brivabex.Protocol.Battle.SkillCoolingDownSnapshot message) {
            return Serialize_Static(message);
        }
        /// <summary>
        /// The cast throws InvalidCastException for an object of another type. A null object casts
        /// to null and then triggers the ArgumentNullException in Serialize_Static.
        /// </summary>
        byte[] ProtoSharp.IProtoSerializer.Serialize(object message) {
            return Serialize_Static((Brivabex.Protocol.Battle.SkillCoolingDownSnapshot)message);
        }
        /// <summary>
        /// A StopTime tag that appears more than once leaves the last value in place. Tags other
        /// than 1 and 127 are passed over.
        /// </summary>
        public static void DeserializeFields_Static(Brivabex.Protocol.Battle.SkillCoolingDownSnapshot message, ProtoSharp.ProtoReader reader) {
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
                        // A zero-length tag 127 block is ignored. A non-empty block gets its own
                        // reader bounded to that slice, so the base fields cannot read past it
                        // into the outer message.
                        if (baseBuffer.Length > 0) {
                            Brivabex.Protocol.Battle.SkillSnapshot_Serializer.DeserializeFields_Static(message, new ProtoSharp.ProtoReader(baseBuffer.Buffer, baseBuffer.Start, baseBuffer.Length));
                        }
                        break;
                    }
                }
            }

            // Raised after the loop so the check sees the whole message; a message carrying only
            // the base block fails here.
            if (!StopTime_flag) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.SkillCoolingDownSnapshot), 1, "StopTime");
            }
        }
        public static Brivabex.Protocol.Battle.SkillCoolingDownSnapshot Deserialize_Static(byte[] buffer, int start, int length) {
            // Zero-length input is reported as StopTime missing, because StopTime is the only
            // required field.
            if (buffer == null || buffer.Length == 0 || (length == 0)) {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.SkillCoolingDownSnapshot), 1, "StopTime");
            }
            if (start < 0 || start >= buffer.Length) {
                throw new System.ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length) {
                throw new System.ArgumentOutOfRangeException("length");
            }
            var message = new Brivabex.Protocol.Battle.SkillCoolingDownSnapshot();
            var reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        public Brivabex.Protocol.Battle.SkillCoolingDownSnapshot Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer becomes Deserialize_Static(null, 0, 0), so it ends in the same
        /// missing-field exception as an empty one.
        /// </summary>
        public Brivabex.Protocol.Battle.SkillCoolingDownSnapshot Deserialize(byte[] buffer) {
            return (buffer == null) ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length);
        }
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer) {
            return (buffer == null) ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length);
        }
        public static readonly Brivabex.Protocol.Battle.SkillCoolingDownSnapshot_Serializer Instance = new Brivabex.Protocol.Battle.SkillCoolingDownSnapshot_Serializer();
        public static readonly System.Guid MetaId_Static = new System.Guid("137f1fa3-0001-340b-8b01-6c80c593aa07");
        /// <summary>
        /// MetaData and ReferenceMetaProviders return these null values as they are.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
    }
}
