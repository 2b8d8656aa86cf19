/*
 * Builds and splits field keys, where the tag sits above the low three bits and the wire type
 * fills those bits. The result is carried as a varint through ProtoVarint. ExpectWireType lets
 * readers reject a field whose wire type doesn't match what they expect.
 */
using System;

namespace ProtoSharp
{
    static class WireFormat
    {
        const int WIRE_TYPE_BITS = 3;
        const int WIRE_TYPE_MASK = 7;

        public static byte[] MakeKey(int tag, ProtoWireType wireType)
        {
            // The tag is shifted left by 3 and OR-ed with the wire type value. For example, tag 5
            // with wire type value 2 gives (5 << 3) | 2 = 42, which is then varint-encoded.
            return ProtoVarint.ToBytes((UInt32)(tag << WIRE_TYPE_BITS | (int)wireType));
        }

        public static int ReadKey(
            byte[] buffer,
            int start,
            int length,
            out int tag,
            out ProtoWireType wireType)
        {
            UInt32 key;
            // Reads the key varint and returns the number of bytes it used, so the caller can
            // advance past the key.
            var bytesRead = ProtoVarint.Read(out key, buffer, start, length);

            // Reverses MakeKey: 42 >> 3 gives tag 5, and 42 & 7 gives wire type value 2.
            tag = (int)(key >> WIRE_TYPE_BITS);
            wireType = (ProtoWireType)(key & WIRE_TYPE_MASK);
            return bytesRead;
        }

        public static void ExpectWireType(
            ProtoWireType actual,
            ProtoWireType expected)
        {
            // A mismatch throws with both the expected and the actual wire type.
            if (actual != expected)
            {
                throw new ProtoIncorrectWireTypeException(expected, actual);
            }
        }
    }
}
