/*
 * Converts QuickBattleCompletedEvent, an Event subtype, to and from tagged protocol bytes.
 * Serialize_Static first lets Event_Serializer encode the inherited fields of the same object and
 * wraps that result as one bytes field under tag 127. It then writes R as an Int32 varint under
 * tag 1 and, when present, a nested GameResult under tag 2. On reading, DeserializeFields_Static
 * decodes tag 127 with Event_Serializer into the same instance, and only R is required. The
 * remaining overloads cast or forward to the two static methods.
 */
using System;
using Brivabex.Protocol.EventSourcing;
using Brivabex.Protocol.Battle;

namespace Brivabex.Protocol.Messages
{
    public class QuickBattleCompletedEvent_Serializer : ProtoSharp.IProtoSerializer<QuickBattleCompletedEvent>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// This is a stateless shared instance, because every field the serializer reads is static
        /// and readonly.
        /// </summary>
        public static readonly QuickBattleCompletedEvent_Serializer Instance = new QuickBattleCompletedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("0a78bd34-136b-3385-ad28-4bf8d77effb6");
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public Guid MetaId { get { return MetaId_Static; } }
        public byte[] MetaData { get { return MetaData_Static; } }
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(QuickBattleCompletedEvent message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            
            ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
            #region derive from parent
            // The parent fields travel as a separate blob under tag 127, so their own tag numbers
            // cannot clash with tags 1 and 2 of this type.
            writer.WriteBytes(127, Event_Serializer.Serialize_Static(message));
            #endregion
            // R is written unconditionally, which keeps output from this method valid for the
            // reader's required check on tag 1.
            writer.WriteInt32(1, (Int32)message.R, ProtoSharp.ProtoFieldEncoding.Varint);
            // When GameResult is null, tag 2 is omitted. The reader then leaves the property at
            // the value a new instance starts with.
            if (message.GameResult != null)
            {
                writer.WriteBytes(2, Brivabex.Protocol.Battle.GameResult_Serializer.Serialize_Static(message.GameResult));
            }
            return writer.ToBytesBuffer();
        }
        
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((QuickBattleCompletedEvent)message); }
        
        public byte[] Serialize(QuickBattleCompletedEvent message) { return Serialize_Static(message); }
        
        byte[] ProtoSharp.IProtoSerializer.Serialize(object message) { return Serialize_Static((QuickBattleCompletedEvent)message); }
        
        #region Deserialize
        public static void DeserializeFields_Static(QuickBattleCompletedEvent message, ProtoSharp.ProtoReader reader)
        {
            bool hasField;
            hasField = false;
            foreach (ProtoSharp.ProtoFieldReader fieldReader in reader)
            {
                switch(fieldReader.Tag)
                {
                    case 1:
                        // The value is cast without a range check, so an unknown number becomes an
                        // undefined Result value.
                        message.R = (Brivabex.Protocol.Messages.QuickBattleCompletedEvent.Result)fieldReader.ToInt32(ProtoSharp.ProtoFieldEncoding.Varint);
                        hasField = true;
                        break;
                    case 2:
                        ProtoSharp.ProtoBufferRef _2_ref = fieldReader.ToBytesRef(); message.GameResult = Brivabex.Protocol.Battle.GameResult_Serializer.Deserialize_Static(_2_ref.Buffer, _2_ref.Start, _2_ref.Length);
                        break;
                    // Tag 127 may appear anywhere in the stream, because the parent fields are
                    // applied to the same message object whenever the tag is met.
                    case 127:
                        ProtoSharp.ProtoBufferRef _127_ref = fieldReader.ToBytesRef();
                        // An empty parent blob is skipped, so the inherited fields keep the values
                        // that the new instance was constructed with.
                        if (_127_ref.Length > 0) {
                            // A separate reader over just the sub-range limits Event_Serializer to
                            // the parent bytes and keeps it apart from the outer loop.
                            ProtoSharp.ProtoReader parentReader = new ProtoSharp.ProtoReader(_127_ref.Buffer, _127_ref.Start, _127_ref.Length);
                            Event_Serializer.DeserializeFields_Static(message, parentReader);
                        }
                        break;
                }
            }
            // Only R is required here, so a message carrying tag 1 alone deserializes without
            // error.
            if (!hasField)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(QuickBattleCompletedEvent), 1, "R");
            }
        }
        
        public static QuickBattleCompletedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty or null input throws as a missing R, before any range check is made.
            if ((buffer == null || buffer.Length == 0) || length == 0)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(QuickBattleCompletedEvent), 1, "R");
            }
            
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            
            // The range start to start + length must lie inside the buffer: for 8 bytes, start 3
            // with length 6 throws, while start 3 with length 5 passes.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            
            QuickBattleCompletedEvent instance = new QuickBattleCompletedEvent();
            ProtoSharp.ProtoReader reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(instance, reader);
            return instance;
        }
        
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        
        public QuickBattleCompletedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        
        /// <summary>
        /// A null buffer becomes a zero-length call, so it throws the missing-R exception.
        /// </summary>
        public QuickBattleCompletedEvent Deserialize(byte[] buffer)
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
