using System;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Serializer for Buff with three required unsigned varint fields: tag 1 InstanceId, tag 2
    /// SourceInstanceId, tag 3 EndTime.
    /// </summary>
    public class Buff_Serializer : IProtoSerializer<Buff>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly Buff_Serializer Instance = new Buff_Serializer();

        public Guid MetaId
        {
            get { return MetaId_Static; }
        }

        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }

        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }

        #region Serialize Methods

        /// <summary>
        /// Every field is a uint and is always written, even when zero, so a round trip always
        /// satisfies the reader's required checks.
        /// </summary>
        public static byte[] Serialize_Static(Buff message)
        {
            if (message == null)
                throw new ArgumentNullException("message");

            ProtoWriter writer = new ProtoWriter();

            writer.WriteUInt32(1, message.InstanceId, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(2, message.SourceInstanceId, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(3, message.EndTime, ProtoFieldEncoding.Varint);

            return writer.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((Buff)message);
        }

        #endregion

        #region DeserializeMethods

        /// <summary>
        /// Reads tags in any order; the last value wins for a repeated tag, and unknown tags are
        /// ignored. The missing-field errors are raised only after reading ends, in tag order 1, 2,
        /// 3.
        /// </summary>
        public static void DeserializeFields_Static(Buff message, ProtoReader reader)
        {
            bool instanceIdIsValid = false;
            bool sourceInstanceIdIsValid = false;
            bool endTimeIsValid = false;

            foreach (ProtoFieldReader field in reader)
            {
                switch (field.Tag)
                {
                    case 1:
                    {
                        message.InstanceId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        instanceIdIsValid = true;
                        break;
                    }
                    case 2:
                    {
                        message.SourceInstanceId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        sourceInstanceIdIsValid = true;
                        break;
                    }
                    case 3:
                    {
                        message.EndTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        endTimeIsValid = true;
                        break;
                    }
                }

            }

            if (!instanceIdIsValid)
                throw new ProtoMissingRequiredFieldException(typeof (Buff), 1, "InstanceId");
            if (!sourceInstanceIdIsValid)
                throw new ProtoMissingRequiredFieldException(typeof (Buff), 2, "SourceInstanceId");
            if (!endTimeIsValid)
                throw new ProtoMissingRequiredFieldException(typeof (Buff), 3, "EndTime");
        }

        /// <summary>
        /// Null or empty input throws the missing InstanceId error, ahead of the range checks. For
        /// example, buffer length 10 with start 4 and length 6 is accepted, while length 7 throws
        /// for length.
        /// </summary>
        public static Buff Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
                throw new ProtoMissingRequiredFieldException(typeof (Buff), 1, "InstanceId");
            if (start < 0 || start >= buffer.Length)
                throw new ArgumentOutOfRangeException("start");
            if (length < 0 || (start + length) > buffer.Length)
                throw new ArgumentOutOfRangeException("length");

            Buff result = new Buff();
            ProtoReader reader = new ProtoReader(buffer, start, length);

            DeserializeFields_Static(result, reader);

            return result;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        #endregion

        #region Instance Methods

        public byte[] Serialize(Buff message)
        {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((Buff)message);
        }

        public Buff Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer becomes (null, 0, 0) so it fails with the missing-field exception.
        /// </summary>
        public Buff Deserialize(byte[] buffer)
        {
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
                return Deserialize_Static(null, 0, 0);
            return Deserialize_Static(buffer, 0, buffer.Length);
        }
        #endregion

        #region ReferenceMetaData

#pragma warning disable 0414
        public static readonly Guid MetaId_Static = new Guid("dcd10290-4860-300d-9683-716b3f4c1577");

        public static readonly byte[] MetaData_Static = null;

        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
#pragma warning restore 0414

        #endregion
    }
}
