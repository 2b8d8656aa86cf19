/*
 * Encodes and decodes KeywordFilter.NodeData.Pair, which holds a character and a node id, as two
 * varint fields under tags 1 and 2. It has no nested messages; KeywordFilter_NodeData_Serializer
 * calls Serialize_Static and Deserialize_Static for each entry of a node's Children. The other
 * members are thin wrappers over those two static methods, and the class keeps no state between
 * calls.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Utils
{
    public class KeywordFilter_NodeData_Pair_Serializer : IProtoSerializer<KeywordFilter.NodeData.Pair>
    {

        public static readonly KeywordFilter_NodeData_Pair_Serializer Instance = new KeywordFilter_NodeData_Pair_Serializer();

        public static readonly Guid MetaId_Static = new Guid("57a004af-ff2a-3207-b31b-0c98f7724ad1");

        public Guid MetaId { get { return MetaId_Static; } }

        public static readonly Byte[] MetaData_Static = null;

        public byte[] MetaData { get { return MetaData_Static; } }

        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static Byte[] Serialize_Static(KeywordFilter.NodeData.Pair message)
        {
            if(message == null)
            {
                throw new ArgumentNullException("message");
            }
            var writer = new ProtoWriter();
            // The Char goes out as its Int32 code, so 'A' is written as 65 and read back by
            // casting 65 to Char.
            writer.WriteInt32(1, (Int32)message.Character, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(2, message.NodeId, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }

        public static Byte[] SerializeObject_Static(Object message)
        {
            return Serialize_Static((KeywordFilter.NodeData.Pair)message);
        }

		public Byte[] Serialize(KeywordFilter.NodeData.Pair message)
        {
            return Serialize_Static(message);
        }

        /// <summary>
        /// Casting an object that is not a Pair throws InvalidCastException before any bytes are
        /// written.
        /// </summary>
        Byte[] IProtoSerializer.Serialize(Object message)
        {
            return Serialize_Static((KeywordFilter.NodeData.Pair)message);
        }

        public static void DeserializeFields_Static(KeywordFilter.NodeData.Pair message, ProtoReader reader)
        {
            // Both fields are required. Unknown tags are ignored, and a repeated tag keeps the
            // last value read.
            Boolean _character = false;
            Boolean _nodeId = false;
            foreach(var fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 1:
                        {
                            // Every character code fits in an Int32, so values written by
                            // Serialize_Static round-trip exactly.
                            message.Character = (Char)fieldReader.ToInt32(ProtoFieldEncoding.Varint);
                            _character = true;
                            break;
                        }
                    case 2:
                        {
                            message.NodeId = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
                            _nodeId = true;
                            break;
                        }
                }
            }	
            // These checks run after the loop, so a Pair whose bytes hold only tag 2 fails on
            // Character even though NodeId was already set.
            if(!_character)
            {
                throw new ProtoMissingRequiredFieldException(typeof(KeywordFilter.NodeData.Pair), 1, "Character");
            }
            if(!_nodeId)
            {
                throw new ProtoMissingRequiredFieldException(typeof(KeywordFilter.NodeData.Pair), 2, "NodeId");
            }
        }

        public static KeywordFilter.NodeData.Pair Deserialize_Static(Byte[] buffer, Int32 start, Int32 length)
        {
            // Empty bytes mean neither field is present and are reported as a missing Character,
            // field 1. This check comes before the start and length checks.
            if(buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(KeywordFilter.NodeData.Pair), 1, "Character");
            }
            if(start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            // start + length may end exactly at buffer.Length: start 2 with length 8 on a 10-byte
            // buffer is accepted, but length 9 is not.
            if(length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            var message = new KeywordFilter.NodeData.Pair();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public static Object DeserializeObject_Static(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public KeywordFilter.NodeData.Pair Deserialize(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer takes the empty-input path and throws the missing Character exception
        /// instead of ArgumentNullException.
        /// </summary>
        public KeywordFilter.NodeData.Pair Deserialize(Byte[] buffer)
        {
            if(buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        Object IProtoSerializer.Deserialize(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        Object IProtoSerializer.Deserialize(Byte[] buffer)
        {
            if(buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

    }
}
