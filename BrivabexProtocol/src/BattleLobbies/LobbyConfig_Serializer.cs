/*
 * Converts LobbyConfig to and from ProtoSharp tagged bytes. Serialize_Static writes the room list
 * under tag 1 as a bytes value produced by LobbyRoomTemplateList_Serializer, then five uint32
 * settings under tags 2 to 6. Deserialize_Static checks the buffer window, creates a new
 * LobbyConfig and passes a reader to DeserializeFields_Static, which fills fields by tag and then
 * requires that all six tags appeared. The instance, object-typed and interface members all
 * forward to these two static methods, so a change there affects every entry point.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;


namespace Brivabex.Protocol.BattleLobbies
{
    public class LobbyConfig_Serializer : ProtoSharp.IProtoSerializer<LobbyConfig>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// Shared instance; the class has no instance fields, so one object can serve all callers.
        /// </summary>
        public static readonly LobbyConfig_Serializer Instance = new LobbyConfig_Serializer();


        /// <summary>
        /// Fixed identifier returned through MetaId for IProtoMetaProvider.
        /// </summary>
        public static readonly System.Guid MetaId_Static = new System.Guid("4063b53b-1ef5-3b7d-aade-4c8662ba7c10");


        public System.Guid MetaId => MetaId_Static;


        /// <summary>
        /// No metadata bytes or referenced meta providers are supplied; both properties return
        /// null, so users of the inspection interface must handle null.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;


        public byte[] MetaData => MetaData_Static;


        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;


        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders => ReferenceMetaProviders_Static;


        /// <summary>
        /// Throws ArgumentNullException on a null message, and ProtoMissingRequiredFieldException
        /// on a null Rooms because tag 1 is required.
        /// </summary>
        public static byte[] Serialize_Static(LobbyConfig message)
        {
            if(message == null) throw new System.ArgumentNullException(nameof(message));

            var writer = new ProtoSharp.ProtoWriter();

            if(message.Rooms == null) throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(LobbyConfig), tag: 1, name: "Rooms");
            // The room list is serialized to its own byte array first and nested as the tag 1
            // value.
            writer.WriteBytes(tag: 1, value: LobbyRoomTemplateList_Serializer.Serialize_Static(message.Rooms) );

            // Tags 2 to 6 are written unconditionally here, and DeserializeFields_Static rejects
            // input lacking any of them.
            writer.WriteUInt32(tag: 2, value: message.GameResultExpirationMinutes);
            writer.WriteUInt32(tag: 3, value: message.ApplicationExpirationSeconds);
            writer.WriteUInt32(tag: 4, value: message.AISubstitutionIntervalSeconds);
            writer.WriteUInt32(tag: 5, value: message.CreateBattleRoomIntervalSeconds);
            writer.WriteUInt32(tag: 6, value: message.CreateBattleRoomTimeoutSeconds);

            return writer.ToBytesBuffer();
        }


        /// <summary>
        /// Object-typed entry point: any other type fails the cast with InvalidCastException, while
        /// null passes the cast and reaches the ArgumentNullException check.
        /// </summary>
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((LobbyConfig)message);
        }


        public byte[] Serialize(LobbyConfig message)
        {
            return Serialize_Static(message);
        }


        /// <summary>
        /// Explicit interface implementation, reachable through an IProtoSerializer reference; it
        /// forwards to Serialize_Static like the public overload.
        /// </summary>
        byte[] ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((LobbyConfig)message);
        }


        /// <summary>
        /// Fills an existing LobbyConfig from the reader; one flag per field records whether its
        /// tag was seen.
        /// </summary>
        public static void DeserializeFields_Static(LobbyConfig message, ProtoSharp.ProtoReader reader)
        {
            var rooms_ = false;
            var gameResultExpirationMinutes_ = false;
            var applicationExpirationSeconds_ = false;
            var aISubstitutionIntervalSeconds_ = false;
            var createBattleRoomIntervalSeconds_ = false;
            var createBattleRoomTimeoutSeconds_ = false;

            // Each iteration yields one field; tags outside 1 to 6 match no case and are ignored,
            // and a repeated tag overwrites the earlier value.
            foreach(var fieldReader in reader)
            {
                switch(fieldReader.Tag)
                {
                    case 1: // Rooms
                        ProtoBufferRef roomsRef_;
                        // The Rooms bytes are taken as a buffer, start and length triple and
                        // decoded by LobbyRoomTemplateList_Serializer.
                        roomsRef_ = fieldReader.ToBytesRef();
                        message.Rooms = LobbyRoomTemplateList_Serializer.Deserialize_Static(roomsRef_.Buffer, roomsRef_.Start, roomsRef_.Length);
                        rooms_ = true;
                        break;

                    case 2: // GameResultExpirationMinutes
                        message.GameResultExpirationMinutes = fieldReader.ToUInt32();
                        gameResultExpirationMinutes_ = true;
                        break;

                    case 3: // ApplicationExpirationSeconds
                        message.ApplicationExpirationSeconds = fieldReader.ToUInt32();
                        applicationExpirationSeconds_ = true;
                        break;

                    case 4: // AISubstitutionIntervalSeconds
                        message.AISubstitutionIntervalSeconds = fieldReader.ToUInt32();
                        aISubstitutionIntervalSeconds_ = true;
                        break;

                    case 5: // CreateBattleRoomIntervalSeconds
                        message.CreateBattleRoomIntervalSeconds = fieldReader.ToUInt32();
                        createBattleRoomIntervalSeconds_ = true;
                        break;

                    case 6: // CreateBattleRoomTimeoutSeconds
                        message.CreateBattleRoomTimeoutSeconds = fieldReader.ToUInt32();
                        createBattleRoomTimeoutSeconds_ = true;
                        break;
                }
            }

            // Required-field checks run after the loop, so fields may arrive in any order; the
            // first missing tag in the order 1 to 6 is the one reported, and fields read before
            // the throw stay set on the message.
            if(!rooms_)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(LobbyConfig), tag: 1, name: "Rooms");
            if(!gameResultExpirationMinutes_)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(LobbyConfig), tag: 2, name: "GameResultExpirationMinutes");
            if(!applicationExpirationSeconds_)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(LobbyConfig), tag: 3, name: "ApplicationExpirationSeconds");
            if(!aISubstitutionIntervalSeconds_)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(LobbyConfig), tag: 4, name: "AISubstitutionIntervalSeconds");
            if(!createBattleRoomIntervalSeconds_)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(LobbyConfig), tag: 5, name: "CreateBattleRoomIntervalSeconds");
            if(!createBattleRoomTimeoutSeconds_)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(LobbyConfig), tag: 6, name: "CreateBattleRoomTimeoutSeconds");
        }


        /// <summary>
        /// Empty input reports Rooms (tag 1) as missing rather than returning a message, consistent
        /// with every field being required; for example Deserialize(new byte[0]) throws
        /// ProtoMissingRequiredFieldException for tag 1. Zero length is caught before the range
        /// checks, so start is not validated in that case.
        /// </summary>
        public static LobbyConfig Deserialize_Static(byte[] buffer, int start, int length)
        {
            if(buffer == null || buffer.Length == 0 || length == 0)
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(LobbyConfig), tag: 1, name: "Rooms");

            // Start must index inside the buffer: a 10-byte buffer accepts start 0 to 9.
            if(start < 0 || start >= buffer.Length)
                throw new System.ArgumentOutOfRangeException(nameof(start));

            // The window must end within the buffer: with 10 bytes and start 4, length may be at
            // most 6.
            if(length < 0 || start + length > buffer.Length)
                throw new System.ArgumentOutOfRangeException(nameof(length));

            // A new message is created per call, so nothing is shared between deserializations.
            var message = new LobbyConfig();

            var reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);

            return message;
        }


        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }


        public LobbyConfig Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }


        /// <summary>
        /// A null buffer is routed through Deserialize_Static with length 0, so it ends in the
        /// missing-Rooms exception rather than ArgumentNullException.
        /// </summary>
        public LobbyConfig Deserialize(byte[] buffer)
        {
            if(buffer == null) return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }


        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }


        /// <summary>
        /// Same null handling as the public Deserialize(byte[]).
        /// </summary>
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
        {
            if(buffer == null) return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}
