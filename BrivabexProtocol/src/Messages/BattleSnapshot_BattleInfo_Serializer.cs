/*
 * Converts a BattleSnapshot.BattleInfo to a byte array and back through ProtoWriter and
 * ProtoReader, using numbered fields 1 to 10. Serialize_Static always writes the mode, the room
 * size, the lobby id and the training flag. It writes the other fields only when they are set, and
 * hands the nested result to GameResult_Serializer. Deserialize_Static checks the buffer range,
 * creates an empty message and passes a reader to DeserializeFields_Static, which fills the
 * message tag by tag and then enforces fields 1 to 3. The instance and interface members forward
 * to these static methods, so the shared Instance holds no state.
 */
using System;
using ProtoSharp;
using Brivabex.Protocol.Messages;
using System.Diagnostics;
using Brivabex.Protocol.BattleLobbies;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Messages;

namespace Brivabex.Protocol.Messages
{
	[DebuggerNonUserCode]
	public class BattleSnapshot_BattleInfo_Serializer: IProtoSerializer<BattleSnapshot.BattleInfo>
	{
		/// <summary>
		/// The class has no instance fields, so this one shared object can serve any number of
		/// callers.
		/// </summary>
		public static readonly BattleSnapshot_BattleInfo_Serializer Instance = new BattleSnapshot_BattleInfo_Serializer();
		public Guid MetaId {
			get { return MetaId_Static; }
		}
		public static readonly Guid MetaId_Static = new Guid(0xdaf94600u, 0xd00a, 0x3e4a, 0xbd, 0x31, 0xe3, 0x67, 0x62, 0xc0, 0x5b, 0xdd);
		public byte[] MetaData {
			get { return MetaData_Static; }
		}
		public static readonly byte[] MetaData_Static = null;
		public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders {
			get { return ReferenceMetaProviders_Static; }
		}
		public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
		static public byte[] Serialize_Static(BattleSnapshot.BattleInfo message)
		{
			if (message == null) {
				throw new ArgumentNullException("message");
			}
			
			var writer = new ProtoWriter();
			
			// An enum is written as its Int32 value, so a GameplayMode whose value is 2 goes out
			// as the varint 2 under tag 1.
			writer.WriteInt32(1, (int)message.GameplayMode, ProtoFieldEncoding.Varint);
			writer.WriteInt32(2, (int)message.RoomSize, ProtoFieldEncoding.Varint);
			writer.WriteUInt32(3, message.LobbyId, ProtoFieldEncoding.Varint);
			if (message.RoomId != null)
				writer.WriteString(4, message.RoomId);
			if (message.ServerHost != null)
				writer.WriteString(5, message.ServerHost);
			// ServerPort is compared with null, so an unset port writes nothing and the reader
			// leaves the property at its default.
			if (message.ServerPort != null)
				writer.WriteInt32(6, (Int32)message.ServerPort, ProtoFieldEncoding.Varint);
			if (message.LoginToken != null)
				writer.WriteString(7, message.LoginToken);
			if (message.SceneName != null)
				writer.WriteString(8, message.SceneName);
			// The nested result is encoded to its own byte array and embedded as one bytes field,
			// which the reader takes back as a single slice under tag 9.
			if (message.GameResult != null)
				writer.WriteBytes(9, GameResult_Serializer.Serialize_Static(message.GameResult));
			// This flag is written even when it is false, unlike the optional fields above it.
			writer.WriteBool(10, message.IsTraining);
			
			return writer.ToBytesBuffer();
		}
		static public byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((BattleSnapshot.BattleInfo)message);
		}
		public byte[] Serialize(BattleSnapshot.BattleInfo message)
		{
			return Serialize_Static(message);
		}
		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((BattleSnapshot.BattleInfo)message);
		}
		static public void DeserializeFields_Static(BattleSnapshot.BattleInfo message, ProtoReader reader)
		{
			// These flags record which required fields appeared, because a missing varint would
			// otherwise look the same as the property's default value.
			var has_GameplayMode = false;
			var has_RoomSize = false;
			var has_LobbyId = false;
			
			// Tags that match no case below are skipped without error, and a tag that occurs twice
			// overwrites the earlier value.
			foreach (var field in reader) {
				switch (field.Tag) {
					case 1:
						message.GameplayMode = (Brivabex.Protocol.Battle.BattleGameplay)field.ToInt32(ProtoFieldEncoding.Varint);
						has_GameplayMode = true;
						break;
					case 2:
						message.RoomSize = (Brivabex.Protocol.BattleLobbies.BattleRoomSize)field.ToInt32(ProtoFieldEncoding.Varint);
						has_RoomSize = true;
						break;
					case 3:
						message.LobbyId = field.ToUInt32(ProtoFieldEncoding.Varint);
						has_LobbyId = true;
						break;
					case 4:
						message.RoomId = field.ToString();
						break;
					case 5:
						message.ServerHost = field.ToString();
						break;
					case 6:
						// The Int32 that is read back is narrowed to UInt16 to match the port
						// property.
						message.ServerPort = (UInt16)field.ToInt32(ProtoFieldEncoding.Varint);
						break;
					case 7:
						message.LoginToken = field.ToString();
						break;
					case 8:
						message.SceneName = field.ToString();
						break;
					case 9: {
						// The field's buffer, start and length go straight to the nested
						// deserializer, which applies its own range checks.
						var bufferRef = field.ToBytesRef();
						message.GameResult = GameResult_Serializer.Deserialize_Static(bufferRef.Buffer, bufferRef.Start, bufferRef.Length);
						break;
					}
					case 10:
						message.IsTraining = field.ToBool();
						break;
				}
			}
			
			// These checks run only after the whole buffer is read, so when one fails, the message
			// passed in already holds every field parsed before it.
			if (!has_GameplayMode)
				throw new ProtoMissingRequiredFieldException(typeof(BattleSnapshot.BattleInfo), 1, "GameplayMode");
			if (!has_RoomSize)
				throw new ProtoMissingRequiredFieldException(typeof(BattleSnapshot.BattleInfo), 2, "RoomSize");
			if (!has_LobbyId)
				throw new ProtoMissingRequiredFieldException(typeof(BattleSnapshot.BattleInfo), 3, "LobbyId");
		}
		static public BattleSnapshot.BattleInfo Deserialize_Static(Byte[] buffer, Int32 start, Int32 length)
		{
			// A null, empty or zero-length input cannot contain field 1, so it is reported as the
			// first required field being missing rather than as an argument error.
			if (buffer == null || buffer.Length == 0 || length == 0)
				throw new ProtoMissingRequiredFieldException(typeof(BattleSnapshot.BattleInfo), 1, "GameplayMode");
			// start must index an existing byte. Together with the next check, start 2 with length
			// 3 on a five-byte buffer is accepted, while length 4 is rejected because 2 + 4 = 6 >
			// 5.
			if (start < 0 || start >= buffer.Length)
				throw new ArgumentOutOfRangeException("start");
			if (length < 0 || start + length > buffer.Length)
				throw new ArgumentOutOfRangeException("length");
			
			var message = new BattleSnapshot.BattleInfo();
			var reader = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader);
			return message;
		}
		static public object DeserializeObject_Static(Byte[] buffer, Int32 start, Int32 length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		public BattleSnapshot.BattleInfo Deserialize(Byte[] buffer, Int32 start, Int32 length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		public BattleSnapshot.BattleInfo Deserialize(Byte[] buffer)
		{
			if (buffer == null) {
				// A null buffer takes the same path as an empty one and ends in the
				// missing-GameplayMode exception.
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
