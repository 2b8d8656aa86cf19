using System;
using System.Collections.Generic;

namespace ProtoSharp
{
	/// <summary>
	/// Provides the funcitonality to encode and decode variant integer.
	/// </summary>
	public static class ProtoVarint
	{
		/// <summary>
		/// The varint minimal size in bytes.
		/// </summary>
		public const int VARINT_MIN_SIZE = 1;
		/// <summary>
		/// The 16-bits varint maximum size in bytes.
		/// </summary>
		public const int VARINT16_MAX_SIZE = 3;
		/// <summary>
		/// The 32-bits varint maximum size in bytes.
		/// </summary>
		public const int VARINT32_MAX_SIZE = 5;
		/// <summary>
		/// The 64-bits varint maximum size in bytes.
		/// </summary>
		public const int VARINT64_MAX_SIZE = 10;

		// Safe

		/// <summary>
		/// Reads the varint buffer size.
		/// </summary>
		/// <param name="buffer">The binary buffer to read.</param>
		/// <param name="start">The start offset of the buffer to read.</param>
		/// <param name="length">The length of the buffer(in bytes) to read.</param>
		/// <returns>The size(in bytes) of the varint buffer.</returns>
		public static int ReadSize(byte[] buffer, int start, int length)
		{
			ProtoBufferRef.Check(buffer, start, length, VARINT_MIN_SIZE);

			// No varint is longer than 10 bytes, so only that many bytes are scanned even when the
			// window is longer.
			int end = start + Math.Min(length, VARINT64_MAX_SIZE);
			int pos = start;
			for (; pos < end; pos++)
			{
				if ((buffer[pos] & 0x80) == 0)
				{
					// Size counts the terminating byte; bytes 0x96 0x01 give 2.
					return pos - start + 1;
				}
			}

			// Thrown both for more than 10 continuation bytes and for a varint cut off by the
			// window end, so truncation is reported as malformed here.
			throw new ProtoMalformedVarintException();
		}

		// ------------------------------------------------------------------------
		//  16-bit varint encoding
		// ------------------------------------------------------------------------

		/// <summary>
		/// Calculates the size(in bytes) of the unsigned integer value to encode.
		/// </summary>
		/// <param name="value">The integer value to encode.</param>
		/// <returns>The size(in bytes) of the unsigned integer value to encode.</returns>
		public static int GetSize(ushort value)
		{
			// Each varint byte carries 7 value bits; 127 fits in 1 byte, 128 needs 2, and 16384
			// needs 3.
			if ((value & ~0x7F) == 0)
			{
				// 1 byte
				return 1;
			}

			if ((value & ~0x3FFF) == 0)
			{
				// 2 bytes
				return 2;
			}
			else
			{
				// 3 bytes
				return 3;
			}
		}

		/// <summary>
		/// Calculates the size(in bytes) of the signed integer value to encode.
		/// </summary>
		/// <param name="value">The integer value to encode.</param>
		/// <returns>The size(in bytes) of the signed integer value to encode.</returns>
		public static int GetSize(short value)
		{
			// Negative shorts keep all 16 bits, so any negative value takes the full 3 bytes; use
			// zig-zag first for small negatives.
			return GetSize(unchecked((ushort)value));
		}

		// Unsafe
		private static int Write(ushort value, byte[] buffer, int start)
		{
			buffer[start] = (byte)(value & 0x7F);
			if (value >= (1 << 7))
			{
				buffer[start] |= 0x80;
				buffer[start + 1] = (byte)((value >> 7) & 0x7F);
				if (value >= (1 << 14))
				{
					buffer[start + 1] |= 0x80;
					// At most 2 bits remain above bit 14, so the third byte never has its
					// continuation bit set.
					buffer[start + 2] = (byte)(value >> 14);
					return 3;
				}
				else
				{
					return 2;
				}
			}
			else
			{
				return 1;
			}
		}

		/// <summary>
		/// Writes the signed integer value to the buffer where start from the specify offset in LEB128 format.
		/// </summary>
		/// <param name="value">The signed integer value.</param>
		/// <param name="buffer">The buffer to write to.</param>
		/// <param name="start">The start offset of the buffer to write.</param>
		/// <returns>The writed bytes count.</returns>
		private static int Write(short value, byte[] buffer, int start)
		{
			return Write(unchecked((ushort)value), buffer, start);
		}

