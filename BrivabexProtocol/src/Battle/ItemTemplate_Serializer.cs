/*
 * Converts ItemTemplate objects to and from ProtoSharp byte buffers. Serialize_Static writes
 * AssetPath at tag 2, ViewRadius at tag 3, the optional CircleCollider and BoxCollider as nested
 * blocks at tags 11 and 12, and Id at tag 1 last. It throws if either string is null.
 * DeserializeFields_Static accepts the tags in any order, rebuilds colliders through their own
 * serializers and afterwards requires AssetPath and Id. Every typed, object-typed and interface
 * entry point ends in Serialize_Static or Deserialize_Static.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;
using Brivabex.Protocol.Battle.Physics;

namespace Brivabex.Protocol.Battle
{
    public class ItemTemplate_Serializer : IProtoSerializer<ItemTemplate>, IProtoMetaProvider
    {
        /// <summary>
        /// One shared instance; the class holds no per-instance state.
        /// </summary>
        public readonly static ItemTemplate_Serializer Instance = new ItemTemplate_Serializer();
        public readonly static Guid MetaId_Static = new Guid("cb18f403-fc3e-3cba-ade1-994ed695ba75");
        /// <summary>
        /// MetaId is fixed for this type, while MetaData and ReferenceMetaProviders are null, and
        /// these properties pass those values straight through.
        /// </summary>
        public Guid MetaId { get { return MetaId_Static; } }
        public readonly static byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public readonly static IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(ItemTemplate message)
        {
            if (message == null)
            {
                throw new System.ArgumentNullException("message");
            }
            
            ProtoWriter writer = new ProtoWriter();
            // A null AssetPath aborts the call before any buffer is returned, so the partly built
            // writer is simply dropped.
            if (message.AssetPath == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ItemTemplate), 2, "AssetPath");
            }
            else
            {
                writer.WriteString(2, message.AssetPath, ProtoFieldEncoding.Utf8);
            }
            // ViewRadius is written unconditionally, so 0 still goes on the wire; on read, a
            // missing tag 3 leaves the value the new ItemTemplate started with.
            writer.WriteFloat(3, message.ViewRadius);
            // Colliders are optional: a null collider writes no tag, and on read an absent tag
            // leaves the property untouched. Both may be set at once, each under its own tag.
            if (message.CircleCollider != null)
            {
                writer.WriteBytes(11, CircleColliderTemplate_Serializer.Serialize_Static(message.CircleCollider));
            }
            if (message.BoxCollider != null)
            {
                writer.WriteBytes(12, BoxColliderTemplate_Serializer.Serialize_Static(message.BoxCollider));
            }
            // Id is checked only after the other fields are written, so a null Id still throws,
            // just later. The written tag order does not matter, because the reader matches fields
            // by tag.
            if (message.Id == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ItemTemplate), 1, "Id");
            }
            else
            {
                writer.WriteString(1, message.Id, ProtoFieldEncoding.Utf8);
            }
            
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((ItemTemplate)message);
        }
        public byte[] Serialize(ItemTemplate message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((ItemTemplate)message);

        }

        /// <summary>
        /// Fills the message in place; unknown tags are ignored and a repeated tag keeps its last
        /// value. Only AssetPath and Id are tracked, so an absent ViewRadius or collider is never
        /// an error. A buffer that lacks both required strings is reported as missing AssetPath,
        /// tag 2, since that check runs first.
        /// </summary>
        public static void DeserializeFields_Static(ItemTemplate message, ProtoReader reader)
        {
            bool foundAssetPath = false;
            bool foundId = false;

            foreach (ProtoFieldReader fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 2:
                        message.AssetPath = fieldReader.ToString(ProtoFieldEncoding.Utf8);
                        foundAssetPath = true;
                        break;
                    case 3:
                        message.ViewRadius = fieldReader.ToFloat();
                        break;
                    case 11:
                        {
                            ProtoBufferRef CircleColliderFieldRef = fieldReader.ToBytesRef();
                            // The nested slice is handed on as is, with no local length check, so
                            // the handling of an empty or malformed block is up to
                            // CircleColliderTemplate_Serializer.
                            var CircleColliderValue = CircleColliderTemplate_Serializer.Deserialize_Static(CircleColliderFieldRef.Buffer, CircleColliderFieldRef.Start, CircleColliderFieldRef.Length);
                            message.CircleCollider = CircleColliderValue;
                            break;
                        }
                        
                    case 12:
                        {
                            ProtoBufferRef BoxColliderFieldRef = fieldReader.ToBytesRef();
                            // The same rule applies to the box collider slice, which goes to
                            // BoxColliderTemplate_Serializer unchecked.
                            var BoxColliderValue = BoxColliderTemplate_Serializer.Deserialize_Static(BoxColliderFieldRef.Buffer, BoxColliderFieldRef.Start, BoxColliderFieldRef.Length);
                            message.BoxCollider = BoxColliderValue;
                            break;
                        }
                        
                    case 1:
                        message.Id = fieldReader.ToString(ProtoFieldEncoding.Utf8);
                        foundId = true;
                        break;
                        
                }
            }
            
            if (!foundAssetPath)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ItemTemplate), 2, "AssetPath");
            }
            
            if (!foundId)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ItemTemplate), 1, "Id");
            }
            
        }
        
        /// <summary>
        /// Empty input is reported as missing AssetPath. Otherwise start must lie inside the buffer
        /// and start + length must not pass its end; for example, with an 8-byte buffer, start 3
        /// and length 5 pass, and length 6 fails.
        /// </summary>
        public static ItemTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(ItemTemplate), 2, "AssetPath");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }

            ItemTemplate message = new ItemTemplate();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            
            DeserializeFields_Static(message, reader);
            
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return (ItemTemplate)Deserialize_Static(buffer, start, length);
        }
        public ItemTemplate Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public ItemTemplate Deserialize(byte[] buffer)
        {
            // A null buffer takes the empty-input path and so yields
            // ProtoMissingRequiredFieldException instead of ArgumentNullException.
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            else
            {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);

        }
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            else
            {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }

        }
        
    }

}
