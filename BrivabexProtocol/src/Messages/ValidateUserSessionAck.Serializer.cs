/*
 * Converts ValidateUserSessionAck messages to and from tagged fields: the result code R under tag
 * 1, a nullable UserId under tag 2 and a nullable ShardId under tag 3. Serialize_Static writes R
 * on every call and each nullable field only when it has a value. Deserialize_Static checks the
 * slice and runs DeserializeFields_Static, which requires only tag 1. The typed and object-based
 * methods all forward to these two static methods.
 */
using System;
using System.Runtime;
using ProtoSharp;
using ProtoSharp.Extensions;
using ProtoSharp.Inspection;
using TAG = Brivabex.Protocol.Messages.ValidateUserSessionAck;
namespace Brivabex.Protocol.Messages
{
  public class ValidateUserSessionAck_Serializer : IProtoSerializer<ValidateUserSessionAck>
  {
    public static readonly ValidateUserSessionAck_Serializer Instance = new ValidateUserSessionAck_Serializer();
    public static readonly Guid MetaId_Static = new Guid("2e46f7a5-24d0-36c9-b23e-1c8bdf60fc53");
    public Guid MetaId { get { return MetaId_Static; } }
    public static readonly byte[] MetaData_Static = null;
    public byte[] MetaData { get { return MetaData_Static; } }
    public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
    public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
    public static byte[] Serialize_Static(ValidateUserSessionAck message)
    {
      if (message == null) throw new ArgumentNullException("message");
      var __ProtoWriter = new ProtoWriter();
      // R is written as its underlying integer on every call, including zero.
      __ProtoWriter.WriteInt32(1, (int)message.R, ProtoFieldEncoding.Varint);
      if (message.UserId.HasValue) __ProtoWriter.WriteUInt64(2, message.UserId.Value, ProtoFieldEncoding.Fixed);
      // ShardId is widened to int for the varint write, and the reader narrows it back to ushort.
      if (message.ShardId.HasValue) __ProtoWriter.WriteInt32(3, (int)message.ShardId.Value, ProtoFieldEncoding.Varint);
      return __ProtoWriter.ToBytesBuffer();
    }
    public static byte[] SerializeObject_Static(object message)
    {
      return Serialize_Static((TAG)message);
    }

    public byte[] Serialize(ValidateUserSessionAck message)
    {
      return Serialize_Static(message);
    }
    byte[] IProtoSerializer.Serialize(object message)
    {
      return Serialize_Static((TAG)message);
    }
    public static void DeserializeFields_Static(ValidateUserSessionAck message, ProtoReader reader)
    {
      bool _ResultSeen = false;
      foreach (var __field in reader)
      {
        switch (__field.Tag)
        {
          case 1:     // R
            {
              // The cast accepts any integer, so an unnamed result value is stored rather than
              // rejected.
              message.R = (ValidateUserSessionAck.Result)__field.ToInt32(ProtoFieldEncoding.Varint);
              _ResultSeen = true;
              break;
            }
          case 2:     // UserId
            {
              message.UserId = __field.ToUInt64(ProtoFieldEncoding.Fixed);
              break;
            }
          case 3:     // ShardId
            {
              // The narrowing cast keeps only the low 16 bits, so a received 70000 is stored as
              // 4464. Values from 0 to 65535 round-trip unchanged.
              message.ShardId = (ushort)__field.ToInt32(ProtoFieldEncoding.Varint);
              break;
            }
          default:
            break;
        }
      }
      // Only R is enforced. When their tags are absent, UserId and ShardId keep the values the new
      // message was constructed with.
      if (!_ResultSeen) throw new ProtoMissingRequiredFieldException(typeof(TAG), 1, "R");
    }
    public static ValidateUserSessionAck Deserialize_Static(byte[] buffer, int start, int length)
    {
      // Null, empty or zero-length input is reported as a missing R before start and length are
      // range-checked.
      if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(TAG), 1, "R");
      if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
      if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
      var message = new ValidateUserSessionAck();
      var __ProtoReader = new ProtoReader(buffer, start, length);
      DeserializeFields_Static(message, __ProtoReader);
      return message;
    }
    public static object DeserializeObject_Static(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    public ValidateUserSessionAck Deserialize(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    public ValidateUserSessionAck Deserialize(byte[] buffer)
    {
      // A null buffer leads to the missing-R exception, not ArgumentNullException.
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
  }

}
