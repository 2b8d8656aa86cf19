/*
 * Converts CharacterSpawnerTemplate objects to and from ProtoSharp byte buffers. Serialize_Static
 * first nests the output of SceneElementTemplate_Serializer for the same object under tag 127. It
 * then writes SpawnRadius at tag 1 and GetSpawnPositionRetryCount at tag 2 in fixed encoding.
 * Deserialize_Static checks the buffer range, creates an empty message and lets
 * DeserializeFields_Static fill it, handing tag 127 back to SceneElementTemplate_Serializer so
 * that both serializers fill one object. The typed, object-typed and interface overloads all lead
 * into these two static methods.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Battle
{
    public class CharacterSpawnerTemplate_Serializer : IProtoSerializer<CharacterSpawnerTemplate>, IProtoMetaProvider
    {
        /// <summary>
        /// One shared instance; the class keeps no per-instance state, so every caller can use this
        /// object.
        /// </summary>
        public readonly static CharacterSpawnerTemplate_Serializer Instance = new CharacterSpawnerTemplate_Serializer();
        public readonly static Guid MetaId_Static = new Guid("9f200a62-fb10-3fd6-89fb-49d0de853998");
        /// <summary>
        /// The meta members only return the static fields below, so IProtoMetaProvider consumers
        /// get this fixed id and null for both MetaData and ReferenceMetaProviders.
        /// </summary>
        public Guid MetaId { get { return MetaId_Static; } }
        public readonly static byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public readonly static IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(CharacterSpawnerTemplate message)
        {
            if (message == null)
            {
                throw new System.ArgumentNullException("message");
            }
            
            ProtoWriter writer = new ProtoWriter();
            // The message itself goes to the scene element serializer, and its result travels as
            // one nested byte block under tag 127 instead of being mixed with tags 1 and 2.
            writer.WriteBytes(127, SceneElementTemplate_Serializer.Serialize_Static(message));
            writer.WriteFloat(1, message.SpawnRadius);
            // The reader decodes tag 2 with the same fixed encoding, so the writer and reader must
            // be changed together.
            writer.WriteUInt32(2, message.GetSpawnPositionRetryCount, ProtoFieldEncoding.Fixed);
            
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            // The explicit cast throws InvalidCastException for an object of another type; a null
            // reference passes the cast and then hits the ArgumentNullException check.
            return Serialize_Static((CharacterSpawnerTemplate)message);
        }
        public byte[] Serialize(CharacterSpawnerTemplate message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((CharacterSpawnerTemplate)message);

        }

        /// <summary>
        /// Fills an existing message in place, so fields may arrive in any order. Unknown tags
        /// match no case and are ignored, and a repeated tag leaves its last value. Tags 1 and 2
        /// are tracked only to enforce that each appeared at least once; after the loop a missing
        /// SpawnRadius is reported before a missing retry count.
        /// </summary>
        public static void DeserializeFields_Static(CharacterSpawnerTemplate message, ProtoReader reader)
        {
            bool foundSpawnRadius = false;
            bool foundGetSpawnPositionRetryCount = false;

            foreach (ProtoFieldReader fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 1:
                        message.SpawnRadius = fieldReader.ToFloat();
                        foundSpawnRadius = true;
                        break;
                    case 2:
                        message.GetSpawnPositionRetryCount = fieldReader.ToUInt32(ProtoFieldEncoding.Fixed);
                        foundGetSpawnPositionRetryCount = true;
                        break;
                    case 127:
                        {
                            ProtoBufferRef SceneElementTemplateFieldRef = fieldReader.ToBytesRef();
                            // An empty block at tag 127 is skipped, leaving the scene element
                            // fields as the message already had them.
                            if (SceneElementTemplateFieldRef.Length > 0)
                            {
                                // The sub-reader covers only the nested slice, so the scene
                                // element serializer sees its own tags and never the outer tags 1
                                // and 2.
                                var SceneElementTemplateReader = new ProtoReader(SceneElementTemplateFieldRef.Buffer, SceneElementTemplateFieldRef.Start, SceneElementTemplateFieldRef.Length);
                                SceneElementTemplate_Serializer.DeserializeFields_Static(message, SceneElementTemplateReader);
                            }
                            
                            break;
                        }
                        
                }
            }
            
            if (!foundSpawnRadius)
            {
                throw new ProtoMissingRequiredFieldException(typeof(CharacterSpawnerTemplate), 1, "SpawnRadius");
            }
            
            if (!foundGetSpawnPositionRetryCount)
            {
                throw new ProtoMissingRequiredFieldException(typeof(CharacterSpawnerTemplate), 2, "GetSpawnPositionRetryCount");
            }
            
        }
        
        /// <summary>
        /// Empty input (null buffer, zero-length buffer or length 0) is reported as a missing
        /// SpawnRadius rather than as an argument error. Range example: with a 10-byte buffer,
        /// start 4 and length 6 pass; length 7 fails because 4 + 7 &gt; 10; and start 10 fails the
        /// start check.
        /// </summary>
        public static CharacterSpawnerTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(CharacterSpawnerTemplate), 1, "SpawnRadius");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }

            CharacterSpawnerTemplate message = new CharacterSpawnerTemplate();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            
            DeserializeFields_Static(message, reader);
            
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return (CharacterSpawnerTemplate)Deserialize_Static(buffer, start, length);
        }
        public CharacterSpawnerTemplate Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public CharacterSpawnerTemplate Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                // A null buffer takes the empty-input path, so it raises
                // ProtoMissingRequiredFieldException, not ArgumentNullException.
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
