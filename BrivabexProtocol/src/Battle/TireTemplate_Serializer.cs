/*
 * Reads and writes TireTemplate objects in a tagged binary form with the ProtoSharp writer and
 * reader, using the same layout as TimeBombTemplate_Serializer. The ItemTemplate portion travels
 * as a nested bytes field under tag 127, and the seven own fields use tags 1 to 7.
 * Serialize_Static builds the bytes, and the other serialize methods forward to it.
 * Deserialize_Static checks the input range, creates an empty TireTemplate and lets
 * DeserializeFields_Static fill it and require all seven own tags.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;


namespace Brivabex.Protocol.Battle {
 // ProtoSerializer: TireTemplate
public class TireTemplate_Serializer : IProtoSerializer<TireTemplate>, IProtoSerializer, IProtoMetaProvider
{
	/// <summary>
	/// A single shared instance for callers that need an IProtoSerializer object; it holds no
	/// per-instance state.
	/// </summary>
	public static readonly TireTemplate_Serializer Instance = new TireTemplate_Serializer();

	#region Id
	public static readonly Guid MetaId_Static = new Guid("fb6afe75-f595-375d-bbf6-6e9767d24005");
	public Guid MetaId
	{
		get { return MetaId_Static; }
	}
	#endregion
	#region MetaData
	public static readonly byte[] MetaData_Static = null;
	public byte[] MetaData
	{
		get { return MetaData_Static; }
	}
	#endregion
	#region ReferenceMetaProviders
	public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
	public IProtoMetaProvider[] ReferenceMetaProviders
	{
		get { return ReferenceMetaProviders_Static; }
	}
	#endregion

	#region Serialize
	public static byte[] Serialize_Static(TireTemplate message)
	{
		if (message == null) throw new ArgumentNullException("message");

		var buffer = new ProtoWriter();
		// The base block is built first from the same message object, so any exception from
		// ItemTemplate_Serializer stops the work before a tire field is written.
		buffer.WriteBytes(127, ItemTemplate_Serializer.Serialize_Static(message));
		// Each of the three buff ids is required, and a null value throws instead of being left
		// out. The uint and float fields are written even when they are zero.
		if (message.KnockbackBuffTemplateId == null) throw new ProtoMissingRequiredFieldException(typeof(TireTemplate), 1, "KnockbackBuffTemplateId");
		buffer.WriteString(1, message.KnockbackBuffTemplateId, ProtoFieldEncoding.Varint);
		buffer.WriteUInt32(2, message.KnockbackDuration, ProtoFieldEncoding.Varint);
		buffer.WriteFloat(3, message.KnockbackSpeed);
		if (message.StunBuffTemplateId == null) throw new ProtoMissingRequiredFieldException(typeof(TireTemplate), 4, "StunBuffTemplateId");
		buffer.WriteString(4, message.StunBuffTemplateId, ProtoFieldEncoding.Varint);
		buffer.WriteUInt32(5, message.StunDuration, ProtoFieldEncoding.Varint);
		if (message.InvincibleBuffTemplateId == null) throw new ProtoMissingRequiredFieldException(typeof(TireTemplate), 6, "InvincibleBuffTemplateId");
		buffer.WriteString(6, message.InvincibleBuffTemplateId, ProtoFieldEncoding.Varint);
		buffer.WriteUInt32(7, message.SceneMaxCount, ProtoFieldEncoding.Varint);

		return buffer.ToBytesBuffer();
	}

	public static byte[] SerializeObject_Static(object message)
	{
		return Serialize_Static((TireTemplate)message);
	}

	public byte[] Serialize(TireTemplate message)
	{
		return Serialize_Static(message);
	}

	byte[] IProtoSerializer.Serialize(object message)
	{
		return Serialize_Static((TireTemplate)message);
	}
	#endregion

	#region Deserialize
	/// <summary>
	/// Keeps one presence flag per own field, so a value of zero read from the wire still counts as
	/// present.
	/// </summary>
	public static void DeserializeFields_Static(TireTemplate message, ProtoReader reader)
	{
		var valueSet_KnockbackBuffTemplateId = false;
		var valueSet_KnockbackDuration = false;
		var valueSet_KnockbackSpeed = false;
		var valueSet_StunBuffTemplateId = false;
		var valueSet_StunDuration = false;
		var valueSet_InvincibleBuffTemplateId = false;
		var valueSet_SceneMaxCount = false;
		foreach (var field in reader)
		{
			switch(field.Tag)
			{
				case 1:
				{
					message.KnockbackBuffTemplateId = field.ToString(ProtoFieldEncoding.Varint);
					valueSet_KnockbackBuffTemplateId = true;
					break;
				}
				case 2:
				{
					message.KnockbackDuration = field.ToUInt32(ProtoFieldEncoding.Varint);
					valueSet_KnockbackDuration = true;
					break;
				}
				case 3:
				{
					message.KnockbackSpeed = field.ToFloat();
					valueSet_KnockbackSpeed = true;
					break;
				}
				case 4:
				{
					message.StunBuffTemplateId = field.ToString(ProtoFieldEncoding.Varint);
					valueSet_StunBuffTemplateId = true;
					break;
				}
				case 5:
				{
					message.StunDuration = field.ToUInt32(ProtoFieldEncoding.Varint);
					valueSet_StunDuration = true;
					break;
				}
				case 6:
				{
					message.InvincibleBuffTemplateId = field.ToString(ProtoFieldEncoding.Varint);
					valueSet_InvincibleBuffTemplateId = true;
					break;
				}
				case 7:
				{
					message.SceneMaxCount = field.ToUInt32(ProtoFieldEncoding.Varint);
					valueSet_SceneMaxCount = true;
					break;
				}
				// Tag 127 holds the serialized ItemTemplate fields. A sub-reader over just that
				// slice lets ItemTemplate_Serializer parse them into the same message, and an
				// empty slice is skipped.
				case 127:
				{
					var buffer = field.ToBytesRef();
					if (buffer.Length > 0)
					{
						var extensionReader = new ProtoReader(buffer.Buffer, buffer.Start, buffer.Length);
						ItemTemplate_Serializer.DeserializeFields_Static(message, extensionReader);
					}
					break;
				}
			}
		}
		// Presence is checked only after the loop, so the order of fields on the wire does not
		// matter. The first missing tag, checked from 1 to 7, decides which exception is thrown.
		if (!valueSet_KnockbackBuffTemplateId) throw new ProtoMissingRequiredFieldException(typeof(TireTemplate), 1, "KnockbackBuffTemplateId");
		if (!valueSet_KnockbackDuration) throw new ProtoMissingRequiredFieldException(typeof(TireTemplate), 2, "KnockbackDuration");
		if (!valueSet_KnockbackSpeed) throw new ProtoMissingRequiredFieldException(typeof(TireTemplate), 3, "KnockbackSpeed");
		if (!valueSet_StunBuffTemplateId) throw new ProtoMissingRequiredFieldException(typeof(TireTemplate), 4, "StunBuffTemplateId");
		if (!valueSet_StunDuration) throw new ProtoMissingRequiredFieldException(typeof(TireTemplate), 5, "StunDuration");
		if (!valueSet_InvincibleBuffTemplateId) throw new ProtoMissingRequiredFieldException(typeof(TireTemplate), 6, "InvincibleBuffTemplateId");
		if (!valueSet_SceneMaxCount) throw new ProtoMissingRequiredFieldException(typeof(TireTemplate), 7, "SceneMaxCount");
	}

	public static TireTemplate Deserialize_Static(byte[] buffer, int start, int length)
	{
		// Input of zero length of any kind is treated as a message that lacks its first required
		// field, KnockbackBuffTemplateId.
		if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(TireTemplate), 1, "KnockbackBuffTemplateId");
		if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
		// Example: with an 8-byte buffer, start 2 and length 6 give 2 + 6 = 8 and are accepted.
		// Start 8 with a nonzero length has already failed the start check, since it is not below
		// the array length.
		if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");

		// The message starts empty. Each own field is then set from the buffer, or the
		// required-field checks throw.
		var message = new TireTemplate { };
		var reader = new ProtoReader(buffer, start, length);
		DeserializeFields_Static(message, reader);
		return message;
	}

	public static object DeserializeObject_Static(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	public TireTemplate Deserialize(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	public TireTemplate Deserialize(byte[] buffer)
	{
		// Null goes through the range overload with zero length, so it produces the same
		// missing-field exception as an empty array instead of an ArgumentNullException.
		if (buffer == null) return Deserialize_Static(null, 0, 0);
		return Deserialize_Static(buffer, 0, buffer.Length);
	}

	object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	object IProtoSerializer.Deserialize(byte[] buffer)
	{
		if (buffer == null) return Deserialize_Static(null, 0, 0);
		return Deserialize_Static(buffer, 0, buffer.Length);
	}
	#endregion
}
}