		/// <summary>
		/// Encodes the specify unsigned integer value to a buffer in LEB128 format.
		/// </summary>
		/// <param name="value">The integer value.</param>
		/// <returns>The LEB128 format buffer of the specify integer value.</returns>
		public static byte[] ToBytes(ushort value)
		{
			// Sized with GetSize, so the write fills the array exactly.
			byte[] buffer = new byte[GetSize(value)];
			Write(value, buffer, 0);
			return buffer;
		}

		/// <summary>
		/// Encodes the specify signed integer value to a buffer.
		/// </summary>
		/// <param name="value">The integer value.</param>
		/// <returns>The LEB128 format buffer of the specify integer value.</returns>
		public static byte[] ToBytes(short value)
		{
			byte[] buffer = new byte[GetSize(value)];
			Write(value, buffer, 0);
			return buffer;
		}

		/// <summary>
		/// Decodes an unsigned integer from a buffer in LEB128 format.
		/// </summary>
		/// <param name="value">The decoded integer value.</param>
		/// <param name="buffer">The buffer to decode from.</param>
		/// <param name="start">The start offset of the buffer to read.</param>
		/// <param name="length">The length of the buffer to read.</param>
		/// <returns>The integer value.</returns>
		public static int Read(out ushort value, byte[] buffer, int start, int length)
		{
			ProtoBufferRef.Check(buffer, start, length, VARINT_MIN_SIZE);

			// With at least 3 bytes available, the unrolled path needs no per-byte length checks.
			if (length >= VARINT16_MAX_SIZE)
			{
				int pos = start;
				ushort b = buffer[pos++];
				ushort res = (ushort)(b & 0x7F);
				if ((b & 0x80) != 0)
				{
					b = buffer[pos++];
					res |= (ushort)((b & 0x7F) << 7);
					if ((b & 0x80) != 0)
					{
						b = buffer[pos++];
						// The top byte can carry 7 bits, but bits above 15 are dropped by the
						// ushort cast instead of being rejected.
						res |= (ushort)((b & 0x7F) << (14));
						if ((b & 0x80) != 0)
						{
							throw new ProtoMalformedVarintException();
						}
					}
				}

				value = res;
				return pos - start;
			}

			int sh = 0;
			int o = 0;
			value = 0;
			// Slow path for short windows: checks the length before each further byte and reports
			// a truncated message, not a malformed one.
			while (sh < 16)
			{
				byte b = buffer[start + o];
				value = (ushort)(value | ((b & 0x7F) << sh));

				if ((b & 0x80) == 0)
				{
					return o + 1;
				}

				sh += 7;
				o++;

				if (o >= length)
				{
					throw new ProtoTruncatedMessageException();
				}
			}

			throw new ProtoMalformedVarintException();
		}

		/// <summary>
		/// Decodes a signed integer from a buffer in LEB128 format.
		/// </summary>
		/// <param name="value">The decoded integer value.</param>
		/// <param name="buffer">The buffer to decode from.</param>
		/// <param name="start">The start offset of the buffer to read.</param>
		/// <param name="length">The length of the buffer to read.</param>
		/// <returns>The integer value.</returns>
		public static int Read(out short value, byte[] buffer, int start, int length)
		{
			ushort val;
			int res = Read(out val, buffer, start, length);
			value = unchecked((short)val);
			return res;
		}

		/// <summary>
		///  Reads a unsigned varint value in LEB128 format from the enumerable buffer.
		/// </summary>
		/// <param name="value">The value of the reading.</param>
		/// <param name="buffer">The buffer to read.</param>
		/// <returns>The reading bytes count. 0 indicates the buffer is end.</returns>
		/// <exception cref="ProtoTruncatedMessageException">Unexpected end of buffer. The buffer is not contain a valid varint value.</exception>
		/// <exception cref="ProtoMalformedVarintException">The buffer is not contain a valid varint value.</exception>
		public static int SafeRead(out ushort value, IEnumerable<byte> buffer)
		{
			int sh = 0;
			int count = 0;
			value = 0;

			// Read bytes from buffer
			var enumerator = buffer.GetEnumerator();

			while (sh < 16)
			{
				if (!enumerator.MoveNext())
				{
					// Returning 0 at end of input before any byte is not an error; ending partway
					// through a varint is reported as a truncated message.
					if (count > 0)
					{
						throw new ProtoTruncatedMessageException();
					}
					return 0;
				}

				byte b = enumerator.Current;
				value = (ushort)(value | ((b & 0x7F) << sh));

				if ((b & 0x80) == 0)
				{
					return count + 1;
				}

				sh += 7;
				count++;
			}

			throw new ProtoMalformedVarintException();
		}

