/*
 * Encodes and decodes CheeseSpawnerTemplate messages. SceneElementTemplate_Serializer turns the
 * message's base fields into a byte block, stored under tag 0x7f. Six own fields follow under tags
 * 1 to 6: three unsigned counts or durations as varints, two floats and one bool. Decoding runs
 * through Deserialize_Static, which checks the bounds and calls DeserializeFields_Static on a new
 * message. That method routes each tag to its property and sends the nested block back through the
 * base serializer into the same object. All six own fields are required, so an encoding that lacks
 * any of them is rejected after reading.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;
using Brivabex.Protocol;
using Brivabex.Protocol.Battle;

namespace Brivabex.Protocol.Battle {
    public class CheeseSpawnerTemplate_Serializer : IProtoSerializer<CheeseSpawnerTemplate>, IProtoSerializer, IProtoMetaProvider {
        /// <summary>
        /// A single shared instance serves every caller; its instance members only forward to the
        /// static methods, so sharing it needs no coordination.
        /// </summary>
        public readonly static CheeseSpawnerTemplate_Serializer Instance = new CheeseSpawnerTemplate_Serializer();
        public readonly static Guid MetaId_Static = new Guid("a187292c-0e63-3732-adc6-5943bdccddf1");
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
        /// Rejects null up front. Each write reads a property directly, so the message should not
        /// change while this method runs, or the output may mix old and new values.
        /// </summary>
        public static byte[] Serialize_Static(CheeseSpawnerTemplate message) {
            if (message == null) { throw new System.ArgumentNullException("message"); }
            
            var writer = new ProtoWriter();
            #pragma warning disable 162
            writer.WriteBytes(0x7f, SceneElementTemplate_Serializer.Serialize_Static(message));
            // Varint keeps small counts short: MaxCheeses of 5 takes one byte, while 200 needs
            // eight bits and so spills into a second byte.
            writer.WriteUInt32(1, message.@MaxCheeses, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(2, message.@AutoSpawnDuration, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(3, message.@ManualSpawnDuration, ProtoFieldEncoding.Varint);
            // Floats are written as-is, with no range check, so negative or non-finite values pass
            // through unchanged on both encode and decode.
            writer.WriteFloat(4, message.@ManualSpawnAccelerationFactor);
            writer.WriteFloat(5, message.@ManualSpawnRadius);
            writer.WriteBool(6, message.@EnableManualSpawn);
            #pragma warning restore 162
            
            
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static((CheeseSpawnerTemplate)message);
        }
        public byte[] Serialize(CheeseSpawnerTemplate message) {
            return Serialize_Static(message);
        }
        /// <summary>
        /// The explicit interface form casts the object; a wrong type throws InvalidCastException,
        /// and null reaches the ArgumentNullException above.
        /// </summary>
        byte[] IProtoSerializer.Serialize(object message) {
            return Serialize_Static((CheeseSpawnerTemplate)message);
        }
        
        
        
        
        
        
        /// <summary>
        /// Each found flag records that its tag appeared at least once. A repeated tag overwrites
        /// the earlier value but leaves the flag true. Unknown tags fall through the switch and are
        /// ignored, so newer encodings with extra fields still decode.
        /// </summary>
        public static void DeserializeFields_Static(CheeseSpawnerTemplate message, ProtoReader reader) {
            bool foundMaxCheeses = false;
            bool foundAutoSpawnDuration = false;
            bool foundManualSpawnDuration = false;
            bool foundManualSpawnAccelerationFactor = false;
            bool foundManualSpawnRadius = false;
            bool foundEnableManualSpawn = false;
            foreach (var field in reader) {
                switch (field.Tag) {
                    case 1: {
                        message.@MaxCheeses = field.ToUInt32(ProtoFieldEncoding.Varint);
                        foundMaxCheeses = true;
                        break;
                    }
                    case 2: {
                        message.@AutoSpawnDuration = field.ToUInt32(ProtoFieldEncoding.Varint);
                        foundAutoSpawnDuration = true;
                        break;
                    }
                    case 3: {
                        message.@ManualSpawnDuration = field.ToUInt32(ProtoFieldEncoding.Varint);
                        foundManualSpawnDuration = true;
                        break;
                    }
                    case 4: {
                        message.@ManualSpawnAccelerationFactor = field.ToFloat();
                        foundManualSpawnAccelerationFactor = true;
                        break;
                    }
                    case 5: {
                        message.@ManualSpawnRadius = field.ToFloat();
                        foundManualSpawnRadius = true;
                        break;
                    }
                    case 6: {
                        message.@EnableManualSpawn = field.ToBool();
                        foundEnableManualSpawn = true;
                        break;
                    }
                    // The nested bytes are decoded into this same message, not into a separate
                    // base object. A zero-length block is skipped, so the base deserializer is not
                    // called for it.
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
            // The checks run in tag order and only the first missing field is reported. For
            // example, input lacking tags 2 and 5 throws for AutoSpawnDuration alone.
            if (!foundMaxCheeses) {
                throw new ProtoMissingRequiredFieldException(typeof(CheeseSpawnerTemplate), 1, "MaxCheeses");
            }
            if (!foundAutoSpawnDuration) {
                throw new ProtoMissingRequiredFieldException(typeof(CheeseSpawnerTemplate), 2, "AutoSpawnDuration");
            }
            if (!foundManualSpawnDuration) {
                throw new ProtoMissingRequiredFieldException(typeof(CheeseSpawnerTemplate), 3, "ManualSpawnDuration");
            }
            if (!foundManualSpawnAccelerationFactor) {
                throw new ProtoMissingRequiredFieldException(typeof(CheeseSpawnerTemplate), 4, "ManualSpawnAccelerationFactor");
            }
            if (!foundManualSpawnRadius) {
                throw new ProtoMissingRequiredFieldException(typeof(CheeseSpawnerTemplate), 5, "ManualSpawnRadius");
            }
            if (!foundEnableManualSpawn) {
                throw new ProtoMissingRequiredFieldException(typeof(CheeseSpawnerTemplate), 6, "EnableManualSpawn");
            }

            
            
            #pragma warning restore 162
            
            
            
            
            
            
            
            
            
        }
        /// <summary>
        /// Empty or null input is treated as lacking MaxCheeses, the lowest required tag, because
        /// no field could be present. The start check requires an index inside the buffer, and
        /// start + length must not pass its end.
        /// </summary>
        public static CheeseSpawnerTemplate Deserialize_Static(byte[] buffer, int start, int length) {
            if (buffer == null || buffer.Length == 0 || length == 0) {
                throw new ProtoMissingRequiredFieldException(typeof(CheeseSpawnerTemplate), 1, "MaxCheeses");
            }
            if (start < 0 || (buffer != null && start >= buffer.Length)) {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || (buffer != null && start + length > buffer.Length)) {
                throw new ArgumentOutOfRangeException("length");
            }
            var message = new CheeseSpawnerTemplate();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        public CheeseSpawnerTemplate Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer is turned into the empty case, so the caller gets the missing-field
        /// exception for MaxCheeses.
        /// </summary>
        public CheeseSpawnerTemplate Deserialize(byte[] buffer) {
            if (buffer != null) {
                return Deserialize_Static(buffer, 0, buffer.Length);
            } else {
                return Deserialize_Static(null, 0, 0);
            }
        }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// Mirrors the typed overload above and returns the decoded message as object.
        /// </summary>
        object IProtoSerializer.Deserialize(byte[] buffer) {
            if (buffer != null) {
                return Deserialize_Static(buffer, 0, buffer.Length);
            } else {
                return Deserialize_Static(null, 0, 0);
            }
        }
    }
    
}
