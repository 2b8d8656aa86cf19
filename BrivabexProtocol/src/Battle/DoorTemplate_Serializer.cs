/*
 * Turns DoorTemplate messages into bytes and back. Serialize_Static nests the base block produced
 * by SceneElementTemplate_Serializer under tag 0x7f. It then writes Direction as an integer enum
 * under tag 1 and three unsigned varints under tags 3 to 5. TriggerSize follows as a float under
 * tag 6. Tag 2 is neither written nor read. Deserialize_Static validates the range and delegates
 * to DeserializeFields_Static, which restores each field by tag and returns the nested block to
 * the base serializer for the same object. The five own fields are all required.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;
using Brivabex.Protocol;
using Brivabex.Protocol.Battle;

namespace Brivabex.Protocol.Battle {
    public class DoorTemplate_Serializer : IProtoSerializer<DoorTemplate>, IProtoSerializer, IProtoMetaProvider {
        /// <summary>
        /// One instance is enough, since the class has no instance state.
        /// </summary>
        public readonly static DoorTemplate_Serializer Instance = new DoorTemplate_Serializer();
        public readonly static Guid MetaId_Static = new Guid("b428f09a-09ec-3bba-91d1-9b4c6ebcb155");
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
        /// Null is rejected with ArgumentNullException. The fields are written in ascending tag
        /// order after the base block.
        /// </summary>
        public static byte[] Serialize_Static(DoorTemplate message) {
            if (message == null) { throw new System.ArgumentNullException("message"); }
            
            var writer = new ProtoWriter();
            #pragma warning disable 162
            writer.WriteBytes(0x7f, SceneElementTemplate_Serializer.Serialize_Static(message));
            // The enum is written through its int value, so a value with no named member is still
            // encoded without complaint.
            writer.WriteInt32(1, (int)message.@Direction, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(3, message.@OpenDuration, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(4, message.@LockDuration, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(5, message.@MaxTriggerAngle, ProtoFieldEncoding.Varint);
            writer.WriteFloat(6, message.@TriggerSize);
            #pragma warning restore 162
            
            
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message) {
            return Serialize_Static((DoorTemplate)message);
        }
        public byte[] Serialize(DoorTemplate message) {
            return Serialize_Static(message);
        }
        /// <summary>
        /// Non-DoorTemplate objects fail the cast with InvalidCastException before the writer is
        /// created.
        /// </summary>
        byte[] IProtoSerializer.Serialize(object message) {
            return Serialize_Static((DoorTemplate)message);
        }
        
        
        
        
        
        
        /// <summary>
        /// Starts with all five flags false. A repeated tag overwrites the earlier value. Any tag
        /// not in the switch, including 2, is skipped.
        /// </summary>
        public static void DeserializeFields_Static(DoorTemplate message, ProtoReader reader) {
            bool foundDirection = false;
            bool foundOpenDuration = false;
            bool foundLockDuration = false;
            bool foundMaxTriggerAngle = false;
            bool foundTriggerSize = false;
            foreach (var field in reader) {
                switch (field.Tag) {
                    case 1: {
                        // A cast to an enum does not check the value, so any integer read here is
                        // stored, even one matching no Door.Direction member.
                        message.@Direction = (Door.Direction)field.ToInt32(ProtoFieldEncoding.Varint);
                        foundDirection = true;
                        break;
                    }
                    case 3: {
                        message.@OpenDuration = field.ToUInt32(ProtoFieldEncoding.Varint);
                        foundOpenDuration = true;
                        break;
                    }
                    case 4: {
                        message.@LockDuration = field.ToUInt32(ProtoFieldEncoding.Varint);
                        foundLockDuration = true;
                        break;
                    }
                    case 5: {
                        message.@MaxTriggerAngle = field.ToUInt32(ProtoFieldEncoding.Varint);
                        foundMaxTriggerAngle = true;
                        break;
                    }
                    case 6: {
                        message.@TriggerSize = field.ToFloat();
                        foundTriggerSize = true;
                        break;
                    }
                    // A sub-reader is limited to the nested range and fills the same DoorTemplate.
                    // A zero-length block does not call the base deserializer.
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
            // The first missing field in tag order is the one reported. Example: input lacking
            // LockDuration and TriggerSize throws for tag 4 only.
            if (!foundDirection) {
                throw new ProtoMissingRequiredFieldException(typeof(DoorTemplate), 1, "Direction");
            }
            if (!foundOpenDuration) {
                throw new ProtoMissingRequiredFieldException(typeof(DoorTemplate), 3, "OpenDuration");
            }
            if (!foundLockDuration) {
                throw new ProtoMissingRequiredFieldException(typeof(DoorTemplate), 4, "LockDuration");
            }
            if (!foundMaxTriggerAngle) {
                throw new ProtoMissingRequiredFieldException(typeof(DoorTemplate), 5, "MaxTriggerAngle");
            }
            if (!foundTriggerSize) {
                throw new ProtoMissingRequiredFieldException(typeof(DoorTemplate), 6, "TriggerSize");
            }

            
            
            #pragma warning restore 162
            
            
            
            
            
            
            
            
            
        }
        /// <summary>
        /// An empty or null buffer, or a zero length, reports a missing Direction, the lowest
        /// required tag. A start outside the buffer, or a range ending past it, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static DoorTemplate Deserialize_Static(byte[] buffer, int start, int length) {
            if (buffer == null || buffer.Length == 0 || length == 0) {
                throw new ProtoMissingRequiredFieldException(typeof(DoorTemplate), 1, "Direction");
            }
            if (start < 0 || (buffer != null && start >= buffer.Length)) {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || (buffer != null && start + length > buffer.Length)) {
                throw new ArgumentOutOfRangeException("length");
            }
            var message = new DoorTemplate();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        public DoorTemplate Deserialize(byte[] buffer, int start, int length) {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// Null becomes the zero-length call, so it ends in ProtoMissingRequiredFieldException for
        /// Direction.
        /// </summary>
        public DoorTemplate Deserialize(byte[] buffer) {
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
        /// Matches the typed overload and returns the decoded DoorTemplate as object.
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
