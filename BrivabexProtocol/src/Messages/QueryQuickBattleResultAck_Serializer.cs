/*
 * Converts QueryQuickBattleResultAck messages to and from tagged protocol bytes. The writer puts
 * the R enum as an Int32 varint under tag 1, RoomId in UTF-8 under tag 2, and, when present, a
 * nested GameResult encoded by GameResult_Serializer under tag 3. Deserialize_Static checks the
 * buffer range and then fills a new instance through DeserializeFields_Static, which requires tags
 * 1 and 2 and treats tag 3 as optional. The instance, generic and object-typed overloads all route
 * to these static methods.
 */
using System;
using Brivabex.Protocol.Battle;

namespace Brivabex.Protocol.Messages
{
    public class QueryQuickBattleResultAck_Serializer : ProtoSharp.IProtoSerializer<QueryQuickBattleResultAck>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// This shared instance holds no state of its own, because all of the data it returns comes
        /// from static readonly fields.
        /// </summary>
        public static readonly QueryQuickBattleResultAck_Serializer Instance = new QueryQuickBattleResultAck_Serializer();
        public static readonly Guid MetaId_Static = new Guid("925b0f3b-4c11-3a00-8fb4-6327390921a0");
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public Guid MetaId { get { return MetaId_Static; } }
        public byte[] MetaData { get { return MetaData_Static; } }
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(QueryQuickBattleResultAck message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            
            ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
            // R is cast to Int32 and always written, so every output of this method satisfies the
            // reader's required check on tag 1.
            writer.WriteInt32(1, (Int32)message.R, ProtoSharp.ProtoFieldEncoding.Varint);
            // RoomId is required: a null value throws, naming tag 2, and no bytes are returned.
            if (message.RoomId == null)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(QueryQuickBattleResultAck), 2, "RoomId");
            }
            writer.WriteString(2, message.RoomId, ProtoSharp.ProtoFieldEncoding.Utf8);
            // GameResult is optional in this message. When it is null, tag 3 is left out, and the
            // reader keeps the value a new instance starts with.
            if (message.GameResult != null)
            {
                writer.WriteBytes(3, Brivabex.Protocol.Battle.GameResult_Serializer.Serialize_Static(message.GameResult));
            }
            return writer.ToBytesBuffer();
        }
        
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((QueryQuickBattleResultAck)message); }
        
        public byte[] Serialize(QueryQuickBattleResultAck message) { return Serialize_Static(message); }
        
        /// <summary>
        /// The object is cast directly, so a value of another type throws InvalidCastException.
        /// </summary>
        byte[] ProtoSharp.IProtoSerializer.Serialize(object message) { return Serialize_Static((QueryQuickBattleResultAck)message); }
        
        #region Deserialize
        public static void DeserializeFields_Static(QueryQuickBattleResultAck message, ProtoSharp.ProtoReader reader)
        {
            bool hasField;
            hasField = false;
            bool hasField1;
            hasField1 = false;
            // Unknown tags fall through the switch without an error. A repeated tag overwrites the
            // earlier value.
            foreach (ProtoSharp.ProtoFieldReader fieldReader in reader)
            {
                switch(fieldReader.Tag)
                {
                    case 1:
                        // The Int32 is cast with no range check, so a number that has no named
                        // member arrives as an undefined Result value instead of failing.
                        message.R = (Brivabex.Protocol.Messages.QueryQuickBattleResultAck.Result)fieldReader.ToInt32(ProtoSharp.ProtoFieldEncoding.Varint);
                        hasField = true;
                        break;
                    case 2:
                        message.RoomId = fieldReader.ToString(ProtoSharp.ProtoFieldEncoding.Utf8);
                        hasField1 = true;
                        break;
                    case 3:
                        // The nested bytes for tag 3 are handed to GameResult_Serializer as a
                        // buffer, start and length, and decoded into a separate object.
                        ProtoSharp.ProtoBufferRef _3_ref = fieldReader.ToBytesRef(); message.GameResult = Brivabex.Protocol.Battle.GameResult_Serializer.Deserialize_Static(_3_ref.Buffer, _3_ref.Start, _3_ref.Length);
                        break;
                }
            }
            // These checks run after the loop, so the order of fields on the wire does not matter.
            // R is checked first, so it is the one reported when both tags are missing.
            if (!hasField)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(QueryQuickBattleResultAck), 1, "R");
            }
            if (!hasField1)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(QueryQuickBattleResultAck), 2, "RoomId");
            }
        }
        
        public static QueryQuickBattleResultAck Deserialize_Static(byte[] buffer, int start, int length)
        {
            // A null buffer, an empty buffer or a length of 0 all throw as a missing R, because an
            // empty message lacks its first required field.
            if ((buffer == null || buffer.Length == 0) || length == 0)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(QueryQuickBattleResultAck), 1, "R");
            }
            
            // start must point at an existing byte, so a start equal to buffer.Length throws here.
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            
            // For a 10-byte buffer, start 2 with length 9 gives 11 > 10 and throws "length", while
            // start 2 with length 8 is read.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            
            QueryQuickBattleResultAck instance = new QueryQuickBattleResultAck();
            ProtoSharp.ProtoReader reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(instance, reader);
            return instance;
        }
        
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        
        public QueryQuickBattleResultAck Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        
        /// <summary>
        /// A null buffer is mapped to length 0, so it ends in the missing-field exception rather
        /// than a NullReferenceException.
        /// </summary>
        public QueryQuickBattleResultAck Deserialize(byte[] buffer)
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
