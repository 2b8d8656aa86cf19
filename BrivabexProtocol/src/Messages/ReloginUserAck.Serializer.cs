/*
 * Converts ReloginUserAck messages to and from tagged fields: the result code R under tag 1, a
 * nullable UserId under tag 2 and a SessionToken under tag 3. Only R is required. The other two
 * are written only when present, and when missing on read they keep the values of a newly
 * constructed message. All entry points lead to Serialize_Static or Deserialize_Static; the latter
 * validates the slice before DeserializeFields_Static reads it.
 */
using System;
using System.Runtime;
using ProtoSharp;
using ProtoSharp.Extensions;
using ProtoSharp.Inspection;
using TAG = Brivabex.Protocol.Messages.ReloginUserAck;
namespace Brivabex.Protocol.Messages
{
  public class ReloginUserAck_Serializer : IProtoSerializer<ReloginUserAck>
  {
    public static readonly ReloginUserAck_Serializer Instance = new ReloginUserAck_Serializer();
    public static readonly Guid MetaId_Static = new Guid("f2d53096-2492-3d30-84d2-69779e3a8b1a");
    public Guid MetaId { get { return MetaId_Static; } }
    public static readonly byte[] MetaData_Static = null;
    public byte[] MetaData { get { return MetaData_Static; } }
    public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
    public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
    public static byte[] Serialize_Static(ReloginUserAck message)
    {
      if (message == null) throw new ArgumentNullException("message");
      var __ProtoWriter = new ProtoWriter();
      // R is written as its full underlying integer, with no byte narrowing, and is sent even when
      // zero.
      __ProtoWriter.WriteInt32(1, (int)message.R, ProtoFieldEncoding.Varint);
      // A UserId without a value writes nothing for tag 2, so a null is not turned into zero on
      // the wire.
      if (message.UserId.HasValue) __ProtoWriter.WriteUInt64(2, message.UserId.Value, ProtoFieldEncoding.Fixed);
      if (message.SessionToken != null) __ProtoWriter.WriteString(3, message.SessionToken, ProtoFieldEncoding.Utf8);
      return __ProtoWriter.ToBytesBuffer();
    }
    public static byte[] SerializeObject_Static(object message)
    {
      return Serialize_Static((TAG)message);
    }

    public byte[] Serialize(ReloginUserAck message)
    {
      return Serialize_Static(message);
    }
    byte[] IProtoSerializer.Serialize(object message)
    {
      return Serialize_Static((TAG)message);
    }
    public static void DeserializeFields_Static(ReloginUserAck message, ProtoReader reader)
    {
      bool _ResultSeen = false;
      foreach (var __field in reader)
      {
        switch (__field.Tag)
        {
          case 1:     // R
            {
              // The integer is cast straight to the enum, so a number with no named member is
              // stored as it is rather than rejected.
              message.R = (ReloginUserAck.Result)__field.ToInt32(ProtoFieldEncoding.Varint);
              _ResultSeen = true;
              break;
            }
          case 2:     // UserId
            {
              // The ulong that is read converts implicitly to the nullable property, so HasValue
              // becomes true as soon as tag 2 appears.
              message.UserId = __field.ToUInt64(ProtoFieldEncoding.Fixed);
              break;
            }
          case 3:     // SessionToken
            {
              message.SessionToken = __field.ToString(ProtoFieldEncoding.Utf8);
              break;
            }
          default:
            break;
        }
      }
      // Only R's presence is enforced, so a message carrying just tag 1 is accepted.
      if (!_ResultSeen) throw new ProtoMissingRequiredFieldException(typeof(TAG), 1, "R");
    }
    public static ReloginUserAck Deserialize_Static(byte[] buffer, int start, int length)
    {
      // Null, empty or zero-length input is reported as a missing R before the range checks.
      if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(TAG), 1, "R");
      if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
      if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
      var message = new ReloginUserAck();
      var __ProtoReader = new ProtoReader(buffer, start, length);
      DeserializeFields_Static(message, __ProtoReader);
      return message;
    }
    public static object DeserializeObject_Static(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    public ReloginUserAck Deserialize(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    public ReloginUserAck Deserialize(byte[] buffer)
    {
      // A null buffer becomes the missing-R exception instead of ArgumentNullException.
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
