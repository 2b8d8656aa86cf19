using System;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Serializer for BuffRemovedEvent with two required fields: tag 1 BuffTemplateId, a
    /// length-delimited string, and tag 2 BuffInstanceId, an unsigned varint.
    /// </summary>
    public class BuffRemovedEvent_Serializer : IProtoSerializer<BuffRemovedEvent>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly BuffRemovedEvent_Serializer Instance = new BuffRemovedEvent_Serializer();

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
        /// Null BuffTemplateId throws the same missing-field exception the reader would raise, so
        /// both directions agree on the requirement. BuffInstanceId is a uint and is always
        /// written.
        /// </summary>
        public static byte[] Serialize_Static(BuffRemovedEvent message)
        {
            if (message == null)
                throw new ArgumentNullException("message");

            ProtoWriter writer = new ProtoWriter();

            if (message.BuffTemplateId == null)
                throw new ProtoMissingRequiredFieldException(typeof (BuffRemovedEvent), 1, "BuffTemplateId");
            writer.WriteString(1, message.BuffTemplateId, ProtoFieldEncoding.Utf8);
            writer.WriteUInt32(2, message.BuffInstanceId, ProtoFieldEncoding.Varint);

            return writer.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((BuffRemovedEvent)message);
        }

        #endregion

        #region DeserializeMethods

        /// <summary>
        /// A later occurrence of a tag replaces an earlier one, and any tag other than 1 or 2 is
        /// skipped. Tag 1 is checked before tag 2, so when both are missing the error names
        /// BuffTemplateId.
        /// </summary>
        public static void DeserializeFields_Static(BuffRemovedEvent message, ProtoReader reader)
        {
            bool buffTemplateIdIsValid = false;
            bool buffInstanceIdIsValid = false;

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
                }

            }

            if (!buffTemplateIdIsValid)
                throw new ProtoMissingRequiredFieldException(typeof (BuffRemovedEvent), 1, "BuffTemplateId");
            if (!buffInstanceIdIsValid)
                throw new ProtoMissingRequiredFieldException(typeof (BuffRemovedEvent), 2, "BuffInstanceId");
        }

        /// <summary>
        /// Empty input is treated as a message with no fields and reported as a missing tag 1. A
        /// start equal to buffer.Length is rejected even though the slice it describes would be
        /// empty.
        /// </summary>
        public static BuffRemovedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
                throw new ProtoMissingRequiredFieldException(typeof (BuffRemovedEvent), 1, "BuffTemplateId");
            if (start < 0 || start >= buffer.Length)
                throw new ArgumentOutOfRangeException("start");
            if (length < 0 || (start + length) > buffer.Length)
                throw new ArgumentOutOfRangeException("length");

            BuffRemovedEvent result = new BuffRemovedEvent();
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

        public byte[] Serialize(BuffRemovedEvent message)
        {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((BuffRemovedEvent)message);
        }

        public BuffRemovedEvent Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer takes the empty-input path so the caller gets one consistent exception
        /// type.
        /// </summary>
        public BuffRemovedEvent Deserialize(byte[] buffer)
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
        public static readonly Guid MetaId_Static = new Guid("277b7dfd-eddc-301e-901e-12bc6512ed7c");

        public static readonly byte[] MetaData_Static = null;

        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
#pragma warning restore 0414

        #endregion
    }
}
