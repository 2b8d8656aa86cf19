/*
 * Converts one LobbyRoomTemplate to and from ProtoSharp bytes: Id as int32 under tag 1, CatCount,
 * MouseCount and MaxRoomCount as uint32 under tags 2, 3 and 5, and AvailableScenes as one string
 * entry per scene under tag 4. Serialization writes tag 1 last, while deserialization matches by
 * tag, so field order on the wire does not matter. CatCount, MouseCount, MaxRoomCount and Id are
 * required, whereas scenes may be absent. The instance, object-typed and interface members forward
 * to the two static methods.
 */
using System;
using System.Linq;
using ProtoSharp;
using ProtoSharp.Inspection;


namespace Brivabex.Protocol.BattleLobbies
{
    public class LobbyRoomTemplate_Serializer : ProtoSharp.IProtoSerializer<LobbyRoomTemplate>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// Shared instance; the class keeps no per-instance state.
        /// </summary>
        public static readonly LobbyRoomTemplate_Serializer Instance = new LobbyRoomTemplate_Serializer();


        public static readonly System.Guid MetaId_Static = new System.Guid("84078a3d-b6e7-35c1-8ad3-7485186cd501");


        public System.Guid MetaId => MetaId_Static;


        /// <summary>
        /// Null metadata and reference providers, so inspection callers must handle null.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;


        public byte[] MetaData => MetaData_Static;


        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;


        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders => ReferenceMetaProviders_Static;


        public static byte[] Serialize_Static(LobbyRoomTemplate message)
        {
            // Throws ArgumentNullException on a null message before anything is written.
            if(message == null) throw new System.ArgumentNullException(nameof(message));

            var writer = new ProtoSharp.ProtoWriter();

            // The counts go first and Id (tag 1) is written last; readers match on tag, not
            // position.
            writer.WriteUInt32(tag: 2, value: message.CatCount);
            writer.WriteUInt32(tag: 3, value: message.MouseCount);

            // A null AvailableScenes writes no tag 4 entries.
            if(message.AvailableScenes != null)
            {
                foreach(var value in message.AvailableScenes)
                {
                    writer.WriteString(tag: 4, value: value);
                }
            }

            writer.WriteUInt32(tag: 5, value: message.MaxRoomCount);
            // The enum is widened to Int32 explicitly, so Small, Medium and Large go out as 0, 1
            // and 2.
            writer.WriteInt32(tag: 1, value: (System.Int32)message.Id);

            return writer.ToBytesBuffer();
        }


        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((LobbyRoomTemplate)message);
        }


        public byte[] Serialize(LobbyRoomTemplate message)
        {
            return Serialize_Static(message);
        }


        byte[] ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((LobbyRoomTemplate)message);
        }


        /// <summary>
        /// The four required fields each get a seen-flag, while repeated scenes accumulate in a
        /// list.
        /// </summary>
        public static void DeserializeFields_Static(LobbyRoomTemplate message, ProtoSharp.ProtoReader reader)
        {
            var catCount_ = false;
            var mouseCount_ = false;
            System.Collections.Generic.ICollection<System.String> availableScenes_ = new System.Collections.Generic.List<System.String>();
            var maxRoomCount_ = false;
            var id_ = false;

            foreach(var fieldReader in reader)
            {
                switch(fieldReader.Tag)
                {
                    case 2: // CatCount
                        message.CatCount = fieldReader.ToUInt32();
                        catCount_ = true;
                        break;

                    case 3: // MouseCount
                        message.MouseCount = fieldReader.ToUInt32();
                        mouseCount_ = true;
                        break;

                    case 4: // AvailableScenes
                        // Each tag 4 entry appends one scene, so order and duplicates are kept.
                        availableScenes_.Add(
                            fieldReader.ToString()
                        );
                        break;

                    case 5: // MaxRoomCount
                        message.MaxRoomCount = fieldReader.ToUInt32();
                        maxRoomCount_ = true;
                        break;

                    case 1: // Id
                        // The integer is cast to BattleRoomSize as is; for example 5 becomes
                        // (BattleRoomSize)5, which matches no named member, and no error is
                        // raised.
                        message.Id = (BattleRoomSize)fieldReader.ToInt32();
                        id_ = true;
                        break;
                }
            }

            // Checks run as CatCount, MouseCount, then the AvailableScenes assignment, then
            // MaxRoomCount and Id; a missing CatCount or MouseCount throws before AvailableScenes
            // is assigned, a missing MaxRoomCount or Id throws after it, and either way the
            // passed-in message is left partly filled.
            if(!catCount_)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(LobbyRoomTemplate), tag: 2, name: "CatCount");
            if(!mouseCount_)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(LobbyRoomTemplate), tag: 3, name: "MouseCount");

            // Scenes become an array even when no tag 4 was read, in which case it is empty.
            message.AvailableScenes = availableScenes_.ToArray();

            if(!maxRoomCount_)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(LobbyRoomTemplate), tag: 5, name: "MaxRoomCount");
            if(!id_)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(LobbyRoomTemplate), tag: 1, name: "Id");
        }


        /// <summary>
        /// Empty input is reported as missing CatCount (tag 2), the first required check in
        /// DeserializeFields_Static, and this runs before the start and length range checks.
        /// </summary>
        public static LobbyRoomTemplate Deserialize_Static(byte[] buffer, int start, int length)
        {
            if(buffer == null || buffer.Length == 0 || length == 0)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(LobbyRoomTemplate), tag: 2, name: "CatCount");

            // Start must lie within the buffer, for example 0 to 9 for 10 bytes.
            if(start < 0 || start >= buffer.Length)
                throw new System.ArgumentOutOfRangeException(nameof(start));

            // Start plus length must not pass the buffer end.
            if(length < 0 || start + length > buffer.Length)
                throw new System.ArgumentOutOfRangeException(nameof(length));

            // A new message is created per call, so nothing is shared between deserializations.
            var message = new LobbyRoomTemplate();

            var reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);

            return message;
        }


        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }


        public LobbyRoomTemplate Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }


        /// <summary>
        /// A null buffer ends in the missing-CatCount exception rather than ArgumentNullException.
        /// </summary>
        public LobbyRoomTemplate Deserialize(byte[] buffer)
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
