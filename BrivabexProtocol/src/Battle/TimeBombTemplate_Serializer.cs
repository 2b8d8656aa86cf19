/*
 * Converts TimeBombTemplate objects to and from a tagged binary format through the ProtoSharp
 * writer and reader. Serialize_Static stores the ItemTemplate part of the message as one nested
 * bytes field under tag 127, then writes the eight own fields under tags 1 to 8, and every other
 * serialize entry point forwards to it. Deserialize_Static checks the buffer range, creates an
 * empty message and passes it to DeserializeFields_Static. That method fills the fields by tag,
 * hands the tag 127 payload on to ItemTemplate_Serializer, and then requires all eight own tags to
 * have been seen.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;


namespace Brivabex.Protocol.Battle {
 // ProtoSerializer: TimeBombTemplate
public class TimeBombTemplate_Serializer : IProtoSerializer<TimeBombTemplate>, IProtoSerializer, IProtoMetaProvider
{
	/// <summary>
	/// One shared instance; every member reads only static data, so this object can serve all
	/// callers.
	/// </summary>
	public static readonly TimeBombTemplate_Serializer Instance = new TimeBombTemplate_Serializer();

	#region Id
	public static readonly Guid MetaId_Static = new Guid("71f2c9ae-5525-3489-a454-0f04f473f636");
	public Guid MetaId
	{
		get { return MetaId_Static; }
	}
	#endregion
	#region MetaData
	/// <summary>
	/// Null here and in ReferenceMetaProviders below, so this serializer exposes no metadata bytes
	/// and no referenced providers through IProtoMetaProvider.
	/// </summary>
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
	/// <summary>
	/// After the base block, fields are written in tag order. The numeric fields are always
	/// written, even when zero, while the two string ids must be non-null.
	/// </summary>
	public static byte[] Serialize_Static(TimeBombTemplate message)
	{
		if (message == null) throw new ArgumentNullException("message");

		var buffer = new ProtoWriter();
		// The base fields are serialized on their own and stored as a single bytes field, so
		// reading them back needs a separate reader over that payload.
		buffer.WriteBytes(127, ItemTemplate_Serializer.Serialize_Static(message));
		buffer.WriteUInt32(1, message.ExistenceDuration, ProtoFieldEncoding.Varint);
		buffer.WriteUInt32(2, message.CountdownDuration, ProtoFieldEncoding.Varint);
		buffer.WriteInt32(3, (int)message.ExplosionTargetType, ProtoFieldEncoding.Varint);
		buffer.WriteFloat(4, message.ExplosionRadius);
		if (message.ExplosionBuffTemplateId == null) throw new ProtoMissingRequiredFieldException(typeof(TimeBombTemplate), 5, "ExplosionBuffTemplateId");
		buffer.WriteString(5, message.ExplosionBuffTemplateId, ProtoFieldEncoding.Varint);
		buffer.WriteUInt32(6, message.ExplosionBuffDuration, ProtoFieldEncoding.Varint);
		if (message.QuakeScreenBuffTemplateId == null) throw new ProtoMissingRequiredFieldException(typeof(TimeBombTemplate), 7, "QuakeScreenBuffTemplateId");
		buffer.WriteString(7, message.QuakeScreenBuffTemplateId, ProtoFieldEncoding.Varint);
		buffer.WriteUInt32(8, message.QuakeScreenBuffDuration, ProtoFieldEncoding.Varint);

		return buffer.ToBytesBuffer();
	}

	public static byte[] SerializeObject_Static(object message)
	{
		return Serialize_Static((TimeBombTemplate)message);
	}

	public byte[] Serialize(TimeBombTemplate message)
	{
		return Serialize_Static(message);
	}

	byte[] IProtoSerializer.Serialize(object message)
	{
		return Serialize_Static((TimeBombTemplate)message);
	}
	#endregion

	#region Deserialize
	/// <summary>
	/// Fills an existing message in place and keeps one flag per own field to record whether its
	/// tag appeared, even when the value read is zero or an empty string.
	/// </summary>
	public static void DeserializeFields_Static(TimeBombTemplate message, ProtoReader reader)
	{
		var valueSet_ExistenceDuration = false;
		var valueSet_CountdownDuration = false;
		var valueSet_ExplosionTargetType = false;
		var valueSet_ExplosionRadius = false;
		var valueSet_ExplosionBuffTemplateId = false;
		var valueSet_ExplosionBuffDuration = false;
		var valueSet_QuakeScreenBuffTemplateId = false;
		var valueSet_QuakeScreenBuffDuration = false;
		// Fields may arrive in any order. A repeated tag overwrites the earlier value, and tags
		// with no case here are skipped without error.
		foreach (var field in reader)
		{
			switch(field.Tag)
			{
				case 1:
				{
					message.ExistenceDuration = field.ToUInt32(ProtoFieldEncoding.Varint);
					valueSet_ExistenceDuration = true;
					break;
				}
				case 2:
				{
					message.CountdownDuration = field.ToUInt32(ProtoFieldEncoding.Varint);
					valueSet_CountdownDuration = true;
					break;
				}
				case 3:
				{
					// The int read from the wire is cast to TargetType as is; the cast does not
					// check that the value names a defined member.
					message.ExplosionTargetType = (TargetType)field.ToInt32(ProtoFieldEncoding.Varint);
					valueSet_ExplosionTargetType = true;
					break;
				}
				case 4:
				{
					message.ExplosionRadius = field.ToFloat();
					valueSet_ExplosionRadius = true;
					break;
				}
				case 5:
				{
					message.ExplosionBuffTemplateId = field.ToString(ProtoFieldEncoding.Varint);
					valueSet_ExplosionBuffTemplateId = true;
					break;
				}
				case 6:
				{
					message.ExplosionBuffDuration = field.ToUInt32(ProtoFieldEncoding.Varint);
					valueSet_ExplosionBuffDuration = true;
					break;
				}
				case 7:
				{
					message.QuakeScreenBuffTemplateId = field.ToString(ProtoFieldEncoding.Varint);
					valueSet_QuakeScreenBuffTemplateId = true;
					break;
				}
				case 8:
				{
					message.QuakeScreenBuffDuration = field.ToUInt32(ProtoFieldEncoding.Varint);
					valueSet_QuakeScreenBuffDuration = true;
					break;
				}
				case 127:
				{
					var buffer = field.ToBytesRef();
					// An empty base payload is skipped, leaving the ItemTemplate fields as the
					// constructor set them.
					if (buffer.Length > 0)
					{
						var extensionReader = new ProtoReader(buffer.Buffer, buffer.Start, buffer.Length);
						ItemTemplate_Serializer.DeserializeFields_Static(message, extensionReader);
					}
					break;
				}
			}
		}
		// These checks run only after the whole buffer has been read, in tag order, so the
		// exception names the lowest-numbered missing field. Tag 127 is not required.
		if (!valueSet_ExistenceDuration) throw new ProtoMissingRequiredFieldException(typeof(TimeBombTemplate), 1, "ExistenceDuration");
		if (!valueSet_CountdownDuration) throw new ProtoMissingRequiredFieldException(typeof(TimeBombTemplate), 2, "CountdownDuration");
		if (!valueSet_ExplosionTargetType) throw new ProtoMissingRequiredFieldException(typeof(TimeBombTemplate), 3, "ExplosionTargetType");
		if (!valueSet_ExplosionRadius) throw new ProtoMissingRequiredFieldException(typeof(TimeBombTemplate), 4, "ExplosionRadius");
		if (!valueSet_ExplosionBuffTemplateId) throw new ProtoMissingRequiredFieldException(typeof(TimeBombTemplate), 5, "ExplosionBuffTemplateId");
		if (!valueSet_ExplosionBuffDuration) throw new ProtoMissingRequiredFieldException(typeof(TimeBombTemplate), 6, "ExplosionBuffDuration");
		if (!valueSet_QuakeScreenBuffTemplateId) throw new ProtoMissingRequiredFieldException(typeof(TimeBombTemplate), 7, "QuakeScreenBuffTemplateId");
		if (!valueSet_QuakeScreenBuffDuration) throw new ProtoMissingRequiredFieldException(typeof(TimeBombTemplate), 8, "QuakeScreenBuffDuration");
	}

	public static TimeBombTemplate Deserialize_Static(byte[] buffer, int start, int length)
	{
		// A null buffer, an empty buffer or a zero length is reported as a missing
		// ExistenceDuration rather than as an argument error. Because this check runs first, the
		// range checks below never see a null buffer.
		if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(TimeBombTemplate), 1, "ExistenceDuration");
		if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
		// Example: with a 10-byte buffer, start 4 and length 6 end exactly at the array end and
		// pass, while length 7 would reach index 10 and throws.
		if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");

		var message = new TimeBombTemplate { };
		var reader = new ProtoReader(buffer, start, length);
		DeserializeFields_Static(message, reader);
		return message;
	}

	public static object DeserializeObject_Static(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	public TimeBombTemplate Deserialize(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	public TimeBombTemplate Deserialize(byte[] buffer)
	{
		// A null array is sent into Deserialize_Static with length 0, so it ends in the same
		// missing-field exception as an empty buffer.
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
