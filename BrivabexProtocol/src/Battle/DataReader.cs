/*
 * Reads varint-encoded integers and length-prefixed nested messages from a byte buffer. Every
 * method advances the caller's offset, shrinks the remaining length by the bytes consumed and
 * returns that count, so a sequence of calls walks through the buffer.
 */
using ProtoSharp;
using System;

namespace Brivabex.Protocol.Battle
{
    internal class DataReader
    {
        public Int32 ReadInt32(out Int32 value, Byte[] buffer, ref Int32 offset, ref Int32 length)
        {
            // Signed values are zigzag-decoded after the varint read; for example, a raw 3 becomes
            // -2 and a raw 2 becomes 1.
            Int32 readLength = ProtoVarint.Read(out UInt32 v, buffer, offset, length);
            value = ProtoVarint.DecodeZigZag(v);
            offset += readLength;
            length -= readLength;
            return readLength;
        }

        public Int32 ReadUInt32(out UInt32 value, Byte[] buffer, ref Int32 offset, ref Int32 length)
        {
            Int32 readLength = ProtoVarint.Read(out value, buffer, offset, length);
            offset += readLength;
            length -= readLength;
            return readLength;
        }

        public Int32 ReadUInt64(out UInt64 value, Byte[] buffer, ref Int32 offset, ref Int32 length)
        {
            Int32 readLength = ProtoVarint.Read(out value, buffer, offset, length);
            offset += readLength;
            length -= readLength;
            return readLength;
        }

        internal Int32 ReadMessage(out Object message, Byte[] buffer, ref Int32 offset, ref Int32 length, Func<UInt32, IProtoSerializer> getSerializer)
        {
            Int32 readLength = 0;
            readLength += ReadUInt32(out UInt32 magic, buffer, ref offset, ref length);
            readLength += ReadUInt32(out UInt32 v, buffer, ref offset, ref length);
            // The declared payload size must fit in the bytes that remain; with 10 bytes left, a
            // size of 12 throws. Passing this check also keeps the cast to Int32 below from
            // overflowing.
            if (length < 0 || v > (UInt32)length)
                throw new ArgumentOutOfRangeException(nameof(length), "Message length exceeds the remaining buffer.");
            Int32 dataLength = (Int32)v;
            IProtoSerializer serializerValue = getSerializer(magic);
            message = serializerValue.Deserialize(buffer, offset, dataLength);
            readLength += dataLength;
            offset += dataLength;
            length -= dataLength;
            return readLength;
        }
    }
}
