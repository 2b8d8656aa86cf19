/*
 * Converts a QueryPlayerSettingsAck to bytes and back. The message holds a result code under tag
 * 1, a 64-bit user id under tag 2 and an optional PlayerSettings block under tag 3, which
 * PlayerSettings_Serializer encodes and decodes. The reader requires tags 1 and 2 and leaves
 * PlayerSettings unset when tag 3 is absent.
 */
using System;
using ProtoSharp;
using Brivabex.Protocol.Messages;
using System.Diagnostics;
using Brivabex.Protocol.Battle;

namespace Brivabex.Protocol.Messages
{
	[DebuggerNonUserCode]
	public class QueryPlayerSettingsAck_Serializer: IProtoSerializer<QueryPlayerSettingsAck>
	{
		public static readonly QueryPlayerSettingsAck_Serializer Instance = new QueryPlayerSettingsAck_Serializer();
		public Guid MetaId {
			get { return MetaId_Static; }
		}
		public static readonly Guid MetaId_Static = new Guid(0xd06b914eu, 0xfcbf, 0x317b, 0x93, 0x21, 0x60, 0xab, 0x1c, 0xb2, 0xc8, 0x59);
		public byte[] MetaData {
			get { return MetaData_Static; }
		}
		public static readonly byte[] MetaData_Static = null;
		public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders {
			get { return ReferenceMetaProviders_Static; }
		}
		public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
		static public byte[] Serialize_Static(QueryPlayerSettingsAck message)
		{
			if (message == null) {
				throw new ArgumentNullException("message");
			}
			
			var writer = new ProtoWriter();
			
			// The Result enum is written as its Int32 value, and the reader casts that number
			// straight back to QueryPlayerSettingsAck.Result.
			writer.WriteInt32(1, (int)message.R, ProtoFieldEncoding.Varint);
			// Fixed encoding writes the id at a constant width instead of as a varint, so the
			// reader must use the same encoding to get the value back.
			writer.WriteUInt64(2, message.UserId, ProtoFieldEncoding.Fixed);
			// A reply with no settings leaves out tag 3 entirely.
			if (message.PlayerSettings != null)
				writer.WriteBytes(3, PlayerSettings_Serializer.Serialize_Static(message.PlayerSettings));
			
			return writer.ToBytesBuffer();
		}
		static public byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((QueryPlayerSettingsAck)message);
		}
		public byte[] Serialize(QueryPlayerSettingsAck message)
		{
			return Serialize_Static(message);
		}
		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((QueryPlayerSettingsAck)message);
		}
		static public void DeserializeFields_Static(QueryPlayerSettingsAck message, ProtoReader reader)
		{
			// Both flags must be set by the end of the loop. Tag 3 is optional and has no flag.
			var has_R = false;
			var has_UserId = false;
			
			foreach (var field in reader) {
				switch (field.Tag) {
					case 1:
						message.R = (QueryPlayerSettingsAck.Result)field.ToInt32(ProtoFieldEncoding.Varint);
						has_R = true;
						break;
					case 2:
						message.UserId = field.ToUInt64(ProtoFieldEncoding.Fixed);
						has_UserId = true;
						break;
					case 3: {
						var bufferRef = field.ToBytesRef();
						// Any error in the nested settings propagates out of the loop and aborts
						// the whole reply.
						message.PlayerSettings = PlayerSettings_Serializer.Deserialize_Static(bufferRef.Buffer, bufferRef.Start, bufferRef.Length);
						break;
					}
				}
			}
			
			// This check runs only after every tag is read, so tags 1 and 2 may appear in either
			// order.
			if (!has_R)
				throw new ProtoMissingRequiredFieldException(typeof(QueryPlayerSettingsAck), 1, "R");
			if (!has_UserId)
				throw new ProtoMissingRequiredFieldException(typeof(QueryPlayerSettingsAck), 2, "UserId");
		}
		static public QueryPlayerSettingsAck Deserialize_Static(Byte[] buffer, Int32 start, Int32 length)
		{
			// Null, empty and zero-length inputs all report tag 1 as missing.
			if (buffer == null || buffer.Length == 0 || length == 0)
				throw new ProtoMissingRequiredFieldException(typeof(QueryPlayerSettingsAck), 1, "R");
			if (start < 0 || start >= buffer.Length)
				throw new ArgumentOutOfRangeException("start");
			if (length < 0 || start + length > buffer.Length)
				throw new ArgumentOutOfRangeException("length");
			
			var message = new QueryPlayerSettingsAck();
			var reader = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader);
			return message;
		}
		static public object DeserializeObject_Static(Byte[] buffer, Int32 start, Int32 length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		public QueryPlayerSettingsAck Deserialize(Byte[] buffer, Int32 start, Int32 length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		/// <summary>
		/// A null buffer is routed through the same check and ends in the missing-R exception.
		/// </summary>
		public QueryPlayerSettingsAck Deserialize(Byte[] buffer)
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
