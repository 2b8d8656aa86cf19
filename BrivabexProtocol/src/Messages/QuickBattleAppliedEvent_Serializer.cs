/*
 * Converts QuickBattleAppliedEvent to and from ProtoSharp fields. Serialization nests the base
 * Event fields under tag 127 via Event_Serializer. It then writes R, GameplayMode, RoomSize and
 * LobbyId as varints under tags 1 to 4 and IsTraining as a bool under tag 5, skipping no field.
 * Deserialization accepts the tags in any order, tracks the four required ones with flags, and
 * throws ProtoMissingRequiredFieldException for the first missing one in tag order. The rest are
 * wrappers over the two static methods.
 */
namespace Brivabex.Protocol.Messages
{
	using Brivabex.Protocol.Battle;
	using Brivabex.Protocol.BattleLobbies;
	using Brivabex.Protocol.EventSourcing;
	using Brivabex.Protocol.Messages;
	using ProtoSharp;
	using ProtoSharp.Inspection;
	using System;

	public class QuickBattleAppliedEvent_Serializer : IProtoSerializer<QuickBattleAppliedEvent>, IProtoMetaProvider
	{
		public static readonly QuickBattleAppliedEvent_Serializer Instance = new QuickBattleAppliedEvent_Serializer();

		public static readonly Guid MetaId_Static = new Guid("fb677264-9ecf-3057-b6c4-0e0c9a454a39");

		public Guid MetaId
		{
			get { return MetaId_Static; }
		}

		public static readonly byte[] MetaData_Static = null;

		public byte[] MetaData
		{
			get { return MetaData_Static; }
		}

		public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

		public IProtoMetaProvider[] ReferenceMetaProviders
		{
			get { return ReferenceMetaProviders_Static; }
		}

		public static byte[] Serialize_Static(QuickBattleAppliedEvent message)
		{
			if ((object)message == null)
				throw new ArgumentNullException("message");

			ProtoWriter writer_ = new ProtoWriter();
			writer_.WriteBytes(127, Event_Serializer.Serialize_Static(message));
			writer_.WriteInt32(1, (int)message.R, ProtoFieldEncoding.Varint);
			// GameplayMode and RoomSize are narrowed to byte before widening to int, so only the
			// low 8 bits of each enum value reach the wire.
			writer_.WriteInt32(2, (int)(byte)message.GameplayMode, ProtoFieldEncoding.Varint);
			writer_.WriteInt32(3, (int)(byte)message.RoomSize, ProtoFieldEncoding.Varint);
			// LobbyId stays unsigned on both sides: WriteUInt32 here, ToUInt32 when reading, with
			// no pass through int.
			writer_.WriteUInt32(4, message.LobbyId, ProtoFieldEncoding.Varint);
			// IsTraining is written every time but is not required when reading, and an absent tag
			// 5 leaves it as the new object starts.
			writer_.WriteBool(5, message.IsTraining);

			return writer_.ToBytesBuffer();
		}

		public static byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((QuickBattleAppliedEvent)message);
		}

		public byte[] Serialize(QuickBattleAppliedEvent message)
		{
			return Serialize_Static(message);
		}

		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((QuickBattleAppliedEvent)message);
		}

		public static void DeserializeFields_Static(QuickBattleAppliedEvent message, ProtoReader reader)
		{
			// There is one flag per required field (tags 1 to 4), and IsTraining has none.
			bool requiredFlag_R = false;
			bool requiredFlag_GameplayMode = false;
			bool requiredFlag_RoomSize = false;
			bool requiredFlag_LobbyId = false;

			foreach (ProtoFieldReader fieldReader in reader)
				switch (fieldReader.Tag)
				{
					case 1:
						message.R = (QuickBattleAppliedEvent.Result)fieldReader.ToInt32(ProtoFieldEncoding.Varint);
						requiredFlag_R = true;
						break;

					case 2:
						// The int read is truncated to byte in an unchecked context before the
						// enum cast, so a received 300 becomes 44.
						message.GameplayMode = (BattleGameplay)(byte)fieldReader.ToInt32(ProtoFieldEncoding.Varint);
						requiredFlag_GameplayMode = true;
						break;

					case 3:
						message.RoomSize = (BattleRoomSize)(byte)fieldReader.ToInt32(ProtoFieldEncoding.Varint);
						requiredFlag_RoomSize = true;
						break;

					case 4:
						message.LobbyId = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
						requiredFlag_LobbyId = true;
						break;

					case 5:
						message.IsTraining = fieldReader.ToBool();
						break;

					case 127:
						// An empty tag 127 payload is skipped; otherwise a reader over its slice
						// lets Event_Serializer fill the inherited fields of this object.
						ProtoBufferRef baseBufferRef_ = fieldReader.ToBytesRef();
						if (baseBufferRef_.Length > 0)
						{
							ProtoReader baseReader_ = new ProtoReader(baseBufferRef_.Buffer, baseBufferRef_.Start, baseBufferRef_.Length);
							Event_Serializer.DeserializeFields_Static(message, baseReader_);
						}
						break;
				}

			// Checks run in tag order, so if both R and RoomSize are absent the exception names R.
			if (!requiredFlag_R)
				throw new ProtoMissingRequiredFieldException(typeof(QuickBattleAppliedEvent), 1, "R");
			if (!requiredFlag_GameplayMode)
				throw new ProtoMissingRequiredFieldException(typeof(QuickBattleAppliedEvent), 2, "GameplayMode");
			if (!requiredFlag_RoomSize)
				throw new ProtoMissingRequiredFieldException(typeof(QuickBattleAppliedEvent), 3, "RoomSize");
			if (!requiredFlag_LobbyId)
				throw new ProtoMissingRequiredFieldException(typeof(QuickBattleAppliedEvent), 4, "LobbyId");
		}

		public static QuickBattleAppliedEvent Deserialize_Static(byte[] buffer, int start, int length)
		{
			// Empty input reports the first required field, R, even though all four are missing.
			if (buffer == null || (buffer.Length == 0 || length == 0))
				throw new ProtoMissingRequiredFieldException(typeof(QuickBattleAppliedEvent), 1, "R");

			// Range check: start must be below buffer.Length and start + length must not pass it,
			// so start 0 with length equal to buffer.Length covers the whole array.
			if (start < 0 || start >= buffer.Length)
				throw new ArgumentOutOfRangeException("start");
			if (length < 0 || start + length > buffer.Length)
				throw new ArgumentOutOfRangeException("length");

			QuickBattleAppliedEvent message = new QuickBattleAppliedEvent();
			ProtoReader reader_ = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader_);
			return message;
		}

		public static object DeserializeObject_Static(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public QuickBattleAppliedEvent Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public QuickBattleAppliedEvent Deserialize(byte[] buffer)
		{
			// Null is passed on as (null, 0, 0) to get the missing-field exception.
			if (buffer == null)
				return Deserialize_Static(null, 0, 0);
			else
				return Deserialize_Static(buffer, 0, buffer.Length);
		}

		object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		object IProtoSerializer.Deserialize(byte[] buffer)
		{
			if (buffer == null)
				return Deserialize_Static(null, 0, 0);
			else
				return Deserialize_Static(buffer, 0, buffer.Length);
		}
	}
}
