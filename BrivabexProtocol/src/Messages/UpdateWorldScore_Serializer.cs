/*
 * Converts UpdateWorldScore messages to and from ProtoSharp byte buffers, writing UserId as tag 1
 * with Fixed encoding and Score as tag 2 with Varint. Both fields are always written and both are
 * required on read. Serialize entry points forward to Serialize_Static. Deserialize entry points
 * forward to Deserialize_Static, which checks the slice and passes a new message and a ProtoReader
 * to DeserializeFields_Static.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Messages {
  public class UpdateWorldScore_Serializer
    : IProtoSerializer<UpdateWorldScore>, IProtoSerializer,
      IProtoMetaProvider {
    public static readonly Guid MetaId_Static =
      new Guid("5516a794-6871-3daa-a689-8d27b668b70c");
    public static readonly byte[] MetaData_Static = null;
    public Guid MetaId { get { return MetaId_Static; } }
    public byte[] MetaData { get { return MetaData_Static; } }
    public static readonly IProtoMetaProvider[]
      ReferenceMetaProviders_Static = null;
    public IProtoMetaProvider[] ReferenceMetaProviders {
      get { return ReferenceMetaProviders_Static; }
    }

    public static readonly UpdateWorldScore_Serializer Instance =
      new UpdateWorldScore_Serializer();
    public static byte[] Serialize_Static(UpdateWorldScore message) {
      if ((object)message == null) {
        throw new ArgumentNullException("message");
      }
      // Both fields are written with no condition, zero included. The reader needs this because it
      // requires tags 1 and 2.
      var writer = new ProtoWriter();
      // Serialize the UserId field.
      writer.WriteUInt64(1, message.UserId, ProtoFieldEncoding.Fixed);
      // Serialize the Score field.
      writer.WriteUInt32(2, message.Score, ProtoFieldEncoding.Varint);
      return writer.ToBytesBuffer();
    }
    public static byte[] SerializeObject_Static(object message) {
      return UpdateWorldScore_Serializer
        .Serialize_Static((UpdateWorldScore)message);
    }
    public byte[] Serialize(UpdateWorldScore message) {
      return UpdateWorldScore_Serializer.Serialize_Static(message);
    }
    byte[] IProtoSerializer.Serialize(object message) {
      return UpdateWorldScore_Serializer
        .Serialize_Static((UpdateWorldScore)message);
    }

    public static void DeserializeFields_Static(
      UpdateWorldScore message, ProtoReader reader) {
      // Track so we know there was a required field that was not loaded.
      bool hasUserIdBeenRead = false;
      // One flag per required field, each set only when its tag is seen.
      bool hasScoreBeenRead = false;
      // Deserialize each field.
      foreach (var field in reader) {
        // Unknown tags fall through the switch and are skipped. A repeated tag overwrites the
        // earlier value.
        switch (field.Tag) {
          case 1: {
            message.UserId = field.ToUInt64(ProtoFieldEncoding.Fixed);
            hasUserIdBeenRead = true;
            break;
          }
          case 2: {
            message.Score = field.ToUInt32(ProtoFieldEncoding.Varint);
            hasScoreBeenRead = true;
            break;
          }
        }
      }
      // Ensure that we found all required fields.
      if (!hasUserIdBeenRead) {
        throw new ProtoMissingRequiredFieldException(
          typeof(UpdateWorldScore), 1, "UserId");
      }
      if (!hasScoreBeenRead) {
        throw new ProtoMissingRequiredFieldException(
          typeof(UpdateWorldScore), 2, "Score");
      }
    }
    public static UpdateWorldScore Deserialize_Static(
      byte[] buffer, int start, int length) {
      // Null or empty input is reported as a missing UserId, matching the first required-field
      // check below.
      if (buffer == null || buffer.Length == 0 || length == 0) {
        throw new ProtoMissingRequiredFieldException(
          typeof(UpdateWorldScore), 1, "UserId");
      }
      if (start < 0 || start >= buffer.Length) {
        throw new ArgumentOutOfRangeException("start");
      }
      if (length < 0 || start + length > buffer.Length) {
        // Together with the start check, this keeps the slice from start to start + length inside
        // the buffer. For example, start 2 and length 8 in a 10-byte buffer passes.
        throw new ArgumentOutOfRangeException("length");
      }
      var result = new UpdateWorldScore();
      var reader = new ProtoReader(buffer, start, length);
      UpdateWorldScore_Serializer.DeserializeFields_Static(result, reader);
      return result;
    }
    public static object DeserializeObject_Static(
      byte[] buffer, int start, int length) {
      return UpdateWorldScore_Serializer.Deserialize_Static(
        buffer, start, length);
    }
    public UpdateWorldScore Deserialize(
      byte[] buffer, int start, int length) {
      return UpdateWorldScore_Serializer.Deserialize_Static(
        buffer, start, length);
    }
    public UpdateWorldScore Deserialize(byte[] buffer) {
      // A null buffer becomes (null, 0, 0) and fails at the empty-input check rather than with a
      // null reference.
      return buffer == null
        ? UpdateWorldScore_Serializer.Deserialize_Static(null, 0, 0)
        : UpdateWorldScore_Serializer.Deserialize_Static(
          buffer, 0, buffer.Length);
    }
    object IProtoSerializer.Deserialize(byte[] buffer, int start, int length) {
      return UpdateWorldScore_Serializer.Deserialize_Static(
        buffer, start, length);
    }
    object IProtoSerializer.Deserialize(byte[] buffer) {
      return buffer == null
        ? UpdateWorldScore_Serializer.Deserialize_Static(null, 0, 0)
        : UpdateWorldScore_Serializer.Deserialize_Static(
          buffer, 0, buffer.Length);
    }
  }
}
