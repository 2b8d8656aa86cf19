/*
 * Turns CurrencyDecreasedEvent into bytes and back. Serialize_Static writes the base Event part
 * first, as one nested byte field under tag 127 produced by Event_Serializer, then CurrencyType
 * and ValueDecreased under tags 1 and 2. Deserialize_Static checks the buffer range, creates the
 * message and fills it through DeserializeFields_Static. Every other Serialize and Deserialize
 * member forwards to these static methods, and no state is kept between calls.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;
using Brivabex.Protocol.EventSourcing;

namespace Brivabex.Protocol.Utils
{
    public class CurrencyDecreasedEvent_Serializer : IProtoSerializer<CurrencyDecreasedEvent>
    {

        public static readonly CurrencyDecreasedEvent_Serializer Instance = new CurrencyDecreasedEvent_Serializer();

        public static readonly Guid MetaId_Static = new Guid("52ded784-41c3-3db9-bd44-ff1407dd4374");

        public Guid MetaId { get { return MetaId_Static; } }

        public static readonly Byte[] MetaData_Static = null;

        public byte[] MetaData { get { return MetaData_Static; } }

        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static Byte[] Serialize_Static(CurrencyDecreasedEvent message)
        {
            if(message == null)
            {
                throw new ArgumentNullException("message");
            }
            var writer = new ProtoWriter();
            // The base Event fields are nested as one byte block, so the reader must unpack tag
            // 127 with Event_Serializer instead of reading those fields inline.
            writer.WriteBytes(127, Event_Serializer.Serialize_Static(message));
            // The enum goes out as its Int32 value and is cast back on read, so renumbering
            // CurrencyType members changes what stored bytes mean.
            writer.WriteInt32(1, (Int32)message.CurrencyType, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(2, message.ValueDecreased, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }

        public static Byte[] SerializeObject_Static(Object message)
        {
            // A null object casts to null and then fails in Serialize_Static with
            // ArgumentNullException; an object of another type throws InvalidCastException.
            return Serialize_Static((CurrencyDecreasedEvent)message);
        }

		public Byte[] Serialize(CurrencyDecreasedEvent message)
        {
            return Serialize_Static(message);
        }

        Byte[] IProtoSerializer.Serialize(Object message)
        {
            return Serialize_Static((CurrencyDecreasedEvent)message);
        }

        public static void DeserializeFields_Static(CurrencyDecreasedEvent message, ProtoReader reader)
        {
            // Flags record whether each required field was seen. Tags other than 1, 2 and 127 fall
            // through the switch and are skipped, and a repeated tag overwrites the earlier value.
            Boolean _currencyType = false;
            Boolean _valueDecreased = false;
            foreach(var fieldReader in reader)
            {
                switch (fieldReader.Tag)
                {
                    case 1:
                        {
                            message.CurrencyType = (CurrencyType)fieldReader.ToInt32(ProtoFieldEncoding.Varint);
                            _currencyType = true;
                            break;
                        }
                    case 2:
                        {
                            message.ValueDecreased = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
                            _valueDecreased = true;
                            break;
                        }
                    case 127:
                        {
                            var eventField = fieldReader.ToBytesRef();
                            // An empty nested Event block leaves the base Event fields untouched
                            // instead of reading an empty range.
                            if(eventField.Length > 0)
                            {
                                var buffer = new ProtoReader(eventField.Buffer, eventField.Start, eventField.Length);
                                Event_Serializer.DeserializeFields_Static(message, buffer);
                            }
                            break;
                        }
                }
            }	
            // Checked only after the whole range is read, so tag order in the input does not
            // matter, but fields read before a failure stay assigned on message.
            if(!_currencyType)
            {
                throw new ProtoMissingRequiredFieldException(typeof(CurrencyDecreasedEvent), 1, "CurrencyType");
            }
            if(!_valueDecreased)
            {
                throw new ProtoMissingRequiredFieldException(typeof(CurrencyDecreasedEvent), 2, "ValueDecreased");
            }
        }

        public static CurrencyDecreasedEvent Deserialize_Static(Byte[] buffer, Int32 start, Int32 length)
        {
            // Empty input is reported as a missing CurrencyType. This test runs before the range
            // checks, so a zero length throws it even with an out-of-range start such as 50 on a
            // 10-byte buffer.
            if(buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(CurrencyDecreasedEvent), 1, "CurrencyType");
            }
            if(start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            // Example: a 10-byte buffer with start 4 and length 8 gives 12 > 10 and throws for
            // length; start 4 with length 6 reads bytes 4 to 9.
            if(length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            var message = new CurrencyDecreasedEvent();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public static Object DeserializeObject_Static(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public CurrencyDecreasedEvent Deserialize(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public CurrencyDecreasedEvent Deserialize(Byte[] buffer)
        {
            if(buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

        Object IProtoSerializer.Deserialize(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        Object IProtoSerializer.Deserialize(Byte[] buffer)
        {
            if(buffer == null)
            {
                return Deserialize_Static(null, 0, 0);
            }
            return Deserialize_Static(buffer, 0, buffer.Length);
        }

    }
}
