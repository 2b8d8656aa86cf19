/*
 * Encodes a Guid as its 16-byte ToByteArray form and decodes it from any 16-byte window of a
 * buffer.
 */
using System;

namespace ProtoSharp.Extensions
{
	// *DESIGN* ProtoSerializer.Extensions.ProtoGuidSerializer
	public class ProtoGuidSerializer : ProtoCustomSerializer<Guid>
	{
		static readonly int GUID_SIZE = 16;


		public static readonly ProtoGuidSerializer Instance = new ProtoGuidSerializer();


		public override byte[] Serialize(Guid value)
		{
			return value.ToByteArray();
		}

		public override int Deserialize(out Guid value, byte[] buffer, int start, int length)
		{
			ProtoBufferRef.Check(buffer, start, length, GUID_SIZE);

			// バッファピッタリの場合はそのまま渡す。
			if (start == 0 && length == GUID_SIZE && buffer.Length == GUID_SIZE)
				value = new Guid(buffer);
			else
			{
				// The Guid(byte[]) constructor needs an array of exactly 16 bytes, so the window
				// at start is copied into a fresh array first.
				byte[] guidBuf = new byte[GUID_SIZE];
				Array.Copy(buffer, start, guidBuf, 0, guidBuf.Length);
				value = new Guid(guidBuf);
			}

			return GUID_SIZE;
		}

		public override int Inspect(ProtoBufferRef metaData, ProtoBufferRef data, out String result)
		{
			// データサイズは 16
			var value = Deserialize(data.Buffer, data.Start, data.Length);

			// Format "B" is the braced, hyphenated 32-hex-digit form, upper-cased here.
			result = value.ToString("B").ToUpperInvariant();
			return GUID_SIZE;
		}
	}
}
