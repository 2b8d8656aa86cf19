/*
 * Converts a UserSnapshot to bytes and back, combining the fields handled by Snapshot_Serializer
 * with a user id and three required sub-snapshots. Serialize_Static first writes the Snapshot part
 * as one embedded block under tag 127. It then writes the id and the player, battle and characters
 * snapshots, each produced by its own serializer. On reading, the nested blocks are decoded by
 * those same serializers, and Snapshot_Serializer reads the tag 127 block straight into this
 * message. All four required fields are checked once the reader is exhausted.
 */
using System;
using ProtoSharp;
using Brivabex.Protocol.Messages;
using System.Diagnostics;
using Brivabex.Protocol.EventSourcing;

namespace Brivabex.Protocol.Messages
{
	[DebuggerNonUserCode]
	public class UserSnapshot_Serializer: IProtoSerializer<UserSnapshot>
	{
		public static readonly UserSnapshot_Serializer Instance = new UserSnapshot_Serializer();
		public Guid MetaId {
			get { return MetaId_Static; }
		}
		public static readonly Guid MetaId_Static = new Guid(0x4be64c1bu, 0x8d2c, 0x327e, 0xbd, 0x63, 0xbc, 0x2e, 0x43, 0x27, 0xe4, 0x68);
		public byte[] MetaData {
			get { return MetaData_Static; }
		}
		public static readonly byte[] MetaData_Static = null;
		public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders {
			get { return ReferenceMetaProviders_Static; }
		}
		public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
		static public byte[] Serialize_Static(UserSnapshot message)
		{
			if (message == null) {
				throw new ArgumentNullException("message");
			}
			
			var writer = new ProtoWriter();
			
			// The message itself is passed to Snapshot_Serializer, which encodes only the members
			// it handles, and the result is nested so that its tags stay separate from this
			// message's own tags.
			writer.WriteBytes(127, Snapshot_Serializer.Serialize_Static(message));
			writer.WriteUInt64(1, message.UserId, ProtoFieldEncoding.Fixed);
			// Each sub-snapshot is checked before it is written, so a null one stops serialization
			// instead of being skipped.
			if (message.Player == null)
				throw new ProtoMissingRequiredFieldException(typeof(UserSnapshot), 11, "Player");
			writer.WriteBytes(11, PlayerSnapshot_Serializer.Serialize_Static(message.Player));
			if (message.Battle == null)
				throw new ProtoMissingRequiredFieldException(typeof(UserSnapshot), 12, "Battle");
			writer.WriteBytes(12, BattleSnapshot_Serializer.Serialize_Static(message.Battle));
			if (message.Characters == null)
				throw new ProtoMissingRequiredFieldException(typeof(UserSnapshot), 13, "Characters");
			writer.WriteBytes(13, CharactersSnapshot_Serializer.Serialize_Static(message.Characters));
			
			return writer.ToBytesBuffer();
		}
		static public byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((UserSnapshot)message);
		}
		public byte[] Serialize(UserSnapshot message)
		{
			return Serialize_Static(message);
		}
		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((UserSnapshot)message);
		}
		static public void DeserializeFields_Static(UserSnapshot message, ProtoReader reader)
		{
			// Tag 127 has no flag, so a buffer without the Snapshot block still decodes, with that
			// part left at its defaults.
			var has_UserId = false;
			var has_Player = false;
			var has_Battle = false;
			var has_Characters = false;
			
			foreach (var field in reader) {
				switch (field.Tag) {
					case 1:
						message.UserId = field.ToUInt64(ProtoFieldEncoding.Fixed);
						has_UserId = true;
						break;
					case 11: {
						var bufferRef = field.ToBytesRef();
						// Each sub-snapshot is decoded by its own serializer, which enforces its
						// own required fields, so a failure there aborts the whole user snapshot.
						message.Player = PlayerSnapshot_Serializer.Deserialize_Static(bufferRef.Buffer, bufferRef.Start, bufferRef.Length);
						has_Player = true;
						break;
					}
					case 12: {
						var bufferRef = field.ToBytesRef();
						message.Battle = BattleSnapshot_Serializer.Deserialize_Static(bufferRef.Buffer, bufferRef.Start, bufferRef.Length);
						has_Battle = true;
						break;
					}
					case 13: {
						var bufferRef = field.ToBytesRef();
						message.Characters = CharactersSnapshot_Serializer.Deserialize_Static(bufferRef.Buffer, bufferRef.Start, bufferRef.Length);
						has_Characters = true;
						break;
					}
					case 127: {
						var bufferRef = field.ToBytesRef();
						// empty buffer is parsed as default message value, thus no need to deserialize it.
						if (bufferRef.Length > 0) {
							var reader_127 = new ProtoReader(bufferRef.Buffer, bufferRef.Start, bufferRef.Length);
							// DeserializeFields_Static is called instead of Deserialize_Static so
							// that the base fields land in this same message rather than in a new
							// object.
							Snapshot_Serializer.DeserializeFields_Static(message, reader_127);
						}
						break;
					}
				}
			}
			
			// These checks run only after every tag is read, so the order of tags in the buffer
			// does not matter.
			if (!has_UserId)
				throw new ProtoMissingRequiredFieldException(typeof(UserSnapshot), 1, "UserId");
			if (!has_Player)
				throw new ProtoMissingRequiredFieldException(typeof(UserSnapshot), 11, "Player");
			if (!has_Battle)
				throw new ProtoMissingRequiredFieldException(typeof(UserSnapshot), 12, "Battle");
			if (!has_Characters)
				throw new ProtoMissingRequiredFieldException(typeof(UserSnapshot), 13, "Characters");
		}
		static public UserSnapshot Deserialize_Static(Byte[] buffer, Int32 start, Int32 length)
		{
			// An empty input reports UserId, tag 1, as the missing field.
			if (buffer == null || buffer.Length == 0 || length == 0)
				throw new ProtoMissingRequiredFieldException(typeof(UserSnapshot), 1, "UserId");
			if (start < 0 || start >= buffer.Length)
				throw new ArgumentOutOfRangeException("start");
			if (length < 0 || start + length > buffer.Length)
				throw new ArgumentOutOfRangeException("length");
			
			var message = new UserSnapshot();
			var reader = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader);
			return message;
		}
		static public object DeserializeObject_Static(Byte[] buffer, Int32 start, Int32 length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		public UserSnapshot Deserialize(Byte[] buffer, Int32 start, Int32 length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		public UserSnapshot Deserialize(Byte[] buffer)
		{
			// A null buffer goes through the same path and ends in the missing-UserId exception.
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
