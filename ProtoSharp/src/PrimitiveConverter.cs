/*
 * Converts fixed-width values to and from little-endian byte arrays, the layout used for fixed32
 * and fixed64 values. The Get methods build a new array for each value. The Read methods check the
 * range with ProtoBufferRef.Check, decode from start, and return the number of bytes consumed, so
 * callers such as the field reader can advance or record the value size. The integer reads share
 * ReadInteger, which handles big-endian hosts by reversing the bytes.
 */
using System;
using System.Text;

namespace ProtoSharp
{
	internal static class PrimitiveConverter
	{
		public const int FIXED32_SIZE = sizeof(int);
		public const int FIXED64_SIZE = sizeof(long);
		public const int DOUBLE_SIZE = sizeof(double);
		public const int FLOAT_SIZE = sizeof(float);
		public const int BOOL_SIZE = sizeof(bool);

		public static byte[] GetFixed32Bytes(int value)
		{
			byte[] bytes = BitConverter.GetBytes(value);
			// BitConverter follows host byte order, so the array is reversed on a big-endian
			// machine; the value 1 always gives 01 00 00 00.
			if (!BitConverter.IsLittleEndian)
			{
				Array.Reverse(bytes);
			}
			return bytes;
		}

		public static byte[] GetFixed32Bytes(uint value)
		{
			byte[] bytes = BitConverter.GetBytes(value);
			if (!BitConverter.IsLittleEndian)
			{
				Array.Reverse(bytes);
			}
			return bytes;
		}

		/// <summary>
		/// Check throws unless at least requiredSize bytes lie inside buffer from start. The
		/// returned size lets packed readers step from one element to the next.
		/// </summary>
		private static int ReadInteger<T>(out T value, byte[] buffer, int start, int length, int requiredSize, Func<byte[], int, T> converter)
		{
			ProtoBufferRef.Check(buffer, start, length, requiredSize);
			if (BitConverter.IsLittleEndian)
			{
				value = converter(buffer, start);
			}
			else
			{
				byte[] bytes = new byte[requiredSize];
				// On big-endian hosts the wire bytes are copied in reverse into a scratch array:
				// with start 10 and size 4, bytes[0] takes buffer[13] and bytes[3] takes
				// buffer[10], so the converter sees host order.
				int sourceIndex = start + requiredSize - 1;
				for (int i = 0; i < requiredSize; ++i)
				{
					bytes[i] = buffer[sourceIndex - i];
				}
				value = converter(bytes, 0);
			}
			return requiredSize;
		}

		public static int ReadFixed32(out int value, byte[] buffer, int start, int length)
		{
			return ReadInteger(out value, buffer, start, length, FIXED32_SIZE, BitConverter.ToInt32);
		}

		public static int ReadFixed32(out uint value, byte[] buffer, int start, int length)
		{
			return ReadInteger(out value, buffer, start, length, FIXED32_SIZE, BitConverter.ToUInt32);
		}

		public static byte[] GetFixed64Bytes(long value)
		{
			byte[] bytes = BitConverter.GetBytes(value);
			if (!BitConverter.IsLittleEndian)
			{
				Array.Reverse(bytes);
			}
			return bytes;
		}

		public static byte[] GetFixed64Bytes(ulong value)
		{
			byte[] bytes = BitConverter.GetBytes(value);
			if (!BitConverter.IsLittleEndian)
			{
				Array.Reverse(bytes);
			}
			return bytes;
		}

		public static int ReadFixed64(out long value, byte[] buffer, int start, int length)
		{
			return ReadInteger(out value, buffer, start, length, FIXED64_SIZE, BitConverter.ToInt64);
		}

		public static int ReadFixed64(out ulong value, byte[] buffer, int start, int length)
		{
			return ReadInteger(out value, buffer, start, length, FIXED64_SIZE, BitConverter.ToUInt64);
		}

		public static byte[] GetDoubleBytes(double value)
		{
			return BitConverter.GetBytes(value);
		}

		public static int ReadDouble(out double value, byte[] buffer, int start, int length)
		{
			ProtoBufferRef.Check(buffer, start, length, DOUBLE_SIZE);
			value = BitConverter.ToDouble(buffer, start);
			return DOUBLE_SIZE;
		}

		public static byte[] GetFloatBytes(float value)
		{
			return BitConverter.GetBytes(value);
		}

		public static int ReadFloat(out float value, byte[] buffer, int start, int length)
		{
			ProtoBufferRef.Check(buffer, start, length, FLOAT_SIZE);
			value = BitConverter.ToSingle(buffer, start);
			return FLOAT_SIZE;
		}

		public static byte[] GetBoolBytes(bool value)
		{
			return new byte[] { (byte)(value ? 1 : 0) };
		}

		public static int ReadBool(out bool value, byte[] buffer, int start, int length)
		{
			ProtoBufferRef.Check(buffer, start, length, BOOL_SIZE);
			// Any nonzero byte reads as true, and exactly one byte is consumed.
			value = buffer[start] != 0;
			return BOOL_SIZE;
		}
	}
}