		/// <summary>
		///  Reads a signed varint value in LEB128 format from the enumerable buffer.
		/// </summary>
		/// <param name="value">The value of the reading.</param>
		/// <param name="buffer">The buffer to read.</param>
		/// <returns>The reading bytes count. 0 indicates the buffer is end.</returns>
		/// <exception cref="ProtoTruncatedMessageException">Unexpected end of buffer. The buffer is not contain a valid varint value.</exception>
		/// <exception cref="ProtoMalformedVarintException">The buffer is not contain a valid varint value.</exception>
		public static int SafeRead(out short value, IEnumerable<byte> buffer)
		{
			ushort val;
			int res = SafeRead(out val, buffer);
			value = unchecked((short)val);
			return res;
		}

		// ------------------------------------------------------------------------
		//  32-bit varint encoding
		// ------------------------------------------------------------------------

		/// <summary>
		/// Calculates the size(in bytes) of the unsigned integer value to encode.
		/// </summary>
		/// <param name="value">The integer value to encode.</param>
		/// <returns>The size(in bytes) of the unsigned integer value to encode.</returns>
		public static int GetSize(uint value)
		{
			// Thresholds at 2^7, 2^14, 2^21 and 2^28; 300 takes 2 bytes and uint.MaxValue takes 5.
			if ((value & ~0x7Fu) == 0)
			{
				// 1 byte
				return 1;
			}

			if ((value & ~0x3FFFu) == 0)
			{
				// 2 bytes
				return 2;
			}

			if ((value & ~0x1FFFFFu) == 0)
			{
				// 3 bytes
				return 3;
			}

			if ((value & ~0xFFFFFFFu) == 0)
			{
				// 4 bytes
				return 4;
			}
			else
			{
				// 5 bytes
				return 5;
			}
		}

		/// <summary>
		/// Calculates the size(in bytes) of the signed integer value to encode.
		/// </summary>
		/// <param name="value">The integer value to encode.</param>
		/// <returns>The size(in bytes) of the signed integer value to encode.</returns>
		public static int GetSize(int value)
		{
			// Negative ints cast to uint are always 5 bytes, because the top bit is set.
			return GetSize(unchecked((uint)value));
		}

		/// <summary>
		/// Writes the unsigned integer value to the buffer where start from the specify offset in LEB128 format.
		/// </summary>
		/// <param name="value">The unsigned integer value.</param>
		/// <param name="buffer">The buffer to write to.</param>
		/// <param name="start">The start offset of the buffer to write.</param>
		/// <returns>The writed bytes count.</returns>
		private static int Write(uint value, byte[] buffer, int start)
		{
			// Every byte is first written with its continuation bit set, and the bit is cleared on
			// the last byte once its position is known.
			buffer[start] = (byte)(value | 128u);

			if (value >= 1u << 7)
			{
				buffer[start + 1] = (byte)(value >> 7 | 128u);

				if (value >= 1u << 14)
				{
					buffer[start + 2] = (byte)(value >> 14 | 128u);

					if (value >= 1u << 21)
					{
						buffer[start + 3] = (byte)(value >> 21 | 128u);

						if (value >= 1u << 28)
						{
							// Only 4 bits are left above bit 28, so this final byte stays below
							// 0x80.
							buffer[start + 4] = (byte)(value >> 28);
							return 5;
						}
						else
						{
							buffer[start + 3] &= 0x7F;
							return 4;
						}
					}
					else
					{
						buffer[start + 2] &= 0x7F;
						return 3;
					}
				}
				else
				{
					buffer[start + 1] &= 0x7F;
					return 2;
				}
			}
			else
			{
				buffer[start] &= 0x7F;
				return 1;
			}
		}

