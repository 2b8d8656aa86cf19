using System;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Serializer for BananaPeelSkatingStartedEvent with three required unsigned varint fields: tag
    /// 1 SkaterEntityId, tag 2 BananaPeelEntityId, tag 3 StopTime. Changing a tag number breaks
    /// compatibility with bytes already written under the old numbering.
    /// </summary>
    public class BananaPeelSkatingStartedEvent_Serializer : IProtoSerializer<BananaPeelSkatingStartedEvent>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        /// <summary>
        /// Shared stateless instance; every member forwards to the static methods, so one instance
        /// can serve all callers.
        /// </summary>
        public static readonly BananaPeelSkatingStartedEvent_Serializer Instance = new BananaPeelSkatingStartedEvent_Serializer();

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
        /// Writes all three fields unconditionally, because value-type uint fields cannot be
        /// absent. A zero is still written, so the reader sees the tag and its required check
        /// passes.
        /// </summary>
        public static byte[] Serialize_Static(BananaPeelSkatingStartedEvent message)
        {
            if (message == null)
                throw new ArgumentNullException("message");

            ProtoWriter writer = new ProtoWriter();

            writer.WriteUInt32(1, message.SkaterEntityId, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(2, message.BananaPeelEntityId, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(3, message.StopTime, ProtoFieldEncoding.Varint);

            return writer.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            return Serialize_Static((BananaPeelSkatingStartedEvent)message);
        }

        #endregion

        #region DeserializeMethods

        /// <summary>
        /// Fields may arrive in any order. A repeated tag overwrites the earlier value, so the last
        /// occurrence wins, and tags other than 1 to 3 are skipped without error. The required
        /// checks run only after the whole buffer is read, and the first missing field in tag order
        /// is the one reported.
        /// </summary>
        public static void DeserializeFields_Static(BananaPeelSkatingStartedEvent message, ProtoReader reader)
        {
            bool skaterEntityIdIsValid = false;
            bool bananaPeelEntityIdIsValid = false;
            bool stopTimeIsValid = false;

            foreach (ProtoFieldReader field in reader)
            {
                switch (field.Tag)
                {
                    case 1:
                    {
                        message.SkaterEntityId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        skaterEntityIdIsValid = true;
                        break;
                    }
                    case 2:
                    {
                        message.BananaPeelEntityId = field.ToUInt32(ProtoFieldEncoding.Varint);
                        bananaPeelEntityIdIsValid = true;
                        break;
                    }
                    case 3:
                    {
                        message.StopTime = field.ToUInt32(ProtoFieldEncoding.Varint);
                        stopTimeIsValid = true;
                        break;
                    }
                }

            }

            if (!skaterEntityIdIsValid)
                throw new ProtoMissingRequiredFieldException(typeof (BananaPeelSkatingStartedEvent), 1, "SkaterEntityId");
            if (!bananaPeelEntityIdIsValid)
                throw new ProtoMissingRequiredFieldException(typeof (BananaPeelSkatingStartedEvent), 2, "BananaPeelEntityId");
            if (!stopTimeIsValid)
                throw new ProtoMissingRequiredFieldException(typeof (BananaPeelSkatingStartedEvent), 3, "StopTime");
        }

        /// <summary>
        /// An empty input (null buffer, zero-length buffer or zero length) is reported as a missing
        /// SkaterEntityId rather than as an argument error, because an empty message has no fields.
        /// The empty check must come first: the start check below would throw for any start on an
        /// empty buffer.
        /// </summary>
        public static BananaPeelSkatingStartedEvent Deserialize_Static(byte[] buffer, int start, int length)
        {
            if (buffer == null || buffer.Length == 0 || length == 0)
                throw new ProtoMissingRequiredFieldException(typeof (BananaPeelSkatingStartedEvent), 1, "SkaterEntityId");
            if (start < 0 || start >= buffer.Length)
                throw new ArgumentOutOfRangeException("start");
            // start plus length is computed in int, so values near int.MaxValue can overflow to a
            // negative sum and slip past this check.
            if (length < 0 || (start + length) > buffer.Length)
                throw new ArgumentOutOfRangeException("length");

            BananaPeelSkatingStartedEvent result = new BananaPeelSkatingStartedEvent();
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

        public byte[] Serialize(BananaPeelSkatingStartedEvent message)
        {
            return Serialize_Static(message);
        }

        byte[] IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((BananaPeelSkatingStartedEvent)message);
        }

        public BananaPeelSkatingStartedEvent Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer is routed through Deserialize_Static so it raises the same missing-field
        /// exception as an empty one, not a NullReferenceException.
        /// </summary>
        public BananaPeelSkatingStartedEvent Deserialize(byte[] buffer)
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
        /// <summary>
        /// Fixed identifier returned through MetaId; it must not change while anything looks this
        /// type up by it.
        /// </summary>
        public static readonly Guid MetaId_Static = new Guid("43be28b6-098c-3d31-8bef-7939cd4dc255");

        public static readonly byte[] MetaData_Static = null;

        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
#pragma warning restore 0414

        #endregion
    }
}
