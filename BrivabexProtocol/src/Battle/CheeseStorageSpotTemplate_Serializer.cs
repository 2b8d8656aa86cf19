/*
 * Serializes and deserializes CheeseStorageSpotTemplate, whose only own field is the float
 * TriggerSize under tag 1. The message's base fields are encoded by
 * SceneElementTemplate_Serializer and nested under tag 0x7f, and they are decoded into the same
 * object. Deserialize_Static validates the buffer range, builds a new message and lets
 * DeserializeFields_Static fill it. TriggerSize is required, so any accepted input carries it.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;
using Brivabex.Protocol;
using Brivabex.Protocol.Battle;

namespace Brivabex.Protocol.Battle {
    public class CheeseStorageSpotTemplate_Serializer : IProtoSerializer<CheeseStorageSpotTemplate>, IProtoSerializer, IProtoMetaProvider {
        /// <summary>
        /// Shared stateless instance; its methods just forward to the static ones.
        /// </summary>
        public readonly static CheeseStorageSpotTemplate_Serializer Instance = new CheeseStorageSpotTemplate_Serializer();
        public readonly static Guid MetaId_Static = new Guid("9a22c5c4-075f-3930-b46d-1b4b2d2f2113");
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
        /// The message must not be null. The base block is emitted before TriggerSize, but decoding
        /// accepts either order because it switches on tags.
        /// </summary>
        public static byte[] Serialize_Static(CheeseStorageSpotTemplate message) {
            if (message == null) { throw new System.ArgumentNullException("message"); }
            
            var writer = new ProtoWriter();
            #pragma warning disable 162
            writer.WriteBytes(0x7f, SceneElementTemplate_Serializer.Serialize_Static(message));
            writer.WriteFloat(1, message.@TriggerSize);
            #pragma warning restore 162
            
            
            return writer.ToBytesBuffer();
        }
        /// <summary>
        /// The cast throws InvalidCastException for any other type, so only this message type or
        /// null gets past it.
        /// </summary>
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static((CheeseStorageSpotTemplate)message);
        }
        public byte[] Serialize(CheeseStorageSpotTemplate message) {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message) {
            return Serialize_Static((CheeseStorageSpotTemplate)message);
        }
        
        
        
        
        
        
        /// <summary>
        /// A repeated tag 1 keeps the last float read. Tags other than 1 and 0x7f are ignored, so
        /// extra fields do not cause a failure.
        /// </summary>
        public static void DeserializeFields_Static(CheeseStorageSpotTemplate message, ProtoReader reader) {
            bool foundTriggerSize = false;
            foreach (var field in reader) {
                switch (field.Tag) {
                    case 1: {
                        message.@TriggerSize = field.ToFloat();
                        foundTriggerSize = true;
                        break;
                    }
                    // Only the nested byte range is exposed to the sub-reader. An empty block
                    // leaves the base fields as the constructor set them.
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
            // Raised after the loop, so input with only the base block, or only unknown tags,
            // fails here.
            if (!foundTriggerSize) {
                throw new ProtoMissingRequiredFieldException(typeof(CheeseStorageSpotTemplate), 1, "TriggerSize");
            }

            
            
            #pragma warning restore 162
            
            
            
            
            
            
            
            
            
        }
        /// <summary>
        /// Null, empty or zero-length input fails as a missing TriggerSize. Example: a 6-byte
        /// buffer with start 2 and length 5 gives 7 &gt; 6 and throws for length.
        /// </summary>
        public static CheeseStorageSpotTemplate Deserialize_Static(byte[] buffer, int start, int length) {
            if (buffer == null || buffer.Length == 0 || length == 0) {
                throw new ProtoMissingRequiredFieldException(typeof(CheeseStorageSpotTemplate), 1, "TriggerSize");
            }
            if (start < 0 || (buffer != null && start >= buffer.Length)) {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || (buffer != null && start + length > buffer.Length)) {
                throw new ArgumentOutOfRangeException("length");
            }
            var message = new CheeseStorageSpotTemplate();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        public CheeseStorageSpotTemplate Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// Null input is routed through the zero-length path, so it surfaces as a missing-field
        /// error.
        /// </summary>
        public CheeseStorageSpotTemplate Deserialize(byte[] buffer) {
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
