/*
 * Converts a PlayerScoreSnapshot to and from a ProtoSharp field stream holding two required
 * unsigned values: Score under tag 1 and TeamScore under tag 2. Serialize_Static always writes
 * both tags. Deserialize_Static checks the range, reads the fields into a fresh message, and
 * throws if either tag was absent. Every other serialize and deserialize member is a thin
 * forwarder to these two static methods.
 */
using ProtoSharp;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;


namespace Brivabex.Protocol.Battle
{
public class PlayerScoreSnapshot_Serializer : IProtoSerializer<Brivabex.Protocol.Battle.PlayerScoreSnapshot>
{
	/// <summary>
	/// Reusable singleton; the serializer keeps no per-call state.
	/// </summary>
	public static readonly PlayerScoreSnapshot_Serializer Instance = new PlayerScoreSnapshot_Serializer();

	#region Metadata

	public static readonly Guid MetaId_Static = new Guid("e2054c47-f926-3f5d-a344-79abe0b9b714");

	public Guid MetaId
	{
		get { return MetaId_Static; }
	}

	#endregion Metadata

	#region Meta binary data

	/// <summary>
	/// Null here and in ReferenceMetaProviders_Static: this type exposes no binary metadata and no
	/// referenced providers.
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
	public static byte[] Serialize_Static(Brivabex.Protocol.Battle.PlayerScoreSnapshot message)
	{
		// A null message is refused before any writer is created.
		if (message == null) { throw new ArgumentNullException("message"); }
		var writer = new ProtoWriter();
		// Neither field is optional, so every encoded snapshot carries both tags, even when a
		// value is zero.
		writer.WriteUInt32(1, message.Score, ProtoFieldEncoding.Default);
		writer.WriteUInt32(2, message.TeamScore, ProtoFieldEncoding.Default);
		
		return writer.ToBytesBuffer();
	}

	[DebuggerHidden]
	public static byte[] SerializeObject_Static(object message)
	{
		// Casting a different type throws InvalidCastException; null passes the cast and becomes
		// ArgumentNullException in Serialize_Static.
		return Serialize_Static((Brivabex.Protocol.Battle.PlayerScoreSnapshot)message);
	}

	[DebuggerHidden]
	public byte[] Serialize(Brivabex.Protocol.Battle.PlayerScoreSnapshot message)
	{
		return Serialize_Static(message);
	}

	[DebuggerHidden]
	byte[] IProtoSerializer.Serialize(object message)
	{
		return Serialize_Static((Brivabex.Protocol.Battle.PlayerScoreSnapshot)message);
	}

	[DebuggerHidden]
	public static void DeserializeFields_Static(Brivabex.Protocol.Battle.PlayerScoreSnapshot message, ProtoReader reader)
	{
		// Both flags start true and are cleared only when their tag is read.
		bool missingScore = true;
		bool missingTeamScore = true;
		
		// Unknown tags fall through the switch and are ignored, and a tag that appears twice keeps
		// its last value.
		foreach (var field in reader) {
			switch (field.Tag) {
				case 1:
					message.Score = field.ToUInt32(ProtoFieldEncoding.Default);
					missingScore = false;
					break;
				case 2:
					message.TeamScore = field.ToUInt32(ProtoFieldEncoding.Default);
					missingTeamScore = false;
					break;
			}
		}
		
		// Checked after the loop in tag order, so a stream lacking both fields names Score.
		if (missingScore) { throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.PlayerScoreSnapshot), 1, "Score"); }
		if (missingTeamScore) { throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.PlayerScoreSnapshot), 2, "TeamScore"); }
	}

	[DebuggerHidden]
	public static Brivabex.Protocol.Battle.PlayerScoreSnapshot Deserialize_Static(byte[] buffer, int start, int length)
	{
		// No bytes at all, whether from a null buffer, an empty array or a zero length, is treated
		// as a missing Score.
		if ((buffer == null || buffer.Length == 0) || length == 0) { throw new ProtoMissingRequiredFieldException(typeof(Brivabex.Protocol.Battle.PlayerScoreSnapshot), 1, "Score"); }
		// start 0 is always allowed; otherwise start must lie inside the buffer, for example start
		// 5 of a 5-byte buffer throws.
		if (start < 0 || (start != 0 && start >= buffer.Length)) { throw new ArgumentOutOfRangeException("start"); }
		if (length < 0 || (start + length) > buffer.Length) { throw new ArgumentOutOfRangeException("length"); }
		var message = new Brivabex.Protocol.Battle.PlayerScoreSnapshot();
		var reader = new ProtoReader(buffer, start, length);
		
		DeserializeFields_Static(message, reader);
		
		return message;
	}

	[DebuggerHidden]
	public static object DeserializeObject_Static(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	[DebuggerHidden]
	public Brivabex.Protocol.Battle.PlayerScoreSnapshot Deserialize(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	[DebuggerHidden]
	public Brivabex.Protocol.Battle.PlayerScoreSnapshot Deserialize(byte[] buffer)
	{
		// Routing null through length 0 yields the missing-Score exception rather than a
		// NullReferenceException.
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
