/*
 * Converts KeywordFilter.Data, a list of nodes, to and from bytes. Each entry of Nodes is
 * serialized by KeywordFilter_NodeData_Serializer and written as its own nested byte field under
 * tag 1. Reading collects every tag 1 field back into a new array in input order. All public and
 * interface members forward to Serialize_Static or Deserialize_Static.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoSharp;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Utils
{
    public class KeywordFilter_Data_Serializer : IProtoSerializer<KeywordFilter.Data>
    {

        public static readonly KeywordFilter_Data_Serializer Instance = new KeywordFilter_Data_Serializer();

        public static readonly Guid MetaId_Static = new Guid("f36a5f46-968e-3096-8461-a544c37a6f52");

        public Guid MetaId { get { return MetaId_Static; } }

        public static readonly Byte[] MetaData_Static = null;

        public byte[] MetaData { get { return MetaData_Static; } }

        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static Byte[] Serialize_Static(KeywordFilter.Data message)
        {
            if(message == null)
            {
                throw new ArgumentNullException("message");
            }
            var writer = new ProtoWriter();
            // A null Nodes writes no fields at all, while a null entry inside it stops
            // serialization with ProtoNullValueException.
            if(message.Nodes != null)
            {
                foreach(var item in message.Nodes)
                {
                    if(item == null)
                    {
                        throw new ProtoNullValueException();
                    }
                    writer.WriteBytes(1, KeywordFilter_NodeData_Serializer.Serialize_Static(item));
                }
            }
            return writer.ToBytesBuffer();
        }

        public static Byte[] SerializeObject_Static(Object message)
        {
            return Serialize_Static((KeywordFilter.Data)message);
        }

		public Byte[] Serialize(KeywordFilter.Data message)
        {
            return Serialize_Static(message);
        }

        Byte[] IProtoSerializer.Serialize(Object message)
        {
            return Serialize_Static((KeywordFilter.Data)message);
        }

        public static void DeserializeFields_Static(KeywordFilter.Data message, ProtoReader reader)
        {
            // Nodes are gathered in a list because their count is unknown until the reader is
            // exhausted; other tags are skipped.
            ICollection<KeywordFilter.NodeData> _nodes = new List<KeywordFilter.NodeData>();
            foreach(var fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 1:
                        {
                            var item = fieldReader.ToBytesRef();
                            // Each nested node is decoded on the spot, so one node with no bytes,
                            // or with a missing Id or End, makes the whole Data fail.
                            _nodes.Add(KeywordFilter_NodeData_Serializer.Deserialize_Static(item.Buffer, item.Start, item.Length));
                            break;
                        }
                }
            }	
            // Assigned even when no tag 1 was present, giving an empty array rather than null; it
            // replaces anything the message held before.
            message.Nodes = _nodes.ToArray();
        }

        public static KeywordFilter.Data Deserialize_Static(Byte[] buffer, Int32 start, Int32 length)
        {
            // Unlike the nested types, empty input is not an error. It returns a new Data without
            // reading, so Nodes keeps whatever the constructor gives it, not the empty array that
            // non-empty input with no nodes yields.
            if(buffer == null || buffer.Length == 0 || length == 0)
            {
                return new KeywordFilter.Data();
            }
            // The range is checked only for non-empty input. For example, start 10 on a 10-byte
            // buffer throws for start, since the last readable index is 9.
            if(start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if(length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            var message = new KeywordFilter.Data();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public static Object DeserializeObject_Static(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public KeywordFilter.Data Deserialize(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Null is passed on as length 0 and so also yields an empty Data.
        /// </summary>
        public KeywordFilter.Data Deserialize(Byte[] buffer)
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
