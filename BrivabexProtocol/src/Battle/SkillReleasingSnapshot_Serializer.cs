/*
 * Serializes a SkillReleasingSnapshot with ProtoSharp, placing the SkillSnapshot base data from
 * SkillSnapshot_Serializer under tag 127 and an optional StopTime under tag 1. Unlike its sibling
 * snapshots it has no required fields. A StopTime with no value is left out on write and stays
 * unset on read, and empty input produces a fresh, empty message instead of an exception. Reading
 * fills one new object, and tag 127 goes back through the base serializer.
 */
using System;

namespace Brivabex.Protocol.Battle
{
    public class SkillReleasingSnapshot_Serializer : ProtoSharp.IProtoSerializer<Brivabex.Protocol.Battle.SkillReleasingSnapshot>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider {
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
        public static byte[] Serialize_Static(Brivabex.Protocol.Battle.SkillReleasingSnapshot message) {
            if (message == null) {
                throw new System.ArgumentNullException("message");
            }
            // The base block is written first and unconditionally; StopTime follows only when it
            // has a value.
            ProtoSharp.ProtoWriter w0 = new ProtoSharp.ProtoWriter();
            // write for field SkillSnapshot_Serializer.Serialize_Static(message)
            w0.WriteBytes(127, Brivabex.Protocol.Battle.SkillSnapshot_Serializer.Serialize_Static(message));
            // write for field message.StopTime
            if ((object)message.StopTime != null) {
                w0.WriteUInt32(1, (System.UInt32)message.StopTime, ProtoSharp.ProtoFieldEncoding.Varint);
            }
            return w0.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static((Brivabex.Protocol.Battle.SkillReleasingSnapshot)message);
        }
        public byte[] Serialize(Brivabex.Protocol.Battle.SkillReleasingSnapshot message) {
            return Serialize_Static(message);
        }
        byte[] ProtoSharp.IProtoSerializer.Serialize(object message) {
            return Serialize_Static((Brivabex.Protocol.Battle.SkillReleasingSnapshot)message);
        }
        /// <summary>
        /// With no flags and no checks after the loop, any subset of tags is accepted. A repeated
        /// tag 1 leaves the last value, and tags not listed are skipped.
        /// </summary>
        public static void DeserializeFields_Static(Brivabex.Protocol.Battle.SkillReleasingSnapshot message, ProtoSharp.ProtoReader reader) {
            foreach (ProtoSharp.ProtoFieldReader fieldReader in reader) {
                switch (fieldReader.Tag) {
                case 1: {
                        message.StopTime = (System.UInt32?)fieldReader.ToUInt32(ProtoSharp.ProtoFieldEncoding.Varint);
                        break;
                    }
                case 127: {
                        var baseBuffer = fieldReader.ToBytesRef();
                        // An empty tag 127 block leaves the base properties as constructed.
                        // Otherwise the block is decoded from its own slice into this same
                        // message.
                        if (baseBuffer.Length > 0) {
                            Brivabex.Protocol.Battle.SkillSnapshot_Serializer.DeserializeFields_Static(message, new ProtoSharp.ProtoReader(baseBuffer.Buffer, baseBuffer.Start, baseBuffer.Length));
                        }
                        break;
                    }
                }
            }
        }
        public static Brivabex.Protocol.Battle.SkillReleasingSnapshot Deserialize_Static(byte[] buffer, int start, int length) {
            // Null, empty or zero-length input yields a new message with StopTime unset rather
            // than an error, since no field is required. A buffer of 5 bytes with start 0 and
            // length 0 lands here too.
            if (buffer == null || buffer.Length == 0 || (length == 0)) {
                return new Brivabex.Protocol.Battle.SkillReleasingSnapshot();
            }
            // Range rules still apply to non-empty input; for example, start 3 with length 4 in a
            // 6-byte buffer fails the length check because 3 + 4 = 7 > 6.
            if (start < 0 || start >= buffer.Length) {
                throw new System.ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length) {
                throw new System.ArgumentOutOfRangeException("length");
            }
            var message = new Brivabex.Protocol.Battle.SkillReleasingSnapshot();
            var reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        public Brivabex.Protocol.Battle.SkillReleasingSnapshot Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        public Brivabex.Protocol.Battle.SkillReleasingSnapshot Deserialize(byte[] buffer) {
            // A null buffer reaches the empty-input path above and returns an empty message.
            return (buffer == null) ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length);
        }
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer) {
            return (buffer == null) ? Deserialize_Static(null, 0, 0) : Deserialize_Static(buffer, 0, buffer.Length);
        }
        /// <summary>
        /// Shared instance; every instance member forwards to the static methods.
        /// </summary>
        public static readonly Brivabex.Protocol.Battle.SkillReleasingSnapshot_Serializer Instance = new Brivabex.Protocol.Battle.SkillReleasingSnapshot_Serializer();
        public static readonly System.Guid MetaId_Static = new System.Guid("0a022df9-b8da-3a06-98b7-2cf58721cb20");
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
    }
}
