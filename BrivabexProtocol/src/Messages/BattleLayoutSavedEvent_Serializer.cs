/*
 * Converts BattleLayoutSavedEvent to and from ProtoSharp's tagged binary form. Serializing writes
 * the inherited Event fields first, encoded by Event_Serializer and nested as one byte field under
 * tag 127. It then writes the result code R under tag 1 and the optional Layout string under tag
 * 2. Deserializing reads fields in any order, passes the tag 127 bytes back to Event_Serializer to
 * fill the same object, and throws unless R was present. Instance and object-typed members all
 * forward to the static methods, which keep no state.
 */
namespace Brivabex.Protocol.Messages
{
	using Brivabex.Protocol.EventSourcing;
	using Brivabex.Protocol.Messages;
	using ProtoSharp;
	using ProtoSharp.Inspection;
	using System;

	public class BattleLayoutSavedEvent_Serializer : IProtoSerializer<BattleLayoutSavedEvent>, IProtoMetaProvider
	{
		/// <summary>
		/// One shared instance is enough because every member forwards to static methods.
		/// </summary>
		public static readonly BattleLayoutSavedEvent_Serializer Instance = new BattleLayoutSavedEvent_Serializer();

		public static readonly Guid MetaId_Static = new Guid("51e46869-be13-327e-9d06-b2be1ae201ca");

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

		public static byte[] Serialize_Static(BattleLayoutSavedEvent message)
		{
			if ((object)message == null)
				throw new ArgumentNullException("message");

			ProtoWriter writer_ = new ProtoWriter();
			// The base fields are serialized separately and embedded whole under tag 127, and
			// DeserializeFields_Static unpacks them the same way.
			writer_.WriteBytes(127, Event_Serializer.Serialize_Static(message));
			// R is written on every call, including its zero value, since reading rejects a buffer
			// without tag 1.
			writer_.WriteInt32(1, (int)message.R, ProtoFieldEncoding.Varint);
			// A null Layout is omitted, and on reading an absent tag 2 leaves Layout as the new
			// object starts.
			if ((object)message.Layout != null)
				writer_.WriteString(2, message.Layout, ProtoFieldEncoding.Utf8);

			return writer_.ToBytesBuffer();
		}

		public static byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((BattleLayoutSavedEvent)message);
		}

		public byte[] Serialize(BattleLayoutSavedEvent message)
		{
			return Serialize_Static(message);
		}

		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((BattleLayoutSavedEvent)message);
		}

		public static void DeserializeFields_Static(BattleLayoutSavedEvent message, ProtoReader reader)
		{
			bool requiredFlag_R = false;

			// There is no default case: tags other than 1, 2 and 127 assign nothing, and a
			// repeated tag overwrites, so its last occurrence wins.
			foreach (ProtoFieldReader fieldReader in reader)
				switch (fieldReader.Tag)
				{
					case 1:
						message.R = (BattleLayoutSavedEvent.Result)fieldReader.ToInt32(ProtoFieldEncoding.Varint);
						requiredFlag_R = true;
						break;

					case 2:
						message.Layout = fieldReader.ToString(ProtoFieldEncoding.Utf8);
						break;

					case 127:
						ProtoBufferRef baseBufferRef_ = fieldReader.ToBytesRef();
						// An empty base field leaves the inherited Event properties untouched.
						if (baseBufferRef_.Length > 0)
						{
							ProtoReader baseReader_ = new ProtoReader(baseBufferRef_.Buffer, baseBufferRef_.Start, baseBufferRef_.Length);
							Event_Serializer.DeserializeFields_Static(message, baseReader_);
						}
						break;
				}

			if (!requiredFlag_R)
				throw new ProtoMissingRequiredFieldException(typeof(BattleLayoutSavedEvent), 1, "R");
		}

		public static BattleLayoutSavedEvent Deserialize_Static(byte[] buffer, int start, int length)
		{
			// Null or empty input cannot hold tag 1, so it is reported as missing R rather than as
			// a bad argument.
			if (buffer == null || (buffer.Length == 0 || length == 0))
				throw new ProtoMissingRequiredFieldException(typeof(BattleLayoutSavedEvent), 1, "R");

			if (start < 0 || start >= buffer.Length)
				throw new ArgumentOutOfRangeException("start");
			// Example: a 10-byte buffer with start 8 and length 3 gives 11 > 10 and throws for
			// length.
			if (length < 0 || start + length > buffer.Length)
				throw new ArgumentOutOfRangeException("length");

			BattleLayoutSavedEvent message = new BattleLayoutSavedEvent();
			ProtoReader reader_ = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader_);
			return message;
		}

		public static object DeserializeObject_Static(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public BattleLayoutSavedEvent Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public BattleLayoutSavedEvent Deserialize(byte[] buffer)
		{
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
