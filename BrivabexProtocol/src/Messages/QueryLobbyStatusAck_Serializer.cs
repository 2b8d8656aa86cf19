/*
 * Converts QueryLobbyStatusAck messages to and from ProtoSharp byte buffers. Serialize_Static
 * writes tags 1 to 4 through a ProtoWriter, and the typed, object and interface Serialize methods
 * cast if needed and forward to it. Every Deserialize overload forwards to Deserialize_Static. It
 * checks the buffer slice, creates an empty message and passes it with a ProtoReader to
 * DeserializeFields_Static, which fills it tag by tag. The class keeps no per-call state, so the
 * static Instance can be reused.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Messages {
  public class QueryLobbyStatusAck_Serializer
    : IProtoSerializer<QueryLobbyStatusAck>, IProtoSerializer,
      IProtoMetaProvider {
    /// <summary>
    /// Returned by MetaId. The metadata and reference-provider fields next to it are null, so
    /// IProtoMetaProvider callers get null for them rather than empty arrays.
    /// </summary>
    public static readonly Guid MetaId_Static =
      new Guid("02e2da01-5676-38ed-b1f6-109c75742bab");
    public static readonly byte[] MetaData_Static = null;
    public Guid MetaId { get { return MetaId_Static; } }
    public byte[] MetaData { get { return MetaData_Static; } }
    public static readonly IProtoMetaProvider[]
      ReferenceMetaProviders_Static = null;
    public IProtoMetaProvider[] ReferenceMetaProviders {
      get { return ReferenceMetaProviders_Static; }
    }

    public static readonly QueryLobbyStatusAck_Serializer Instance =
      new QueryLobbyStatusAck_Serializer();
    public static byte[] Serialize_Static(QueryLobbyStatusAck message) {
      if ((object)message == null) {
        throw new ArgumentNullException("message");
      }
      var writer = new ProtoWriter();
      // Serialize the LackOfCats field.
      if (message.LackOfCats.HasValue) {
        writer.WriteUInt32(1, message.LackOfCats.Value,
          ProtoFieldEncoding.Varint);
      }
      // Serialize the LackOfMice field.
      if (message.LackOfMice.HasValue) {
        writer.WriteUInt32(2, message.LackOfMice.Value,
          ProtoFieldEncoding.Varint);
      }
      // Serialize the LongestWaitTime field.
      if (message.LongestWaitTime.HasValue) {
        // Tag 3 uses Fixed and tags 1 and 2 use Varint. DeserializeFields_Static reads each tag
        // with the same encoding, so both sides must change together.
        writer.WriteUInt64(3, message.LongestWaitTime.Value,
          ProtoFieldEncoding.Fixed);
      }
      // Serialize the IsLobbyFull field.
      writer.WriteBool(4, message.IsLobbyFull);
      return writer.ToBytesBuffer();
    }
    /// <summary>
    /// A null object casts to null and reaches the ArgumentNullException. An object of another type
    /// throws InvalidCastException at the cast.
    /// </summary>
    public static byte[] SerializeObject_Static(object message) {
      return QueryLobbyStatusAck_Serializer
        .Serialize_Static((QueryLobbyStatusAck)message);
    }
    public byte[] Serialize(QueryLobbyStatusAck message) {
      return QueryLobbyStatusAck_Serializer.Serialize_Static(message);
    }
    byte[] IProtoSerializer.Serialize(object message) {
      return QueryLobbyStatusAck_Serializer
        .Serialize_Static((QueryLobbyStatusAck)message);
    }

    public static void DeserializeFields_Static(
      QueryLobbyStatusAck message, ProtoReader reader) {
      // Track so we know there was a required field that was not loaded.
      bool hasIsLobbyFullBeenRead = false;
      // Deserialize each field.
      foreach (var field in reader) {
        // Tags other than 1 to 4 match no case and are skipped. A tag seen twice overwrites the
        // earlier value.
        switch (field.Tag) {
          case 1: {
            message.LackOfCats =
              (uint?)field.ToUInt32(ProtoFieldEncoding.Varint);
            break;
          }
          case 2: {
            message.LackOfMice =
              (uint?)field.ToUInt32(ProtoFieldEncoding.Varint);
            break;
          }
          case 3: {
            message.LongestWaitTime =
              (ulong?)field.ToUInt64(ProtoFieldEncoding.Fixed);
            break;
          }
          case 4: {
            message.IsLobbyFull = field.ToBool();
            hasIsLobbyFullBeenRead = true;
            break;
          }
        }
      }
      // Ensure that we found all required fields.
      if (!hasIsLobbyFullBeenRead) {
        throw new ProtoMissingRequiredFieldException(
          typeof(QueryLobbyStatusAck), 4, "IsLobbyFull");
      }
    }
    public static QueryLobbyStatusAck Deserialize_Static(
      byte[] buffer, int start, int length) {
      // Checked before the range checks, so null, empty or zero-length input reports IsLobbyFull
      // as missing. The Deserialize(byte[]) overloads rely on this by passing (null, 0, 0).
      if (buffer == null || buffer.Length == 0 || length == 0) {
        throw new ProtoMissingRequiredFieldException(
          typeof(QueryLobbyStatusAck), 4, "IsLobbyFull");
      }
      if (start < 0 || start >= buffer.Length) {
        throw new ArgumentOutOfRangeException("start");
      }
      // Example: a 10-byte buffer with start 4 accepts length 6 (4 + 6 = 10) but rejects length 7
      // (11 > 10).
      if (length < 0 || start + length > buffer.Length) {
        throw new ArgumentOutOfRangeException("length");
      }
      var result = new QueryLobbyStatusAck();
      var reader = new ProtoReader(buffer, start, length);
      QueryLobbyStatusAck_Serializer.DeserializeFields_Static(result, reader);
      return result;
    }
    public static object DeserializeObject_Static(
      byte[] buffer, int start, int length) {
      return QueryLobbyStatusAck_Serializer.Deserialize_Static(
        buffer, start, length);
    }
    public QueryLobbyStatusAck Deserialize(
      byte[] buffer, int start, int length) {
      return QueryLobbyStatusAck_Serializer.Deserialize_Static(
        buffer, start, length);
    }
    public QueryLobbyStatusAck Deserialize(byte[] buffer) {
      return buffer == null
        ? QueryLobbyStatusAck_Serializer.Deserialize_Static(null, 0, 0)
        : QueryLobbyStatusAck_Serializer.Deserialize_Static(
          buffer, 0, buffer.Length);
    }
    object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
      return QueryLobbyStatusAck_Serializer.Deserialize_Static(
        buffer, start, length);
    }
    object IProtoSerializer.Deserialize(byte[] buffer) {
      return buffer == null
        ? QueryLobbyStatusAck_Serializer.Deserialize_Static(null, 0, 0)
        : QueryLobbyStatusAck_Serializer.Deserialize_Static(
          buffer, 0, buffer.Length);
    }
  }
}
