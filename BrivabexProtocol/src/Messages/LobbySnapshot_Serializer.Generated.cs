/*
 * Converts LobbySnapshot objects to and from ProtoSharp's tagged binary format. Serialize_Static
 * first has the shared Snapshot_Serializer encode the base snapshot fields into one nested blob
 * under tag 127, then writes GameplayMode, RoomSize and LobbyId as varints under tags 1 to 3.
 * Every public Deserialize overload and interface member ends in Deserialize_Static, which checks
 * the buffer slice, creates a fresh message and lets DeserializeFields_Static fill it, handing tag
 * 127 back to Snapshot_Serializer. The class keeps only static readonly fields, so the single
 * Instance holds no per-call data.
 */
using System;
using ProtoSharp;

namespace Brivabex.Protocol.Messages
{
	public class LobbySnapshot_Serializer : IProtoSerializer<LobbySnapshot>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
	{

		public static readonly LobbySnapshot_Serializer Instance = new LobbySnapshot_Serializer();
		/// <summary>
		/// Fixed identifier exposed through MetaId; MetaData and ReferenceMetaProviders below are
		/// both null for this type.
		/// </summary>
		public static readonly Guid MetaId_Static = new Guid("4e834d03-ebb7-3fae-8326-19f763a22777");
		public Guid MetaId
		{
			get { return MetaId_Static; }
		}
		public static readonly byte[] MetaData_Static = null;
		public byte[] MetaData
		{
			get { return MetaData_Static; }
		}
		public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
		public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
		{
			get { return ReferenceMetaProviders_Static; }
		}

		public static byte[] Serialize_Static(LobbySnapshot message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			ProtoWriter writer = new ProtoWriter();
			// Base fields go first, packed into one length-delimited blob under tag 127, which
			// requires LobbySnapshot to be accepted where Snapshot_Serializer expects its message
			// type.
			writer.WriteBytes(127, Brivabex.Protocol.EventSourcing.Snapshot_Serializer.Serialize_Static(message));
			// Both enums are cast to byte before widening, so only their low 8 bits reach the
			// wire: if an underlying value were 300 it would be written as 44.
			writer.WriteInt32(1, (Int32)((byte)(message.GameplayMode)), ProtoFieldEncoding.Varint);
			writer.WriteInt32(2, (Int32)((byte)(message.RoomSize)), ProtoFieldEncoding.Varint);
			// LobbyId is unsigned and varint-encoded, so small ids take fewer bytes.
			writer.WriteUInt32(3, message.LobbyId, ProtoFieldEncoding.Varint);
			return writer.ToBytesBuffer();
		}

		public static byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((LobbySnapshot)message);
		}

		public byte[] Serialize(LobbySnapshot message)
		{
			return Serialize_Static(message);
		}
		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((LobbySnapshot)message);
		}

		public static void DeserializeFields_Static(LobbySnapshot message, ProtoReader reader)
		{
			bool GameplayModeDeserialized_ = false;
			bool RoomSizeDeserialized_ = false;
			bool LobbyIdDeserialized_ = false;
			// Fields are matched by tag, so wire order does not matter; tags with no case are
			// skipped, and a repeated tag overwrites the earlier value.
			foreach (ProtoFieldReader field_ in reader)
			{
				switch (field_.Tag)
				{
					case 1:
						// The decoded int is truncated to its low byte before the enum cast,
						// mirroring the write side.
						message.GameplayMode = (Brivabex.Protocol.Battle.BattleGameplay)((byte)(field_.ToInt32(ProtoFieldEncoding.Varint)));
						GameplayModeDeserialized_ = true;
						break;
					case 2:
						message.RoomSize = (Brivabex.Protocol.BattleLobbies.BattleRoomSize)((byte)(field_.ToInt32(ProtoFieldEncoding.Varint)));
						RoomSizeDeserialized_ = true;
						break;
					case 3:
						message.LobbyId = field_.ToUInt32(ProtoFieldEncoding.Varint);
						LobbyIdDeserialized_ = true;
						break;
					case 127:
						ProtoBufferRef tmp_127 = field_.ToBytesRef();
						// An empty nested blob leaves the base fields as constructed instead of
						// building a reader over zero bytes.
						if (tmp_127.Length > 0)
						{
							ProtoReader tmp_r_127 = new ProtoReader(tmp_127.Buffer, tmp_127.Start, tmp_127.Length);
							Brivabex.Protocol.EventSourcing.Snapshot_Serializer.DeserializeFields_Static(message, tmp_r_127);
						}
						break;
				}
			}
			// Required checks run after the whole buffer is read, in tag order, so only the first
			// absent field is reported; tag 127 has no such check.
			if (!GameplayModeDeserialized_)
			{
				throw new ProtoMissingRequiredFieldException(typeof(LobbySnapshot), 1, "GameplayMode");
			}
			if (!RoomSizeDeserialized_)
			{
				throw new ProtoMissingRequiredFieldException(typeof(LobbySnapshot), 2, "RoomSize");
			}
			if (!LobbyIdDeserialized_)
			{
				throw new ProtoMissingRequiredFieldException(typeof(LobbySnapshot), 3, "LobbyId");
			}

		}

		public static LobbySnapshot Deserialize_Static(byte[] buffer, int start, int length)
		{
			// Null, empty or zero-length input is reported as the first required field being
			// absent rather than as an argument error.
			if (buffer == null || (buffer.Length == 0 || length == 0))
			{
				throw new ProtoMissingRequiredFieldException(typeof(LobbySnapshot), 1, "GameplayMode");
			}
			// The slice must start inside the buffer and end at or before its end: with a 10-byte
			// buffer, start 8 and length 3 passes this check but fails on length.
			if (start < 0 || start >= buffer.Length)
			{
				throw new ArgumentOutOfRangeException("start");
			}
			if (length < 0 || start + length > buffer.Length)
			{
				throw new ArgumentOutOfRangeException("length");
			}
			LobbySnapshot message = new LobbySnapshot();
			ProtoReader reader = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader);
			return message;
		}

		public static object DeserializeObject_Static(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public LobbySnapshot Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public LobbySnapshot Deserialize(byte[] buffer)
		{
			if (buffer == null)
			{
				// A null buffer is routed into Deserialize_Static so it raises the same
				// missing-field exception as empty input.
				return Deserialize_Static(null, 0, 0);
			}
			return Deserialize_Static(buffer, 0, buffer.Length);
		}
		object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}
		object IProtoSerializer.Deserialize(byte[] buffer)
		{
			if (buffer == null)
			{
				return Deserialize_Static(null, 0, 0);
			}
			return Deserialize_Static(buffer, 0, buffer.Length);
		}
	}
	
}
