/*
 * Encodes a DateTime as 9 bytes: its 64-bit Ticks in BitConverter's machine byte order, then one
 * byte holding Kind. Decoding reads the same layout from a buffer window.
 */
using System;
using System.Text;

namespace ProtoSharp.Extensions
{
	// *DESIGN* ProtoSerializer.Extensions.ProtoDateTimeSerializer
	public class ProtoDateTimeSerializer : ProtoCustomSerializer<DateTime>
	{
		/// <summary>
		/// 8 bytes of ticks plus 1 byte of kind gives 9.
		/// </summary>
		static readonly int DATETIME_SIZE = sizeof(long) + sizeof(byte);


		public static readonly ProtoDateTimeSerializer Instance = new ProtoDateTimeSerializer();


		public override byte[] Serialize(DateTime value)
		{
			var bytes = BitConverter.GetBytes(value.Ticks);

			var length = bytes.Length;
			Array.Resize(ref bytes, bytes.Length + 1);
			// Kind goes at index 8, immediately after the eight tick bytes.
			bytes[length] = (byte)value.Kind;

			return bytes;
		}

		public override int Deserialize(out DateTime value, byte[] buffer, int start, int length)
		{
			ProtoBufferRef.Check(buffer, start, length, DATETIME_SIZE);

			var ticks = BitConverter.ToInt64(buffer, start);
			var kind = (DateTimeKind)buffer[start + sizeof(long)];

			value = new DateTime(ticks, kind);

			return DATETIME_SIZE; // sizeof(long) + sizeof(byte)
		}

		public override int Inspect(ProtoBufferRef metaData, ProtoBufferRef data, out String result)
		{
			// データサイズは 9
			var value = Deserialize(data.Buffer, data.Start, data.Length);

			// Shows whole milliseconds only, so sub-millisecond ticks and Kind are not displayed;
			// '/' and ':' here are the current culture's date and time separators.
			result = value.ToString("yyyy/MM/dd HH:mm:ss.fff");
			return DATETIME_SIZE;
		}
	}
}
