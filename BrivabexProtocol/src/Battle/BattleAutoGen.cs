/*
 * Converts battle protocol messages to and from a tagged byte format using ProtoSharp's
 * ProtoWriter and ProtoReader, with one serializer class per message type. In each class, the
 * typed, object-typed and interface entry points all lead into a static Serialize_Static or
 * Deserialize_Static pair. Deserialize_Static checks the buffer range, creates an empty message
 * and lets DeserializeFields_Static fill it by switching on each field's tag. A nested message is
 * written as a byte field holding the nested type's own Serialize_Static output and is read back
 * through that type's Deserialize_Static over the field's slice. Required fields are checked when
 * writing and again after reading, and a missing one raises ProtoMissingRequiredFieldException.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using ProtoSharp;
namespace Brivabex.Protocol.Battle {
/// <summary>
/// Encodes a list of score templates as repeated tag-1 byte fields, one per entry, and decodes them
/// back into an array. It has no instance fields, so Instance and the static methods give the same
/// results.
/// </summary>
public class PlayerScoreTemplateList_Serializer : IProtoSerializer<global::Brivabex.Protocol.Battle.PlayerScoreTemplateList>, global::ProtoSharp.IProtoSerializer, global::ProtoSharp.Inspection.IProtoMetaProvider
{
	/// <summary>
	/// Shared instance for callers that need the interface types; each of its instance methods
	/// forwards to a static method.
	/// </summary>
	public static readonly PlayerScoreTemplateList_Serializer Instance = new PlayerScoreTemplateList_Serializer();
	/// <summary>
	/// Identifier reported through IProtoMetaProvider.MetaId; each serializer class in this
	/// namespace uses a different value.
	/// </summary>
	public static readonly System.Guid MetaId_Static = new System.Guid("4ff5863c-aa1e-30f4-909e-3815b0a8677a");
	public System.Guid MetaId { get { return MetaId_Static; } }
	/// <summary>
	/// Neither metadata bytes nor referenced providers are supplied, so MetaData and
	/// ReferenceMetaProviders both return null.
	/// </summary>
	public static readonly byte[] MetaData_Static =  null;
	public byte[] MetaData { get { return MetaData_Static; } }
	public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
	public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

	/// <summary>
	/// Writes each Scores entry in list order as its own tag-1 field holding that entry's nested
	/// encoding. A null Scores writes nothing and yields an empty buffer. A null entry throws
	/// ProtoNullValueException, and the partly filled writer is dropped with it.
	/// </summary>
	public static byte[] Serialize_Static(global::Brivabex.Protocol.Battle.PlayerScoreTemplateList message)
	{
		if (message == null)
			throw new ArgumentNullException("message");

		ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
		if (message.Scores != null)
		{
			foreach (global::Brivabex.Protocol.Battle.PlayerScoreTemplate item in message.Scores)
			{
				if (item == null)
					throw new global::ProtoSharp.ProtoNullValueException();
				// Each entry becomes a separate field under the same tag rather than one combined
				// field, which is what lets DeserializeFields_Static append entries one at a time.
				writer.WriteBytes(1, global::Brivabex.Protocol.Battle.PlayerScoreTemplate_Serializer.Serialize_Static(item));
			}
		}
		return writer.ToBytesBuffer();
	}

	/// <summary>
	/// Untyped static entry point. The cast throws InvalidCastException for an argument of another
	/// type, while a null argument passes the cast and reaches the ArgumentNullException check.
	/// </summary>
	public static byte[] SerializeObject_Static(object message)
	{
		return Serialize_Static((global::Brivabex.Protocol.Battle.PlayerScoreTemplateList) message);
	}

	/// <summary>
	/// Typed instance form of Serialize_Static, used through IProtoSerializer of
	/// PlayerScoreTemplateList.
	/// </summary>
	public byte[] Serialize(global::Brivabex.Protocol.Battle.PlayerScoreTemplateList message)
	{
		return Serialize_Static(message);
	}

	/// <summary>
	/// Explicit implementation, so it can only be reached through a non-generic IProtoSerializer
	/// reference; it applies the same cast rules as SerializeObject_Static.
	/// </summary>
	byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
	{
		return Serialize_Static((global::Brivabex.Protocol.Battle.PlayerScoreTemplateList) message);
	}

	/// <summary>
	/// Collects every tag-1 field into a temporary list in arrival order and assigns it as an array
	/// only after the reader is exhausted. Scores is therefore replaced as a whole and never
	/// appended to. A stream with no tag-1 fields yields an empty array, and fields with other tags
	/// are skipped.
	/// </summary>
	public static void DeserializeFields_Static(global::Brivabex.Protocol.Battle.PlayerScoreTemplateList message, global::ProtoSharp.ProtoReader reader)
	{
		ICollection<global::Brivabex.Protocol.Battle.PlayerScoreTemplate> tmpScores = new List<global::Brivabex.Protocol.Battle.PlayerScoreTemplate>();
		foreach (global::ProtoSharp.ProtoFieldReader field in reader)
		{
			switch (field.Tag)
			{
				case 1:
				{
					// The reference marks where the field's payload lies inside the reader's
					// buffer, and the nested decode reads just that range. For example, Start 12
					// with Length 7 decodes bytes 12 through 18.
					global::ProtoSharp.ProtoBufferRef bufferRef = field.ToBytesRef();
					tmpScores.Add(global::Brivabex.Protocol.Battle.PlayerScoreTemplate_Serializer.Deserialize_Static(bufferRef.Buffer, bufferRef.Start, bufferRef.Length));
				}
				break;
				default:
				break;
			}
		}
		message.Scores = tmpScores.ToArray();
	}

	/// <summary>
	/// A null or zero-length buffer, or a length of 0, returns a fresh message without running
	/// DeserializeFields_Static, so Scores keeps whatever the constructor gives it rather than an
	/// empty array. This check comes before the range checks, so a length of 0 succeeds with any
	/// start.
	/// </summary>
	public static global::Brivabex.Protocol.Battle.PlayerScoreTemplateList Deserialize_Static(byte[] buffer, int start, int length)
	{
		if (buffer == null || buffer.Length == 0 || length == 0)
			return new global::Brivabex.Protocol.Battle.PlayerScoreTemplateList();

		// Range rules: start must index inside buffer, and start + length must not pass its end.
		// For a 10-byte buffer, start 10 fails on start, and start 8 with length 4 fails on length
		// because 8 + 4 = 12 > 10.
		if (start < 0 || start >= buffer.Length)
			throw new ArgumentOutOfRangeException("start");
		if (length < 0 || start + length > buffer.Length)
			throw new ArgumentOutOfRangeException("length");

		global::Brivabex.Protocol.Battle.PlayerScoreTemplateList message = new global::Brivabex.Protocol.Battle.PlayerScoreTemplateList();
		// The reader covers only the given slice, so bytes outside start..start+length are never
		// examined.
		global::ProtoSharp.ProtoReader reader = new global::ProtoSharp.ProtoReader(buffer, start, length);
		DeserializeFields_Static(message, reader);
		return message;
	}

	/// <summary>
	/// Static untyped form, returning the decoded message as object.
	/// </summary>
	public static object DeserializeObject_Static(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	/// <summary>
	/// Typed instance form with an explicit slice; the range rules of Deserialize_Static apply
	/// unchanged.
	/// </summary>
	public global::Brivabex.Protocol.Battle.PlayerScoreTemplateList Deserialize(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	/// <summary>
	/// Decodes a whole array. Null is passed on as (null, 0, 0), which takes the empty-input path
	/// and returns a fresh message.
	/// </summary>
	public global::Brivabex.Protocol.Battle.PlayerScoreTemplateList Deserialize(byte[] buffer)
	{
		if (buffer == null)
			return Deserialize_Static(null, 0, 0);
		return Deserialize_Static(buffer, 0, buffer.Length);
	}

	/// <summary>
	/// Explicit interface form returning object; it has the same slice rules as the typed overload.
	/// </summary>
	object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	/// <summary>
	/// Whole-array path for non-generic callers, with the same null handling as the typed overload.
	/// </summary>
	object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
	{
		if (buffer == null)
			return Deserialize_Static(null, 0, 0);
		return Deserialize_Static(buffer, 0, buffer.Length);
	}
}

/// <summary>
/// Encodes two optional spawn requests as nested messages under tags 1 and 2, and the manual worker
/// ids as a packed tag-3 field of fixed-encoded unsigned integers.
/// </summary>
public class CheeseSpawnerSnapshot_Serializer : IProtoSerializer<global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot>, global::ProtoSharp.IProtoSerializer, global::ProtoSharp.Inspection.IProtoMetaProvider
{
	public static readonly CheeseSpawnerSnapshot_Serializer Instance = new CheeseSpawnerSnapshot_Serializer();
	public static readonly System.Guid MetaId_Static = new System.Guid("9734711a-3692-3a7e-84a7-5eb9aa995af0");
	public System.Guid MetaId { get { return MetaId_Static; } }
	public static readonly byte[] MetaData_Static =  null;
	public byte[] MetaData { get { return MetaData_Static; } }
	public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
	public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

	/// <summary>
	/// Any member that is null is omitted from the output rather than rejected. Both request fields
	/// use the same nested serializer, so the tag alone tells the auto request from the manual one.
	/// </summary>
	public static byte[] Serialize_Static(global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot message)
	{
		if (message == null)
			throw new ArgumentNullException("message");

		ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
		if (message.AutoSpawnRequest != null)
			writer.WriteBytes(1, global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot_SpawnRequest_Serializer.Serialize_Static(message.AutoSpawnRequest));
		if (message.ManualSpawnRequest != null)
			writer.WriteBytes(2, global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot_SpawnRequest_Serializer.Serialize_Static(message.ManualSpawnRequest));
		// Tag 3 is written with Fixed encoding, and DeserializeFields_Static reads it with the
		// same encoding, so the two sides must change together.
		if (message.ManualSpawnWorkers != null)
			writer.WritePackedUInt32s(3, message.ManualSpawnWorkers, global::ProtoSharp.ProtoFieldEncoding.Fixed);
		return writer.ToBytesBuffer();
	}

	/// <summary>
	/// Untyped entry point; a wrong argument type fails at the cast.
	/// </summary>
	public static byte[] SerializeObject_Static(object message)
	{
		return Serialize_Static((global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot) message);
	}

	public byte[] Serialize(global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot message)
	{
		return Serialize_Static(message);
	}

	/// <summary>
	/// Explicit IProtoSerializer form of the same cast-and-forward path.
	/// </summary>
	byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
	{
		return Serialize_Static((global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot) message);
	}

	/// <summary>
	/// Replaces ManualSpawnWorkers with a new empty list before reading anything, then appends the
	/// values from every tag-3 field. Several packed fields therefore concatenate in order: fields
	/// [4, 9] then [2] give [4, 9, 2]. A repeated tag 1 or tag 2 overwrites the earlier value, so
	/// the last one wins.
	/// </summary>
	public static void DeserializeFields_Static(global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot message, global::ProtoSharp.ProtoReader reader)
	{
		message.ManualSpawnWorkers = new List<uint>();
		// Values are added through this alias directly into the message's list, so no assignment
		// is needed after the loop, unlike the array built for Scores.
		ICollection<uint> tmpManualSpawnWorkers = message.ManualSpawnWorkers;
		foreach (global::ProtoSharp.ProtoFieldReader field in reader)
		{
			switch (field.Tag)
			{
				case 1:
				{
					global::ProtoSharp.ProtoBufferRef bufferRef = field.ToBytesRef();
					message.AutoSpawnRequest = global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot_SpawnRequest_Serializer.Deserialize_Static(bufferRef.Buffer, bufferRef.Start, bufferRef.Length);
				}
				break;
				case 2:
				{
					global::ProtoSharp.ProtoBufferRef bufferRef = field.ToBytesRef();
					message.ManualSpawnRequest = global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot_SpawnRequest_Serializer.Deserialize_Static(bufferRef.Buffer, bufferRef.Start, bufferRef.Length);
				}
				break;
				case 3:
				// Unpacks one tag-3 field into its values and appends them in wire order.
				foreach (uint item in field.ToPackedUInt32s(global::ProtoSharp.ProtoFieldEncoding.Fixed))
					tmpManualSpawnWorkers.Add(item);
				break;
				default:
				break;
			}
		}
	}

	/// <summary>
	/// Empty input skips DeserializeFields_Static, so on that path ManualSpawnWorkers is not reset
	/// to a new list and keeps its constructor value.
	/// </summary>
	public static global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot Deserialize_Static(byte[] buffer, int start, int length)
	{
		if (buffer == null || buffer.Length == 0 || length == 0)
			return new global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot();

		if (start < 0 || start >= buffer.Length)
			throw new ArgumentOutOfRangeException("start");
		if (length < 0 || start + length > buffer.Length)
			throw new ArgumentOutOfRangeException("length");

		global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot message = new global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot();
		global::ProtoSharp.ProtoReader reader = new global::ProtoSharp.ProtoReader(buffer, start, length);
		DeserializeFields_Static(message, reader);
		return message;
	}

	/// <summary>
	/// Static untyped form of Deserialize_Static.
	/// </summary>
	public static object DeserializeObject_Static(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	public global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot Deserialize(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	/// <summary>
	/// A null array becomes (null, 0, 0) and returns a fresh snapshot.
	/// </summary>
	public global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot Deserialize(byte[] buffer)
	{
		if (buffer == null)
			return Deserialize_Static(null, 0, 0);
		return Deserialize_Static(buffer, 0, buffer.Length);
	}

	/// <summary>
	/// Explicit interface slice form, returning object.
	/// </summary>
	object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	/// <summary>
	/// Explicit interface whole-array form, with the same null handling as the typed overload.
	/// </summary>
	object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
	{
		if (buffer == null)
			return Deserialize_Static(null, 0, 0);
		return Deserialize_Static(buffer, 0, buffer.Length);
	}
}

/// <summary>
/// Carries a single required spawn request under tag 1, encoded by the same nested serializer as
/// the snapshot's requests.
/// </summary>
public class CheeseAutoSpawnRequestCreatedEvent_Serializer : IProtoSerializer<global::Brivabex.Protocol.Battle.CheeseAutoSpawnRequestCreatedEvent>, global::ProtoSharp.IProtoSerializer, global::ProtoSharp.Inspection.IProtoMetaProvider
{
	public static readonly CheeseAutoSpawnRequestCreatedEvent_Serializer Instance = new CheeseAutoSpawnRequestCreatedEvent_Serializer();
	public static readonly System.Guid MetaId_Static = new System.Guid("cc936358-475e-3cf4-9d32-e4a482f2bb9a");
	public System.Guid MetaId { get { return MetaId_Static; } }
	public static readonly byte[] MetaData_Static =  null;
	public byte[] MetaData { get { return MetaData_Static; } }
	public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
	public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

	/// <summary>
	/// A null Request throws ProtoMissingRequiredFieldException naming tag 1 before any field is
	/// written.
	/// </summary>
	public static byte[] Serialize_Static(global::Brivabex.Protocol.Battle.CheeseAutoSpawnRequestCreatedEvent message)
	{
		if (message == null)
			throw new ArgumentNullException("message");

		ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
		if (message.Request == null)
			throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.CheeseAutoSpawnRequestCreatedEvent), 1, "Request");
		writer.WriteBytes(1, global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot_SpawnRequest_Serializer.Serialize_Static(message.Request));
		return writer.ToBytesBuffer();
	}

	/// <summary>
	/// Untyped static entry point; the cast rules are the same as in the other serializers.
	/// </summary>
	public static byte[] SerializeObject_Static(object message)
	{
		return Serialize_Static((global::Brivabex.Protocol.Battle.CheeseAutoSpawnRequestCreatedEvent) message);
	}

	public byte[] Serialize(global::Brivabex.Protocol.Battle.CheeseAutoSpawnRequestCreatedEvent message)
	{
		return Serialize_Static(message);
	}

	/// <summary>
	/// Explicit non-generic form of Serialize_Static.
	/// </summary>
	byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
	{
		return Serialize_Static((global::Brivabex.Protocol.Battle.CheeseAutoSpawnRequestCreatedEvent) message);
	}

	/// <summary>
	/// hasRequest tracks presence on the wire rather than the value of message.Request. A stream
	/// without tag 1 throws after the loop even if the passed-in message already had a Request, and
	/// a repeated tag 1 keeps the last value.
	/// </summary>
	public static void DeserializeFields_Static(global::Brivabex.Protocol.Battle.CheeseAutoSpawnRequestCreatedEvent message, global::ProtoSharp.ProtoReader reader)
	{
		bool hasRequest = false;
		foreach (global::ProtoSharp.ProtoFieldReader field in reader)
		{
			switch (field.Tag)
			{
				case 1:
				{
					global::ProtoSharp.ProtoBufferRef bufferRef = field.ToBytesRef();
					message.Request = global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot_SpawnRequest_Serializer.Deserialize_Static(bufferRef.Buffer, bufferRef.Start, bufferRef.Length);
					hasRequest = true;
				}
				break;
				default:
				break;
			}
		}
		if (!hasRequest)
			throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.CheeseAutoSpawnRequestCreatedEvent), 1, "Request");
	}

	/// <summary>
	/// Empty input cannot supply the required field, so here it throws instead of returning an
	/// empty message as the optional-only serializers do.
	/// </summary>
	public static global::Brivabex.Protocol.Battle.CheeseAutoSpawnRequestCreatedEvent Deserialize_Static(byte[] buffer, int start, int length)
	{
		if (buffer == null || buffer.Length == 0 || length == 0)
			throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.CheeseAutoSpawnRequestCreatedEvent), 1, "Request");

		if (start < 0 || start >= buffer.Length)
			throw new ArgumentOutOfRangeException("start");
		if (length < 0 || start + length > buffer.Length)
			throw new ArgumentOutOfRangeException("length");

		global::Brivabex.Protocol.Battle.CheeseAutoSpawnRequestCreatedEvent message = new global::Brivabex.Protocol.Battle.CheeseAutoSpawnRequestCreatedEvent();
		global::ProtoSharp.ProtoReader reader = new global::ProtoSharp.ProtoReader(buffer, start, length);
		DeserializeFields_Static(message, reader);
		return message;
	}

	/// <summary>
	/// Static untyped form; it can throw the missing-field exception as well as range exceptions.
	/// </summary>
	public static object DeserializeObject_Static(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	public global::Brivabex.Protocol.Battle.CheeseAutoSpawnRequestCreatedEvent Deserialize(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	/// <summary>
	/// A null array takes the empty-input path and so throws the missing-field exception rather
	/// than ArgumentNullException.
	/// </summary>
	public global::Brivabex.Protocol.Battle.CheeseAutoSpawnRequestCreatedEvent Deserialize(byte[] buffer)
	{
		if (buffer == null)
			return Deserialize_Static(null, 0, 0);
		return Deserialize_Static(buffer, 0, buffer.Length);
	}

	/// <summary>
	/// Explicit interface slice form, returning object.
	/// </summary>
	object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	/// <summary>
	/// Explicit interface whole-array form; like the typed overload, a null array throws the
	/// missing-field exception.
	/// </summary>
	object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
	{
		if (buffer == null)
			return Deserialize_Static(null, 0, 0);
		return Deserialize_Static(buffer, 0, buffer.Length);
	}
}

/// <summary>
/// Pairs a required worker entity id, fixed-encoded under tag 1, with a required spawn request
/// under tag 2.
/// </summary>
public class CheeseManualSpawnWorkerAddedEvent_Serializer : IProtoSerializer<global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerAddedEvent>, global::ProtoSharp.IProtoSerializer, global::ProtoSharp.Inspection.IProtoMetaProvider
{
	public static readonly CheeseManualSpawnWorkerAddedEvent_Serializer Instance = new CheeseManualSpawnWorkerAddedEvent_Serializer();
	public static readonly System.Guid MetaId_Static = new System.Guid("6277bc53-4f40-342a-aa01-1966a771a733");
	public System.Guid MetaId { get { return MetaId_Static; } }
	public static readonly byte[] MetaData_Static =  null;
	public byte[] MetaData { get { return MetaData_Static; } }
	public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
	public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

	public static byte[] Serialize_Static(global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerAddedEvent message)
	{
		if (message == null)
			throw new ArgumentNullException("message");

		ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
		// WorkerEntityId is a value type and is written unconditionally, so 0 is sent like any
		// other id; only Request can be missing when writing.
		writer.WriteUInt32(1, message.WorkerEntityId, global::ProtoSharp.ProtoFieldEncoding.Fixed);
		if (message.Request == null)
			throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerAddedEvent), 2, "Request");
		writer.WriteBytes(2, global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot_SpawnRequest_Serializer.Serialize_Static(message.Request));
		return writer.ToBytesBuffer();
	}

	/// <summary>
	/// Untyped static entry point forwarding to Serialize_Static.
	/// </summary>
	public static byte[] SerializeObject_Static(object message)
	{
		return Serialize_Static((global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerAddedEvent) message);
	}

	public byte[] Serialize(global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerAddedEvent message)
	{
		return Serialize_Static(message);
	}

	/// <summary>
	/// Explicit non-generic serialize, with the same cast behaviour.
	/// </summary>
	byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
	{
		return Serialize_Static((global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerAddedEvent) message);
	}

	/// <summary>
	/// Both flags must be set by the end of the stream. If both fields are missing, the exception
	/// names WorkerEntityId because that check runs first.
	/// </summary>
	public static void DeserializeFields_Static(global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerAddedEvent message, global::ProtoSharp.ProtoReader reader)
	{
		bool hasWorkerEntityId = false;
		bool hasRequest = false;
		foreach (global::ProtoSharp.ProtoFieldReader field in reader)
		{
			switch (field.Tag)
			{
				case 1:
				// Read with the same Fixed encoding the writer uses for tag 1.
				message.WorkerEntityId = field.ToUInt32(global::ProtoSharp.ProtoFieldEncoding.Fixed);
				hasWorkerEntityId = true;
				break;
				case 2:
				{
					global::ProtoSharp.ProtoBufferRef bufferRef = field.ToBytesRef();
					message.Request = global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot_SpawnRequest_Serializer.Deserialize_Static(bufferRef.Buffer, bufferRef.Start, bufferRef.Length);
					hasRequest = true;
				}
				break;
				default:
				break;
			}
		}
		if (!hasWorkerEntityId)
			throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerAddedEvent), 1, "WorkerEntityId");
		if (!hasRequest)
			throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerAddedEvent), 2, "Request");
	}

	/// <summary>
	/// Empty input throws, naming WorkerEntityId, the first required field checked after the loop.
	/// </summary>
	public static global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerAddedEvent Deserialize_Static(byte[] buffer, int start, int length)
	{
		if (buffer == null || buffer.Length == 0 || length == 0)
			throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerAddedEvent), 1, "WorkerEntityId");

		if (start < 0 || start >= buffer.Length)
			throw new ArgumentOutOfRangeException("start");
		if (length < 0 || start + length > buffer.Length)
			throw new ArgumentOutOfRangeException("length");

		global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerAddedEvent message = new global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerAddedEvent();
		global::ProtoSharp.ProtoReader reader = new global::ProtoSharp.ProtoReader(buffer, start, length);
		DeserializeFields_Static(message, reader);
		return message;
	}

	/// <summary>
	/// Static untyped form of Deserialize_Static.
	/// </summary>
	public static object DeserializeObject_Static(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	public global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerAddedEvent Deserialize(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	/// <summary>
	/// A null array reaches the empty-input check and throws for the missing WorkerEntityId.
	/// </summary>
	public global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerAddedEvent Deserialize(byte[] buffer)
	{
		if (buffer == null)
			return Deserialize_Static(null, 0, 0);
		return Deserialize_Static(buffer, 0, buffer.Length);
	}

	object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	/// <summary>
	/// Explicit interface whole-array form, with the same null path as the typed overload.
	/// </summary>
	object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
	{
		if (buffer == null)
			return Deserialize_Static(null, 0, 0);
		return Deserialize_Static(buffer, 0, buffer.Length);
	}
}

/// <summary>
/// Same layout as the added event, except that the spawn request under tag 2 is optional: it is
/// skipped when null on write and not checked on read.
/// </summary>
public class CheeseManualSpawnWorkerRemovedEvent_Serializer : IProtoSerializer<global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerRemovedEvent>, global::ProtoSharp.IProtoSerializer, global::ProtoSharp.Inspection.IProtoMetaProvider
{
	public static readonly CheeseManualSpawnWorkerRemovedEvent_Serializer Instance = new CheeseManualSpawnWorkerRemovedEvent_Serializer();
	public static readonly System.Guid MetaId_Static = new System.Guid("38076edb-ad17-3c59-aa45-938cc9382f80");
	public System.Guid MetaId { get { return MetaId_Static; } }
	public static readonly byte[] MetaData_Static =  null;
	public byte[] MetaData { get { return MetaData_Static; } }
	public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
	public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

	public static byte[] Serialize_Static(global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerRemovedEvent message)
	{
		if (message == null)
			throw new ArgumentNullException("message");

		ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
		// As in the added event, the id is always written, including when it is 0.
		writer.WriteUInt32(1, message.WorkerEntityId, global::ProtoSharp.ProtoFieldEncoding.Fixed);
		if (message.Request != null)
			writer.WriteBytes(2, global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot_SpawnRequest_Serializer.Serialize_Static(message.Request));
		return writer.ToBytesBuffer();
	}

	/// <summary>
	/// Untyped static entry point forwarding to Serialize_Static.
	/// </summary>
	public static byte[] SerializeObject_Static(object message)
	{
		return Serialize_Static((global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerRemovedEvent) message);
	}

	public byte[] Serialize(global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerRemovedEvent message)
	{
		return Serialize_Static(message);
	}

	/// <summary>
	/// Explicit non-generic form of the same path.
	/// </summary>
	byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
	{
		return Serialize_Static((global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerRemovedEvent) message);
	}

	/// <summary>
	/// Only tag 1 is required. A stream lacking tag 2 leaves Request as the message was given, and
	/// a repeated tag 2 keeps the last value.
	/// </summary>
	public static void DeserializeFields_Static(global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerRemovedEvent message, global::ProtoSharp.ProtoReader reader)
	{
		bool hasWorkerEntityId = false;
		foreach (global::ProtoSharp.ProtoFieldReader field in reader)
		{
			switch (field.Tag)
			{
				case 1:
				message.WorkerEntityId = field.ToUInt32(global::ProtoSharp.ProtoFieldEncoding.Fixed);
				hasWorkerEntityId = true;
				break;
				case 2:
				{
					global::ProtoSharp.ProtoBufferRef bufferRef = field.ToBytesRef();
					message.Request = global::Brivabex.Protocol.Battle.CheeseSpawnerSnapshot_SpawnRequest_Serializer.Deserialize_Static(bufferRef.Buffer, bufferRef.Start, bufferRef.Length);
				}
				break;
				default:
				break;
			}
		}
		if (!hasWorkerEntityId)
			throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerRemovedEvent), 1, "WorkerEntityId");
	}

	/// <summary>
	/// Empty input throws because tag 1 is required, even though Request on its own would be
	/// optional.
	/// </summary>
	public static global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerRemovedEvent Deserialize_Static(byte[] buffer, int start, int length)
	{
		if (buffer == null || buffer.Length == 0 || length == 0)
			throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerRemovedEvent), 1, "WorkerEntityId");

		if (start < 0 || start >= buffer.Length)
			throw new ArgumentOutOfRangeException("start");
		if (length < 0 || start + length > buffer.Length)
			throw new ArgumentOutOfRangeException("length");

		global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerRemovedEvent message = new global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerRemovedEvent();
		global::ProtoSharp.ProtoReader reader = new global::ProtoSharp.ProtoReader(buffer, start, length);
		DeserializeFields_Static(message, reader);
		return message;
	}

	/// <summary>
	/// Static untyped form of Deserialize_Static.
	/// </summary>
	public static object DeserializeObject_Static(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	public global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerRemovedEvent Deserialize(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	/// <summary>
	/// A null array becomes (null, 0, 0) and throws for the missing WorkerEntityId.
	/// </summary>
	public global::Brivabex.Protocol.Battle.CheeseManualSpawnWorkerRemovedEvent Deserialize(byte[] buffer)
	{
		if (buffer == null)
			return Deserialize_Static(null, 0, 0);
		return Deserialize_Static(buffer, 0, buffer.Length);
	}

	object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	/// <summary>
	/// Explicit interface whole-array form, with the same null handling as the typed overload.
	/// </summary>
	object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
	{
		if (buffer == null)
			return Deserialize_Static(null, 0, 0);
		return Deserialize_Static(buffer, 0, buffer.Length);
	}
}

/// <summary>
/// Writes the message's CollidableTemplate fields as an embedded block under tag 127, followed by
/// its own fields, and on read feeds that block back into the same object.
/// </summary>
public class SceneElementTemplate_Serializer : IProtoSerializer<global::Brivabex.Protocol.Battle.SceneElementTemplate>, global::ProtoSharp.IProtoSerializer, global::ProtoSharp.Inspection.IProtoMetaProvider
{
	public static readonly SceneElementTemplate_Serializer Instance = new SceneElementTemplate_Serializer();
	public static readonly System.Guid MetaId_Static = new System.Guid("994a7c83-83b7-3b07-bc8d-838de64243f0");
	public System.Guid MetaId { get { return MetaId_Static; } }
	public static readonly byte[] MetaData_Static =  null;
	public byte[] MetaData { get { return MetaData_Static; } }
	public static readonly ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
	public ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }

	public static byte[] Serialize_Static(global::Brivabex.Protocol.Battle.SceneElementTemplate message)
	{
		if (message == null)
			throw new ArgumentNullException("message");

		ProtoSharp.ProtoWriter writer = new ProtoSharp.ProtoWriter();
		// The whole message is handed to CollidableTemplate_Serializer, so tag 127 holds that
		// serializer's encoding of this same object. The block is written unconditionally, ahead
		// of every other field.
		writer.WriteBytes(127, global::Brivabex.Protocol.Battle.CollidableTemplate_Serializer.Serialize_Static(message));
		if (message.AssetPath != null)
			writer.WriteString(2, message.AssetPath, global::ProtoSharp.ProtoFieldEncoding.Utf8);
		// ViewRadius is nullable. A null value omits tag 3, and reading sets it only when tag 3 is
		// present.
		if (message.ViewRadius != null)
			writer.WriteFloat(3, message.ViewRadius.Value);
		// Position and rotation are plain floats written unconditionally, which matches the reader
		// treating tags 4, 5 and 6 as required.
		writer.WriteFloat(4, message.PositionX);
		writer.WriteFloat(5, message.PositionY);
		writer.WriteFloat(6, message.RotationAngle);
		// Id is tag 1 but is written last. A null Id throws only after the other fields are
		// already in the writer, which is then dropped. Readers match fields by tag, so this order
		// does not affect decoding here.
		if (message.Id == null)
			throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.SceneElementTemplate), 1, "Id");
		writer.WriteString(1, message.Id, global::ProtoSharp.ProtoFieldEncoding.Utf8);
		return writer.ToBytesBuffer();
	}

	/// <summary>
	/// Untyped static entry point forwarding to Serialize_Static.
	/// </summary>
	public static byte[] SerializeObject_Static(object message)
	{
		return Serialize_Static((global::Brivabex.Protocol.Battle.SceneElementTemplate) message);
	}

	public byte[] Serialize(global::Brivabex.Protocol.Battle.SceneElementTemplate message)
	{
		return Serialize_Static(message);
	}

	/// <summary>
	/// Explicit non-generic form of the same cast-and-forward path.
	/// </summary>
	byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
	{
		return Serialize_Static((global::Brivabex.Protocol.Battle.SceneElementTemplate) message);
	}

	/// <summary>
	/// Field order on the wire does not matter: the switch matches tags, and the four presence
	/// flags are checked only after the loop. AssetPath and ViewRadius have no flags and stay as
	/// constructed when absent. Repeated tags overwrite, so the last one wins.
	/// </summary>
	public static void DeserializeFields_Static(global::Brivabex.Protocol.Battle.SceneElementTemplate message, global::ProtoSharp.ProtoReader reader)
	{
		bool hasPositionX = false;
		bool hasPositionY = false;
		bool hasRotationAngle = false;
		bool hasId = false;
		foreach (global::ProtoSharp.ProtoFieldReader field in reader)
		{
			switch (field.Tag)
			{
				case 2:
				message.AssetPath = field.ToString(global::ProtoSharp.ProtoFieldEncoding.Utf8);
				break;
				case 3:
				message.ViewRadius = field.ToFloat();
				break;
				case 4:
				message.PositionX = field.ToFloat();
				hasPositionX = true;
				break;
				case 5:
				message.PositionY = field.ToFloat();
				hasPositionY = true;
				break;
				case 6:
				message.RotationAngle = field.ToFloat();
				hasRotationAngle = true;
				break;
				case 1:
				message.Id = field.ToString(global::ProtoSharp.ProtoFieldEncoding.Utf8);
				hasId = true;
				break;
				// Tag 127 is decoded by CollidableTemplate_Serializer into this same message
				// rather than into a separate object, restoring what Serialize_Static embedded.
				case 127:
				{
					global::ProtoSharp.ProtoBufferRef bufferRef = field.ToBytesRef();
					// A zero-length block is skipped without building a nested reader, leaving the
					// CollidableTemplate fields as constructed.
					if (bufferRef.Length > 0)
					{
						global::ProtoSharp.ProtoReader nestedReader = new global::ProtoSharp.ProtoReader(bufferRef.Buffer, bufferRef.Start, bufferRef.Length);
						global::Brivabex.Protocol.Battle.CollidableTemplate_Serializer.DeserializeFields_Static(message, nestedReader);
					}
				}
				break;
				default:
				break;
			}
		}
		// The checks run in this order, so a stream missing every required field reports PositionX
		// (tag 4) rather than Id (tag 1).
		if (!hasPositionX)
			throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.SceneElementTemplate), 4, "PositionX");
		if (!hasPositionY)
			throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.SceneElementTemplate), 5, "PositionY");
		if (!hasRotationAngle)
			throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.SceneElementTemplate), 6, "RotationAngle");
		if (!hasId)
			throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.SceneElementTemplate), 1, "Id");
	}

	public static global::Brivabex.Protocol.Battle.SceneElementTemplate Deserialize_Static(byte[] buffer, int start, int length)
	{
		// Empty input reports PositionX, matching the first check made after the field loop.
		if (buffer == null || buffer.Length == 0 || length == 0)
			throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(global::Brivabex.Protocol.Battle.SceneElementTemplate), 4, "PositionX");

		if (start < 0 || start >= buffer.Length)
			throw new ArgumentOutOfRangeException("start");
		if (length < 0 || start + length > buffer.Length)
			throw new ArgumentOutOfRangeException("length");

		global::Brivabex.Protocol.Battle.SceneElementTemplate message = new global::Brivabex.Protocol.Battle.SceneElementTemplate();
		global::ProtoSharp.ProtoReader reader = new global::ProtoSharp.ProtoReader(buffer, start, length);
		DeserializeFields_Static(message, reader);
		return message;
	}

	/// <summary>
	/// Static untyped form; it can throw the missing-field exception as well as range exceptions.
	/// </summary>
	public static object DeserializeObject_Static(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	public global::Brivabex.Protocol.Battle.SceneElementTemplate Deserialize(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	/// <summary>
	/// A null array takes the empty-input path and throws for the missing PositionX.
	/// </summary>
	public global::Brivabex.Protocol.Battle.SceneElementTemplate Deserialize(byte[] buffer)
	{
		if (buffer == null)
			return Deserialize_Static(null, 0, 0);
		return Deserialize_Static(buffer, 0, buffer.Length);
	}

	/// <summary>
	/// Explicit interface slice form, returning object.
	/// </summary>
	object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
	{
		return Deserialize_Static(buffer, start, length);
	}

	/// <summary>
	/// Explicit interface whole-array form; like the typed overload, a null array throws the
	/// missing-field exception.
	/// </summary>
	object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
	{
		if (buffer == null)
			return Deserialize_Static(null, 0, 0);
		return Deserialize_Static(buffer, 0, buffer.Length);
	}
}

}
