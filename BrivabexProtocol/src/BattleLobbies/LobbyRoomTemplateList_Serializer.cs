/*
 * Converts LobbyRoomTemplateList, a repeated list of room templates, to and from ProtoSharp bytes.
 * Each template is serialized by LobbyRoomTemplate_Serializer and written as its own tag 1 entry;
 * deserializing collects the tag 1 entries in read order and stores them as an array. Unlike
 * LobbyConfig, nothing is required: a null Rooms writes no entries, and null or empty input
 * returns a newly constructed message without reading. The instance, object-typed and interface
 * members forward to the two static methods.
 */
using System;
using System.Linq;
using ProtoSharp;
using ProtoSharp.Inspection;


namespace Brivabex.Protocol.BattleLobbies
{
    public class LobbyRoomTemplateList_Serializer : ProtoSharp.IProtoSerializer<LobbyRoomTemplateList>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// Shared instance; the class keeps no per-instance state.
        /// </summary>
        public static readonly LobbyRoomTemplateList_Serializer Instance = new LobbyRoomTemplateList_Serializer();


        public static readonly System.Guid MetaId_Static = new System.Guid("15553531-f4c9-38c2-ac00-d84a81a7a3ea");


        public System.Guid MetaId => MetaId_Static;


        /// <summary>
        /// Null metadata and reference providers, so inspection callers must handle null.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;


        public byte[] MetaData => MetaData_Static;


        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;


        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders => ReferenceMetaProviders_Static;


        /// <summary>
        /// A null Rooms writes no entries, producing the same bytes as an empty collection.
        /// </summary>
        public static byte[] Serialize_Static(LobbyRoomTemplateList message)
        {
            if(message == null) throw new System.ArgumentNullException(nameof(message));

            var writer = new ProtoSharp.ProtoWriter();

            if(message.Rooms != null)
            {
                foreach(var value in message.Rooms)
                {
                    // A null element throws ProtoNullValueException, and the partly filled writer
                    // is dropped along with it.
                    if(value == null) throw new ProtoSharp.ProtoNullValueException();
                    // Each element becomes a separate tag 1 entry holding that template's own
                    // serialized bytes, so entries follow the collection's enumeration order.
                    writer.WriteBytes(tag: 1, value: LobbyRoomTemplate_Serializer.Serialize_Static(value) );
                }
            }

            return writer.ToBytesBuffer();
        }


        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((LobbyRoomTemplateList)message);
        }


        public byte[] Serialize(LobbyRoomTemplateList message)
        {
            return Serialize_Static(message);
        }


        byte[] ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((LobbyRoomTemplateList)message);
        }


        /// <summary>
        /// Collects tag 1 entries into a list and assigns Rooms once at the end, replacing any
        /// earlier value; with no tag 1 entries Rooms becomes an empty array, not null.
        /// </summary>
        public static void DeserializeFields_Static(LobbyRoomTemplateList message, ProtoSharp.ProtoReader reader)
        {
            System.Collections.Generic.ICollection<LobbyRoomTemplate> rooms_ = new System.Collections.Generic.List<Brivabex.Protocol.BattleLobbies.LobbyRoomTemplate>();

            foreach(var fieldReader in reader)
            {
                switch(fieldReader.Tag)
                {
                    case 1: // Rooms
                        ProtoBufferRef roomsRef_;
                        roomsRef_ = fieldReader.ToBytesRef();
                        // Entries are appended in read order, so a list written as [A, B] comes
                        // back as [A, B].
                        rooms_.Add(
                            LobbyRoomTemplate_Serializer.Deserialize_Static(roomsRef_.Buffer, roomsRef_.Start, roomsRef_.Length)
                        );
                        break;
                }
            }

            // ToArray here is the System.Linq extension, since rooms_ is typed as ICollection.
            message.Rooms = rooms_.ToArray();
        }


        /// <summary>
        /// Null buffer, zero-length buffer or zero length returns a new message without calling
        /// DeserializeFields_Static, so Rooms keeps whatever the constructor gives it instead of
        /// becoming an empty array.
        /// </summary>
        public static LobbyRoomTemplateList Deserialize_Static(byte[] buffer, int start, int length)
        {
            if(buffer == null || buffer.Length == 0 || length == 0)
                return new LobbyRoomTemplateList();

            // Start must lie within the buffer, for example 0 to 9 for 10 bytes.
            if(start < 0 || start >= buffer.Length)
                throw new System.ArgumentOutOfRangeException(nameof(start));

            // Start plus length must not pass the buffer end.
            if(length < 0 || start + length > buffer.Length)
                throw new System.ArgumentOutOfRangeException(nameof(length));

            var message = new LobbyRoomTemplateList();

            var reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);

            return message;
        }


        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }


        public LobbyRoomTemplateList Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }


        /// <summary>
        /// A null buffer is routed as length 0 and therefore returns a new message instead of
        /// throwing.
        /// </summary>
        public LobbyRoomTemplateList Deserialize(byte[] buffer)
        {
            if(buffer == null) return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }


        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }


        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
        {
            if(buffer == null) return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}