		/// <summary>
		/// Writes the signed integer value to the buffer where start from the specify offset in LEB128 format.
		/// </summary>
		/// <param name="value">The signed integer value.</param>
		/// <param name="buffer">The buffer to write to.</param>
		/// <param name="start">The start offset of the buffer to write.</param>
		/// <returns>The writed bytes count.</returns>
		private static int Write(int value, byte[] buffer, int start)
		{
			return Write(unchecked((uint)value), buffer, start);
		}

		/// <summary>
		/// Encodes the specify unsigned integer value to a buffer in LEB128 format.
		/// </summary>
		/// <param name="value">The integer value.</param>
		/// <returns>The LEB128 format buffer of the specify integer value.</returns>
		public static byte[] ToBytes(uint value)
		{
			byte[] buffer = new byte[GetSize(value)];
			Write(value, buffer, 0);
			return buffer;
		}

		/// <summary>
		/// Encodes the specify signed integer value to a buffer.
		/// </summary>
		/// <param name="value">The integer value.</param>
		/// <returns>The LEB128 format buffer of the specify integer value.</returns>
		public static byte[] ToBytes(int value)
		{
			byte[] buffer = new byte[GetSize(value)];
			Write(value, buffer, 0);
			return buffer;
		}

		/// <summary>
		/// Decodes an unsigned varint value from the binary buffer in LEB128 format.
		/// </summary>
		/// <param name="value">The decoded integer value.</param>
		/// <param name="buffer">The buffer to decode from.</param>
		/// <param name="start">The start offset of the buffer to read.</param>
		/// <param name="length">The length of the buffer to read.</param>
		/// <returns>The number of bytes read.</returns>
		public static int Read(out uint value, byte[] buffer, int start, int length)
		{
			ProtoBufferRef.Check(buffer, start, length, VARINT_MIN_SIZE);

			// The unrolled path reads up to 5 bytes without bounds checks, so it is taken only
			// when 5 bytes are available.
			if (length >= VARINT32_MAX_SIZE)
			{
				int pos = start;
				uint b = buffer[pos++];
				uint res = b & 0x7F;
				if ((b & 0x80) != 0)
				{
					b = buffer[pos++];
					res |= (b & 0x7Fu) << 7;
					if ((b & 0x80u) != 0)
					{
						b = buffer[pos++];
						res |= (b & 0x7Fu) << 14;
						if ((b & 0x80u) != 0)
						{
							b = buffer[pos++];
							res |= (b & 0x7Fu) << 21;
							if ((b & 0x80u) != 0)
							{
								b = buffer[pos++];
								// Bits of the fifth byte beyond the 4 that fit are shifted out of
								// the uint and lost; only the continuation bit is checked.
								res |= b << 28;
								if ((b & 0x80u) != 0)
								{
									throw new ProtoMalformedVarintException();
								}
							}
						}
					}
				}

				value = res;
				return pos - start;
			}

			int sh = 0;
			int o = 0;
			value = 0;
			while (sh < 32)
			{
				byte b = buffer[start + o];
				value |= (uint)(b & 0x7F) << sh;

				if ((b & 0x80) == 0)
				{
					return o + 1;
				}

				sh += 7;
				o++;

				if (o >= length)
				{
					throw new ProtoTruncatedMessageException();
				}
			}

			// Reached after 5 bytes that all carry the continuation bit.
			throw new ProtoMalformedVarintException();
		}

		/// <summary>
		/// Decodes a signed varint value from the binary buffer in LEB128 format.
		/// </summary>
		/// <param name="value">The decoded integer value.</param>
		/// <param name="buffer">The buffer to decode from.</param>
		/// <param name="start">The start offset of the buffer to read.</param>
		/// <param name="length">The length of the buffer to read.</param>
		/// <returns>The number of bytes read.</returns>
		public static int Read(out int value, byte[] buffer, int start, int length)
		{
			uint val;
			int res = Read(out val, buffer, start, length);
			// Reinterprets the bits; a 5-byte encoding of 0xFFFFFFFF gives -1.
			value = unchecked((int)val);
			return res;
		}

