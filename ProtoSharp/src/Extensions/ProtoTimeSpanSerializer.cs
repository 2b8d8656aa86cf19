/*
 * Encodes a TimeSpan as its 64-bit Ticks, 8 bytes in BitConverter's machine byte order. Decoding
 * reads them back from a buffer window and always reports 8 bytes consumed.
 */
using System;
using System.Text;

namespace ProtoSharp.Extensions
{
	// *DESIGN* ProtoSerializer.Extensions.ProtoTimeSpanSerializer
	/// <summary>
	/// <see cref="TimeSpan"/> 型をとりあえず、Serializer のテストに利用するためのシリアライズ。
	/// </summary>
	public class ProtoTimeSpanSerializer : ProtoCustomSerializer<TimeSpan>
	{
		static readonly int TIMESPAN_SIZE = sizeof(long);


		public static readonly ProtoTimeSpanSerializer Instance = new ProtoTimeSpanSerializer();


		public override byte[] Serialize(TimeSpan value)
		{
			var ticks = value.Ticks;

			var bytes = BitConverter.GetBytes(ticks);

			return bytes;
		}

		public override int Deserialize(out TimeSpan value, byte[] buffer, int start, int length)
		{
			ProtoBufferRef.Check(buffer, start, length, TIMESPAN_SIZE);

			// Negative spans round-trip, because the signed tick count is stored in two's
			// complement.
			var ticks = BitConverter.ToInt64(buffer, start);

			value = TimeSpan.FromTicks(ticks);
			return TIMESPAN_SIZE; // sizeof(long)
		}

		public override int Inspect(ProtoBufferRef metaData, ProtoBufferRef data, out String result)
		{
			// データサイズは 8
			var value = Deserialize(data.Buffer, data.Start, data.Length);

			// Default TimeSpan formatting, e.g. 1.02:03:04 for one day, two hours, three minutes
			// and four seconds.
			result = value.ToString();
			return TIMESPAN_SIZE;
		}
	}
}
