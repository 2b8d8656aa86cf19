/*
 * Converts CurrencyIncreasedEvent to bytes and back. Serialize_Static emits the base Event part as
 * a nested byte field under tag 127, built by Event_Serializer, followed by CurrencyType under tag
 * 1 and ValueIncreased under tag 2. Deserialize_Static validates the range, builds a new message
 * and passes it with a reader to DeserializeFields_Static. The Instance, object-typed and
 * interface members only forward to these paths, and the class keeps no state between calls.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;
using Brivabex.Protocol.EventSourcing;

namespace Brivabex.Protocol.Utils
{
    public class CurrencyIncreasedEvent_Serializer : IProtoSerializer<CurrencyIncreasedEvent>
    {

        public static readonly CurrencyIncreasedEvent_Serializer Instance = new CurrencyIncreasedEvent_Serializer();

        public static readonly Guid MetaId_Static = new Guid("b66a08fe-59e0-3928-97bf-4f1282a73303");

        public Guid MetaId { get { return MetaId_Static; } }

        public static readonly Byte[] MetaData_Static = null;

        public byte[] MetaData { get { return MetaData_Static; } }

        public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

        public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

        public static Byte[] Serialize_Static(CurrencyIncreasedEvent message)
        {
            if(message == null)
            {
                throw new ArgumentNullException("message");
            }
            var writer = new ProtoWriter();
            // Writing the base part as one nested block keeps its fields separate from tags 1 and
            // 2, which the reader relies on when it hands tag 127 to Event_Serializer.
            writer.WriteBytes(127, Event_Serializer.Serialize_Static(message));
            // CurrencyType is stored as its Int32 number, so the meaning of stored bytes depends
            // on the enum's numbering staying the same.
            writer.WriteInt32(1, (Int32)message.CurrencyType, ProtoFieldEncoding.Varint);
            writer.WriteUInt32(2, message.ValueIncreased, ProtoFieldEncoding.Varint);
            return writer.ToBytesBuffer();
        }

        public static Byte[] SerializeObject_Static(Object message)
        {
            // Passing an object that is not a CurrencyIncreasedEvent throws InvalidCastException;
            // passing null reaches Serialize_Static and throws ArgumentNullException.
            return Serialize_Static((CurrencyIncreasedEvent)message);
        }

		public Byte[] Serialize(CurrencyIncreasedEvent message)
        {
            return Serialize_Static(message);
        }

        Byte[] IProtoSerializer.Serialize(Object message)
        {
            return Serialize_Static((CurrencyIncreasedEvent)message);
        }

        public static void DeserializeFields_Static(CurrencyIncreasedEvent message, ProtoReader reader)
        {
            // Both fields are required and tracked here. Unknown tags are ignored, and if a tag
            // appears twice, the later value wins.
            Boolean _currencyType = false;
            Boolean _valueIncreased = false;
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
                            message.ValueIncreased = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
                            _valueIncreased = true;
                            break;
                        }
                    case 127:
                        {
                            var eventField = fieldReader.ToBytesRef();
                            // A zero-length base block skips Event_Serializer, so the inherited
                            // fields keep their initial values.
                            if(eventField.Length > 0)
                            {
                                var buffer = new ProtoReader(eventField.Buffer, eventField.Start, eventField.Length);
                                Event_Serializer.DeserializeFields_Static(message, buffer);
                            }
                            break;
                        }
                }
            }	
            // These checks wait until the reader is exhausted, so fields may come in any order. A
            // missing CurrencyType is reported before a missing ValueIncreased.
            if(!_currencyType)
            {
                throw new ProtoMissingRequiredFieldException(typeof(CurrencyIncreasedEvent), 1, "CurrencyType");
            }
            if(!_valueIncreased)
            {
                throw new ProtoMissingRequiredFieldException(typeof(CurrencyIncreasedEvent), 2, "ValueIncreased");
            }
        }

        public static CurrencyIncreasedEvent Deserialize_Static(Byte[] buffer, Int32 start, Int32 length)
        {
            // Null, empty or zero-length input counts as a missing CurrencyType. Because it is
            // tested first, length 0 with a bad start still gives this exception rather than a
            // range error.
            if(buffer == null || buffer.Length == 0 || length == 0)
            {
                throw new ProtoMissingRequiredFieldException(typeof(CurrencyIncreasedEvent), 1, "CurrencyType");
            }
            if(start < 0 || start >= buffer.Length)
            {
                throw new ArgumentOutOfRangeException("start");
            }
            // The range may end exactly at buffer.Length: start 2 with length 8 on a 10-byte
            // buffer is accepted, but length 9 is not.
            if(length < 0 || start + length > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            var message = new CurrencyIncreasedEvent();
            var reader = new ProtoReader(buffer, start, length);
            DeserializeFields_Static(message, reader);
            return message;
        }

        public static Object DeserializeObject_Static(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        public CurrencyIncreasedEvent Deserialize(Byte[] buffer, Int32 start, Int32 length)
        {
            return Deserialize_Static(buffer, start, length);
        }

        /// <summary>
        /// A null buffer is sent down the length-0 path and so throws the missing CurrencyType
        /// exception.
        /// </summary>
        public CurrencyIncreasedEvent Deserialize(Byte[] buffer)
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
