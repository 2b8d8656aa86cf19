using System;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Serializer for BuffAddedEvent. Tags 1, 2, 4 and 5 are required; tag 3 BuffSlotInstanceId is
    /// optional and held as a nullable uint.
    /// </summary>
    public class BuffAddedEvent_Serializer : IProtoSerializer<BuffAddedEvent>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly BuffAddedEvent_Serializer Instance = new BuffAddedEvent_Serializer();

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
        /// A null BuffTemplateId is rejected before anything is returned, so no bytes are ever
        /// produced that the reader would refuse for a missing tag 1. An empty string is still
        /// written and passes.
        /// </summary>
        public static byte[] Serialize_Static(BuffAddedEvent message)
        {
            if (message == null)
                throw new ArgumentNullException("message");

            ProtoWriter writer = new ProtoWriter();

            if (message.BuffTemplateId == null)
                throw new ProtoMissingRequiredFieldException(typeof (BuffAddedEvent), 1, "BuffTemplateId");
            writer.WriteString(1, message.BuffTemplateId, ProtoFieldEncoding.Utf8);
            writer.WriteUInt32(2, message.BuffInstanceId, ProtoFieldEncoding.Varint);
            // The optional slot id is written only when it has a value, so null is told apart from
            // zero by the tag's absence.
            if (message.BuffSlotInstanceId.HasValue)
            {
                writer.WriteUInt32(3, message.BuffSlotInstanceId.Value, ProtoFieldEncoding.Varint);
            }
            writer.WriteUInt32(4, message.SourceInstanceId, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(5, message.EndTime, ProtoFieldEncoding.Varint);

            return writer.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((BuffAddedEvent)message);
        }

        #endregion

        #region DeserializeMethods

        /// <summary>
        /// Tag 3 has no validity flag because it is optional; when it is missing,
        /// BuffSlotInstanceId keeps whatever value the new object started with. The required checks
        /// skip tag 3 and report tags 1, 2, 4 and 5 in that order.
        /// </summary>
        public static void DeserializeFields_Static(BuffAddedEvent message, ProtoReader reader)
        {
            bool buffTemplateIdIsValid = false;
            bool buffInstanceIdIsValid = false;
            bool sourceInstanceIdIsValid = false;
            bool endTimeIsValid = false;

            foreach (ProtoFieldReader field in reader)
            {
                switch (field.Tag)
                {
                    case 1:
                    {
                        message.BuffTemplateId = field.ToString(ProtoFieldEncoding.Utf8);
                        buffTemplateIdIsValid = true;
                        break;
                    }
                    case 2:
                    {
                        message.BuffInstanceId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        buffInstanceIdIsValid = true;
                        break;
                    }
                    case 3:
                    {
                        message.BuffSlotInstanceId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        break;
                    }
                    case 4:
                    {
                        message.SourceInstanceId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        sourceInstanceIdIsValid = true;
                        break;
                    }
                    case 5:
                    {
                        message.EndTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        endTimeIsValid = true;
                        break;
                    }
                }

            }

            if (!buffTemplateIdIsValid)
                throw new ProtoMissingRequiredFieldException(typeof (BuffAddedEvent), 1, "BuffTemplateId");
            if (!buffInstanceIdIsValid)
                throw new ProtoMissingRequiredFieldException(typeof (BuffAddedEvent), 2, "BuffInstanceId");
            if (!sourceInstanceIdIsValid)
                throw new ProtoMissingRequiredFieldException(typeof (BuffAddedEvent), 4, "SourceInstanceId");
            if (!endTimeIsValid)
                throw new ProtoMissingRequiredFieldException(typeof (BuffAddedEvent), 5, "EndTime");
        }

        /// <summary>
        /// Empty input is reported as a missing BuffTemplateId, the first required tag, before the
        /// start and length range checks.
        /// </summary>
        public static BuffAddedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
                throw new ProtoMissingRequiredFieldException(typeof (BuffAddedEvent), 1, "BuffTemplateId");
            if (start < 0 || start >= buffer.Length)
                throw new ArgumentOutOfRangeException("start");
            if (length < 0 || (start + length) > buffer.Length)
                throw new ArgumentOutOfRangeException("length");

            BuffAddedEvent result = new BuffAddedEvent();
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

        public byte[] Serialize(BuffAddedEvent message)
        {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((BuffAddedEvent)message);
        }

        public BuffAddedEvent Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// Null maps to (null, 0, 0), giving the missing-field exception instead of a null
        /// dereference.
        /// </summary>
        public BuffAddedEvent Deserialize(byte[] buffer)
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
        public static readonly Guid MetaId_Static = new Guid("78b1f6ff-0b8c-331b-aeb3-73f16e7b0c32");

        public static readonly byte[] MetaData_Static = null;

        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
#pragma warning restore 0414

        #endregion
    }
}
