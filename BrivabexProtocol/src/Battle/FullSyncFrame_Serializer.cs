/*
 * Converts FullSyncFrame messages to and from ProtoSharp bytes. Tag 1 carries the required Time as
 * a fixed 32-bit value, and tag 2 repeats once per EntitySnapshot, each encoded by
 * EntitySnapshotSerializer. Serialize and the object overloads all route to Serialize_Static.
 * Every Deserialize overload routes to Deserialize_Static, which validates the range and then lets
 * DeserializeFields_Static walk the fields. The obsolete-member warning is disabled for the file.
 */
#pragma warning disable 612

using System;
using System.Linq;
using ProtoSharp;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Battle
{
    public class FullSyncFrame_Serializer : IProtoSerializer<FullSyncFrame>, IProtoSerializer, IProtoMetaProvider
    {
        public static byte[] Serialize_Static(FullSyncFrame message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            var writer = new ProtoWriter();
            // Always emitted at fixed width, so a frame with Time 0 still carries tag 1 and reads
            // back without error.
            writer.WriteUInt32(1, message.Time, ProtoFieldEncoding.Fixed);
            // Null Entities emits nothing, and the reader then produces an empty array, not null.
            if (message.Entities != null)
            {
                foreach (var item in message.Entities)
                {
                    if (item == null)
                    {
                        // Any null snapshot aborts the whole frame, and no bytes are returned.
                        throw new ProtoNullValueException();
                    }

                    // Snapshots are written in array order, one length-delimited tag-2 field each,
                    // and are read back in the same order.
                    writer.WriteBytes(2, EntitySnapshotSerializer.Instance.Serialize(item));
                }
            }

            return writer.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((FullSyncFrame)message);
        }

        public static readonly FullSyncFrame_Serializer Instance = new FullSyncFrame_Serializer();

        public byte[] Serialize(FullSyncFrame message)
        {
            return Serialize_Static(message);
        }

        /// <summary>
        /// A null object casts to null and reaches the ArgumentNullException in Serialize_Static;
        /// any other type throws InvalidCastException here.
        /// </summary>
        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((FullSyncFrame)message);
        }

        public static void DeserializeFields_Static(FullSyncFrame message, ProtoReader reader)
        {
            bool is_Time = false;
            var var_Entities = new System.Collections.Generic.List<EntitySnapshot>();
            foreach (var field in reader)
            {
                // There is no default branch, so unknown tags are ignored; if tag 1 appears twice,
                // the later Time replaces the earlier one.
                switch (field.Tag)
                {
                    case 1:
                        message.Time = field.ToUInt32(ProtoFieldEncoding.Fixed);
                        is_Time = true;
                        break;
                    case 2:
                        var Entities_ref = field.ToBytesRef();
                        var_Entities.Add(EntitySnapshotSerializer.Instance.Deserialize(Entities_ref.Buffer, Entities_ref.Start, Entities_ref.Length));
                        break;
                }
            }

            // The flag, not the Time value, proves tag 1 was present, because 0 is a valid Time.
            if (!is_Time)
            {
                throw new ProtoMissingRequiredFieldException(typeof(FullSyncFrame), 1, "Time");
            }

            message.Entities = var_Entities.ToArray();
        }

        public static FullSyncFrame Deserialize_Static(byte[] buffer, int start, int length)
        {
            // Empty input is reported as the missing Time field, matching what reading zero fields
            // would give.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(FullSyncFrame), 1, "Time");
            }

            // With a 4-byte buffer, start must be 0 to 3, and start 2 with length 3 is rejected
            // below because 2 + 3 > 4.
            if (start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }

            if (length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }

            var message = new FullSyncFrame();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public FullSyncFrame Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Null maps to an empty range, so it gets the same missing-Time exception as an empty
        /// array.
        /// </summary>
        public FullSyncFrame Deserialize(byte[] buffer)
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
        /// Constant identifier exposed through MetaId.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("2d1434b0-ee18-3fdb-8955-8eb200fd52fa");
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
