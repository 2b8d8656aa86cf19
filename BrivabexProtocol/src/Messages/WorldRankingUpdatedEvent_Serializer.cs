/*
 * Converts WorldRankingUpdatedEvent, an Event subtype, to and from tagged protocol bytes. The
 * inherited fields are encoded by Event_Serializer and wrapped under tag 127. They are followed by
 * R, an Int32 varint under tag 1, and by Ranking, a nullable unsigned value under tag 2 that is
 * written only when it has a value. DeserializeFields_Static applies tag 127 through
 * Event_Serializer to the same instance and requires only R. The other overloads cast or forward
 * to the static methods.
 */
using System;
using Brivabex.Protocol.EventSourcing;

namespace Brivabex.Protocol.Messages
{
    public class WorldRankingUpdatedEvent_Serializer : ProtoSharp.IProtoSerializer<WorldRankingUpdatedEvent>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// One shared instance serves every caller, because the class keeps only static readonly
        /// data.
        /// </summary>
        public static readonly WorldRankingUpdatedEvent_Serializer Instance = new WorldRankingUpdatedEvent_Serializer();
        public static readonly Guid MetaId_Static = new Guid("e9f4e211-17d5-3d50-99f9-65bed8c6f235");
        public static readonly byte[] MetaData_Static = null;
        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public Guid MetaId { get { return MetaId_Static; } }
        public byte[] MetaData { get { return MetaData_Static; } }
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(WorldRankingUpdatedEvent message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            
            ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
            #region derive from parent
            // The parent fields are nested as one bytes field, so their tags cannot collide with
            // tags 1 and 2 here.
            writer.WriteBytes(127, Event_Serializer.Serialize_Static(message));
            #endregion
            // R is always written, so any output of this method passes the reader's required check
            // on tag 1.
            writer.WriteInt32(1, (Int32)message.R, ProtoSharp.ProtoFieldEncoding.Varint);
            // Tag 2 is written only when Ranking has a value, and a value of 0 is still written. A
            // missing ranking and a ranking of 0 therefore stay distinct on the wire.
            if (message.Ranking.HasValue)
            {
                writer.WriteUInt32(2, message.Ranking.Value, ProtoSharp.ProtoFieldEncoding.Varint);
            }
            return writer.ToBytesBuffer();
        }
        
        public static byte[] SerializeObject_Static(object message) { return Serialize_Static((WorldRankingUpdatedEvent)message); }
        
        public byte[] Serialize(WorldRankingUpdatedEvent message) { return Serialize_Static(message); }
        
        /// <summary>
        /// Because of the direct cast, a non-matching object throws InvalidCastException.
        /// </summary>
        byte[] ProtoSharp.IProtoSerializer.Serialize(object message) { return Serialize_Static((WorldRankingUpdatedEvent)message); }
        
        #region Deserialize
        public static void DeserializeFields_Static(WorldRankingUpdatedEvent message, ProtoSharp.ProtoReader reader)
        {
            bool hasField;
            hasField = false;
            foreach (ProtoSharp.ProtoFieldReader fieldReader in reader)
            {
                // Unknown tags are ignored, and a tag that repeats overwrites the earlier value.
                switch(fieldReader.Tag)
                {
                    case 1:
                        // The number is cast to Result without a range check, so an unlisted value
                        // arrives as an undefined enum member.
                        message.R = (Brivabex.Protocol.Messages.WorldRankingUpdatedEvent.Result)fieldReader.ToInt32(ProtoSharp.ProtoFieldEncoding.Varint);
                        hasField = true;
                        break;
                    case 2:
                        // The decoded uint is assigned to the nullable property, so any value that
                        // is present, including 0, leaves Ranking with HasValue true. If tag 2 is
                        // absent, Ranking keeps the value a new instance starts with.
                        message.Ranking = fieldReader.ToUInt32(ProtoSharp.ProtoFieldEncoding.Varint);
                        break;
                    case 127:
                        ProtoSharp.ProtoBufferRef _127_ref = fieldReader.ToBytesRef();
                        // An empty parent blob is skipped, and the inherited fields then keep
                        // their constructed values.
                        if (_127_ref.Length > 0) {
                            ProtoSharp.ProtoReader parentReader = new ProtoSharp.ProtoReader(_127_ref.Buffer, _127_ref.Start, _127_ref.Length);
                            Event_Serializer.DeserializeFields_Static(message, parentReader);
                        }
                        break;
                }
            }
            // Only R is checked, and its check runs after all tags have been read, in whatever
            // order they arrived.
            if (!hasField)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(WorldRankingUpdatedEvent), 1, "R");
            }
        }
        
        public static WorldRankingUpdatedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Null, empty or zero-length input throws as a missing R, before the range checks.
            if ((buffer == null || buffer.Length == 0) || length == 0)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(WorldRankingUpdatedEvent), 1, "R");
            }
            
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            
            // For a 6-byte buffer, start 1 with length 6 gives 7 > 6 and throws "length", while
            // start 1 with length 5 is accepted.
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            
            WorldRankingUpdatedEvent instance = new WorldRankingUpdatedEvent();
            ProtoSharp.ProtoReader reader = new ProtoSharp.ProtoReader(buffer, start, length);
            DeserializeFields_Static(instance, reader);
            return instance;
        }
        
        public static object DeserializeObject_Static(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        
        public WorldRankingUpdatedEvent Deserialize(byte[] buffer, int start, int length) { return Deserialize_Static(buffer, start, length); }
        
        /// <summary>
        /// A null buffer is routed as length 0, so it fails with the missing-R exception.
        /// </summary>
        public WorldRankingUpdatedEvent Deserialize(byte[] buffer)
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
