/*
 * Converts ItemMomentumMotionStartedEvent messages to and from ProtoSharp byte buffers.
 * Serialize_Static writes Velocity under tag 1 as a nested buffer from Vector2DSerializer, and
 * Drag under tag 2 as a float. Deserialize_Static validates the slice bounds, creates a blank
 * message and hands it to DeserializeFields_Static, which fills the fields and then throws if
 * either one never arrived. The generic, object-typed and single-buffer overloads all delegate to
 * these statics. The shared Instance carries no state of its own.
 */
using Brivabex.Physics;
using Pelretix.Protocol.FixedMath;
using ProtoSharp;
using System;
namespace Brivabex.Protocol.Battle
{
    public class ItemMomentumMotionStartedEvent_Serializer : IProtoSerializer<ItemMomentumMotionStartedEvent>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// Returns the fixed MetaId_Static, the same value for every instance.
        /// </summary>
        public Guid MetaId
        {
            get
            {
                return MetaId_Static;
            }
        }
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
        /// The null check comes first, so a null message never reaches the writer. Each call then
        /// uses a fresh ProtoWriter.
        /// </summary>
        public static byte[] Serialize_Static(ItemMomentumMotionStartedEvent message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            ProtoWriter protoWriter = new ProtoWriter();
            protoWriter.WriteBytes(1, Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Serialize(message.Velocity));
            // Drag is written with WriteFloat and read back with ToFloat, so both directions use
            // the same float encoding.
            protoWriter.WriteFloat(2, message.Drag);
            return protoWriter.ToBytesBuffer();
        }
        /// <summary>
        /// A null argument survives the cast and triggers the ArgumentNullException in
        /// Serialize_Static. An object of the wrong type throws InvalidCastException at the cast.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return ItemMomentumMotionStartedEvent_Serializer.Serialize_Static((ItemMomentumMotionStartedEvent)message);
        }
        public byte[] Serialize(ItemMomentumMotionStartedEvent message)
        {
            return ItemMomentumMotionStartedEvent_Serializer.Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return ItemMomentumMotionStartedEvent_Serializer.Serialize_Static((ItemMomentumMotionStartedEvent)message);
        }
        public static void DeserializeFields_Static(ItemMomentumMotionStartedEvent message, ProtoReader reader)
        {
            // Tags other than 1 and 2 are ignored, and a repeated tag overwrites the earlier value.
            bool velocitySeen = false;
            // Both flags start false and are set only when their tag is decoded. The loop finishes
            // before they are tested.
            bool dragSeen = false;
            foreach (ProtoFieldReader current in reader)
            {
                switch (current.Tag)
                {
                    case 1:
                        {
                            // The nested vector bytes are located by buffer, start and length, and
                            // those bounds go directly to Vector2DSerializer.
                            ProtoBufferRef protoBufferRef = current.ToBytesRef();
                            message.Velocity = Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance.Deserialize(protoBufferRef.Buffer, protoBufferRef.Start, protoBufferRef.Length);
                            velocitySeen = true;
                            break;
                        }
                    case 2:
                        {
                            message.Drag = current.ToFloat();
                            dragSeen = true;
                            break;
                        }
                }
            }
            // Velocity is tested first, so a payload lacking both fields reports tag 1, not Drag.
            if (!velocitySeen)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ItemMomentumMotionStartedEvent), 1, "Velocity");
            }
            if (!dragSeen)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ItemMomentumMotionStartedEvent), 2, "Drag");
            }
        }
        public static ItemMomentumMotionStartedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            // A null buffer, an empty array or a zero length all mean no fields at all, so the
            // first required field, Velocity, is reported missing.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ItemMomentumMotionStartedEvent), 1, "Velocity");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            // The slice must end within the buffer. For an 8-byte buffer, start 3 with length 5
            // ends at 8 and passes, while length 6 ends at 9 and throws. Start 8 already fails the
            // start check.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            ProtoReader protoReader = new ProtoReader(buffer, start, length);
            ItemMomentumMotionStartedEvent message = new ItemMomentumMotionStartedEvent();
            ItemMomentumMotionStartedEvent_Serializer.DeserializeFields_Static(message, protoReader);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return ItemMomentumMotionStartedEvent_Serializer.Deserialize_Static(buffer, start, length);
        }
        public ItemMomentumMotionStartedEvent Deserialize(byte[] buffer, int start, int length)
        {
            return ItemMomentumMotionStartedEvent_Serializer.Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer is sent as (null, 0, 0), which throws ProtoMissingRequiredFieldException
        /// for Velocity.
        /// </summary>
        public ItemMomentumMotionStartedEvent Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return ItemMomentumMotionStartedEvent_Serializer.Deserialize_Static(null, 0, 0);
            }
            return ItemMomentumMotionStartedEvent_Serializer.Deserialize_Static(buffer, 0, buffer.Length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return ItemMomentumMotionStartedEvent_Serializer.Deserialize_Static(buffer, start, length);
        }
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return ItemMomentumMotionStartedEvent_Serializer.Deserialize_Static(null, 0, 0);
            }
            return ItemMomentumMotionStartedEvent_Serializer.Deserialize_Static(buffer, 0, buffer.Length);
        }
        /// <summary>
        /// Shared instance that needs no setup, because every method forwards to the static
        /// members.
        /// </summary>
        public static readonly ItemMomentumMotionStartedEvent_Serializer Instance = new ItemMomentumMotionStartedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("aa6d06a4-f4c6-376b-924a-3b6014d680ef");
        /// <summary>
        /// These are null, so MetaData and ReferenceMetaProviders return null to inspection
        /// callers.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
    }
}
