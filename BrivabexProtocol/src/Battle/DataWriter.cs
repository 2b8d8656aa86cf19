/*
 * Collects encoded bytes in one growable array: callers Reset, append varints or
 * tag-and-length-prefixed messages, then copy the written bytes out with ToBytes. The array and
 * the position persist between calls, so Reset must come before each new message.
 */
using System;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    internal class DataWriter
    {
        const int InitialCapacity = 64;

        private byte[] m_data;
        private int m_position;

        public DataWriter()
        {
            m_data = new byte[InitialCapacity];
        }

        /// <summary>
        /// Grows only when m_position plus size exceeds the array length, leaving room for size
        /// more bytes after the current position.
        /// </summary>
        public void EnsureCapacity(int size)
        {
            int required = m_position + size;
            if (m_data.Length < required)
            {
                int capacity = m_data.Length;
                while (capacity < required)
                {
                    capacity *= 2;
                }
                Array.Resize(ref m_data, required);
            }
        }

        /// <summary>
        /// Keeps the old bytes; later writes overwrite them and ToBytes stops at the position.
        /// </summary>
        public void Reset()
        {
            m_position = 0;
        }

        public void WriteInt32(int value)
        {
            Write(ProtoVarint.ToBytes(ProtoVarint.EncodeZigZag(value)));
        }

        public void WriteUInt32(uint value)
        {
            Write(ProtoVarint.ToBytes(value));
        }

        public void WriteUInt64(ulong value)
        {
            Write(ProtoVarint.ToBytes(value));
        }

        /// <summary>
        /// Writes the tag, then the body length, then the body, so a reader can find where the body
        /// ends.
        /// </summary>
        public void WriteMessage(uint tag, IProtoSerializer serializer, object message)
        {
            var messageData = serializer.Serialize(message);

            WriteUInt32(tag);
            WriteUInt32((uint)messageData.Length);
            Write(messageData);
        }

        private void Write(byte[] data)
        {
            if (data.Length > 0)
            {
                EnsureCapacity(data.Length);
                Array.Copy(data, 0, m_data, m_position, data.Length);
                m_position += data.Length;
            }
        }

        /// <summary>
        /// A fresh array of exactly m_position bytes, unaffected by later Reset or writes.
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] bytes = new byte[m_position];
            Array.Copy(m_data, 0, bytes, 0, bytes.Length);
            return bytes;
        }
    }
}
