/*
 * Converts a BananaPeelBeingSkatedSnapshot to and from the ProtoSharp wire format as two
 * fixed-width 32-bit fields: tag 1 holds the skater entity id and tag 2 the stop time. Every
 * typed, object-typed and explicit-interface entry point hands off to Serialize_Static or
 * Deserialize_Static, so the shared stateless Instance and the static methods behave the same.
 * Decoding creates a new message and fills it from a reader over the given byte range. It then
 * rejects the message if either tag never appeared.
 */
using System;

namespace Brivabex.Protocol.Battle
{
    public class BananaPeelBeingSkatedSnapshot_Serializer : ProtoSharp.IProtoSerializer<BananaPeelBeingSkatedSnapshot>, ProtoSharp.IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
    {
        public static readonly BananaPeelBeingSkatedSnapshot_Serializer Instance = new BananaPeelBeingSkatedSnapshot_Serializer();
        public static readonly System.Guid MetaId_Static = new System.Guid("09bf34c5-6cbe-3b72-a36d-71cc505c0443");
        public System.Guid MetaId
        {
            get { return MetaId_Static; }
        }


        /// <summary>
        /// MetaData and ReferenceMetaProviders stay null, so as a meta provider this class supplies
        /// only its MetaId.
        /// </summary>
        public static readonly byte[] MetaData_Static = null;
        public byte[] MetaData
        {
            get { return MetaData_Static; }
        }

        public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
        public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
        {
            get { return ReferenceMetaProviders_Static; }
        }


        public static byte[] Serialize_Static(BananaPeelBeingSkatedSnapshot message)
        {
            if (message == null)
            {
                throw new System.ArgumentNullException("message");
            }

            ProtoSharp.ProtoWriter _writer = new ProtoSharp.ProtoWriter();
            // Fixed encoding writes each value as four bytes whatever its size.
            // DeserializeFields_Static reads both tags with the same encoding; a mismatch there
            // would misread the values.
            _writer.WriteUInt32(1, message.SkaterEntityId, ProtoSharp.ProtoFieldEncoding.Fixed);
            _writer.WriteUInt32(2, message.StopTime, ProtoSharp.ProtoFieldEncoding.Fixed);

            return _writer.ToBytesBuffer();
        }

        public static byte[] SerializeObject_Static(object message)
        {
            // A message of another type makes the cast throw InvalidCastException. A null object
            // gets through the cast and then meets the ArgumentNullException check.
            return Serialize_Static((BananaPeelBeingSkatedSnapshot)message);
        }

        public byte[] Serialize(BananaPeelBeingSkatedSnapshot message)
        {
            return Serialize_Static(message);
        }

        byte[] ProtoSharp.IProtoSerializer.Serialize(object message)
        {
            return Serialize_Static((BananaPeelBeingSkatedSnapshot)message);
        }

        public static void DeserializeFields_Static(BananaPeelBeingSkatedSnapshot message, ProtoSharp.ProtoReader reader)
        {
            bool _foundSkaterEntityId = false;
            bool _foundStopTime = false;

            // Tags other than 1 and 2 fall through the switch and are skipped. If a tag repeats,
            // the later value overwrites the earlier one.
            foreach (ProtoSharp.ProtoFieldReader _field in reader)
            {
                switch (_field.Tag)
                {
                case 1:
                    message.SkaterEntityId = _field.ToUInt32(ProtoSharp.ProtoFieldEncoding.Fixed);
                    _foundSkaterEntityId = true;
                    break;
                case 2:
                    message.StopTime = _field.ToUInt32(ProtoSharp.ProtoFieldEncoding.Fixed);
                    _foundStopTime = true;
                    break;
                }
            }

            // The required fields are checked only after the loop, so their order on the wire does
            // not matter. When both are absent, SkaterEntityId is reported first.
            if (!_foundSkaterEntityId)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(BananaPeelBeingSkatedSnapshot), 1, "SkaterEntityId");
            }

            if (!_foundStopTime)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(BananaPeelBeingSkatedSnapshot), 2, "StopTime");
            }
        }

        public static BananaPeelBeingSkatedSnapshot Deserialize_Static(byte[] buffer, int start, int length)
        {
            // A null or empty buffer, or a zero length, is reported as a missing tag 1 rather than
            // as an argument error, because no bytes can carry a required field.
            if (buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoSharp.ProtoMissingRequiredFieldException(typeof(BananaPeelBeingSkatedSnapshot), 1, "SkaterEntityId");
            }

            // Worked example: with a 10-byte buffer, start 4 and length 6 pass because 4 + 6 = 10,
            // while length 7 is rejected by the next check.
            if (start < 0 || start >= buffer.Length)
            {
                throw new System.ArgumentOutOfRangeException("start");
            }

            if (length < 0 || start + length > buffer.Length)
            {
                throw new System.ArgumentOutOfRangeException("length");
            }

            BananaPeelBeingSkatedSnapshot _message = new BananaPeelBeingSkatedSnapshot();
            ProtoSharp.ProtoReader _reader = new ProtoSharp.ProtoReader(buffer, start, length);

            DeserializeFields_Static(_message, _reader);

            return _message;
        }

        public static object DeserializeObject_Static(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public BananaPeelBeingSkatedSnapshot Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public BananaPeelBeingSkatedSnapshot Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                // A null buffer goes through Deserialize_Static on purpose, so it raises the same
                // missing-field exception as empty input and not an ArgumentNullException.
                return Deserialize_Static(null, 0, 0);
            }

            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        object ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
        {
            if (buffer == null)
            {
                // This mirrors the typed Deserialize(byte[]), so callers through the interface get
                // the same null handling.
                return Deserialize_Static(null, 0, 0);
            }

            return Deserialize_Static(buffer, 0, buffer.Length);
        }
    }
}
