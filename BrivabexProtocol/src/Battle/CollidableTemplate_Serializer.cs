/*
 * Converts CollidableTemplate messages to and from a tagged binary form through ProtoSharp's
 * ProtoWriter and ProtoReader. Serialize_Static writes each of the six optional collider
 * properties under tags 1 to 6, but only when the property has a value, and the other Serialize
 * members just cast or forward to it. Deserialize_Static checks the buffer range, creates a new
 * message and passes a reader over that range to DeserializeFields_Static, which assigns
 * properties by tag. The class holds only readonly statics, so calls share no mutable state.
 */
using System;

namespace Brivabex.Protocol.Battle
{
    public class CollidableTemplate_Serializer : ProtoSharp.IProtoSerializer<CollidableTemplate>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// The class keeps no mutable state, so this single instance can serve every caller through
        /// either serializer interface.
        /// </summary>
        public static readonly CollidableTemplate_Serializer Instance = new CollidableTemplate_Serializer();
        public static readonly System.Guid MetaId_Static = new System.Guid("4ef84b3c-3e92-3e04-ac10-649e6ff64dab");
        public System.Guid MetaId { get { return MetaId_Static; } }
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
        
        public static byte[] Serialize_Static(Brivabex.Protocol.Battle.CollidableTemplate message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            
            var stream = new ProtoSharp.ProtoWriter();
            // No tag is written for an unset property, so after a round trip the reader leaves
            // that property unset as well.
            if (message.ColliderLayerId.HasValue)
            {
                // The CollisionLayer enum is cast to int and written with Fixed encoding. Case 1
                // in DeserializeFields_Static must read it with the same Fixed encoding and cast
                // it back, or the value will not round-trip.
                stream.WriteInt32(1, (int)message.ColliderLayerId.Value, ProtoSharp.ProtoFieldEncoding.Fixed);
            }
            if (message.ColliderOffsetX.HasValue)
            {
                stream.WriteFloat(2, message.ColliderOffsetX.Value);
            }
            if (message.ColliderOffsetY.HasValue)
            {
                stream.WriteFloat(3, message.ColliderOffsetY.Value);
            }
            if (message.CircleColliderRadius.HasValue)
            {
                stream.WriteFloat(4, message.CircleColliderRadius.Value);
            }
            if (message.BoxColliderSizeX.HasValue)
            {
                stream.WriteFloat(5, message.BoxColliderSizeX.Value);
            }
            if (message.BoxColliderSizeY.HasValue)
            {
                stream.WriteFloat(6, message.BoxColliderSizeY.Value);
            }
            
            
            return stream.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Battle.CollidableTemplate)message);
        }
        public byte[] Serialize(Brivabex.Protocol.Battle.CollidableTemplate message)
        {
            return Serialize_Static(message);
        }
        byte[] ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((Brivabex.Protocol.Battle.CollidableTemplate)message);
        }
        
        public static void DeserializeFields_Static(Brivabex.Protocol.Battle.CollidableTemplate message, ProtoSharp.ProtoReader reader)
        {
            // Fields are applied in the order they appear in the buffer. A repeated tag overwrites
            // the earlier value, and any tag outside 1 to 6 matches no case and is ignored, so a
            // buffer with extra tags still decodes.
            foreach (var field in reader)
            {
                switch (field.Tag)
                {
                    case 1:
                        // An integer that matches no CollisionLayer member is still stored,
                        // because a C# enum cast does not check the range.
                        message.ColliderLayerId = (Brivabex.Protocol.Battle.Physics.CollisionLayer)field.ToInt32(ProtoSharp.ProtoFieldEncoding.Fixed);
                        break;
                    
                    case 2:
                        message.ColliderOffsetX = field.ToFloat();
                        break;
                    
                    case 3:
                        message.ColliderOffsetY = field.ToFloat();
                        break;
                    
                    case 4:
                        message.CircleColliderRadius = field.ToFloat();
                        break;
                    
                    case 5:
                        message.BoxColliderSizeX = field.ToFloat();
                        break;
                    
                    case 6:
                        message.BoxColliderSizeY = field.ToFloat();
                        break;
                }
            }
            
        }
        
        /// <summary>
        /// Returns a template with every property unset when the buffer is null or empty or length
        /// is zero, and this check runs before start is validated. Otherwise start must lie inside
        /// the buffer and start + length must not pass its end. For example, with a buffer of 10
        /// bytes and start 4, a length of 6 is accepted and a length of 7 throws for length.
        /// </summary>
        public static Brivabex.Protocol.Battle.CollidableTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            // early exit if we're empty
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                return new CollidableTemplate();
            }
            
            // validate start
            if (start < 0 || start >= buffer.Length)
            {
                throw new System.ArgumentOutOfRangeException("start");
            }
            // validate length
            if (length < 0 || start + length > buffer.Length)
            {
                throw new System.ArgumentOutOfRangeException("length");
            }
            
            var message = new CollidableTemplate();
            
            var stream = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, stream);
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public CollidableTemplate Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        /// <summary>
        /// A null buffer goes to the empty case, because reading buffer.Length on null would throw.
        /// </summary>
        public CollidableTemplate Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}
