// Stand-in for the messaging framework Dvm, which is not in the repository: a message id with
// its body, and its serializer.
using System;
using ProtoSharp;
using ProtoSharp.Extensions;

namespace Dvm
{
    public class BasicMessage
    {
        public uint Id;
        public byte[] Body;

        public BasicMessage(uint id, byte[] body)
        {
            Id = id;
            Body = body;
        }

        /// <summary>
        /// Field 1 is the id, field 2 the body.
        /// </summary>
        public byte[] ToBytes()
        {
            var writer = new ProtoWriter();
            writer.WriteUInt32(1, Id, ProtoFieldEncoding.Varint);
            writer.WriteBytes(2, Body ?? new byte[0]);
            return writer.ToBytesBuffer();
        }

        public static BasicMessage Create(byte[] buffer)
        {
            return Create(buffer, 0, buffer.Length);
        }

        public static BasicMessage Create(byte[] buffer, int start, int length)
        {
            bool hasId = false;
            var message = new BasicMessage(0, null);
            foreach (var field in new ProtoReader(buffer, start, length))
            {
                switch (field.Tag)
                {
                    case 1:
                        message.Id = field.ToUInt32(ProtoFieldEncoding.Varint);
                        hasId = true;
                        break;
                    case 2:
                        message.Body = field.ToBytes();
                        break;
                }
            }
            if (!hasId) throw new ProtoMissingRequiredFieldException(typeof(BasicMessage), 1, "Id");
            if (message.Body == null) throw new ProtoMissingRequiredFieldException(typeof(BasicMessage), 2, "Body");
            return message;
        }
    }

    public class BasicMessageSerializer : ProtoCustomSerializer<BasicMessage>
    {
        public static readonly BasicMessageSerializer Instance = new BasicMessageSerializer();

        public override byte[] Serialize(BasicMessage message)
        {
            if (message == null) throw new ArgumentNullException("message");
            return message.ToBytes();
        }

        public override int Deserialize(out BasicMessage value, byte[] buffer, int start, int length)
        {
            value = BasicMessage.Create(buffer, start, length);
            return length;
        }
    }
}