		/// <summary>
		///  Reads a unsigned varint value in LEB128 format from the enumerable buffer.
		/// </summary>
		/// <param name="value">The value of the reading.</param>
		/// <param name="buffer">The buffer to read.</param>
		/// <returns>The reading bytes count. 0 indicates the buffer is end.</returns>
		/// <exception cref="ProtoTruncatedMessageException">Unexpected end of buffer. The buffer is not contain a valid varint value.</exception>
		/// <exception cref="ProtoMalformedVarintException">The buffer is not contain a valid varint value.</exception>
		public static int SafeRead(out uint value, IEnumerable<byte> buffer)
		{
			int sh = 0;
			int count = 0;
			value = 0;

			// Read bytes from buffer
			var enumerator = buffer.GetEnumerator();

			while (sh < 32)
			{
				if (!enumerator.MoveNext())
				{
					if (count > 0)
					{
						throw new ProtoTruncatedMessageException();
					}
					return 0;
				}

				byte b = enumerator.Current;
				value |= (uint)(b & 0x7F) << sh;

				if ((b & 0x80) == 0)
				{
					return count + 1;
				}

				sh += 7;
				count++;
			}

			throw new ProtoMalformedVarintException();
		}

		/// <summary>
		///  Reads a signed varint value in LEB128 format from the enumerable buffer.
		/// </summary>
		/// <param name="value">The value of the reading.</param>
		/// <param name="buffer">The buffer to read.</param>
		/// <returns>The reading bytes count. 0 indicates the buffer is end.</returns>
		/// <exception cref="ProtoTruncatedMessageException">Unexpected end of buffer. The buffer is not contain a valid varint value.</exception>
		/// <exception cref="ProtoMalformedVarintException">The buffer is not contain a valid varint value.</exception>
		public static int SafeRead(out int value, IEnumerable<byte> buffer)
		{
			uint val;
			int res = SafeRead(out val, buffer);
			value = unchecked((int)val);
			return res;
		}

		// ------------------------------------------------------------------------
		//  64-bit varint encoding
		// ------------------------------------------------------------------------

		/// <summary>
		/// Calculates the size(in bytes) of the unsigned integer value to encode.
		/// </summary>
		/// <param name="value">The integer value to encode.</param>
		/// <returns>The size(in bytes) of the unsigned integer value to encode.</returns>
		public static int GetSize(ulong value)
		{
			if ((value & ~0x7Ful) == 0)
			{
				// 1 byte
				return 1;
			}

			if ((value & ~0x3FFFul) == 0)
			{
				// 2 bytes
				return 2;
			}

			if ((value & ~0x1FFFFFul) == 0)
			{
				// 3 bytes
				return 3;
			}

			if ((value & ~0xFFFFFFFul) == 0)
			{
				// 4 bytes
				return 4;
			}

			if ((value & ~0x7FFFFFFFFul) == 0)
			{
				// 5 bytes
				return 5;
			}

			if ((value & ~0x3FFFFFFFFFFul) == 0)
			{
				// 6 bytes
				return 6;
			}

			if ((value & ~0x1FFFFFFFFFFFFul) == 0)
			{
				// 7 bytes
				return 7;
			}

			if ((value & ~0xFFFFFFFFFFFFFFul) == 0)
			{
				// 8 bytes
				return 8;
			}

			// A value with bit 63 set needs a 10th byte for that single bit.
			if ((value & ~0x7FFFFFFFFFFFFFFFul) == 0)
			{
				// 9 bytes
				return 9;
			}
			else
			{
				// 10(VARINT64_MAX_SIZE) bytes
				return VARINT64_MAX_SIZE;
			}
		}

		/// <summary>
		/// Calculates the size(in bytes) of the signed integer value to encode.
		/// </summary>
		/// <param name="value">The integer value to encode.</param>
		/// <returns>The size(in bytes) of the signed integer value to encode.</returns>
		public static int GetSize(long value)
		{
			// Every negative long takes 10 bytes; zig-zag keeps small negatives short.
			return GetSize(unchecked((ulong)value));
		}

		/// <summary>
		/// Writes the unsigned integer value to the buffer where start from the specify offset in LEB128 format.
		/// </summary>
		/// <param name="value">The unsigned integer value.</param>
		/// <param name="buffer">The buffer to write to.</param>
		/// <param name="start">The start offset of the buffer to write.</param>
		/// <returns>The writed bytes count.</returns>
		private static int Write(ulong value, byte[] buffer, int start)
		{
			// Emits 7 bits per byte, low group first, until the rest fits in 7 bits; 300 gives
			// 0xAC 0x02.
			int c = 0;
			while (true)
			{
				if ((value & ~0x7Ful) == 0ul)
				{
					buffer[start + c] = (byte)value;
					return c + 1;
				}
				else
				{
					buffer[start + c] = (byte)(value & 0x7Ful | 0x80ul);
					value >>= 7;
					c++;
				}
			}
		}

