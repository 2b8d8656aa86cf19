/*
 * Converts BananaPeelTemplate messages to and from protobuf-style bytes and requires all six of
 * the message's own tags. Serialization first encodes the ItemTemplate view of the message through
 * ItemTemplate_Serializer and writes it as one byte field under tag 127, then writes tags 1 to 6.
 * Deserialization checks the slice bounds and walks the fields with a ProtoReader into one new
 * message. A non-empty tag-127 block is decoded straight into that same object through
 * ItemTemplate_Serializer. The instance and interface members only forward to the static methods,
 * so the shared Instance carries no state.
 */
using System;
using ProtoSharp;

namespace Brivabex.Protocol.Battle {
    /// <summary>
    /// Protobuf spec for a BananaPeelTemplate message
    /// </summary>
    public class BananaPeelTemplate_Serializer : IProtoSerializer<BananaPeelTemplate>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider {
        /// <summary>
        /// Shared instance; the class has no instance fields, so one object serves every caller.
        /// </summary>
        public static readonly BananaPeelTemplate_Serializer Instance = new BananaPeelTemplate_Serializer();

        /// <summary>
        /// Constant returned by MetaId; every instance reports this same value.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("46c6119e-1896-30e4-a507-a4d8491c45a8");
        public Guid MetaId {
            get {
                return MetaId_Static;
            }
        }

        /// <summary>
        /// Null, so MetaData reports no metadata bytes for this message.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData {
            get {
                return MetaData_Static;
            }
        }

        /// <summary>
        /// Null, so ReferenceMetaProviders reports no referenced providers.
        /// </summary>
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders {
            get {
                return ReferenceMetaProviders_Static;
            }
        }

        /// <summary>
        /// Writes the base block first and then tags 1 to 6 in order. A null message throws
        /// ArgumentNullException, and a null StunBuffTemplateId throws before any bytes are
        /// returned.
        /// </summary>
        public static byte[] Serialize_Static(BananaPeelTemplate message) {
            if (message == null) {
                throw new ArgumentNullException("message");
            }

            var writer = new ProtoWriter();
            // The ItemTemplate part becomes its own byte block, so the reader can hand that block
            // back whole to ItemTemplate_Serializer. Tag 127 keeps it apart from this message's
            // tags 1 to 6.
            writer.WriteBytes(127, ItemTemplate_Serializer.Serialize_Static((ItemTemplate) message));
            // UInt32 fields are written fixed-width, so the read side must use ToUInt32 with the
            // same Fixed encoding or the values decode wrong.
            writer.WriteUInt32(1, message.SkateDuration, ProtoFieldEncoding.Fixed);
            writer.WriteFloat(2, message.SkateSpeed);
            writer.WriteFloat(3, message.MinSkateAngle);
            writer.WriteFloat(4, message.MaxSkateAngle);

            // Required string: a null value aborts the whole call, and the partly filled writer is
            // dropped because nothing is returned.
            if (message.StunBuffTemplateId == null) {
                throw new ProtoMissingRequiredFieldException(typeof(BananaPeelTemplate), 5, "StunBuffTemplateId");
            }

            writer.WriteString(5, message.StunBuffTemplateId, ProtoFieldEncoding.Utf8);
            writer.WriteUInt32(6, message.StunBuffDuration, ProtoFieldEncoding.Fixed);

            return writer.ToBytesBuffer();
        }

