/*
 * Converts a ChangedToMomentumMotionModeEvent to protocol-buffer style bytes and back, carrying
 * three required fields: tag 1 ModifierId as an unsigned varint, tag 2 AccelerationModifierType as
 * a signed varint, and tag 3 AccelerationModifierValue as a float. Every public, object-typed and
 * interface overload forwards to Serialize_Static or Deserialize_Static. Deserialize_Static
 * validates the input range, builds an empty message and lets DeserializeFields_Static fill it and
 * enforce that all three tags appeared.
 */
using System;
using ProtoSharp;
using ProtoSharp.Extensions;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Battle
{
	public class ChangedToMomentumMotionModeEvent_Serializer :
		IProtoSerializer<ChangedToMomentumMotionModeEvent>, IProtoSerializer, IProtoMetaProvider
	{
		public static readonly ChangedToMomentumMotionModeEvent_Serializer Instance = new ChangedToMomentumMotionModeEvent_Serializer();
		public Guid MetaId
		{
			get { return MetaId_Static; }
		}

		public byte[] MetaData
		{
			get { return MetaData_Static; }
		}

		public IProtoMetaProvider[] ReferenceMetaProviders
		{
			get { return ReferenceMetaProviders_Static; }
		}

		public static readonly Guid MetaId_Static = new Guid(0x57b92c61, 0x3d5f, 0x3a05, 0xa3, 0x6f, 0xda, 0xe7, 0xf9, 0x50, 0x0b, 0x8b);
		public static readonly byte[] MetaData_Static = null;
		public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
		public static byte[] Serialize_Static(ChangedToMomentumMotionModeEvent message)
		{
			if (message == null)
				throw new ArgumentNullException("message");

			ProtoWriter writer = new ProtoWriter();

			writer.WriteUInt32(1, message.ModifierId, ProtoFieldEncoding.Varint);
			// The enum goes on the wire as its integer value, so renumbering
			// ChangableFloatProperty.ModifierType members changes what existing bytes decode to.
			writer.WriteInt32(2, (int)message.AccelerationModifierType, ProtoFieldEncoding.Varint);
			// WriteFloat takes no encoding argument here, unlike the two varint fields above.
			writer.WriteFloat(3, message.AccelerationModifierValue);
			return writer.ToBytesBuffer();
		}

		public static byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((ChangedToMomentumMotionModeEvent)message);
		}

		public byte[] Serialize(ChangedToMomentumMotionModeEvent message)
		{
			return Serialize_Static(message);
		}

		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((ChangedToMomentumMotionModeEvent)message);
		}

		public static void DeserializeFields_Static(ChangedToMomentumMotionModeEvent message, ProtoReader reader)
		{
			bool ModifierId_Parsed = false;
			bool AccelerationModifierType_Parsed = false;
			bool AccelerationModifierValue_Parsed = false;
			// Fields may come in any order. A repeated tag overwrites the earlier value, and
			// unknown tags match no case and are skipped.
			foreach (ProtoFieldReader fieldReader in reader)
			{
				switch (fieldReader.Tag)
				{
					case 1:
						message.ModifierId = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
						ModifierId_Parsed = true;
						break;
					case 2:
						// A C# cast to an enum does not check that the value is a defined member,
						// so an integer outside ModifierType is stored as is.
						message.AccelerationModifierType = (ChangableFloatProperty.ModifierType) fieldReader.ToInt32(ProtoFieldEncoding.Varint);
						AccelerationModifierType_Parsed = true;
						break;
					case 3:
						message.AccelerationModifierValue = fieldReader.ToFloat();
						AccelerationModifierValue_Parsed = true;
						break;
						
				}
			}
			// These checks run in tag order after the loop, so when several fields are absent, the
			// exception names the lowest missing tag.
			if (!ModifierId_Parsed)
				throw new ProtoMissingRequiredFieldException(typeof(ChangedToMomentumMotionModeEvent), 1, "ModifierId");
			if (!AccelerationModifierType_Parsed)
				throw new ProtoMissingRequiredFieldException(typeof(ChangedToMomentumMotionModeEvent), 2, "AccelerationModifierType");
			if (!AccelerationModifierValue_Parsed)
				throw new ProtoMissingRequiredFieldException(typeof(ChangedToMomentumMotionModeEvent), 3, "AccelerationModifierValue");
		}

		public static ChangedToMomentumMotionModeEvent Deserialize_Static(byte[] buffer, int start, int length)
		{
			// Empty input surfaces as a missing ModifierId. The range checks then require start to
			// be inside the buffer. Example: with a 12-byte buffer, start 8 and length 4 pass,
			// while length 5 throws because 8 + 5 exceeds 12.
			if (buffer == null || buffer.Length == 0 || length == 0)
				throw new ProtoMissingRequiredFieldException(typeof(ChangedToMomentumMotionModeEvent), 1, "ModifierId");
			if (start < 0 || start >= buffer.Length)
				throw new ArgumentOutOfRangeException("start");
			if (length < 0 || start + length > buffer.Length)
				throw new ArgumentOutOfRangeException("length");

			ChangedToMomentumMotionModeEvent message = new ChangedToMomentumMotionModeEvent();
			ProtoReader reader = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader);
			return message;
		}

		public static object DeserializeObject_Static(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public ChangedToMomentumMotionModeEvent Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public ChangedToMomentumMotionModeEvent Deserialize(byte[] buffer)
		{
			// A null buffer becomes the (null, 0, 0) call, so it fails with the same missing-field
			// exception as an empty array.
			if (buffer == null)
				return Deserialize_Static(null, 0, 0);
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
			return Deserialize_Static(buffer, 0, buffer.Length);
		}

	}
}
