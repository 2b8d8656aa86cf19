/*
 * Growable byte buffer for the writer. Enlarger reserves space at the end of the written region,
 * growing the backing array in steps of 64 bytes, and returns the offset where the caller should
 * copy. Each Write overload reserves first and then copies into that offset. Buffer exposes the
 * backing array, which can be longer than Length, so readers must pair the two. Duplicate hands
 * out a copy trimmed to the written bytes.
 */
using System;

namespace ProtoSharp
{
    public partial class ProtoWriter
    {
        class OutputBuffer
        {
            const int EXTEND_DELTA = 64;
            byte[] _buffer;
            int _length;

            public OutputBuffer(int initialCapacity = 0)
            {
                if (initialCapacity > 0)
                {
                    // Enlarger both allocates and advances the length, so the length is reset
                    // here: this reserves capacity without counting any bytes as written. For
                    // example, a requested capacity of 10 gives a 64-byte array with length 0.
                    Enlarger(initialCapacity);
                    _length = 0;
                }
            }

            public byte[] Buffer
            {
                get { return _buffer; }
            }

            public int Length
            {
                get { return _length; }
            }

            int Enlarger(int extendBy)
            {
                int capacity = 0;

                if (_buffer != null) capacity = _buffer.Length;

                // Growth is the shortfall rounded up to a multiple of 64. For example, capacity
                // 64, length 60 and extendBy 10 give a shortfall of 6, rounded to 64, for a new
                // capacity of 128. Only the first _length bytes are carried over.
                if (_length + extendBy > capacity)
                {
                    int delta = _length + extendBy - capacity;
                    if (delta % EXTEND_DELTA != 0)
                    {
                        delta = ((delta / EXTEND_DELTA) + 1) * EXTEND_DELTA;
                    }
                    byte[] newBuffer = new byte[capacity + delta];
                    if (_buffer != null) Array.Copy(_buffer, newBuffer, _length);
                    _buffer = newBuffer;
                }

                // Returns the start of the newly reserved region, and the length already counts
                // those bytes before the caller fills them.
                var offset = _length;
                _length += extendBy;
                return offset;
            }

            public void Write(byte data)
            {
                var offset = Enlarger(1);
                _buffer[offset] = data;
            }

            public void Write(byte[] data)
            {
                var offset = Enlarger(data.Length);
                Array.Copy(data, 0, _buffer, offset, data.Length);
            }

            /// <summary>
            /// length comes before start in this overload. The call copies length bytes from
            /// data[start] onward.
            /// </summary>
            public void Write(byte[] data, int length, int start = 0)
            {
                var offset = Enlarger(length);
                Array.Copy(data, start, _buffer, offset, length);
            }

            public byte[] Duplicate()
            {
                // special untouched case
                if (_buffer == null)
                {
                    // A buffer never allocated returns the one shared empty array rather than a
                    // new one. A buffer allocated but never written returns a fresh zero-length
                    // array.
                    return ProtoZeroLengthByteArray.Value;
                }

                // The copy holds only the written bytes and does not share storage with the
                // buffer, so later writes don't change it.
                byte[] result = new byte[_length];
                Array.Copy(_buffer, result, _length);
                return result;
            }
        }
    }
 }