		/// <summary>
		/// Writes the signed integer value to the buffer where start from the specify offset in LEB128 format.
		/// </summary>
		/// <param name="value">The signed integer value.</param>
		/// <param name="buffer">The buffer to write to.</param>
		/// <param name="start">The start offset of the buffer to write.</param>
		/// <returns>The writed bytes count.</returns>
		private static int Write(long value, byte[] buffer, int start)
		{
			return Write(unchecked((ulong)value), buffer, start);
		}

		/// <summary>
		/// Encodes the specify unsigned integer value to a buffer in LEB128 format.
		/// </summary>
		/// <param name="value">The integer value.</param>
		/// <returns>The LEB128 format buffer of the specify integer value.</returns>
		public static byte[] ToBytes(ulong value)
		{
			byte[] buffer = new byte[GetSize(value)];
			Write(value, buffer, 0);
			return buffer;
		}

		/// <summary>
		/// Encodes the specify signed integer value to a buffer.
		/// </summary>
		/// <param name="value">The integer value.</param>
		/// <returns>The LEB128 format buffer of the specify integer value.</returns>
		public static byte[] ToBytes(long value)
		{
			byte[] buffer = new byte[GetSize(value)];
			Write(value, buffer, 0);
			return buffer;
		}

		/// <summary>
		/// Decodes an unsigned varint value from the binary buffer in LEB128 format.
		/// </summary>
		/// <param name="value">The decoded integer value.</param>
		/// <param name="buffer">The buffer to decode from.</param>
		/// <param name="start">The start offset of the buffer to read.</param>
		/// <param name="length">The length of the buffer to read.</param>
		/// <returns>The number of bytes read.</returns>
		public static int Read(out ulong value, byte[] buffer, int start, int length)
		{
			ProtoBufferRef.Check(buffer, start, length, VARINT_MIN_SIZE);

			// Read bytes from buffer
			int sh = 0;
			int o = 0;
			value = 0;

			// With 10 or more bytes available, the loop cannot run past the window, since it ends
			// after 10 bytes.
			if (length >= VARINT64_MAX_SIZE)
			{
				while (sh < 64)
				{
					byte b = buffer[start + o];
					// The 10th byte is shifted by 63, so only its lowest bit reaches the value.
					value |= (b & 0x7Ful) << sh;

					if ((b & 0x80) == 0)
					{
						return o + 1;
					}

					sh += 7;
					o++;
				}

				throw new ProtoMalformedVarintException();
			}

			while (sh < 64)
			{
				byte b = buffer[start + o];
				value |= (b & 0x7Ful) << sh;

				if ((b & 0x80) == 0)
				{
					return o + 1;
				}

				sh += 7;
				o++;

				if (o >= length)
				{
					throw new ProtoTruncatedMessageException();
				}
			}

			throw new ProtoMalformedVarintException();
		}

		/// <summary>
		/// Decodes a signed varint value from the binary buffer in LEB128 format.
		/// </summary>
		/// <param name="value">The decoded integer value.</param>
		/// <param name="buffer">The buffer to decode from.</param>
		/// <param name="start">The start offset of the buffer to read.</param>
		/// <param name="length">The length of the buffer to read.</param>
		/// <returns>The number of bytes read.</returns>
		public static int Read(out long value, byte[] buffer, int start, int length)
		{
			ulong val;
			int res = Read(out val, buffer, start, length);
			value = unchecked((long)val);
			return res;
		}

