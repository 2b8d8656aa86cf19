/*
 * Converts QuickBattleRoomCompletedEvent, an Event subtype, to and from tagged protocol bytes.
 * Event_Serializer encodes the inherited fields, which go under tag 127. After them, the method
 * writes R under tag 1, an optional RoomId under tag 2, an optional nested GameResult under tag 3,
 * and ExpireTime as a zigzag varint under tag 4. DeserializeFields_Static reverses this, sending
 * tag 127 back through Event_Serializer into the same instance. R is the only field it requires.
 * Every public and interface overload ends in Serialize_Static or Deserialize_Static.
 */
using System;
using Brivabex.Protocol.EventSourcing;
using Brivabex.Protocol.Battle;

namespace Brivabex.Protocol.Messages
{
    public class QuickBattleRoomCompletedEvent_Serializer : ProtoSharp.IProtoSerializer<QuickBattleRoomCompletedEvent>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// This shared instance is enough for all callers, because the serializer keeps no state
        /// beyond static readonly fields.
        /// </summary>
        public static readonly QuickBattleRoomCompletedEvent_Serializer Instance = new QuickBattleRoomCompletedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("1c4b739e-2e39-3bb7-9ce7-20f717aac30d");
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public Guid MetaId { get { return MetaId_Static; } }
        public byte[] MetaData { get { return MetaData_Static; } }
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(QuickBattleRoomCompletedEvent message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            
            ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
            #region derive from parent
            // The inherited fields are nested as one bytes field, so Event_Serializer and this
            // type can number their tags independently.
            writer.WriteBytes(127, Event_Serializer.Serialize_Static(message));
            #endregion
            writer.WriteInt32(1, (Int32)message.R, ProtoSharp.ProtoFieldEncoding.Varint);
            // RoomId is optional in this event, unlike in CompleteQuickBattleRoom. A null RoomId
            // simply omits tag 2.
            if (message.RoomId != null)
            {
                writer.WriteString(2, message.RoomId, ProtoSharp.ProtoFieldEncoding.Utf8);
            }
            if (message.GameResult != null)
            {
                writer.WriteBytes(3, Brivabex.Protocol.Battle.GameResult_Serializer.Serialize_Static(message.GameResult));
            }
            // ZigZag maps signed values to unsigned ones so that small negative values stay short:
            // 0 becomes 0, -1 becomes 1, 1 becomes 2 and -2 becomes 3. ExpireTime is always
            // written, including when it is 0.
            writer.WriteInt64(4, message.ExpireTime, ProtoSharp.ProtoFieldEncoding.VarintZigZag);
            return writer.ToBytesBuffer();
        }
        
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((QuickBattleRoomCompletedEvent)message); }
        
        public byte[] Serialize(QuickBattleRoomCompletedEvent message) { return Serialize_Static(message); }
        
        /// <summary>
        /// A direct cast means an object of another type throws InvalidCastException before
        /// serialization starts.
        /// </summary>
        byte[] ProtoSharp.IProtoSerializer.Serialize(object message) { return Serialize_Static((QuickBattleRoomCompletedEvent)message); }
        
        #region Deserialize
        public static void DeserializeFields_Static(QuickBattleRoomCompletedEvent message, ProtoSharp.ProtoReader reader)
        {
            bool hasField;
            hasField = false;
            foreach (ProtoSharp.ProtoFieldReader fieldReader in reader)
            {
                // Tags not listed in the switch are skipped without error. For a repeated tag, the
                // last value read is the one kept.
                switch(fieldReader.Tag)
                {
                    case 1:
                        // The enum is cast from the Int32 with no range check, so an unlisted
                        // number is kept as an undefined Result value.
                        message.R = (Brivabex.Protocol.Messages.QuickBattleRoomCompletedEvent.Result)fieldReader.ToInt32(ProtoSharp.ProtoFieldEncoding.Varint);
                        hasField = true;
                        break;
                    case 2:
                        message.RoomId = fieldReader.ToString(ProtoSharp.ProtoFieldEncoding.Utf8);
                        break;
                    case 3:
                        ProtoSharp.ProtoBufferRef _3_ref = fieldReader.ToBytesRef(); message.GameResult = Brivabex.Protocol.Battle.GameResult_Serializer.Deserialize_Static(_3_ref.Buffer, _3_ref.Start, _3_ref.Length);
                        break;
                    case 4:
                        // The read must use VarintZigZag like the writer. A plain varint read of a
                        // stored -1 would instead give 1.
                        message.ExpireTime = fieldReader.ToInt64(ProtoSharp.ProtoFieldEncoding.VarintZigZag);
                        break;
                    case 127:
                        ProtoSharp.ProtoBufferRef _127_ref = fieldReader.ToBytesRef();
                        // An empty parent blob is skipped, and the inherited fields then keep the
                        // values the new instance starts with.
                        if (_127_ref.Length > 0) {
                            ProtoSharp.ProtoReader parentReader = new ProtoSharp.ProtoReader(_127_ref.Buffer, _127_ref.Start, _127_ref.Length);
                            // The parent fields are written into this same message, through a
                            // separate reader that covers only the bytes under tag 127.
                            Event_Serializer.DeserializeFields_Static(message, parentReader);
                        }
                        break;
                }
            }
            // RoomId, GameResult and ExpireTime may all be absent, and only a missing R throws.
            if (!hasField)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(QuickBattleRoomCompletedEvent), 1, "R");
            }
        }
        
        public static QuickBattleRoomCompletedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Null, empty or zero-length input throws as a missing R, before any range check.
            if ((buffer == null || buffer.Length == 0) || length == 0)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(QuickBattleRoomCompletedEvent), 1, "R");
            }
            
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            
            // For a 12-byte buffer, start 5 with length 8 reaches 13 > 12 and throws, while start
            // 5 with length 7 is read.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            
            QuickBattleRoomCompletedEvent instance = new QuickBattleRoomCompletedEvent();
            ProtoSharp.ProtoReader reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(instance, reader);
            return instance;
        }
        
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        
        public QuickBattleRoomCompletedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        
        /// <summary>
        /// A null buffer is passed on with length 0, which triggers the missing-R exception.
        /// </summary>
        public QuickBattleRoomCompletedEvent Deserialize(byte[] buffer)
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
