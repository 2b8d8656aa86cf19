/*
 * Converts QuickBattleApplicationCreatedEvent objects to and from ProtoSharp's tagged binary
 * format. The shared Event_Serializer first writes the base event fields into a nested blob under
 * tag 127. This type's own fields follow under tags 1 to 4: R as a varint of its full int value,
 * UserId as a fixed-width 64-bit value, and CharacterPreference and AISubtitutionMode as varints
 * of their low byte. Decoding funnels through Deserialize_Static into DeserializeFields_Static,
 * which hands tag 127 back to Event_Serializer. R, UserId and CharacterPreference are required
 * when reading, but AISubtitutionMode is not.
 */
using System;
using ProtoSharp;

namespace Brivabex.Protocol.Messages
{
	public class QuickBattleApplicationCreatedEvent_Serializer : IProtoSerializer<QuickBattleApplicationCreatedEvent>, IProtoSerializer, ProtoSharp.Inspection.IProtoMetaProvider
	{

		public static readonly QuickBattleApplicationCreatedEvent_Serializer Instance = new QuickBattleApplicationCreatedEvent_Serializer();
		public static readonly Guid MetaId_Static = new Guid("628529b9-db18-3389-a562-669539d90b0b");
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

		public static byte[] Serialize_Static(QuickBattleApplicationCreatedEvent message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			ProtoWriter writer = new ProtoWriter();
			writer.WriteBytes(127, Brivabex.Protocol.EventSourcing.Event_Serializer.Serialize_Static(message));
			// R is widened straight to Int32 with no byte cast, unlike the two enums below, so its
			// whole int value is kept.
			writer.WriteInt32(1, (Int32)(message.R), ProtoFieldEncoding.Varint);
			// Fixed encoding always takes 8 bytes for this 64-bit value, while a varint would
			// shrink for small numbers.
			writer.WriteUInt64(2, message.UserId, ProtoFieldEncoding.Fixed);
			// Only the low 8 bits survive: if an underlying value were 257 it would be written as
			// 1.
			writer.WriteInt32(3, (Int32)((byte)(message.CharacterPreference)), ProtoFieldEncoding.Varint);
			writer.WriteInt32(4, (Int32)((byte)(message.AISubtitutionMode)), ProtoFieldEncoding.Varint);
			return writer.ToBytesBuffer();
		}

		public static byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((QuickBattleApplicationCreatedEvent)message);
		}

		public byte[] Serialize(QuickBattleApplicationCreatedEvent message)
		{
			return Serialize_Static(message);
		}
		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((QuickBattleApplicationCreatedEvent)message);
		}

		public static void DeserializeFields_Static(QuickBattleApplicationCreatedEvent message, ProtoReader reader)
		{
			// AISubtitutionMode has no flag, so when tag 4 is absent the property keeps the value
			// the new instance started with and no exception is raised.
			bool RDeserialized_ = false;
			bool UserIdDeserialized_ = false;
			bool CharacterPreferenceDeserialized_ = false;
			foreach (ProtoFieldReader field_ in reader)
			{
				switch (field_.Tag)
				{
					case 1:
						// Read back with no byte truncation, matching the write side.
						message.R = (QuickBattleApplicationCreatedEvent.Result)(field_.ToInt32(ProtoFieldEncoding.Varint));
						RDeserialized_ = true;
						break;
					case 2:
						message.UserId = field_.ToUInt64(ProtoFieldEncoding.Fixed);
						UserIdDeserialized_ = true;
						break;
					case 3:
						// Truncated to the low byte before the enum cast, mirroring the write
						// side.
						message.CharacterPreference = (ApplyQuickBattle.CharacterPreference)((byte)(field_.ToInt32(ProtoFieldEncoding.Varint)));
						CharacterPreferenceDeserialized_ = true;
						break;
					case 4:
						message.AISubtitutionMode = (ApplyQuickBattle.AISubtitutionMode)((byte)(field_.ToInt32(ProtoFieldEncoding.Varint)));
						break;
					case 127:
						ProtoBufferRef tmp_127 = field_.ToBytesRef();
						// A zero-length blob skips Event_Serializer entirely, leaving the base
						// event fields as constructed.
						if (tmp_127.Length > 0)
						{
							ProtoReader tmp_r_127 = new ProtoReader(tmp_127.Buffer, tmp_127.Start, tmp_127.Length);
							Brivabex.Protocol.EventSourcing.Event_Serializer.DeserializeFields_Static(message, tmp_r_127);
						}
						break;
				}
			}
			// Checked in tag order after all fields are read; the first absent one is reported.
			if (!RDeserialized_)
			{
				throw new ProtoMissingRequiredFieldException(typeof(QuickBattleApplicationCreatedEvent), 1, "R");
			}
			if (!UserIdDeserialized_)
			{
				throw new ProtoMissingRequiredFieldException(typeof(QuickBattleApplicationCreatedEvent), 2, "UserId");
			}
			if (!CharacterPreferenceDeserialized_)
			{
				throw new ProtoMissingRequiredFieldException(typeof(QuickBattleApplicationCreatedEvent), 3, "CharacterPreference");
			}

		}

		public static QuickBattleApplicationCreatedEvent Deserialize_Static(byte[] buffer, int start, int length)
		{
			if (buffer == null || (buffer.Length == 0 || length == 0))
			{
				// Null or empty input reports R, the first required field, as missing.
				throw new ProtoMissingRequiredFieldException(typeof(QuickBattleApplicationCreatedEvent), 1, "R");
			}
			if (start < 0 || start >= buffer.Length)
			{
				throw new ArgumentOutOfRangeException("start");
			}
			if (length < 0 || start + length > buffer.Length)
			{
				throw new ArgumentOutOfRangeException("length");
			}
			QuickBattleApplicationCreatedEvent message = new QuickBattleApplicationCreatedEvent();
			ProtoReader reader = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader);
			return message;
		}

		public static object DeserializeObject_Static(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public QuickBattleApplicationCreatedEvent Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public QuickBattleApplicationCreatedEvent Deserialize(byte[] buffer)
		{
			// Null is sent through Deserialize_Static so it fails with the same missing-field
			// exception as empty input.
			if (buffer == null)
			{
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
