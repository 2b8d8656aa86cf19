/*
 * Reads and writes PlayerNameChangedEvent as ProtoSharp fields: the base Event part nested under
 * tag 127 through Event_Serializer, the result code R under tag 1, and NewName as UTF-8 under tag
 * 2 when it is not null. Deserialize_Static checks the buffer range, creates a fresh event and
 * lets DeserializeFields_Static fill it, which also feeds the nested base bytes to
 * Event_Serializer. Only R is required, and its absence raises ProtoMissingRequiredFieldException.
 * The remaining members are thin wrappers, including casts for the object-typed IProtoSerializer
 * members.
 */
namespace Brivabex.Protocol.Messages
{
	using Brivabex.Protocol.EventSourcing;
	using Brivabex.Protocol.Messages;
	using ProtoSharp;
	using ProtoSharp.Inspection;
	using System;

	public class PlayerNameChangedEvent_Serializer : IProtoSerializer<PlayerNameChangedEvent>, IProtoMetaProvider
	{
		public static readonly PlayerNameChangedEvent_Serializer Instance = new PlayerNameChangedEvent_Serializer();

		/// <summary>
		/// Constant identifier this serializer reports as MetaId; the metadata and
		/// reference-provider fields beside it hold null.
		/// </summary>
		public static readonly Guid MetaId_Static = new Guid("4cc494f7-a5f1-3a96-b7f5-3650506332f0");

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

		public static byte[] Serialize_Static(PlayerNameChangedEvent message)
		{
			if ((object)message == null)
				throw new ArgumentNullException("message");

			ProtoWriter writer_ = new ProtoWriter();
			// Writing the base part first places tag 127 ahead of this type's own fields in the
			// output.
			writer_.WriteBytes(127, Event_Serializer.Serialize_Static(message));
			writer_.WriteInt32(1, (int)message.R, ProtoFieldEncoding.Varint);
			// NewName is optional: null writes nothing, and a buffer without tag 2 leaves NewName
			// as constructed.
			if ((object)message.NewName != null)
				writer_.WriteString(2, message.NewName, ProtoFieldEncoding.Utf8);

			return writer_.ToBytesBuffer();
		}

		public static byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((PlayerNameChangedEvent)message);
		}

		public byte[] Serialize(PlayerNameChangedEvent message)
		{
			return Serialize_Static(message);
		}

		/// <summary>
		/// Casting the object throws InvalidCastException for another type, while a null object
		/// passes the cast and reaches the ArgumentNullException.
		/// </summary>
		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((PlayerNameChangedEvent)message);
		}

		public static void DeserializeFields_Static(PlayerNameChangedEvent message, ProtoReader reader)
		{
			// Becomes true when tag 1 is read; the check follows the loop, so field order does not
			// matter.
			bool requiredFlag_R = false;

			foreach (ProtoFieldReader fieldReader in reader)
				switch (fieldReader.Tag)
				{
					case 1:
						message.R = (PlayerNameChangedEvent.Result)fieldReader.ToInt32(ProtoFieldEncoding.Varint);
						requiredFlag_R = true;
						break;

					case 2:
						message.NewName = fieldReader.ToString(ProtoFieldEncoding.Utf8);
						break;

					case 127:
						ProtoBufferRef baseBufferRef_ = fieldReader.ToBytesRef();
						// A zero-length base field is ignored, so no inherited Event property is
						// assigned from it.
						if (baseBufferRef_.Length > 0)
						{
							ProtoReader baseReader_ = new ProtoReader(baseBufferRef_.Buffer, baseBufferRef_.Start, baseBufferRef_.Length);
							Event_Serializer.DeserializeFields_Static(message, baseReader_);
						}
						break;
				}

			if (!requiredFlag_R)
				throw new ProtoMissingRequiredFieldException(typeof(PlayerNameChangedEvent), 1, "R");
		}

		public static PlayerNameChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
		{
			// Zero bytes can never contain tag 1, so null, empty and zero-length input all report
			// R as missing.
			if (buffer == null || (buffer.Length == 0 || length == 0))
				throw new ProtoMissingRequiredFieldException(typeof(PlayerNameChangedEvent), 1, "R");

			// start must point inside the buffer, so start equal to buffer.Length fails even when
			// length is positive.
			if (start < 0 || start >= buffer.Length)
				throw new ArgumentOutOfRangeException("start");
			if (length < 0 || start + length > buffer.Length)
				throw new ArgumentOutOfRangeException("length");

			PlayerNameChangedEvent message = new PlayerNameChangedEvent();
			ProtoReader reader_ = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader_);
			return message;
		}

		public static object DeserializeObject_Static(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public PlayerNameChangedEvent Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public PlayerNameChangedEvent Deserialize(byte[] buffer)
		{
			// Null is forwarded as (null, 0, 0) so it gets the missing-R exception, not a
			// NullReferenceException from buffer.Length.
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
