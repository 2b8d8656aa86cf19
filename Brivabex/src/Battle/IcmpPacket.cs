/*
 * Lays out an ICMP echo header as 8 bytes and computes its checksum. Serialize writes Type and
 * SubCode, then CheckSum, Identifier and SequenceNumber in BitConverter's host byte order.
 * SetChecksum sums the serialized bytes as 16-bit words, so it must run on a buffer whose checksum
 * field is still zero, and Serialize must then be called again to write the result.
 */
using System;
using System.Net.Sockets;
using Object = System.Object;

namespace Brivabex.Battle
{
    struct IcmpPacket
    {
        public Byte Type; // Type
        public Byte SubCode; // Sub code
        public UInt16 CheckSum; // CheckSum
        public UInt16 Identifier; // Identifier
        public UInt16 SequenceNumber; // Sequence number

        public int Serialize(byte[] buffer)
        {
            var index = 0;

            buffer[0] = Type; index++;
            buffer[1] = SubCode; index++;

            var cksumBytes = System.BitConverter.GetBytes(CheckSum);
            var idBytes = System.BitConverter.GetBytes(Identifier);
            var seqBytes = System.BitConverter.GetBytes(SequenceNumber);


            // Each ushort takes 2 bytes, so the returned length is 2 + 2 + 2 + 2 = 8.
            System.Array.Copy(cksumBytes, 0, buffer, index, cksumBytes.Length);
            index += cksumBytes.Length;

            System.Array.Copy(idBytes, 0, buffer, index, idBytes.Length);
            index += idBytes.Length;

            System.Array.Copy(seqBytes, 0, buffer, index, seqBytes.Length);
            index += seqBytes.Length;

            return index;
        }

        public void SetChecksum(byte[] icmpBuffer)
        {
            var index = 0;

            var chk = 0;
            while (index < icmpBuffer.Length)
            {
                // Words are read in host order. The ones' complement sum is independent of byte
                // order, so writing it back in the same order still gives a valid checksum; the
                // buffer length must be even.
                var val = System.BitConverter.ToUInt16(icmpBuffer, index);
                chk += val; 
                index += 2;
            }
            // End-around carry: a sum of 0x12345 folds to 0x1 + 0x2345 = 0x2346, and the
            // complement stored below is 0xDCB9. The second fold absorbs any carry that the first
            // fold creates.
            chk = (chk >> 16) + (chk & 0xffff);
            chk += (chk >> 16);
            CheckSum = (UInt16)(~chk);
        }
    }
}
