/*
 * Encodes and decodes KeywordFilter.NodeData: an unsigned Id under tag 1, a Boolean End under tag
 * 2 and, under tag 3, one nested byte field per Pair in Children, each produced and parsed by
 * KeywordFilter_NodeData_Pair_Serializer. KeywordFilter_Data_Serializer in turn calls these static
 * methods for every node it holds. Deserialize_Static validates the range and fills a new NodeData
 * through DeserializeFields_Static, and the remaining members forward to these paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoSharp;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Utils
{
    public class KeywordFilter_NodeData_Serializer : IProtoSerializer<KeywordFilter.NodeData>
    {

        public static readonly KeywordFilter_NodeData_Serializer Instance = new KeywordFilter_NodeData_Serializer();

        public static readonly Guid MetaId_Static = new Guid("52203df0-dac6-352b-b8e0-26211157b08c");

        public Guid MetaId { get { return MetaId_Static; } }

        public static readonly Byte[] MetaData_Static = null;

        public byte[] MetaData { get { return MetaData_Static; } }

        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static Byte[] Serialize_Static(KeywordFilter.NodeData message)
        {
            if(message == null)
            {
                throw new ArgumentNullException("message");
            }
            var writer = new ProtoWriter();
            // Id and End are always written, even when End is false, so a node produced here
            // always passes the required-field checks on read.
            writer.WriteUInt32(1, message.Id, ProtoFieldEncoding.Varint);
            writer.WriteBool(2, message.End);
            // A null Children writes no tag 3 and comes back as an empty array; a null entry
            // throws ProtoNullValueException.
            if(message.Children != null)
            {
                foreach(var item in message.Children)
                {
                    if(item == null)
                    {
                        throw new ProtoNullValueException();
                    }
                    writer.WriteBytes(3, KeywordFilter_NodeData_Pair_Serializer.Serialize_Static(item));
                }
            }
            return writer.ToBytesBuffer();
        }

        public static Byte[] SerializeObject_Static(Object message)
        {
            return Serialize_Static((KeywordFilter.NodeData)message);
        }

		public Byte[] Serialize(KeywordFilter.NodeData message)
        {
            return Serialize_Static(message);
        }

        Byte[] IProtoSerializer.Serialize(Object message)
        {
            return Serialize_Static((KeywordFilter.NodeData)message);
        }

        public static void DeserializeFields_Static(KeywordFilter.NodeData message, ProtoReader reader)
        {
            Boolean _id = false;
            Boolean _end = false;
            // Children are collected in order of appearance because tag 3 may occur any number of
            // times, including zero.
            ICollection<KeywordFilter.NodeData.Pair> _children = new List<KeywordFilter.NodeData.Pair>();
            foreach(var fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 1:
                        {
                            message.Id = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
                            _id = true;
                            break;
                        }
                    case 2:
                        {
                            message.End = fieldReader.ToBool();
                            _end = true;
                            break;
                        }
                    case 3:
                        {
                            var item = fieldReader.ToBytesRef();
                            // A child Pair that is empty or lacks a field throws here, aborting
                            // the whole node and, through KeywordFilter_Data_Serializer, the whole
                            // Data.
                            _children.Add(KeywordFilter_NodeData_Pair_Serializer.Deserialize_Static(item.Buffer, item.Start, item.Length));
                            break;
                        }
                }
            }	
            // Tags may arrive in any order because these checks wait until the reader is done; a
            // missing Id is reported before a missing End.
            if(!_id)
            {
                throw new ProtoMissingRequiredFieldException(typeof(KeywordFilter.NodeData), 1, "Id");
            }
            if(!_end)
            {
                throw new ProtoMissingRequiredFieldException(typeof(KeywordFilter.NodeData), 2, "End");
            }
            // Children is set only after both required fields are confirmed, so on failure it
            // keeps its previous value, while Id or End may already have been overwritten.
            message.Children = _children.ToArray();
        }

        public static KeywordFilter.NodeData Deserialize_Static(Byte[] buffer, Int32 start, Int32 length)
        {
            // Empty or null input throws a missing Id. This is why a Data holding a zero-length
            // node field fails instead of yielding a default node.
            if(buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(KeywordFilter.NodeData), 1, "Id");
            }
            if(start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            // A negative length is rejected here; a start at or past the end of the buffer was
            // already rejected above.
            if(length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            var message = new KeywordFilter.NodeData();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public static Object DeserializeObject_Static(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public KeywordFilter.NodeData Deserialize(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Null goes through the same empty-input path as a zero-length buffer.
        /// </summary>
        public KeywordFilter.NodeData Deserialize(Byte[] buffer)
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