		/// <summary>
		///  Reads a unsigned varint value in LEB128 format from the enumerable buffer.
		/// </summary>
		/// <param name="value">The value of the reading.</param>
		/// <param name="buffer">The buffer to read.</param>
		/// <returns>The reading bytes count. 0 indicates the buffer is end.</returns>
		/// <exception cref="ProtoTruncatedMessageException">Unexpected end of buffer. The buffer is not contain a valid varint value.</exception>
		/// <exception cref="ProtoMalformedVarintException">The buffer is not contain a valid varint value.</exception>
		public static int SafeRead(out ulong value, IEnumerable<byte> buffer)
		{
			int sh = 0;
			int count = 0;
			value = 0;

			// Read bytes from buffer
			var enumerator = buffer.GetEnumerator();

			while (sh < 64)
			{
				if (!enumerator.MoveNext())
				{
					if (count > 0)
					{
						throw new ProtoTruncatedMessageException();
					}
					return 0;
				}

				byte b = enumerator.Current;
				// The cast to ulong comes before the shift; an int shift by 35 or more would wrap
				// the shift count and put bits in the wrong place.
				value |= (ulong)(b & 0x7F) << sh;

				if ((b & 0x80) == 0)
				{
					return count + 1;
				}

				sh += 7;
				count++;
			}

			throw new ProtoMalformedVarintException();
		}

		/// <summary>
		///  Reads a signed varint value in LEB128 format from the enumerable buffer.
		/// </summary>
		/// <param name="value">The value of the reading.</param>
		/// <param name="buffer">The buffer to read.</param>
		/// <returns>The reading bytes count. 0 indicates the buffer is end.</returns>
		/// <exception cref="ProtoTruncatedMessageException">Unexpected end of buffer. The buffer is not contain a valid varint value.</exception>
		/// <exception cref="ProtoMalformedVarintException">The buffer is not contain a valid varint value.</exception>
		public static int SafeRead(out long value, IEnumerable<byte> buffer)
		{
			ulong val;
			int res = SafeRead(out val, buffer);
			value = unchecked((long)val);
			return res;
		}

		// ------------------------------------------------------------------------
		//  Zig-zag variant encoding
		// ------------------------------------------------------------------------

		/// <summary>
		/// Encodes the signed integer value into variant encoding format in ZigZag format.
		/// </summary>
		/// <param name="value">The signed integer value.</param>
		/// <returns>The encoded unsigned integer value.</returns>
		public static ushort EncodeZigZag(short value)
		{
			// Arithmetic right shift spreads the sign bit, mapping 0,-1,1,-2 to 0,1,2,3 so that
			// small negatives stay short.
			return (ushort)((value << 1) ^ (value >> 15));
		}

		/// <summary>
		/// Decodes an integer value from its variant encoding format in ZigZag format.
		/// </summary>
		/// <param name="value">The encoded unsigned integer value.</param>
		/// <returns>The decoded signed integer value.</returns>
		public static short DecodeZigZag(ushort value)
		{
			// -(value & 1) is all ones for odd input, which flips the bits back; 3 decodes to -2.
			return unchecked((short)((value >> 1) ^ -(short)(value & 1)));
		}

		/// <summary>
		/// Encodes the signed integer value into variant encoding format in ZigZag format.
		/// </summary>
		/// <param name="value">The signed integer value.</param>
		/// <returns>The encoded unsigned integer value.</returns>
		public static uint EncodeZigZag(int value)
		{
			// (value >> 31) is 0 or -1; int.MinValue encodes to uint.MaxValue.
			return (uint)((value << 1) ^ (value >> 31));
		}

		/// <summary>
		/// Decodes an integer value from its variant encoding format in ZigZag format.
		/// </summary>
		/// <param name="value">The encoded unsigned integer value.</param>
		/// <returns>The decoded signed integer value.</returns>
		public static int DecodeZigZag(uint value)
		{
			// Shifting as uint keeps the top bit zero before the sign mask is applied.
			return unchecked((int)(value >> 1) ^ -(int)(value & 1));
		}

		/// <summary>
		/// Encodes the signed integer value into variant encoding format in ZigZag format.
		/// </summary>
		/// <param name="value">The signed integer value.</param>
		/// <returns>The encoded unsigned integer value.</returns>
		public static ulong EncodeZigZag(long value)
		{
			return (ulong)((value << 1) ^ (value >> 63));
		}

		/// <summary>
		/// Decodes an integer value from its variant encoding format in ZigZag format.
		/// </summary>
		/// <param name="value">The encoded unsigned integer value.</param>
		/// <returns>The decoded signed integer value.</returns>
		public static long DecodeZigZag(ulong value)
		{
			// Must shift as unsigned before casting; a signed shift would copy the top bit and
			// break decoding of values at or above 2^63.
			return unchecked((long)(value >> 1) ^ -(long)(value & 1));
		}
	}
}
