/*
 * Encodes and decodes five message types (four events and a player snapshot) to and from tagged
 * protobuf-style byte buffers. Each serializer class is stateless and follows the same path.
 * Serialize_Static checks its input, writes fields in a fixed order through a ProtoWriter and
 * returns the bytes. Deserialize_Static checks the buffer bounds, creates an empty message and
 * passes it to DeserializeFields_Static, which fills it field by field and then enforces the
 * required fields. The four event serializers nest the shared Event base fields as a byte block
 * under tag 127 and delegate that block to Event_Serializer on both sides.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;
using System.Collections;
using System.Collections.Generic;
using Brivabex.Protocol.Messages;
using Brivabex.Protocol.EventSourcing;
namespace Brivabex.Protocol.Messages {
/// <summary>
/// Converts QuickBattleApplicationRemovedEvent to and from bytes: the base Event block at tag 127,
/// R at tag 1 and UserId at tag 2, with R and UserId both required on read.
/// </summary>
public class QuickBattleApplicationRemovedEvent_Serializer : IProtoSerializer<QuickBattleApplicationRemovedEvent>, IProtoSerializer, IProtoMetaProvider {
	public Guid MetaId {
		get { return MetaId_Static; }
	}
	public byte[] MetaData {
		get { return MetaData_Static; }
	}
	public IProtoMetaProvider[] ReferenceMetaProviders {
		get { return ReferenceMetaProviders_Static; }
	}
	/// <summary>
	/// Shared instance for callers that need the IProtoSerializer interfaces; the class holds no
	/// per-instance state, so one object serves all callers.
	/// </summary>
	public static readonly QuickBattleApplicationRemovedEvent_Serializer Instance = new QuickBattleApplicationRemovedEvent_Serializer();
	/// <summary>
	/// Fixed identifier for this message layout, returned through the MetaId property.
	/// </summary>
	public static readonly Guid MetaId_Static = new Guid("75355dbe-7efe-35ec-b665-8c229bb71ce6");
	/// <summary>
	/// The MetaData property returns this static value, which is null here, as is
	/// ReferenceMetaProviders_Static below.
	/// </summary>
	public static readonly byte[] MetaData_Static = null;
	public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
	/// <summary>
	/// Fields are written in this order: base block, then R as an int, then UserId as a varint; R
	/// and UserId are value fields, so both are always written.
	/// </summary>
	public static byte[] Serialize_Static(QuickBattleApplicationRemovedEvent message) {
		if (message == null)
			throw new ArgumentNullException("message");
		// A fresh writer per call keeps concurrent calls independent, since nothing is shared
		// between them.
		ProtoWriter writer = new ProtoWriter();
		//write 'Event::Event base'
		writer.WriteBytes(127, Event_Serializer.Serialize_Static(message));
		//write 'Result R'
		writer.WriteInt32(1, (int)message.R, ProtoFieldEncoding.Default);
		//write 'ulong UserId'
		writer.WriteUInt64(2, message.UserId, ProtoFieldEncoding.Varint);
		// Returns the encoded tag/value pairs accumulated by the writer.
		return writer.ToBytesBuffer();
	}
	/// <summary>
	/// Untyped entry point: a wrong runtime type throws InvalidCastException, and a null cast
	/// through reaches the ArgumentNullException check.
	/// </summary>
	public static byte[] SerializeObject_Static(object message) {
		return Serialize_Static((QuickBattleApplicationRemovedEvent)message);
	}
	public byte[] Serialize(QuickBattleApplicationRemovedEvent message) {
		return Serialize_Static(message);
	}
	/// <summary>
	/// Explicit interface form of Serialize, with the same cast behaviour as
	/// SerializeObject_Static.
	/// </summary>
	byte[] IProtoSerializer.Serialize(object message) {
		return Serialize_Static((QuickBattleApplicationRemovedEvent)message);
	}
	/// <summary>
	/// Walks every field in the reader in stream order. Tags not listed in the switch are skipped
	/// silently, and a repeated scalar tag overwrites the earlier value. The required-field checks
	/// run only after the whole stream has been consumed.
	/// </summary>
	public static void DeserializeFields_Static(QuickBattleApplicationRemovedEvent message, ProtoReader reader) {
		// These flags record whether each required tag was seen, because the default value of a
		// field cannot be told apart from an absent one.
		bool has_R = false;
		bool has_UserId = false;
		foreach (ProtoFieldReader fieldReader in reader) {
			switch (fieldReader.Tag) {
			case 1:
				message.R = (QuickBattleApplicationRemovedEvent.Result)fieldReader.ToInt32(ProtoFieldEncoding.Default);
				has_R = true;
				break;
			case 2:
				message.UserId = fieldReader.ToUInt64(ProtoFieldEncoding.Varint);
				has_UserId = true;
				break;
			// The nested base block can appear anywhere in the stream; Event_Serializer fills the
			// inherited fields on this same object.
			case 127:
				ProtoBufferRef oldBytesRef_0 = fieldReader.ToBytesRef();
				// A zero-length base block is skipped, so the inherited fields keep the values the
				// new instance started with.
				if (oldBytesRef_0.Length > 0) {
					ProtoReader oldReader_0 = new ProtoReader(oldBytesRef_0.Buffer, oldBytesRef_0.Start, oldBytesRef_0.Length);
					Event_Serializer.DeserializeFields_Static(message, oldReader_0);
				}
				break;
			}
		}
		// R is checked before UserId, so a message missing both reports R (tag 1).
		if (!has_R) {
			throw new ProtoMissingRequiredFieldException(typeof(QuickBattleApplicationRemovedEvent), 1, "R");
		}
		if (!has_UserId) {
			throw new ProtoMissingRequiredFieldException(typeof(QuickBattleApplicationRemovedEvent), 2, "UserId");
		}
	}
	/// <summary>
	/// Checks run in order: a missing or empty input comes first, then the start bounds, then the
	/// length bounds. For example, with a 10-byte buffer, start 4 and length 6 pass (4+6=10), while
	/// length 7 throws for "length".
	/// </summary>
	public static QuickBattleApplicationRemovedEvent Deserialize_Static(byte[] buffer, int start, int length) {
		// No bytes means no R field can be present, so empty input is reported as a missing R
		// rather than as an argument error.
		if (buffer == null || buffer.Length == 0 || length == 0) {
			throw new ProtoMissingRequiredFieldException( typeof(QuickBattleApplicationRemovedEvent), 1, "R" );
		}
		if (start < 0 || start >= buffer.Length) {
			throw new ArgumentOutOfRangeException("start");
		}
		// Negative length is rejected here; zero length never reaches this check because the first
		// test already threw for it.
		if (length < 0 || start + length > buffer.Length) {
			throw new ArgumentOutOfRangeException("length");
		}
		QuickBattleApplicationRemovedEvent result = new QuickBattleApplicationRemovedEvent();
		ProtoReader reader = new ProtoReader(buffer, start, length);
		DeserializeFields_Static(result, reader);
		return result;
	}
	public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
		return Deserialize_Static(buffer, start, length);
	}
	public QuickBattleApplicationRemovedEvent Deserialize(byte[] buffer, int start, int length) {
		return Deserialize_Static(buffer, start, length);
	}
	/// <summary>
	/// A null buffer is forwarded as (null, 0, 0), so the caller gets the missing-R exception
	/// instead of a NullReferenceException.
	/// </summary>
	public QuickBattleApplicationRemovedEvent Deserialize(byte[] buffer) {
		if (buffer == null) {
			return Deserialize_Static(null, 0, 0);
		}
		else {
			return Deserialize_Static(buffer, 0, buffer.Length);
		}
	}
	/// <summary>
	/// Explicit interface overloads route to the same static methods, so typed and untyped callers
	/// decode identically.
	/// </summary>
	object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
		return Deserialize_Static(buffer, start, length);
	}
	object IProtoSerializer.Deserialize(byte[] buffer) {
		if (buffer == null) {
			return Deserialize_Static(null, 0, 0);
		}
		else {
			return Deserialize_Static(buffer, 0, buffer.Length);
		}
	}
}
/// <summary>
/// Converts QuickBattleRoomCreatedEvent: the base block, required R, then optional RoomId, two
/// packed ulong lists (Cats, Mice) and four optional uint counts (AICats, AIMice, LackOfCats,
/// LackOfMice).
/// </summary>
public class QuickBattleRoomCreatedEvent_Serializer : IProtoSerializer<QuickBattleRoomCreatedEvent>, IProtoSerializer, IProtoMetaProvider {
	public Guid MetaId {
		get { return MetaId_Static; }
	}
	public byte[] MetaData {
		get { return MetaData_Static; }
	}
	public IProtoMetaProvider[] ReferenceMetaProviders {
		get { return ReferenceMetaProviders_Static; }
	}
	public static readonly QuickBattleRoomCreatedEvent_Serializer Instance = new QuickBattleRoomCreatedEvent_Serializer();
	public static readonly Guid MetaId_Static = new Guid("3e423d40-e047-3e66-a9f8-a43953bdf183");
	public static readonly byte[] MetaData_Static = null;
	public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
	/// <summary>
	/// Only the base block and R are written unconditionally; every other field is omitted when
	/// null, so an absent value simply produces no tag.
	/// </summary>
	public static byte[] Serialize_Static(QuickBattleRoomCreatedEvent message) {
		if (message == null)
			throw new ArgumentNullException("message");
		ProtoWriter writer = new ProtoWriter();
		//write 'Event::Event base'
		writer.WriteBytes(127, Event_Serializer.Serialize_Static(message));
		//write 'Result R'
		writer.WriteInt32(1, (int)message.R, ProtoFieldEncoding.Default);
		//write '[?] string RoomId'
		if (message.RoomId != null) {
			writer.WriteString(2, message.RoomId, ProtoFieldEncoding.Fixed);
		}
		//write 'ulong[] Cats'
		if (message.Cats != null) {
			// Writes the whole Cats array as one packed field of varints under tag 3.
			writer.WritePackedUInt64s(3, message.Cats, ProtoFieldEncoding.Varint);
		}
		//write 'ulong[] Mice'
		if (message.Mice != null) {
			writer.WritePackedUInt64s(4, message.Mice, ProtoFieldEncoding.Varint);
		}
		//write '[?] uint AICats'
		if (message.AICats != null) {
			// Nullable counts are written via .Value only after the null check, so a set value of
			// 0 is still emitted while null emits nothing.
			writer.WriteUInt32(5, message.AICats.Value, ProtoFieldEncoding.Default);
		}
		//write '[?] uint AIMice'
		if (message.AIMice != null) {
			writer.WriteUInt32(6, message.AIMice.Value, ProtoFieldEncoding.Default);
		}
		//write '[?] uint LackOfCats'
		if (message.LackOfCats != null) {
			writer.WriteUInt32(7, message.LackOfCats.Value, ProtoFieldEncoding.Default);
		}
		//write '[?] uint LackOfMice'
		if (message.LackOfMice != null) {
			writer.WriteUInt32(8, message.LackOfMice.Value, ProtoFieldEncoding.Default);
		}
		return writer.ToBytesBuffer();
	}
	public static byte[] SerializeObject_Static(object message) {
		return Serialize_Static((QuickBattleRoomCreatedEvent)message);
	}
	public byte[] Serialize(QuickBattleRoomCreatedEvent message) {
		return Serialize_Static(message);
	}
	byte[] IProtoSerializer.Serialize(object message) {
		return Serialize_Static((QuickBattleRoomCreatedEvent)message);
	}
	/// <summary>
	/// R is the only required tag here; the optional fields keep their initial values when their
	/// tags are absent.
	/// </summary>
	public static void DeserializeFields_Static(QuickBattleRoomCreatedEvent message, ProtoReader reader) {
		bool has_R = false;
		// Both lists are replaced with empty lists before reading, so after decoding Cats and Mice
		// are never null, even when the encoder skipped them because they were null.
		message.Cats = new List<ulong>();
		ICollection<ulong> __collection_Cats = message.Cats;
		message.Mice = new List<ulong>();
		ICollection<ulong> __collection_Mice = message.Mice;
		foreach (ProtoFieldReader fieldReader in reader) {
			switch (fieldReader.Tag) {
			case 1:
				message.R = (QuickBattleRoomCreatedEvent.Result)fieldReader.ToInt32(ProtoFieldEncoding.Default);
				has_R = true;
				break;
			case 2:
				message.RoomId = fieldReader.ToString(ProtoFieldEncoding.Fixed);
				break;
			case 3:
				// Items are appended rather than assigned, so several tag-3 blocks concatenate.
				// For example, blocks [1,2] and [3] give Cats = [1,2,3].
				foreach (ulong item in fieldReader.ToPackedUInt64s(ProtoFieldEncoding.Varint)) {
					__collection_Cats.Add(item);
				}
				break;
			case 4:
				foreach (ulong item in fieldReader.ToPackedUInt64s(ProtoFieldEncoding.Varint)) {
					__collection_Mice.Add(item);
				}
				break;
			case 5:
				message.AICats = fieldReader.ToUInt32(ProtoFieldEncoding.Default);
				break;
			case 6:
				message.AIMice = fieldReader.ToUInt32(ProtoFieldEncoding.Default);
				break;
			case 7:
				message.LackOfCats = fieldReader.ToUInt32(ProtoFieldEncoding.Default);
				break;
			case 8:
				message.LackOfMice = fieldReader.ToUInt32(ProtoFieldEncoding.Default);
				break;
			// Base fields are applied onto the same object in stream order, as in the other event
			// serializers.
			case 127:
				ProtoBufferRef oldBytesRef_0 = fieldReader.ToBytesRef();
				if (oldBytesRef_0.Length > 0) {
					ProtoReader oldReader_0 = new ProtoReader(oldBytesRef_0.Buffer, oldBytesRef_0.Start, oldBytesRef_0.Length);
					Event_Serializer.DeserializeFields_Static(message, oldReader_0);
				}
				break;
			}
		}
		// Reached only after the full stream has been read; a missing R is the only reason this
		// method throws.
		if (!has_R) {
			throw new ProtoMissingRequiredFieldException(typeof(QuickBattleRoomCreatedEvent), 1, "R");
		}
	}
	/// <summary>
	/// Same bounds rules as the other serializers; empty input is reported as a missing R.
	/// </summary>
	public static QuickBattleRoomCreatedEvent Deserialize_Static(byte[] buffer, int start, int length) {
		if (buffer == null || buffer.Length == 0 || length == 0) {
			throw new ProtoMissingRequiredFieldException( typeof(QuickBattleRoomCreatedEvent), 1, "R" );
		}
		if (start < 0 || start >= buffer.Length) {
			throw new ArgumentOutOfRangeException("start");
		}
		if (length < 0 || start + length > buffer.Length) {
			throw new ArgumentOutOfRangeException("length");
		}
		QuickBattleRoomCreatedEvent result = new QuickBattleRoomCreatedEvent();
		ProtoReader reader = new ProtoReader(buffer, start, length);
		DeserializeFields_Static(result, reader);
		return result;
	}
	public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
		return Deserialize_Static(buffer, start, length);
	}
	public QuickBattleRoomCreatedEvent Deserialize(byte[] buffer, int start, int length) {
		return Deserialize_Static(buffer, start, length);
	}
	/// <summary>
	/// Null is forwarded as (null, 0, 0) so it ends in the missing-R exception.
	/// </summary>
	public QuickBattleRoomCreatedEvent Deserialize(byte[] buffer) {
		if (buffer == null) {
			return Deserialize_Static(null, 0, 0);
		}
		else {
			return Deserialize_Static(buffer, 0, buffer.Length);
		}
	}
	object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
		return Deserialize_Static(buffer, start, length);
	}
	object IProtoSerializer.Deserialize(byte[] buffer) {
		if (buffer == null) {
			return Deserialize_Static(null, 0, 0);
		}
		else {
			return Deserialize_Static(buffer, 0, buffer.Length);
		}
	}
}
/// <summary>
/// Converts QuickBattleApplicationRenewaledEvent: base block, required R and UserId, then eight
/// optional fields (counts, server endpoint, login token, scene, room and lobby flag) at tags 3 to
/// 10.
/// </summary>
public class QuickBattleApplicationRenewaledEvent_Serializer : IProtoSerializer<QuickBattleApplicationRenewaledEvent>, IProtoSerializer, IProtoMetaProvider {
	public Guid MetaId {
		get { return MetaId_Static; }
	}
	public byte[] MetaData {
		get { return MetaData_Static; }
	}
	public IProtoMetaProvider[] ReferenceMetaProviders {
		get { return ReferenceMetaProviders_Static; }
	}
	public static readonly QuickBattleApplicationRenewaledEvent_Serializer Instance = new QuickBattleApplicationRenewaledEvent_Serializer();
	public static readonly Guid MetaId_Static = new Guid("523dec7d-d67c-38cb-a24d-57208ea40c90");
	public static readonly byte[] MetaData_Static = null;
	public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
	/// <summary>
	/// R and UserId are always written; each later field is written only when it is non-null, in
	/// tag order from 3 to 10.
	/// </summary>
	public static byte[] Serialize_Static(QuickBattleApplicationRenewaledEvent message) {
		if (message == null)
			throw new ArgumentNullException("message");
		ProtoWriter writer = new ProtoWriter();
		//write 'Event::Event base'
		writer.WriteBytes(127, Event_Serializer.Serialize_Static(message));
		//write 'Result R'
		writer.WriteInt32(1, (int)message.R, ProtoFieldEncoding.Default);
		//write 'ulong UserId'
		writer.WriteUInt64(2, message.UserId, ProtoFieldEncoding.Varint);
		//write 'uint LackOfCats'
		if (message.LackOfCats != null) {
			writer.WriteUInt32(3, message.LackOfCats.Value, ProtoFieldEncoding.Default);
		}
		//write 'uint LackOfMice'
		if (message.LackOfMice != null) {
			writer.WriteUInt32(4, message.LackOfMice.Value, ProtoFieldEncoding.Default);
		}
		//write 'string ServerAddress'
		if (message.ServerAddress != null) {
			writer.WriteString(5, message.ServerAddress, ProtoFieldEncoding.Fixed);
		}
		//write 'ushort ServerPort'
		if (message.ServerPort != null) {
			// The port is encoded as a plain int32 under tag 6; the decoder narrows it back to
			// ushort.
			writer.WriteInt32(6, message.ServerPort.Value, ProtoFieldEncoding.Default);
		}
		//write 'string LoginToken'
		if (message.LoginToken != null) {
			writer.WriteString(7, message.LoginToken, ProtoFieldEncoding.Fixed);
		}
		//write 'string SceneName'
		if (message.SceneName != null) {
			writer.WriteString(8, message.SceneName, ProtoFieldEncoding.Fixed);
		}
		//write 'string RoomId'
		if (message.RoomId != null) {
			writer.WriteString(9, message.RoomId, ProtoFieldEncoding.Fixed);
		}
		//write 'bool IsLobbyFull'
		if (message.IsLobbyFull != null) {
			// The flag is written only when set, so true and false are both encoded, and null
			// leaves tag 10 out.
			writer.WriteBool(10, message.IsLobbyFull.Value);
		}
		return writer.ToBytesBuffer();
	}
	public static byte[] SerializeObject_Static(object message) {
		return Serialize_Static((QuickBattleApplicationRenewaledEvent)message);
	}
	public byte[] Serialize(QuickBattleApplicationRenewaledEvent message) {
		return Serialize_Static(message);
	}
	byte[] IProtoSerializer.Serialize(object message) {
		return Serialize_Static((QuickBattleApplicationRenewaledEvent)message);
	}
	/// <summary>
	/// UserId is required alongside R; none of tags 3 to 10 is checked after the loop, so any of
	/// them may be missing.
	/// </summary>
	public static void DeserializeFields_Static(QuickBattleApplicationRenewaledEvent message, ProtoReader reader) {
		bool has_R = false;
		bool has_UserId = false;
		foreach (ProtoFieldReader fieldReader in reader) {
			switch (fieldReader.Tag) {
			case 1:
				message.R = (QuickBattleApplicationRenewaledEvent.Result)fieldReader.ToInt32(ProtoFieldEncoding.Default);
				has_R = true;
				break;
			case 2:
				message.UserId = fieldReader.ToUInt64(ProtoFieldEncoding.Varint);
				has_UserId = true;
				break;
			case 3:
				message.LackOfCats = fieldReader.ToUInt32(ProtoFieldEncoding.Default);
				break;
			case 4:
				message.LackOfMice = fieldReader.ToUInt32(ProtoFieldEncoding.Default);
				break;
			case 5:
				message.ServerAddress = fieldReader.ToString(ProtoFieldEncoding.Fixed);
				break;
			case 6:
				// The int32 read from tag 6 is cast to ushort before it is stored in the nullable
				// port.
				message.ServerPort = (ushort)fieldReader.ToInt32(ProtoFieldEncoding.Default);
				break;
			case 7:
				message.LoginToken = fieldReader.ToString(ProtoFieldEncoding.Fixed);
				break;
			case 8:
				message.SceneName = fieldReader.ToString(ProtoFieldEncoding.Fixed);
				break;
			case 9:
				message.RoomId = fieldReader.ToString(ProtoFieldEncoding.Fixed);
				break;
			case 10:
				message.IsLobbyFull = fieldReader.ToBool();
				break;
			// The base block is decoded into this object by Event_Serializer; an empty block is
			// ignored.
			case 127:
				ProtoBufferRef oldBytesRef_0 = fieldReader.ToBytesRef();
				if (oldBytesRef_0.Length > 0) {
					ProtoReader oldReader_0 = new ProtoReader(oldBytesRef_0.Buffer, oldBytesRef_0.Start, oldBytesRef_0.Length);
					Event_Serializer.DeserializeFields_Static(message, oldReader_0);
				}
				break;
			}
		}
		// R is checked first, so a stream missing both required tags reports R.
		if (!has_R) {
			throw new ProtoMissingRequiredFieldException(typeof(QuickBattleApplicationRenewaledEvent), 1, "R");
		}
		if (!has_UserId) {
			throw new ProtoMissingRequiredFieldException(typeof(QuickBattleApplicationRenewaledEvent), 2, "UserId");
		}
	}
	/// <summary>
	/// Same bounds checks as the other event serializers; an empty buffer reports a missing R.
	/// </summary>
	public static QuickBattleApplicationRenewaledEvent Deserialize_Static(byte[] buffer, int start, int length) {
		if (buffer == null || buffer.Length == 0 || length == 0) {
			throw new ProtoMissingRequiredFieldException( typeof(QuickBattleApplicationRenewaledEvent), 1, "R" );
		}
		if (start < 0 || start >= buffer.Length) {
			throw new ArgumentOutOfRangeException("start");
		}
		if (length < 0 || start + length > buffer.Length) {
			throw new ArgumentOutOfRangeException("length");
		}
		QuickBattleApplicationRenewaledEvent result = new QuickBattleApplicationRenewaledEvent();
		ProtoReader reader = new ProtoReader(buffer, start, length);
		DeserializeFields_Static(result, reader);
		return result;
	}
	public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
		return Deserialize_Static(buffer, start, length);
	}
	public QuickBattleApplicationRenewaledEvent Deserialize(byte[] buffer, int start, int length) {
		return Deserialize_Static(buffer, start, length);
	}
	/// <summary>
	/// Null is turned into (null, 0, 0) so it reaches the missing-R exception.
	/// </summary>
	public QuickBattleApplicationRenewaledEvent Deserialize(byte[] buffer) {
		if (buffer == null) {
			return Deserialize_Static(null, 0, 0);
		}
		else {
			return Deserialize_Static(buffer, 0, buffer.Length);
		}
	}
	object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
		return Deserialize_Static(buffer, start, length);
	}
	object IProtoSerializer.Deserialize(byte[] buffer) {
		if (buffer == null) {
			return Deserialize_Static(null, 0, 0);
		}
		else {
			return Deserialize_Static(buffer, 0, buffer.Length);
		}
	}
}
/// <summary>
/// Converts QuickBattleRoomStartedEvent: base block, required R and RoomId, optional ServerAddress,
/// and a ServerPort that is always written but not required on read.
/// </summary>
public class QuickBattleRoomStartedEvent_Serializer : IProtoSerializer<QuickBattleRoomStartedEvent>, IProtoSerializer, IProtoMetaProvider {
	public Guid MetaId {
		get { return MetaId_Static; }
	}
	public byte[] MetaData {
		get { return MetaData_Static; }
	}
	public IProtoMetaProvider[] ReferenceMetaProviders {
		get { return ReferenceMetaProviders_Static; }
	}
	public static readonly QuickBattleRoomStartedEvent_Serializer Instance = new QuickBattleRoomStartedEvent_Serializer();
	public static readonly Guid MetaId_Static = new Guid("e1128a3e-aa39-39e7-abfe-bf92e16f9fd9");
	public static readonly byte[] MetaData_Static = null;
	public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
	/// <summary>
	/// RoomId is enforced on both sides: encoding throws when it is null, and decoding throws when
	/// tag 2 is absent.
	/// </summary>
	public static byte[] Serialize_Static(QuickBattleRoomStartedEvent message) {
		if (message == null)
			throw new ArgumentNullException("message");
		ProtoWriter writer = new ProtoWriter();
		//write 'Event::Event base'
		writer.WriteBytes(127, Event_Serializer.Serialize_Static(message));
		//write 'Result R'
		writer.WriteInt32(1, (int)message.R, ProtoFieldEncoding.Default);
		//write 'string RoomId'
		if (message.RoomId == null) {
			// The exception is thrown after the base block and R have been written, so that
			// partial output is discarded and no bytes are returned.
			throw new ProtoMissingRequiredFieldException(typeof(QuickBattleRoomStartedEvent), 2, "RoomId");
		}
		writer.WriteString(2, message.RoomId, ProtoFieldEncoding.Fixed);
		//write 'string ServerAddress'
		if (message.ServerAddress != null) {
			writer.WriteString(3, message.ServerAddress, ProtoFieldEncoding.Fixed);
		}
		//write 'ushort ServerPort'
		writer.WriteInt32(4, message.ServerPort, ProtoFieldEncoding.Default);
		// ServerPort is a value field, so tag 4 is always present in the output, even when the
		// port is 0.
		return writer.ToBytesBuffer();
	}
	public static byte[] SerializeObject_Static(object message) {
		return Serialize_Static((QuickBattleRoomStartedEvent)message);
	}
	public byte[] Serialize(QuickBattleRoomStartedEvent message) {
		return Serialize_Static(message);
	}
	byte[] IProtoSerializer.Serialize(object message) {
		return Serialize_Static((QuickBattleRoomStartedEvent)message);
	}
	/// <summary>
	/// ServerPort has no presence flag, so a stream without tag 4 leaves the port at the value the
	/// new instance holds.
	/// </summary>
	public static void DeserializeFields_Static(QuickBattleRoomStartedEvent message, ProtoReader reader) {
		bool has_R = false;
		bool has_RoomId = false;
		foreach (ProtoFieldReader fieldReader in reader) {
			switch (fieldReader.Tag) {
			case 1:
				message.R = (QuickBattleRoomStartedEvent.Result)fieldReader.ToInt32(ProtoFieldEncoding.Default);
				has_R = true;
				break;
			case 2:
				message.RoomId = fieldReader.ToString(ProtoFieldEncoding.Fixed);
				has_RoomId = true;
				break;
			case 3:
				message.ServerAddress = fieldReader.ToString(ProtoFieldEncoding.Fixed);
				break;
			case 4:
				// The int32 from tag 4 is cast back to ushort, mirroring the int32 write in
				// Serialize_Static.
				message.ServerPort = (ushort)fieldReader.ToInt32(ProtoFieldEncoding.Default);
				break;
			case 127:
				ProtoBufferRef oldBytesRef_0 = fieldReader.ToBytesRef();
				if (oldBytesRef_0.Length > 0) {
					ProtoReader oldReader_0 = new ProtoReader(oldBytesRef_0.Buffer, oldBytesRef_0.Start, oldBytesRef_0.Length);
					Event_Serializer.DeserializeFields_Static(message, oldReader_0);
				}
				break;
			}
		}
		if (!has_R) {
			throw new ProtoMissingRequiredFieldException(typeof(QuickBattleRoomStartedEvent), 1, "R");
		}
		// A RoomId tag with an empty string still counts as present; only a missing tag 2 throws.
		if (!has_RoomId) {
			throw new ProtoMissingRequiredFieldException(typeof(QuickBattleRoomStartedEvent), 2, "RoomId");
		}
	}
	/// <summary>
	/// Empty input is reported as a missing R, the first required tag of this message.
	/// </summary>
	public static QuickBattleRoomStartedEvent Deserialize_Static(byte[] buffer, int start, int length) {
		if (buffer == null || buffer.Length == 0 || length == 0) {
			throw new ProtoMissingRequiredFieldException( typeof(QuickBattleRoomStartedEvent), 1, "R" );
		}
		if (start < 0 || start >= buffer.Length) {
			throw new ArgumentOutOfRangeException("start");
		}
		if (length < 0 || start + length > buffer.Length) {
			throw new ArgumentOutOfRangeException("length");
		}
		QuickBattleRoomStartedEvent result = new QuickBattleRoomStartedEvent();
		ProtoReader reader = new ProtoReader(buffer, start, length);
		DeserializeFields_Static(result, reader);
		return result;
	}
	public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
		return Deserialize_Static(buffer, start, length);
	}
	public QuickBattleRoomStartedEvent Deserialize(byte[] buffer, int start, int length) {
		return Deserialize_Static(buffer, start, length);
	}
	/// <summary>
	/// Null becomes (null, 0, 0) so it throws the missing-R exception.
	/// </summary>
	public QuickBattleRoomStartedEvent Deserialize(byte[] buffer) {
		if (buffer == null) {
			return Deserialize_Static(null, 0, 0);
		}
		else {
			return Deserialize_Static(buffer, 0, buffer.Length);
		}
	}
	object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
		return Deserialize_Static(buffer, start, length);
	}
	object IProtoSerializer.Deserialize(byte[] buffer) {
		if (buffer == null) {
			return Deserialize_Static(null, 0, 0);
		}
		else {
			return Deserialize_Static(buffer, 0, buffer.Length);
		}
	}
}
/// <summary>
/// Converts PlayerSnapshot: optional DisplayName, required Level and Exp, and two required nested
/// currency values, Gold and Diamonds. It has no base Event block.
/// </summary>
public class PlayerSnapshot_Serializer : IProtoSerializer<PlayerSnapshot>, IProtoSerializer, IProtoMetaProvider {
	public Guid MetaId {
		get { return MetaId_Static; }
	}
	public byte[] MetaData {
		get { return MetaData_Static; }
	}
	public IProtoMetaProvider[] ReferenceMetaProviders {
		get { return ReferenceMetaProviders_Static; }
	}
	public static readonly PlayerSnapshot_Serializer Instance = new PlayerSnapshot_Serializer();
	public static readonly Guid MetaId_Static = new Guid("37fba829-d908-3b7e-b56a-e68e6589b7ef");
	public static readonly byte[] MetaData_Static = null;
	public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
	/// <summary>
	/// Gold and Diamonds are each encoded by CurrencyPropertyProps_Serializer into their own byte
	/// block, at tags 4 and 5; a null for either throws before any bytes are returned.
	/// </summary>
	public static byte[] Serialize_Static(PlayerSnapshot message) {
		if (message == null)
			throw new ArgumentNullException("message");
		ProtoWriter writer = new ProtoWriter();
		//write 'string DisplayName'
		if (message.DisplayName != null) {
			// DisplayName is the only optional field and is written only when non-null.
			writer.WriteString(1, message.DisplayName, ProtoFieldEncoding.Fixed);
		}
		//write 'uint Level'
		writer.WriteUInt32(2, message.Level, ProtoFieldEncoding.Default);
		//write 'uint Exp'
		writer.WriteUInt32(3, message.Exp, ProtoFieldEncoding.Default);
		//write 'Currency::CurrencyPropertyProps Gold'
		if (message.Gold == null) {
			// Gold is checked before Diamonds is written, so when both are null the exception
			// names Gold (tag 4).
			throw new ProtoMissingRequiredFieldException(typeof(PlayerSnapshot), 4, "Gold");
		}
		writer.WriteBytes(4, global::Brivabex.Protocol.Utils.CurrencyPropertyProps_Serializer.Serialize_Static(message.Gold));
		//write 'Currency::CurrencyPropertyProps Diamonds'
		if (message.Diamonds == null) {
			throw new ProtoMissingRequiredFieldException(typeof(PlayerSnapshot), 5, "Diamonds");
		}
		writer.WriteBytes(5, global::Brivabex.Protocol.Utils.CurrencyPropertyProps_Serializer.Serialize_Static(message.Diamonds));
		return writer.ToBytesBuffer();
	}
	public static byte[] SerializeObject_Static(object message) {
		return Serialize_Static((PlayerSnapshot)message);
	}
	public byte[] Serialize(PlayerSnapshot message) {
		return Serialize_Static(message);
	}
	byte[] IProtoSerializer.Serialize(object message) {
		return Serialize_Static((PlayerSnapshot)message);
	}
	/// <summary>
	/// Has no tag-127 case: a base block sent with this message falls into the ignored-tag path.
	/// All four of Level, Exp, Gold and Diamonds must appear.
	/// </summary>
	public static void DeserializeFields_Static(PlayerSnapshot message, ProtoReader reader) {
		bool has_Level = false;
		bool has_Exp = false;
		bool has_Gold = false;
		bool has_Diamonds = false;
		foreach (ProtoFieldReader fieldReader in reader) {
			switch (fieldReader.Tag) {
			case 1:
				message.DisplayName = fieldReader.ToString(ProtoFieldEncoding.Fixed);
				break;
			case 2:
				message.Level = fieldReader.ToUInt32(ProtoFieldEncoding.Default);
				has_Level = true;
				break;
			case 3:
				message.Exp = fieldReader.ToUInt32(ProtoFieldEncoding.Default);
				has_Exp = true;
				break;
			case 4:
				// The nested block's buffer, start and length are passed straight to the currency
				// decoder, which reads the bytes in place.
				ProtoBufferRef message_ref_0 = fieldReader.ToBytesRef();
				message.Gold = global::Brivabex.Protocol.Utils.CurrencyPropertyProps_Serializer.Deserialize_Static(message_ref_0.Buffer, message_ref_0.Start, message_ref_0.Length);
				has_Gold = true;
				break;
			case 5:
				ProtoBufferRef message_ref_1 = fieldReader.ToBytesRef();
				// A repeated tag 5 replaces the earlier Diamonds value, because each block is
				// decoded into a new object.
				message.Diamonds = global::Brivabex.Protocol.Utils.CurrencyPropertyProps_Serializer.Deserialize_Static(message_ref_1.Buffer, message_ref_1.Start, message_ref_1.Length);
				has_Diamonds = true;
				break;
			}
		}
		// The checks run in tag order (Level, Exp, Gold, Diamonds), so the lowest missing tag is
		// the one reported.
		if (!has_Level) {
			throw new ProtoMissingRequiredFieldException(typeof(PlayerSnapshot), 2, "Level");
		}
		if (!has_Exp) {
			throw new ProtoMissingRequiredFieldException(typeof(PlayerSnapshot), 3, "Exp");
		}
		if (!has_Gold) {
			throw new ProtoMissingRequiredFieldException(typeof(PlayerSnapshot), 4, "Gold");
		}
		if (!has_Diamonds) {
			throw new ProtoMissingRequiredFieldException(typeof(PlayerSnapshot), 5, "Diamonds");
		}
	}
	public static PlayerSnapshot Deserialize_Static(byte[] buffer, int start, int length) {
		if (buffer == null || buffer.Length == 0 || length == 0) {
			// With no bytes, the first required field, Level (tag 2), is the one reported missing.
			throw new ProtoMissingRequiredFieldException( typeof(PlayerSnapshot), 2, "Level" );
		}
		if (start < 0 || start >= buffer.Length) {
			throw new ArgumentOutOfRangeException("start");
		}
		if (length < 0 || start + length > buffer.Length) {
			throw new ArgumentOutOfRangeException("length");
		}
		PlayerSnapshot result = new PlayerSnapshot();
		ProtoReader reader = new ProtoReader(buffer, start, length);
		DeserializeFields_Static(result, reader);
		return result;
	}
	public static object DeserializeObject_Static(byte[] buffer, int start, int length) {
		return Deserialize_Static(buffer, start, length);
	}
	public PlayerSnapshot Deserialize(byte[] buffer, int start, int length) {
		return Deserialize_Static(buffer, start, length);
	}
	/// <summary>
	/// Null becomes (null, 0, 0) so it ends in the missing-Level exception.
	/// </summary>
	public PlayerSnapshot Deserialize(byte[] buffer) {
		if (buffer == null) {
			return Deserialize_Static(null, 0, 0);
		}
		else {
			return Deserialize_Static(buffer, 0, buffer.Length);
		}
	}
	object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
		return Deserialize_Static(buffer, start, length);
	}
	/// <summary>
	/// The untyped overload follows the same null handling, so both forms fail in the same way.
	/// </summary>
	object IProtoSerializer.Deserialize(byte[] buffer) {
		if (buffer == null) {
			return Deserialize_Static(null, 0, 0);
		}
		else {
			return Deserialize_Static(buffer, 0, buffer.Length);
		}
	}
}
}
