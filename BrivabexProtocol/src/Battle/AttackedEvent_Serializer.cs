/*
 * Converts an AttackedEvent to protocol-buffer style bytes and back, carrying two required varint
 * fields: tag 1 VictimEntityId and tag 2 AttackCooldownStopTime. Every typed, object-typed and
 * interface entry point forwards to Serialize_Static or Deserialize_Static, so the wire format is
 * defined by those methods and DeserializeFields_Static. The instances hold no state, and Instance
 * is one shared object for callers going through IProtoSerializer or IProtoMetaProvider.
 */
using System;
using ProtoSharp;
using ProtoSharp.Extensions;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Battle
{
	public class AttackedEvent_Serializer :
		IProtoSerializer<AttackedEvent>, IProtoSerializer, IProtoMetaProvider
	{
		public static readonly AttackedEvent_Serializer Instance = new AttackedEvent_Serializer();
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

		/// <summary>
		/// The properties above read these statics, so MetaData and ReferenceMetaProviders return
		/// null for this type.
		/// </summary>
		public static readonly Guid MetaId_Static = new Guid(0x98490c58, 0xd026, 0x3ebc, 0x8c, 0xd9, 0x02, 0xfb, 0x4e, 0x3b, 0x76, 0x7d);
		public static readonly byte[] MetaData_Static = null;
		public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
		public static byte[] Serialize_Static(AttackedEvent message)
		{
			if (message == null)
				throw new ArgumentNullException("message");

			ProtoWriter writer = new ProtoWriter();

			// These tags must match the case labels in DeserializeFields_Static. Both fields are
			// always written, which is why the reader can require them.
			writer.WriteUInt32(1, message.VictimEntityId, ProtoFieldEncoding.Varint);
			writer.WriteUInt32(2, message.AttackCooldownStopTime, ProtoFieldEncoding.Varint);
			return writer.ToBytesBuffer();
		}

		public static byte[] SerializeObject_Static(object message)
		{
			return Serialize_Static((AttackedEvent)message);
		}

		public byte[] Serialize(AttackedEvent message)
		{
			return Serialize_Static(message);
		}

		byte[] IProtoSerializer.Serialize(object message)
		{
			return Serialize_Static((AttackedEvent)message);
		}

		public static void DeserializeFields_Static(AttackedEvent message, ProtoReader reader)
		{
			bool VictimEntityId_Parsed = false;
			bool AttackCooldownStopTime_Parsed = false;
			// Fields may arrive in any order. A repeated tag is assigned again, so the later value
			// wins, and tags other than 1 and 2 match no case and are ignored.
			foreach (ProtoFieldReader fieldReader in reader)
			{
				switch (fieldReader.Tag)
				{
					case 1:
						message.VictimEntityId = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
						VictimEntityId_Parsed = true;
						break;
					case 2:
						message.AttackCooldownStopTime = fieldReader.ToUInt32(ProtoFieldEncoding.Varint);
						AttackCooldownStopTime_Parsed = true;
						break;
						
				}
			}
			// Presence is checked only after the whole input is read, so a message missing either
			// field throws even when the other field parsed.
			if (!VictimEntityId_Parsed)
				throw new ProtoMissingRequiredFieldException(typeof(AttackedEvent), 1, "VictimEntityId");
			if (!AttackCooldownStopTime_Parsed)
				throw new ProtoMissingRequiredFieldException(typeof(AttackedEvent), 2, "AttackCooldownStopTime");
		}

		public static AttackedEvent Deserialize_Static(byte[] buffer, int start, int length)
		{
			// Null or empty input is reported as a missing tag 1 rather than as an argument error.
			// The null test runs first, so buffer.Length is never read on null.
			if (buffer == null || buffer.Length == 0 || length == 0)
				throw new ProtoMissingRequiredFieldException(typeof(AttackedEvent), 1, "VictimEntityId");
			if (start < 0 || start >= buffer.Length)
				throw new ArgumentOutOfRangeException("start");
			if (length < 0 || start + length > buffer.Length)
				throw new ArgumentOutOfRangeException("length");

			AttackedEvent message = new AttackedEvent();
			ProtoReader reader = new ProtoReader(buffer, start, length);
			DeserializeFields_Static(message, reader);
			return message;
		}

		public static object DeserializeObject_Static(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public AttackedEvent Deserialize(byte[] buffer, int start, int length)
		{
			return Deserialize_Static(buffer, start, length);
		}

		public AttackedEvent Deserialize(byte[] buffer)
		{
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
