/*
 * Serializes QuickBattleAbortedEvent, whose only own field is the required result code R under tag
 * 1, with the base Event fields carried as a nested byte field under tag 127 by Event_Serializer.
 * Reading accepts the two tags in any order and throws ProtoMissingRequiredFieldException when tag
 * 1 never appears. All public and interface entry points forward to Serialize_Static or
 * Deserialize_Static.
 */
namespace Brivabex.Protocol.Messages
{
	using Brivabex.Protocol.EventSourcing;
	using Brivabex.Protocol.Messages;
	using ProtoSharp;
	using ProtoSharp.Inspection;
	using System;

	public class QuickBattleAbortedEvent_Serializer : IProtoSerializer<QuickBattleAbortedEvent>, IProtoMetaProvider
	{
		/// <summary>
		/// Shared instance for callers that need an IProtoSerializer object; it carries no state.
		/// </summary>
		public static readonly QuickBattleAbortedEvent_Serializer Instance = new QuickBattleAbortedEvent_Serializer();

		public static readonly Guid MetaId_Static = new Guid("b87b135d-8bb4-3385-a230-d93d5abc3a9f");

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

		public static byte[] Serialize_Static(QuickBattleAbortedEvent message)
		{
			if ((object)message == null)
				throw new ArgumentNullException("message");

			ProtoWriter writer_ = new ProtoWriter();
			// The base fields are encoded by Event_Serializer into their own byte array and
			// embedded as one length-delimited field.
			writer_.WriteBytes(127, Event_Serializer.Serialize_Static(message));
			// R is always emitted, even at the enum's zero value, because a reader requires tag 1.
			writer_.WriteInt32(1, (int)message.R, ProtoFieldEncoding.Varint);

			return writer_.ToBytesBuffer();
		}

		public static byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((QuickBattleAbortedEvent)message);
		}

		public byte[] Serialize(QuickBattleAbortedEvent message)
		{
			return Serialize_Static(message);
		}

		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((QuickBattleAbortedEvent)message);
		}

		public static void DeserializeFields_Static(QuickBattleAbortedEvent message, ProtoReader reader)
		{
			bool requiredFlag_R = false;

			// Any tag but 1 and 127 falls through the switch without effect, and a second tag 1
			// overwrites the first.
			foreach (ProtoFieldReader fieldReader in reader)
				switch (fieldReader.Tag)
				{
					case 1:
						message.R = (QuickBattleAbortedEvent.Result)fieldReader.ToInt32(ProtoFieldEncoding.Varint);
						requiredFlag_R = true;
						break;

					case 127:
						ProtoBufferRef baseBufferRef_ = fieldReader.ToBytesRef();
						// Only a non-empty base field is parsed; a fresh reader over its slice
						// lets Event_Serializer fill the inherited properties of this same object.
						if (baseBufferRef_.Length > 0)
						{
							ProtoReader baseReader_ = new ProtoReader(baseBufferRef_.Buffer, baseBufferRef_.Start, baseBufferRef_.Length);
							Event_Serializer.DeserializeFields_Static(message, baseReader_);
						}
						break;
				}

			if (!requiredFlag_R)
				throw new ProtoMissingRequiredFieldException(typeof(QuickBattleAbortedEvent), 1, "R");
		}

		public static QuickBattleAbortedEvent Deserialize_Static(byte[] buffer, int start, int length)
		{
			// With no bytes to read, tag 1 cannot be present, so this case raises the missing-R
			// exception before any range checks.
			if (buffer == null || (buffer.Length == 0 || length == 0))
				throw new ProtoMissingRequiredFieldException(typeof(QuickBattleAbortedEvent), 1, "R");

			if (start < 0 || start >= buffer.Length)
				throw new ArgumentOutOfRangeException("start");
			// Example: buffer length 5, start 4, length 2 gives 6 > 5, so length is rejected.
			if (length < 0 || start + length > buffer.Length)
				throw new ArgumentOutOfRangeException("length");

			QuickBattleAbortedEvent message = new QuickBattleAbortedEvent();
			ProtoReader reader_ = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader_);
			return message;
		}

		public static object DeserializeObject_Static(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public QuickBattleAbortedEvent Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public QuickBattleAbortedEvent Deserialize(byte[] buffer)
		{
			// Null becomes (null, 0, 0) so the first check reports missing R instead of reading
			// buffer.Length.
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
