#pragma warning disable 612

using System;
using System.Linq;
using ProtoSharp;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Battle
{
    public class DeltaSyncFrame_Serializer : IProtoSerializer<DeltaSyncFrame>, IProtoSerializer, IProtoMetaProvider
    {
        public static byte[] Serialize_Static(DeltaSyncFrame message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            var writer = new ProtoWriter();
            // Time is written unconditionally as a fixed 32-bit value, so even Time = 0 occupies
            // tag 1; this is what lets the reader insist on that tag.
            writer.WriteUInt32(1, message.Time, ProtoFieldEncoding.Fixed);
            // A null Events array writes no tag-2 fields at all, and the reader turns that back
            // into an empty array, so null does not survive a round trip.
            if (message.Events != null)
            {
                foreach (var item in message.Events)
                {
                    if (item == null)
                    {
                        // A null element cannot be encoded as a nested message, so the whole
                        // serialization fails and no bytes are returned.
                        throw new ProtoNullValueException();
                    }

                    // Each element becomes its own length-delimited tag-2 field; two events give
                    // two tag-2 fields, in array order.
                    writer.WriteBytes(2, EventSerializer.Instance.Serialize(item));
                }
            }

            if (message.AcknowledgedCommandSeqs != null)
            {
                foreach (var item in message.AcknowledgedCommandSeqs)
                {
                    if (item == null)
                    {
                        throw new ProtoNullValueException();
                    }

                    writer.WriteBytes(3, AcknowledgedCommandSeqSerializer.Instance.Serialize(item));
                }
            }

            return writer.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((DeltaSyncFrame)message);
        }

        /// <summary>
        /// Holds no per-call state, so one instance can serve every caller.
        /// </summary>
        public static readonly DeltaSyncFrame_Serializer Instance = new DeltaSyncFrame_Serializer();

        public byte[] Serialize(DeltaSyncFrame message)
        {
            return Serialize_Static(message);
        }

        /// <summary>
        /// Casting null yields null, which reaches the ArgumentNullException in Serialize_Static;
        /// an object of any other type fails here with InvalidCastException.
        /// </summary>
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((DeltaSyncFrame)message);
        }

        public static void DeserializeFields_Static(DeltaSyncFrame message, ProtoReader reader)
        {
            // Repeated fields are collected into lists while scanning, because items arrive one
            // field at a time and may be interleaved with other tags.
            bool is_Time = false;
            var var_Events = new System.Collections.Generic.List<Event>();
            var var_AcknowledgedCommandSeqs = new System.Collections.Generic.List<AcknowledgedCommandSeq>();
            foreach (var field in reader)
            {
                // Tags other than 1, 2 and 3 fall through the switch and are skipped; a repeated
                // tag 1 overwrites Time, so the last one wins.
                switch (field.Tag)
                {
                    case 1:
                        message.Time = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        is_Time = true;
                        break;
                    case 2:
                        var Events_ref = field.ToBytesRef();
                        var_Events.Add(EventSerializer.Instance.Deserialize(Events_ref.Buffer, Events_ref.Start, Events_ref.Length));
                        break;
                    case 3:
                        var AcknowledgedCommandSeqs_ref = field.ToBytesRef();
                        var_AcknowledgedCommandSeqs.Add(AcknowledgedCommandSeqSerializer.Instance.Deserialize(AcknowledgedCommandSeqs_ref.Buffer, AcknowledgedCommandSeqs_ref.Start, AcknowledgedCommandSeqs_ref.Length));
                        break;
                }
            }

            // Checked only after the whole buffer is read, since Time may appear after the
            // repeated fields.
            if (!is_Time)
            {
                throw new ProtoMissingRequiredFieldException(typeof(DeltaSyncFrame), 1, "Time");
            }

            // The arrays are assigned even when no items were read, so after deserialization
            // Events and AcknowledgedCommandSeqs are never null.
            message.Events = var_Events.ToArray();
            message.AcknowledgedCommandSeqs = var_AcknowledgedCommandSeqs.ToArray();
        }

        public static DeltaSyncFrame Deserialize_Static(byte[] buffer, int start, int length)
        {
            // An empty range cannot contain tag 1, so it is reported as the missing Time field
            // rather than as a bad argument; Deserialize(null) reaches this with length 0.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(DeltaSyncFrame), 1, "Time");
            }

            // start must index an existing byte; with a 10-byte buffer, start may be 0 to 9 and
            // start + length may be at most 10.
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }

            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }

            var message = new DeltaSyncFrame();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public DeltaSyncFrame Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer is passed on as an empty range, so it raises the same missing-Time
        /// exception as an empty array.
        /// </summary>
        public DeltaSyncFrame Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }

            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }

            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Fixed identifier that MetaId returns for this message's metadata.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("0faea33a-1ee0-33cc-a00b-8b3de955ec3a");
        public static readonly byte[] MetaData_Static;
        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static;

        public Guid MetaId
        {
            get
            {
                return MetaId_Static;
            }
        }

        public byte[] MetaData
        {
            get
            {
                return MetaData_Static;
            }
        }

        public IProtoMetaProvider[] ReferenceMetaProviders
        {
            get
            {
                return ReferenceMetaProviders_Static;
            }
        }
    }
}
