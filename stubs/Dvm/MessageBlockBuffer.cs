// Stand-in for the messaging framework Dvm, which is not in the repository: splits a byte stream
// back into messages, each sent behind a 4-byte little-endian length header.
using System;
using System.Collections.Generic;

namespace Dvm
{
    public class MessageBlockBuffer
    {
        private const int HeaderSize = 4;

        private byte[] m_buffer = new byte[1024];
        private int m_count;

        /// <summary>
        /// The length header to send before payload.
        /// </summary>
        public static byte[] MessageSizeData(byte[] payload)
        {
            int size = payload.Length;
            return new[] { (byte)size, (byte)(size >> 8), (byte)(size >> 16), (byte)(size >> 24) };
        }

        public void PushData(byte[] data)
        {
            if (m_count + data.Length > m_buffer.Length)
            {
                Array.Resize(ref m_buffer, Math.Max(m_buffer.Length * 2, m_count + data.Length));
            }
            Buffer.BlockCopy(data, 0, m_buffer, m_count, data.Length);
            m_count += data.Length;
        }

        /// <summary>
        /// The payloads of the messages received whole, in order; a partial one stays buffered.
        /// </summary>
        public IEnumerable<byte[]> FetchMessages()
        {
            var messages = new List<byte[]>();
            int offset = 0;
            while (m_count - offset >= HeaderSize)
            {
                int size = m_buffer[offset] | (m_buffer[offset + 1] << 8) | (m_buffer[offset + 2] << 16) | (m_buffer[offset + 3] << 24);
                if (m_count - offset - HeaderSize < size) break;
                var message = new byte[size];
                Buffer.BlockCopy(m_buffer, offset + HeaderSize, message, 0, size);
                messages.Add(message);
                offset += HeaderSize + size;
            }
            if (offset > 0)
            {
                Buffer.BlockCopy(m_buffer, offset, m_buffer, 0, m_count - offset);
                m_count -= offset;
            }
            return messages;
        }
    }
}
