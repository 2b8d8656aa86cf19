/*
 * Converts a BattleSnapshot to bytes and back, with the last battle nested as a BattleInfo that
 * BattleSnapshot_BattleInfo_Serializer encodes and decodes. Serialize_Static writes the four
 * counters under tags 1, 3, 4 and 6 every time. It writes the last battle and the layout only when
 * they are not null. Deserialize_Static validates the range, then DeserializeFields_Static reads
 * the fields in any order and requires only BattlePoints.
 */
using System;
using ProtoSharp;
using Brivabex.Protocol.Messages;
using System.Diagnostics;

namespace Brivabex.Protocol.Messages
{
	[DebuggerNonUserCode]
	public class BattleSnapshot_Serializer: IProtoSerializer<BattleSnapshot>
	{
		/// <summary>
		/// The class keeps no per-call state, so this single instance can be shared.
		/// </summary>
		public static readonly BattleSnapshot_Serializer Instance = new BattleSnapshot_Serializer();
		public Guid MetaId {
			get { return MetaId_Static; }
		}
		public static readonly Guid MetaId_Static = new Guid(0x734c2babu, 0xfc60, 0x3ede, 0x95, 0x21, 0xef, 0x00, 0xec, 0x2b, 0xe8, 0xf0);
		public byte[] MetaData {
			get { return MetaData_Static; }
		}
		public static readonly byte[] MetaData_Static = null;
		public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders {
			get { return ReferenceMetaProviders_Static; }
		}
		public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
		static public byte[] Serialize_Static(BattleSnapshot message)
		{
			if (message == null) {
				throw new ArgumentNullException("message");
			}
			
			var writer = new ProtoWriter();
			
			writer.WriteUInt32(1, message.BattlePoints, ProtoFieldEncoding.Varint);
			// A snapshot with no previous battle leaves out tag 2, and LastBattle then stays unset
			// when the bytes are read back.
			if (message.LastBattle != null)
				writer.WriteBytes(2, BattleSnapshot_BattleInfo_Serializer.Serialize_Static(message.LastBattle));
			// Score, PlayCount and WorldRanking are written even when they are zero, although the
			// reader does not require them.
			writer.WriteUInt32(3, message.Score, ProtoFieldEncoding.Varint);
			writer.WriteUInt32(4, message.PlayCount, ProtoFieldEncoding.Varint);
			if (message.BattleLayout != null)
				writer.WriteString(5, message.BattleLayout);
			writer.WriteUInt32(6, message.WorldRanking, ProtoFieldEncoding.Varint);
			
			return writer.ToBytesBuffer();
		}
		static public byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((BattleSnapshot)message);
		}
		public byte[] Serialize(BattleSnapshot message)
		{
			return Serialize_Static(message);
		}
		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((BattleSnapshot)message);
		}
		static public void DeserializeFields_Static(BattleSnapshot message, ProtoReader reader)
		{
			// Only tag 1 is tracked. The other counters keep their defaults when they are absent.
			var has_BattlePoints = false;
			
			foreach (var field in reader) {
				switch (field.Tag) {
					case 1:
						message.BattlePoints = field.ToUInt32(ProtoFieldEncoding.Varint);
						has_BattlePoints = true;
						break;
					case 2: {
						var bufferRef = field.ToBytesRef();
						// A nested BattleInfo that lacks one of its own required fields throws
						// from inside this loop, which aborts the whole snapshot.
						message.LastBattle = BattleSnapshot_BattleInfo_Serializer.Deserialize_Static(bufferRef.Buffer, bufferRef.Start, bufferRef.Length);
						break;
					}
					case 3:
						message.Score = field.ToUInt32(ProtoFieldEncoding.Varint);
						break;
					case 4:
						message.PlayCount = field.ToUInt32(ProtoFieldEncoding.Varint);
						break;
					case 5:
						message.BattleLayout = field.ToString();
						break;
					case 6:
						message.WorldRanking = field.ToUInt32(ProtoFieldEncoding.Varint);
						break;
				}
			}
			
			// This check runs after all tags are read, so tag 1 may appear anywhere in the buffer.
			if (!has_BattlePoints)
				throw new ProtoMissingRequiredFieldException(typeof(BattleSnapshot), 1, "BattlePoints");
		}
		static public BattleSnapshot Deserialize_Static(Byte[] buffer, Int32 start, Int32 length)
		{
			// For example, Deserialize(null) and Deserialize(new byte[0]) both end here with a
			// missing-BattlePoints exception.
			if (buffer == null || buffer.Length == 0 || length == 0)
				throw new ProtoMissingRequiredFieldException(typeof(BattleSnapshot), 1, "BattlePoints");
			// A start equal to buffer.Length is rejected even though it points just past the last
			// byte.
			if (start < 0 || start >= buffer.Length)
				throw new ArgumentOutOfRangeException("start");
			if (length < 0 || start + length > buffer.Length)
				throw new ArgumentOutOfRangeException("length");
			
			var message = new BattleSnapshot();
			var reader = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader);
			return message;
		}
		static public object DeserializeObject_Static(Byte[] buffer, Int32 start, Int32 length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		public BattleSnapshot Deserialize(Byte[] buffer, Int32 start, Int32 length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		public BattleSnapshot Deserialize(Byte[] buffer)
		{
			if (buffer == null) {
				return Deserialize_Static(null, 0, 0);
			}
			else {
				return Deserialize_Static(buffer, 0, buffer.Length);
			}
		}
		object IProtoSerializer.Deserialize(Byte[] buffer, Int32 start, Int32 length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		object IProtoSerializer.Deserialize(Byte[] buffer)
		{
			if (buffer == null) {
				return Deserialize_Static(null, 0, 0);
			}
			else {
				return Deserialize_Static(buffer, 0, buffer.Length);
			}
		}
	}
}
