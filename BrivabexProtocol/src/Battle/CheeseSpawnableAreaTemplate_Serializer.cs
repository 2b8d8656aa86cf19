/*
 * Converts CheeseSpawnableAreaTemplate messages to and from a tagged binary format.
 * Serialize_Static has SceneElementTemplate_Serializer encode the same message and nests those
 * bytes under tag 0x7f. It then writes Radius under tag 1 and GetSpawnPositionRetryCount under tag
 * 2. Deserialize_Static checks the bounds, creates an empty message and passes a reader to
 * DeserializeFields_Static. That method fills the fields by tag and hands the nested block back to
 * SceneElementTemplate_Serializer for the same object. All other Serialize and Deserialize members
 * forward to these two static methods.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;
using Brivabex.Protocol;
using Brivabex.Protocol.Battle;

namespace Brivabex.Protocol.Battle {
    public class CheeseSpawnableAreaTemplate_Serializer : IProtoSerializer<CheeseSpawnableAreaTemplate>, IProtoSerializer, IProtoMetaProvider {
        /// <summary>
        /// One shared object is enough, because the class keeps no per-instance state and every
        /// instance member forwards to a static one.
        /// </summary>
        public readonly static CheeseSpawnableAreaTemplate_Serializer Instance = new CheeseSpawnableAreaTemplate_Serializer();
        public readonly static Guid MetaId_Static = new Guid("453f8ece-b848-3cb5-9d74-6113c71754e4");
        public Guid MetaId {
            get {
                return MetaId_Static;
            }
        }
        public readonly static byte[] MetaData_Static;
        public byte[] MetaData {
            get {
                return MetaData_Static;
            }
        }
        public readonly static IProtoMetaProvider[] ReferenceMetaProviders_Static;
        public IProtoMetaProvider[] ReferenceMetaProviders {
            get {
                return ReferenceMetaProviders_Static;
            }
        }
        /// <summary>
        /// A null message throws ArgumentNullException instead of producing an empty buffer. The
        /// base block is written first, but the decoder dispatches on tags, so it does not rely on
        /// that order.
        /// </summary>
        public static byte[] Serialize_Static(CheeseSpawnableAreaTemplate message) {
            if (message == null) { throw new System.ArgumentNullException("message"); }
            
            var writer = new ProtoWriter();
            #pragma warning disable 162
            writer.WriteBytes(0x7f, SceneElementTemplate_Serializer.Serialize_Static(message));
            writer.WriteFloat(1, message.@Radius);
            // Varint encoding sizes the value by magnitude: a retry count of 3 takes one byte,
            // while 300 needs nine bits and so takes two bytes of seven bits each.
            writer.WriteUInt32(2, message.@GetSpawnPositionRetryCount, ProtoFieldEncoding.Varint);
            #pragma warning restore 162
            
            
            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// For untyped callers; an object of another type fails the cast with InvalidCastException
        /// before any writing starts.
        /// </summary>
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static((CheeseSpawnableAreaTemplate)message);
        }
        public byte[] Serialize(CheeseSpawnableAreaTemplate message) {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message) {
            return Serialize_Static((CheeseSpawnableAreaTemplate)message);
        }
        
        
        
        
        
        
        /// <summary>
        /// Fills a message the caller already created. If a tag appears twice, the later value
        /// wins. Tags not listed in the switch are skipped without error.
        /// </summary>
        public static void DeserializeFields_Static(CheeseSpawnableAreaTemplate message, ProtoReader reader) {
            bool foundRadius = false;
            bool foundGetSpawnPositionRetryCount = false;
            foreach (var field in reader) {
                switch (field.Tag) {
                    case 1: {
                        message.@Radius = field.ToFloat();
                        foundRadius = true;
                        break;
                    }
                    case 2: {
                        message.@GetSpawnPositionRetryCount = field.ToUInt32(ProtoFieldEncoding.Varint);
                        foundGetSpawnPositionRetryCount = true;
                        break;
                    }
                    // A sub-reader covers only the nested byte range, so the base fields cannot
                    // read past their block. An empty block never calls the base deserializer.
                    case 0x7f: {
                        var value = field.ToBytesRef();
                        if (value.Length > 0) {
                            var subreader = new ProtoReader(value.Buffer, value.Start, value.Length);
                            SceneElementTemplate_Serializer.DeserializeFields_Static(message, subreader);
                        }
                        break;
                    }
                }
            }
            // The checks run only after all input is consumed, so field order does not matter.
            // Input that holds only the base block still throws here for Radius.
            if (!foundRadius) {
                throw new ProtoMissingRequiredFieldException(typeof(CheeseSpawnableAreaTemplate), 1, "Radius");
            }
            if (!foundGetSpawnPositionRetryCount) {
                throw new ProtoMissingRequiredFieldException(typeof(CheeseSpawnableAreaTemplate), 2, "GetSpawnPositionRetryCount");
            }

            
            
            #pragma warning restore 162
            
            
            
            
            
            
            
            
            
        }
        /// <summary>
        /// A null or empty buffer, or a zero length, is reported as a missing Radius rather than as
        /// an argument error. Example: with a 10-byte buffer, start 4 and length 7 give 11 &gt; 10,
        /// which throws for length. Start 10 with length 0 hits the first check instead.
        /// </summary>
        public static CheeseSpawnableAreaTemplate Deserialize_Static(byte[] buffer, int start, int length) {
            if (buffer == null || buffer.Length == 0 || length == 0) {
                throw new ProtoMissingRequiredFieldException(typeof(CheeseSpawnableAreaTemplate), 1, "Radius");
            }
            if (start < 0 || (buffer != null && start >= buffer.Length)) {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || (buffer != null && start + length > buffer.Length)) {
                throw new ArgumentOutOfRangeException("length");
            }
            var message = new CheeseSpawnableAreaTemplate();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        public CheeseSpawnableAreaTemplate Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer becomes Deserialize_Static(null, 0, 0), so it ends in
        /// ProtoMissingRequiredFieldException, not ArgumentNullException.
        /// </summary>
        public CheeseSpawnableAreaTemplate Deserialize(byte[] buffer) {
            if (buffer != null) {
                return Deserialize_Static(buffer, 0, buffer.Length);
            } else {
                return Deserialize_Static(null, 0, 0);
            }
        }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer) {
            if (buffer != null) {
                return Deserialize_Static(buffer, 0, buffer.Length);
            } else {
                return Deserialize_Static(null, 0, 0);
            }
        }
    }
    
}
