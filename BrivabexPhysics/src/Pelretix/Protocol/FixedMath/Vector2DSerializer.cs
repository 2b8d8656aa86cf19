/*
 * Encodes a Vector2D as one mask byte followed by the float bytes of each nonzero component, X
 * before Y. GetVectorSize gives the buffer length and the size Inspect reports. Deserialize reads
 * the mask, then only the flagged components, and returns the number of bytes it used. The float
 * byte order is the one BitConverter uses on the machine.
 */
using System;
using ProtoSharp;
using ProtoSharp.Extensions;
using Brivabex.Physics;

namespace Pelretix.Protocol.FixedMath
{
    /// <summary>
    /// Vector2D serialization mask table.
    /// </summary>
    public class Vector2DSerializer : ProtoCustomSerializer<Vector2D>
    {
        private const int COMPONENT_SIZE = 4;
        /// <summary>
        /// Bit 2 marks X as present and bit 1 marks Y; (3, 4) gets mask 3 and 9 bytes, (0, 1.5)
        /// mask 1 and 5 bytes, (0, 0) mask 0 and 1 byte.
        /// </summary>
        private const byte X_MASK = 2;
        private const byte Y_MASK = 1;

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static readonly Vector2DSerializer Instance = new Vector2DSerializer();

        public override byte[] Serialize(Vector2D value)
        {
            int bufferOffset = 1;
            byte maskTable = 0;
            byte[] buffer = new byte[GetVectorSize(value)];

            // Negative zero also equals 0, so it is left out and reads back as positive zero.
            if (value.X != 0)
            {
                maskTable |= X_MASK;

                byte[] data = BitConverter.GetBytes(value.X);
                Array.Copy(data, 0, buffer, bufferOffset, data.Length);
                bufferOffset += data.Length;
            }

            if (value.Y != 0)
            {
                maskTable |= Y_MASK;

                byte[] data = BitConverter.GetBytes(value.Y);
                Array.Copy(data, 0, buffer, bufferOffset, data.Length);
            }

            buffer[0] = maskTable;
            return buffer;
        }

        public override int Deserialize(out Vector2D value, byte[] buffer, int start, int length)
        {
            ProtoBufferRef.Check(buffer, start, length, 1);
            int bufferOffset = start + 1;
            length -= 1;
            byte maskTable = buffer[start];
            // Components that are not flagged stay 0 from the default value.
            value = default(Vector2D);
            if ((maskTable & X_MASK) != 0)
            {
                value.X = BitConverter.ToSingle(buffer, bufferOffset);
                bufferOffset += COMPONENT_SIZE;
            }

            if ((maskTable & Y_MASK) != 0)
            {
                value.Y = BitConverter.ToSingle(buffer, bufferOffset);
                bufferOffset += COMPONENT_SIZE;
            }
            // The mask byte plus four bytes for each flagged component.
            return bufferOffset - start;
        }

        public override int Inspect(ProtoBufferRef metaData, ProtoBufferRef data, out string result)
        {
            Vector2D vector = base.Deserialize(data.Buffer, data.Start, data.Length);
            result = string.Format("({0}, {1})", vector.X, vector.Y);
            // The size of the decoded vector is the number of bytes it took up in the data.
            return GetVectorSize(vector);
        }

        /// <summary>
        /// Compute vector size.
        /// </summary>
        /// <param name="value">The vector</param>
        /// <returns>The size, in bytes.</returns>
        public static int GetVectorSize(Vector2D value)
        {
            // One byte for the mask, plus four bytes for each nonzero component, as Serialize
            // writes them.
            int size = 1;
            if (value.X != 0) size += BitConverter.GetBytes(value.X).Length;
            if (value.Y != 0) size += BitConverter.GetBytes(value.Y).Length;
            return size;
        }
    }
}
