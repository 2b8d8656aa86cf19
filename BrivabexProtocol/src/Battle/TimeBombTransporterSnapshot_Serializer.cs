/*
 * Converts TimeBombTransporterSnapshot objects to and from ProtoSharp byte buffers, where the
 * required CanTransportTimeBomb property is stored at tag 1 as a nested
 * ChangableBooleanProperty_Serializer block. Writing throws on a null message or a null property.
 * Reading validates the range, builds a fresh snapshot and fills it through
 * DeserializeFields_Static, which fails if tag 1 never appears. Every other overload is a thin
 * wrapper around Serialize_Static or Deserialize_Static.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Battle
{
    public class TimeBombTransporterSnapshot_Serializer : IProtoSerializer<TimeBombTransporterSnapshot>, IProtoMetaProvider
    {
        /// <summary>
        /// One shared instance; no per-instance state exists, so all callers can share it.
        /// </summary>
        public readonly static TimeBombTransporterSnapshot_Serializer Instance = new TimeBombTransporterSnapshot_Serializer();
        public readonly static Guid MetaId_Static = new Guid("3e2711a9-5fd7-30ff-a65d-9cc03c52bbb8");
        /// <summary>
        /// MetaId is constant for this type, and MetaData and ReferenceMetaProviders return null
        /// from their static fields.
        /// </summary>
        public Guid MetaId { get { return MetaId_Static; } }
        public readonly static byte[] MetaData_Static = null;
        public byte[] MetaData { get { return MetaData_Static; } }
        public readonly static IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static byte[] Serialize_Static(TimeBombTransporterSnapshot message)
        {
            if (message == null)
            {
                throw new System.ArgumentNullException("message");
            }
            
            ProtoWriter writer = new ProtoWriter();
            // Null is refused here so that no snapshot is written without its one required field.
            if (message.CanTransportTimeBomb == null)
            {
                throw new ProtoMissingRequiredFieldException(typeof(TimeBombTransporterSnapshot), 1, "CanTransportTimeBomb");
            }
            else
            {
                // Nesting means the flag's own encoding is decided by
                // ChangableBooleanProperty_Serializer; this method only wraps that result under
                // tag 1.
                writer.WriteBytes(1, ChangableBooleanProperty_Serializer.Serialize_Static(message.CanTransportTimeBomb));
            }
            
            return writer.ToBytesBuffer();
        }
        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((TimeBombTransporterSnapshot)message);
        }
        public byte[] Serialize(TimeBombTransporterSnapshot message)
        {
            return Serialize_Static(message);
        }
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((TimeBombTransporterSnapshot)message);

        }

        /// <summary>
        /// Reads tags in whatever order the buffer has, ignores all but tag 1 and keeps the last
        /// copy if tag 1 repeats. The found flag turns an absent tag 1 into
        /// ProtoMissingRequiredFieldException after the loop.
        /// </summary>
        public static void DeserializeFields_Static(TimeBombTransporterSnapshot message, ProtoReader reader)
        {
            bool foundCanTransportTimeBomb = false;

            foreach (ProtoFieldReader fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 1:
                        {
                            ProtoBufferRef CanTransportTimeBombFieldRef = fieldReader.ToBytesRef();
                            // The slice is passed on without a local length check, so how an empty
                            // nested block behaves depends on ChangableBooleanProperty_Serializer.
                            var CanTransportTimeBombValue = ChangableBooleanProperty_Serializer.Deserialize_Static(CanTransportTimeBombFieldRef.Buffer, CanTransportTimeBombFieldRef.Start, CanTransportTimeBombFieldRef.Length);
                            message.CanTransportTimeBomb = CanTransportTimeBombValue;
                            foundCanTransportTimeBomb = true;
                            break;
                        }
                        
                }
            }
            
            if (!foundCanTransportTimeBomb)
            {
                throw new ProtoMissingRequiredFieldException(typeof(TimeBombTransporterSnapshot), 1, "CanTransportTimeBomb");
            }
            
        }
        
        public static TimeBombTransporterSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            // A null or empty buffer, or length 0, is reported as a missing CanTransportTimeBomb.
            // Range example: with a 6-byte buffer, start 0 and length 6 pass, while start 1 and
            // length 6 fail because 1 + 6 > 6.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(TimeBombTransporterSnapshot), 1, "CanTransportTimeBomb");
            }
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }

            TimeBombTransporterSnapshot message = new TimeBombTransporterSnapshot();
            ProtoReader reader = new ProtoReader(buffer, start, length);
            
            DeserializeFields_Static(message, reader);
            
            return message;
        }
        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return (TimeBombTransporterSnapshot)Deserialize_Static(buffer, start, length);
        }
        public TimeBombTransporterSnapshot Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }
        public TimeBombTransporterSnapshot Deserialize(byte[] buffer)
        {
            // Null input reaches the empty-input check and yields
            // ProtoMissingRequiredFieldException, not ArgumentNullException.
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            else
            {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }
        }
        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);

        }
        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            // Mirrors the typed overload for callers that hold only the non-generic
            // IProtoSerializer.
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            else
            {
                return Deserialize_Static(buffer, 0, buffer.Length);
            }

        }
        
    }

}
