/*
 * Encodes a Version as four varints (Major, Minor, Build, Revision) and rebuilds it with 2, 3 or 4
 * components, depending on which trailing values are negative.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ProtoSharp.Extensions
{
	// *DESIGN* ProtoSerializer.Extensions.ProtoVersionSerializer
	public class ProtoVersionSerializer : ProtoCustomSerializer<Version>
	{
		public static readonly ProtoVersionSerializer Instance = new ProtoVersionSerializer();


		#region ProtoCustomSerializer implement

		public override byte[] Serialize(Version value)
		{
			if (value == null) throw new ArgumentNullException("value");

			var result = new List<byte>();

			result.AddRange(ProtoVarint.ToBytes(value.Major));
			result.AddRange(ProtoVarint.ToBytes(value.Minor));
			// Build and Revision are -1 when the Version was created without them, so negative
			// values pass through the varint encoding.
			result.AddRange(ProtoVarint.ToBytes(value.Build));
			result.AddRange(ProtoVarint.ToBytes(value.Revision));

			return result.ToArray();
		}

		public override int Deserialize(out Version value, byte[] buffer, int start, int length)
		{
			var numbers = new int[4];

			int origin = start;
			for (int i = 0; i < 4; i++)
			{
				// Each read moves origin forward and shrinks the remaining length, so the next
				// varint starts where the previous one ended.
				var size = ProtoVarint.Read(out numbers[i], buffer, origin, length);
				origin += size;
				length -= size;
			}

			// A negative Build means two components, e.g. 1.2 encodes as 1, 2, -1, -1 and comes
			// back as new Version(1, 2).
			if (numbers[2] < 0)
				value = new Version(numbers[0], numbers[1]);
			else if (numbers[3] < 0)
				value = new Version(numbers[0], numbers[1], numbers[2]);
			else
				value = new Version(numbers[0], numbers[1], numbers[2], numbers[3]);

			// Bytes consumed by all four varints together.
			return origin - start;
		}

		public override int Inspect(ProtoBufferRef metaData, ProtoBufferRef data, out String result)
		{
			Version value;
			var length = Deserialize(out value, data.Buffer, data.Start, data.Length);

			result = value.ToString();
			return length;
		}

		#endregion
	}
}
