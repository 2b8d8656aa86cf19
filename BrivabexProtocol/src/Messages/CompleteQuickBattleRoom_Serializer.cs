/*
 * Converts CompleteQuickBattleRoom messages to and from tagged protocol bytes. Serialize_Static
 * writes RoomId as tag 1 in UTF-8, GameResult as tag 2, RoomServiceId as a varint under tag 3, and
 * ReplayName as tag 4 when it is set. GameResult is first serialized by GameResult_Serializer and
 * then embedded as a bytes field. Deserialize_Static checks the buffer range, creates an empty
 * message and passes it to DeserializeFields_Static, which fills it tag by tag and then checks
 * that tags 1 to 3 were seen. Every other Serialize or Deserialize member, whether instance,
 * generic or object-typed, forwards to these two static methods.
 */
using System;
using Brivabex.Protocol.Battle;

namespace Brivabex.Protocol.Messages
{
    public class CompleteQuickBattleRoom_Serializer : ProtoSharp.IProtoSerializer<CompleteQuickBattleRoom>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// One shared instance is enough because every field of this class is static and readonly,
        /// so a call keeps no state between uses.
        /// </summary>
        public static readonly CompleteQuickBattleRoom_Serializer Instance = new CompleteQuickBattleRoom_Serializer();
        public static readonly Guid MetaId_Static = new Guid("b341ab37-9b7d-3f1d-a132-0c4125f4f494");
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        /// <summary>
        /// These instance properties return the static fields, so every instance reports the same
        /// meta identity, and MetaData and ReferenceMetaProviders are both null.
        /// </summary>
        public Guid MetaId { get { return MetaId_Static; } }
        public byte[] MetaData { get { return MetaData_Static; } }
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(CompleteQuickBattleRoom message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            
            ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
            // RoomId and GameResult are required: if either is null, the method throws and no
            // bytes are returned, and the exception names the missing tag.
            if (message.RoomId == null)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(CompleteQuickBattleRoom), 1, "RoomId");
            }
            writer.WriteString(1, message.RoomId, ProtoSharp.ProtoFieldEncoding.Utf8);
            if (message.GameResult == null)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(CompleteQuickBattleRoom), 2, "GameResult");
            }
            writer.WriteBytes(2, Brivabex.Protocol.Battle.GameResult_Serializer.Serialize_Static(message.GameResult));
            // Because RoomServiceId is a value type, it is always written, even when it is 0, so
            // the reader's required check on tag 3 passes for any output of this method.
            writer.WriteUInt32(3, message.RoomServiceId, ProtoSharp.ProtoFieldEncoding.Varint);
            // ReplayName is optional: when it is null, tag 4 is left out, and the reader then
            // keeps whatever value a new instance starts with.
            if (message.ReplayName != null)
            {
                writer.WriteString(4, message.ReplayName, ProtoSharp.ProtoFieldEncoding.Utf8);
            }
            return writer.ToBytesBuffer();
        }
        
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((CompleteQuickBattleRoom)message); }
        
        public byte[] Serialize(CompleteQuickBattleRoom message) { return Serialize_Static(message); }
        
        /// <summary>
        /// This is a direct cast, so an object of another type throws InvalidCastException, and a
        /// null object reaches the ArgumentNullException in Serialize_Static.
        /// </summary>
        byte[] ProtoSharp.IProtoSerializer.Serialize(object message) { return Serialize_Static((CompleteQuickBattleRoom)message); }
        
        #region Deserialize
        public static void DeserializeFields_Static(CompleteQuickBattleRoom message, ProtoSharp.ProtoReader reader)
        {
            bool hasField;
            hasField = false;
            bool hasField1;
            hasField1 = false;
            bool hasField2;
            hasField2 = false;
            // Tags not listed in the switch are skipped. If a tag appears more than once, each
            // occurrence overwrites the one before, so the last one wins.
            foreach (ProtoSharp.ProtoFieldReader fieldReader in reader)
            {
                switch(fieldReader.Tag)
                {
                    case 1:
                        message.RoomId = fieldReader.ToString(ProtoSharp.ProtoFieldEncoding.Utf8);
                        hasField = true;
                        break;
                    case 2:
                        // ToBytesRef gives the buffer, start and length of the nested bytes, and
                        // these are passed straight to GameResult_Serializer to build the
                        // GameResult object.
                        ProtoSharp.ProtoBufferRef _2_ref = fieldReader.ToBytesRef(); message.GameResult = Brivabex.Protocol.Battle.GameResult_Serializer.Deserialize_Static(_2_ref.Buffer, _2_ref.Start, _2_ref.Length);
                        hasField1 = true;
                        break;
                    case 3:
                        message.RoomServiceId = fieldReader.ToUInt32(ProtoSharp.ProtoFieldEncoding.Varint);
                        hasField2 = true;
                        break;
                    case 4:
                        message.ReplayName = fieldReader.ToString(ProtoSharp.ProtoFieldEncoding.Utf8);
                        break;
                }
            }
            // The required checks run only after every field has been read, so fields may arrive
            // in any order. When several are missing, the lowest missing tag is the one reported.
            if (!hasField)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(CompleteQuickBattleRoom), 1, "RoomId");
            }
            if (!hasField1)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(CompleteQuickBattleRoom), 2, "GameResult");
            }
            if (!hasField2)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(CompleteQuickBattleRoom), 3, "RoomServiceId");
            }
        }
        
        public static CompleteQuickBattleRoom Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input is reported as a missing RoomId, not as an argument error. A null
            // buffer, a zero-length buffer and a length of 0 all end here.
            if ((buffer == null || buffer.Length == 0) || length == 0)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(CompleteQuickBattleRoom), 1, "RoomId");
            }
            
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            
            // The whole range must fit inside the buffer. For a 10-byte buffer, start 4 with
            // length 7 gives 11 > 10 and throws, while start 4 with length 6 is accepted.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            
            CompleteQuickBattleRoom instance = new CompleteQuickBattleRoom();
            ProtoSharp.ProtoReader reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(instance, reader);
            return instance;
        }
        
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        
        public CompleteQuickBattleRoom Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        
        /// <summary>
        /// A null buffer is sent on with length 0, so it fails with the same missing-field
        /// exception as an empty buffer.
        /// </summary>
        public CompleteQuickBattleRoom Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
        
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        
        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
        #endregion
    }
}