        /// <summary>
        /// Untyped entry point. A non-BananaPeelTemplate argument fails the cast with
        /// InvalidCastException, while null passes the cast and then reaches the
        /// ArgumentNullException check.
        /// </summary>
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static((BananaPeelTemplate) message);
        }

        public byte[] Serialize(BananaPeelTemplate message) {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message) {
            return Serialize_Static((BananaPeelTemplate) message);
        }

        /// <summary>
        /// Fills a message the caller supplies, so the same method can decode a block nested inside
        /// another message. Each recognised tag sets its property and its flag. Tags not listed
        /// fall through the switch and are skipped, and a tag seen twice keeps its last value.
        /// </summary>
        public static void DeserializeFields_Static(BananaPeelTemplate message, ProtoReader reader) {
            var hasSkateDuration = false;
            var hasSkateSpeed = false;
            var hasMinSkateAngle = false;
            var hasMaxSkateAngle = false;
            var hasStunBuffTemplateId = false;
            var hasStunBuffDuration = false;

            foreach (var field in reader) {
                switch (field.Tag) {
                    case 1: {
                        message.SkateDuration = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasSkateDuration = true;
                        break;
                    }
                    case 2: {
                        message.SkateSpeed = field.ToFloat();
                        hasSkateSpeed = true;
                        break;
                    }
                    case 3: {
                        message.MinSkateAngle = field.ToFloat();
                        hasMinSkateAngle = true;
                        break;
                    }
                    case 4: {
                        message.MaxSkateAngle = field.ToFloat();
                        hasMaxSkateAngle = true;
                        break;
                    }
                    case 5: {
                        message.StunBuffTemplateId = field.ToString(ProtoFieldEncoding.Utf8);
                        hasStunBuffTemplateId = true;
                        break;
                    }
                    case 6: {
                        message.StunBuffDuration = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        hasStunBuffDuration = true;
                        break;
                    }
                    // The base block is optional: no flag tracks it, and an empty block is
                    // skipped, which leaves the ItemTemplate fields at whatever the new message
                    // holds.
                    case 127: {
                        var tmpRef = field.ToBytesRef();
                        if (tmpRef.Length > 0) {
                            // A sub-reader over only this field's slice of the same buffer decodes
                            // the ItemTemplate fields into this same message object rather than a
                            // separate one.
                            var frameReader = new ProtoReader(tmpRef.Buffer, tmpRef.Start, tmpRef.Length);
                            ItemTemplate_Serializer.DeserializeFields_Static(message, frameReader);
                        }

                        break;
                    }
                }
            }

            // Presence is checked only after all input is read, and in tag order, so the exception
            // names the lowest missing tag. For example, with tags 2 and 5 absent it reports 2,
            // SkateSpeed.
            if (!hasSkateDuration) {
                throw new ProtoMissingRequiredFieldException(typeof(BananaPeelTemplate), 1, "SkateDuration");
            }

            if (!hasSkateSpeed) {
                throw new ProtoMissingRequiredFieldException(typeof(BananaPeelTemplate), 2, "SkateSpeed");
            }

            if (!hasMinSkateAngle) {
                throw new ProtoMissingRequiredFieldException(typeof(BananaPeelTemplate), 3, "MinSkateAngle");
            }

            if (!hasMaxSkateAngle) {
                throw new ProtoMissingRequiredFieldException(typeof(BananaPeelTemplate), 4, "MaxSkateAngle");
            }

            if (!hasStunBuffTemplateId) {
                throw new ProtoMissingRequiredFieldException(typeof(BananaPeelTemplate), 5, "StunBuffTemplateId");
            }

            if (!hasStunBuffDuration) {
                throw new ProtoMissingRequiredFieldException(typeof(BananaPeelTemplate), 6, "StunBuffDuration");
            }
        }

        /// <summary>
        /// Validates the slice first and creates the message only afterwards, so bad arguments
        /// build no object.
        /// </summary>
        public static BananaPeelTemplate Deserialize_Static(byte[] buffer, int start, int length) {
            // Null or empty input is reported as a missing tag 1 rather than as an argument error.
            // This check runs before the range checks, so a negative start with length 0 also
            // lands here.
            if (buffer == null || buffer.Length == 0 || length == 0) {
                throw new ProtoMissingRequiredFieldException(typeof(BananaPeelTemplate), 1, "SkateDuration");
            }

            // start must index an existing byte; on a 10-byte buffer, start 10 is rejected.
            if (start < 0 || start >= buffer.Length) {
                throw new ArgumentOutOfRangeException("start");
            }

            // The slice must end inside the buffer. For example, start 3 and length 7 on 10 bytes
            // ends at 10 and passes, while length 8 ends at 11 and throws.
            if (length < 0 || start + length > buffer.Length) {
                throw new ArgumentOutOfRangeException("length");
            }

            var message = new BananaPeelTemplate();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }

        public BananaPeelTemplate Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer is routed through Deserialize_Static, so it raises the same missing-field
        /// exception as empty input instead of a NullReferenceException on buffer.Length.
        /// </summary>
        public BananaPeelTemplate Deserialize(byte[] buffer) {
            if (buffer == null) {
                return Deserialize_Static(null, 0, 0);
            }

            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Same null routing as the typed single-argument overload, with the result returned as
        /// object.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer) {
            if (buffer == null) {
                return Deserialize_Static(null, 0, 0);
            }

            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }

}
