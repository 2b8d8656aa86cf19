/*
 * Converts ItemLinearMotionStartedEvent messages to and from ProtoSharp byte buffers. Writing goes
 * through Serialize_Static, which stores Velocity under tag 1 as a nested buffer built by
 * Vector2DSerializer, and StopTime under tag 2 as a UInt32. Reading goes through
 * Deserialize_Static, which checks the buffer bounds, creates an empty message and has
 * DeserializeFields_Static fill it. The instance and object-typed overloads only forward to these
 * static methods, and the class keeps no per-instance state, so the shared Instance can serve any
 * caller.
 */
using Brivabex.Physics;
using Pelretix.Protocol.FixedMath;
using ProtoSharp;
using System;
namespace Brivabex.Protocol.Battle
{
    public class ItemLinearMotionStartedEvent_Serializer : IProtoSerializer<ItemLinearMotionStartedEvent>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// Returns the fixed MetaId_Static value, so every instance reports the same id.
        /// </summary>
        public Guid MetaId
        {
            get
            {
                return MetaId_Static;
            }
        }
        /// <summary>
        /// Returns MetaData_Static, which is null, so callers of this property get null.
        /// </summary>
        public byte[] MetaData
        {
            get
            {
                return MetaData_Static;
            }
        }
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get
            {
                return ReferenceMetaProviders_Static;
            }
        }
        /// <summary>
        /// Each call builds its own ProtoWriter and writes the fields in tag order, 1 then 2.
        /// </summary>
        public static byte[] Serialize_Static(ItemLinearMotionStartedEvent message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            ProtoWriter protoWriter = new ProtoWriter();
            protoWriter.WriteBytes(1, Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Serialize(message.Velocity));
            protoWriter.WriteUInt32(2, message.StopTime, ProtoFieldEncoding.Default);
            return protoWriter.ToBytesBuffer();
        }
        /// <summary>
        /// A null argument passes through the cast and reaches the ArgumentNullException in
        /// Serialize_Static. An object of any other type fails the cast with InvalidCastException.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return ItemLinearMotionStartedEvent_Serializer.Serialize_Static((ItemLinearMotionStartedEvent)message);
        }
        public byte[] Serialize(ItemLinearMotionStartedEvent message)
        {
            return ItemLinearMotionStartedEvent_Serializer.Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return ItemLinearMotionStartedEvent_Serializer.Serialize_Static((ItemLinearMotionStartedEvent)message);
        }
        public static void DeserializeFields_Static(ItemLinearMotionStartedEvent message, ProtoReader reader)
        {
            // These flags record whether each required tag appeared. They are checked only after
            // the loop, so the fields may arrive in any order.
            bool velocitySeen = false;
            bool stopTimeSeen = false;
            foreach (ProtoFieldReader current in reader)
            {
                switch (current.Tag)
                {
                    case 1:
                        {
                            // Tag 1 is length-delimited. Its buffer, start and length are passed
                            // straight to Vector2DSerializer to decode the vector.
                            ProtoBufferRef protoBufferRef = current.ToBytesRef();
                            message.Velocity = Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Deserialize(protoBufferRef.Buffer, protoBufferRef.Start, protoBufferRef.Length);
                            velocitySeen = true;
                            break;
                        }
                    case 2:
                        {
                            message.StopTime = current.ToUInt32(ProtoFieldEncoding.Default);
                            stopTimeSeen = true;
                            break;
                        }
                }
            }
            // Velocity is checked before StopTime, so a payload missing both fields reports tag 1.
            if (!velocitySeen)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ItemLinearMotionStartedEvent), 1, "Velocity");
            }
            if (!stopTimeSeen)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ItemLinearMotionStartedEvent), 2, "StopTime");
            }
        }
        public static ItemLinearMotionStartedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            // An absent or empty payload cannot hold the required Velocity field, so it is
            // reported as that missing field rather than as an argument error.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ItemLinearMotionStartedEvent), 1, "Velocity");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            // The slice must end inside the buffer. With a 10-byte buffer and start 4, length 6 is
            // accepted (end 10), but length 7 throws (end 11).
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            ProtoReader protoReader = new ProtoReader(buffer, start, length);
            ItemLinearMotionStartedEvent message = new ItemLinearMotionStartedEvent();
            ItemLinearMotionStartedEvent_Serializer.DeserializeFields_Static(message, protoReader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return ItemLinearMotionStartedEvent_Serializer.Deserialize_Static(buffer, start, length);
        }
        public ItemLinearMotionStartedEvent Deserialize(byte[] buffer, int start, int length)
        {
            return ItemLinearMotionStartedEvent_Serializer.Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer is routed to Deserialize_Static with length 0, so it throws
        /// ProtoMissingRequiredFieldException for Velocity rather than dereferencing null.
        /// </summary>
        public ItemLinearMotionStartedEvent Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return ItemLinearMotionStartedEvent_Serializer.Deserialize_Static(null, 0, 0);
            }
            return ItemLinearMotionStartedEvent_Serializer.Deserialize_Static(buffer, 0, buffer.Length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return ItemLinearMotionStartedEvent_Serializer.Deserialize_Static(buffer, start, length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return ItemLinearMotionStartedEvent_Serializer.Deserialize_Static(null, 0, 0);
            }
            return ItemLinearMotionStartedEvent_Serializer.Deserialize_Static(buffer, 0, buffer.Length);
        }
        public static readonly ItemLinearMotionStartedEvent_Serializer Instance = new ItemLinearMotionStartedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("fc01c7da-27fe-3915-94a6-51c91a191a0e");
        /// <summary>
        /// Both metadata fields are null, so MetaData and ReferenceMetaProviders return null.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
    }
}
