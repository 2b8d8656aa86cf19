/*
 * Converts a PlayerScoreChangedEvent to and from a tagged binary field stream using ProtoSharp's
 * ProtoWriter and ProtoReader. Serialization writes Reason as tag 1 and ScoreChanged as tag 2, and
 * writes EffectEntityId as tag 3 only when it has a value. Deserialization checks the buffer
 * range, fills a new message field by field, and then requires that tags 1 and 2 were seen. The
 * instance, object-typed and interface members all forward to Serialize_Static and
 * Deserialize_Static, so any change to the wire layout belongs in those two methods.
 */
using ProtoSharp;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;


namespace Brivabex.Protocol.Battle
{
public class PlayerScoreChangedEvent_Serializer : IProtoSerializer<Brivabex.Protocol.Battle.PlayerScoreChangedEvent>
{
	/// <summary>
	/// Shared instance; the class has no instance fields, so one object can serve every caller.
	/// </summary>
	public static readonly PlayerScoreChangedEvent_Serializer Instance = new PlayerScoreChangedEvent_Serializer();

	#region Metadata

	public static readonly Guid MetaId_Static = new Guid("3107a012-e9f0-3d60-b67b-b7acad4d149e");

	public Guid MetaId
	{
		get { return MetaId_Static; }
	}

	#endregion Metadata

	#region Meta binary data

	/// <summary>
	/// MetaData and ReferenceMetaProviders are null for this type, so readers of those properties
	/// get neither binary metadata nor referenced providers.
	/// </summary>
	public static readonly byte[] MetaData_Static = null;

	public byte[] MetaData
	{
		get { return MetaData_Static; }
	}

	#endregion Meta binary data

	#region References

	public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;

	public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
	{
		get { return ReferenceMetaProviders_Static; }
	}

	#endregion References


	#region Explicit CLR proxy methods

	[DebuggerHidden]
	public static byte[] Serialize_Static(Brivabex.Protocol.Battle.PlayerScoreChangedEvent message)
	{
		if (message == null) { throw new ArgumentNullException("message"); }
		var writer = new ProtoWriter();
		// Reason is an enum written as its int value and cast back on read, so an int that matches
		// no named member still round-trips as that number.
		writer.WriteInt32(1, (int)message.Reason, ProtoFieldEncoding.Default);
		writer.WriteUInt32(2, message.ScoreChanged, ProtoFieldEncoding.Default);
		// When EffectEntityId is null, tag 3 is left out entirely, and a reader then leaves the
		// property untouched on the new message.
		if (message.EffectEntityId != null) { writer.WriteUInt32(3, message.EffectEntityId.Value, ProtoFieldEncoding.Default); }
		
		return writer.ToBytesBuffer();
	}

	[DebuggerHidden]
	public static byte[] SerializeObject_Static(object message)
	{
		// A non-matching type throws InvalidCastException here; null casts to null and is then
		// rejected by Serialize_Static with ArgumentNullException.
		return Serialize_Static((Brivabex.Protocol.Battle.PlayerScoreChangedEvent)message);
	}

	[DebuggerHidden]
	public byte[] Serialize(Brivabex.Protocol.Battle.PlayerScoreChangedEvent message)
	{
		return Serialize_Static(message);
	}

	[DebuggerHidden]
	byte[] IProtoSerializer.Serialize(object message)
	{
		return Serialize_Static((Brivabex.Protocol.Battle.PlayerScoreChangedEvent)message);
	}

	[DebuggerHidden]
	public static void DeserializeFields_Static(Brivabex.Protocol.Battle.PlayerScoreChangedEvent message, ProtoReader reader)
	{
		// Only tags 1 and 2 get flags because tag 3 is optional.
		bool missingReason = true;
		bool missingScoreChanged = true;
		
		// Fields are applied in stream order, so a repeated tag overwrites the earlier value; tags
		// other than 1 to 3 match no case and are skipped.
		foreach (var field in reader) {
			switch (field.Tag) {
				case 1:
					message.Reason = (global::Brivabex.Protocol.Battle.PlayerScoreReason)field.ToInt32(ProtoFieldEncoding.Default);
					missingReason = false;
					break;
				case 2:
					message.ScoreChanged = field.ToUInt32(ProtoFieldEncoding.Default);
					missingScoreChanged = false;
					break;
				case 3:
					message.EffectEntityId = field.ToUInt32(ProtoFieldEncoding.Default);
					break;
			}
		}
		
		// These checks run only after the whole stream is read, and tag 1 is checked first, so a
		// message missing both fields reports Reason.
		if (missingReason) { throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.PlayerScoreChangedEvent), 1, "Reason"); }
		if (missingScoreChanged) { throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.PlayerScoreChangedEvent), 2, "ScoreChanged"); }
	}

	[DebuggerHidden]
	public static Brivabex.Protocol.Battle.PlayerScoreChangedEvent Deserialize_Static(byte[] buffer, int start, int length)
	{
		// A null or empty buffer, or a zero length, is reported as a missing Reason rather than as
		// an argument error.
		if ((buffer == null || buffer.Length == 0) || length == 0) { throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.PlayerScoreChangedEvent), 1, "Reason"); }
		if (start < 0 || (start != 0 && start >= buffer.Length)) { throw new ArgumentOutOfRangeException("start"); }
		// Example: a 10-byte buffer with start 4 passes with length 6 (4 + 6 = 10), but length 7
		// throws for "length".
		if (length < 0 || (start + length) > buffer.Length) { throw new ArgumentOutOfRangeException("length"); }
		var message = new Brivabex.Protocol.Battle.PlayerScoreChangedEvent();
		var reader = new ProtoReader(buffer, start, length);
		
		// The message is built empty first and then filled in place, so a required-field exception
		// discards it.
		DeserializeFields_Static(message, reader);
		
		return message;
	}

	[DebuggerHidden]
	public static object DeserializeObject_Static(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	[DebuggerHidden]
	public Brivabex.Protocol.Battle.PlayerScoreChangedEvent Deserialize(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	[DebuggerHidden]
	public Brivabex.Protocol.Battle.PlayerScoreChangedEvent Deserialize(byte[] buffer)
	{
		// A null buffer is passed on with length 0 so that it reaches the same missing-Reason
		// exception as an empty buffer, instead of failing on buffer.Length.
		if (buffer == null) { return Deserialize_Static(null, 0, 0); }
		return Deserialize_Static(buffer, 0, buffer.Length);
	}

	[DebuggerHidden]
	object IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	[DebuggerHidden]
	object IProtoSerializer.Deserialize(byte[] buffer)
	{
		if (buffer == null) { return Deserialize_Static(null, 0, 0); }
		return Deserialize_Static(buffer, 0, buffer.Length);
	}

	#endregion Explicit CLR proxy methods
}
	
}
