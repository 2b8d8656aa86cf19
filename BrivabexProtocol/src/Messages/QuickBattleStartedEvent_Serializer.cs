/*
 * Serializes QuickBattleStartedEvent, which carries a required result code R under tag 1 and eight
 * optional fields under tags 2 to 9. These are LackOfCats and LackOfMice as unsigned varints,
 * ServerHost, ServerPort, LoginToken, SceneName, RoomId and IsLobbyFull. The base Event part goes
 * first, nested under tag 127 by Event_Serializer. Nullable values are written only when set and
 * strings only when not null, and fields absent on read keep whatever a new
 * QuickBattleStartedEvent holds. Only R is checked after reading.
 */
namespace Brivabex.Protocol.Messages
{
	using Brivabex.Protocol.EventSourcing;
	using Brivabex.Protocol.Messages;
	using ProtoSharp;
	using ProtoSharp.Inspection;
	using System;

	public class QuickBattleStartedEvent_Serializer : IProtoSerializer<QuickBattleStartedEvent>, IProtoMetaProvider
	{
		public static readonly QuickBattleStartedEvent_Serializer Instance = new QuickBattleStartedEvent_Serializer();

		public static readonly Guid MetaId_Static = new Guid("7c5f5cbd-69a0-3f2a-a076-7f2de9b4533a");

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

		public static byte[] Serialize_Static(QuickBattleStartedEvent message)
		{
			if ((object)message == null)
				throw new ArgumentNullException("message");

			ProtoWriter writer_ = new ProtoWriter();
			writer_.WriteBytes(127, Event_Serializer.Serialize_Static(message));
			writer_.WriteInt32(1, (int)message.R, ProtoFieldEncoding.Varint);
			// HasValue decides presence: an unset LackOfCats writes nothing, while a set 0 is
			// still written and reads back as 0 rather than null.
			if (message.LackOfCats.HasValue)
				writer_.WriteUInt32(2, message.LackOfCats.Value, ProtoFieldEncoding.Varint);
			if (message.LackOfMice.HasValue)
				writer_.WriteUInt32(3, message.LackOfMice.Value, ProtoFieldEncoding.Varint);
			if ((object)message.ServerHost != null)
				writer_.WriteString(4, message.ServerHost, ProtoFieldEncoding.Utf8);
			// ServerPort's value is widened to int for a varint, and reading casts the int back
			// through ushort.
			if (message.ServerPort.HasValue)
				writer_.WriteInt32(5, (int)message.ServerPort.Value, ProtoFieldEncoding.Varint);
			if ((object)message.LoginToken != null)
				writer_.WriteString(6, message.LoginToken, ProtoFieldEncoding.Utf8);
			if ((object)message.SceneName != null)
				writer_.WriteString(7, message.SceneName, ProtoFieldEncoding.Utf8);
			if ((object)message.RoomId != null)
				writer_.WriteString(8, message.RoomId, ProtoFieldEncoding.Utf8);
			if (message.IsLobbyFull.HasValue)
				writer_.WriteBool(9, message.IsLobbyFull.Value);

			return writer_.ToBytesBuffer();
		}

		public static byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((QuickBattleStartedEvent)message);
		}

		public byte[] Serialize(QuickBattleStartedEvent message)
		{
			return Serialize_Static(message);
		}

		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((QuickBattleStartedEvent)message);
		}

		public static void DeserializeFields_Static(QuickBattleStartedEvent message, ProtoReader reader)
		{
			// Only R is tracked, and every other field here is optional.
			bool requiredFlag_R = false;

			// Fields may arrive in any order; tags outside 1 to 9 and 127 hit no case, and repeats
			// overwrite earlier values.
			foreach (ProtoFieldReader fieldReader in reader)
				switch (fieldReader.Tag)
				{
					case 1:
						message.R = (QuickBattleStartedEvent.Result)fieldReader.ToInt32(ProtoFieldEncoding.Varint);
						requiredFlag_R = true;
						break;

					case 2:
						message.LackOfCats = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
						break;

					case 3:
						message.LackOfMice = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
						break;

					case 4:
						message.ServerHost = fieldReader.ToString(ProtoFieldEncoding.Utf8);
						break;

					case 5:
						// The cast keeps only the low 16 bits in an unchecked context, so a
						// received 70000 becomes 4464.
						message.ServerPort = (ushort)fieldReader.ToInt32(ProtoFieldEncoding.Varint);
						break;

					case 6:
						message.LoginToken = fieldReader.ToString(ProtoFieldEncoding.Utf8);
						break;

					case 7:
						message.SceneName = fieldReader.ToString(ProtoFieldEncoding.Utf8);
						break;

					case 8:
						message.RoomId = fieldReader.ToString(ProtoFieldEncoding.Utf8);
						break;

					case 9:
						message.IsLobbyFull = fieldReader.ToBool();
						break;

					case 127:
						ProtoBufferRef baseBufferRef_ = fieldReader.ToBytesRef();
						// A non-empty base payload gets its own reader over the slice so
						// Event_Serializer can fill inherited properties on this object.
						if (baseBufferRef_.Length > 0)
						{
							ProtoReader baseReader_ = new ProtoReader(baseBufferRef_.Buffer, baseBufferRef_.Start, baseBufferRef_.Length);
							Event_Serializer.DeserializeFields_Static(message, baseReader_);
						}
						break;
				}

			if (!requiredFlag_R)
				throw new ProtoMissingRequiredFieldException(typeof(QuickBattleStartedEvent), 1, "R");
		}

		public static QuickBattleStartedEvent Deserialize_Static(byte[] buffer, int start, int length)
		{
			// An empty or null buffer is rejected as missing R, since no field could have been
			// read.
			if (buffer == null || (buffer.Length == 0 || length == 0))
				throw new ProtoMissingRequiredFieldException(typeof(QuickBattleStartedEvent), 1, "R");

			// start must lie inside the buffer, and start + length must not exceed its length.
			if (start < 0 || start >= buffer.Length)
				throw new ArgumentOutOfRangeException("start");
			if (length < 0 || start + length > buffer.Length)
				throw new ArgumentOutOfRangeException("length");

			QuickBattleStartedEvent message = new QuickBattleStartedEvent();
			ProtoReader reader_ = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader_);
			return message;
		}

		public static object DeserializeObject_Static(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public QuickBattleStartedEvent Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public QuickBattleStartedEvent Deserialize(byte[] buffer)
		{
			// Null takes the (null, 0, 0) path to the same missing-R exception.
			if (buffer == null)
				return Deserialize_Static(null, 0, 0);
			else
				return Deserialize_Static(buffer, 0, buffer.Length);
		}

		object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		/// <summary>
		/// Object-typed variant with the same null handling as Deserialize(byte[]).
		/// </summary>
		object IProtoSerializer.Deserialize(byte[] buffer)
		{
			if (buffer == null)
				return Deserialize_Static(null, 0, 0);
			else
				return Deserialize_Static(buffer, 0, buffer.Length);
		}
	}
}
