/*
 * Converts QueryQuickBattleResult messages to and from ProtoSharp byte buffers, writing RoomId as
 * a required UTF-8 string under tag 1. The typed, object and interface Serialize methods all
 * forward to Serialize_Static. Every Deserialize overload forwards to Deserialize_Static, which
 * checks the slice, creates the message and lets DeserializeFields_Static fill it from a
 * ProtoReader.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Messages {
  public class QueryQuickBattleResult_Serializer
    : IProtoSerializer<QueryQuickBattleResult>, IProtoSerializer,
      IProtoMetaProvider {
    public static readonly Guid MetaId_Static =
      new Guid("b54afe78-ccbb-3a8c-a745-3572dfe807b4");
    public static readonly byte[] MetaData_Static = null;
    public Guid MetaId { get { return MetaId_Static; } }
    public byte[] MetaData { get { return MetaData_Static; } }
    public static readonly IProtoMetaProvider[]
      ReferenceMetaProviders_Static = null;
    public IProtoMetaProvider[] ReferenceMetaProviders {
      get { return ReferenceMetaProviders_Static; }
    }

    public static readonly QueryQuickBattleResult_Serializer Instance =
      new QueryQuickBattleResult_Serializer();
    public static byte[] Serialize_Static(QueryQuickBattleResult message) {
      if ((object)message == null) {
        throw new ArgumentNullException("message");
      }
      var writer = new ProtoWriter();
      // Serialize the RoomId field.
      if (message.RoomId == null) {
        throw new ProtoMissingRequiredFieldException(
          typeof(QueryQuickBattleResult), 1, "RoomId");
      }
      writer.WriteString(1, message.RoomId,
        ProtoFieldEncoding.Utf8);
      return writer.ToBytesBuffer();
    }
    /// <summary>
    /// A null object reaches the ArgumentNullException in Serialize_Static. A wrong type fails at
    /// the cast with InvalidCastException.
    /// </summary>
    public static byte[] SerializeObject_Static(object message) {
      return QueryQuickBattleResult_Serializer
        .Serialize_Static((QueryQuickBattleResult)message);
    }
    public byte[] Serialize(QueryQuickBattleResult message) {
      return QueryQuickBattleResult_Serializer.Serialize_Static(message);
    }
    byte[] IProtoSerializer.Serialize(object message) {
      return QueryQuickBattleResult_Serializer
        .Serialize_Static((QueryQuickBattleResult)message);
    }

    public static void DeserializeFields_Static(
      QueryQuickBattleResult message, ProtoReader reader) {
      // Track so we know there was a required field that was not loaded.
      bool hasRoomIdBeenRead = false;
      // Deserialize each field.
      foreach (var field in reader) {
        // Tags other than 1 are ignored. If tag 1 appears more than once, the last value wins.
        switch (field.Tag) {
          case 1: {
            message.RoomId = field.ToString(ProtoFieldEncoding.Utf8);
            hasRoomIdBeenRead = true;
            break;
          }
        }
      }
      // Ensure that we found all required fields.
      if (!hasRoomIdBeenRead) {
        throw new ProtoMissingRequiredFieldException(
          typeof(QueryQuickBattleResult), 1, "RoomId");
      }
    }
    public static QueryQuickBattleResult Deserialize_Static(
      byte[] buffer, int start, int length) {
      // Null, empty or zero-length input is reported as a missing RoomId before the start and
      // length range checks run.
      if (buffer == null || buffer.Length == 0 || length == 0) {
        throw new ProtoMissingRequiredFieldException(
          typeof(QueryQuickBattleResult), 1, "RoomId");
      }
      // start must index an existing byte: for a 5-byte buffer, only 0 to 4 pass.
      if (start < 0 || start >= buffer.Length) {
        throw new ArgumentOutOfRangeException("start");
      }
      if (length < 0 || start + length > buffer.Length) {
        throw new ArgumentOutOfRangeException("length");
      }
      var result = new QueryQuickBattleResult();
      var reader = new ProtoReader(buffer, start, length);
      QueryQuickBattleResult_Serializer.DeserializeFields_Static(
        result, reader);
      return result;
    }
    public static object DeserializeObject_Static(
      byte[] buffer, int start, int length) {
      return QueryQuickBattleResult_Serializer.Deserialize_Static(
        buffer, start, length);
    }
    public QueryQuickBattleResult Deserialize(
      byte[] buffer, int start, int length) {
      return QueryQuickBattleResult_Serializer.Deserialize_Static(
        buffer, start, length);
    }
    public QueryQuickBattleResult Deserialize(byte[] buffer) {
      // A null buffer is sent on as (null, 0, 0) so it fails with the same missing-field exception
      // as an empty one.
      return buffer == null
        ? QueryQuickBattleResult_Serializer.Deserialize_Static(null, 0, 0)
        : QueryQuickBattleResult_Serializer.Deserialize_Static(
          buffer, 0, buffer.Length);
    }
    object IProtoSerializer.Deserialize(
      byte[] buffer, int start, int length) {
      return QueryQuickBattleResult_Serializer.Deserialize_Static(
        buffer, start, length);
    }
    object IProtoSerializer.Deserialize(byte[] buffer) {
      return buffer == null
        ? QueryQuickBattleResult_Serializer.Deserialize_Static(null, 0, 0)
        : QueryQuickBattleResult_Serializer.Deserialize_Static(
          buffer, 0, buffer.Length);
    }
  }
}
