/*
 * Converts ReloginUser messages to and from tagged fields: UserId under tag 1, SessionToken under
 * tag 2 and EntitySequence under tag 3. Serialize_Static refuses a null SessionToken and writes
 * the two 64-bit values on every call; each serialize entry point ends there. Deserialize_Static
 * checks the buffer slice, builds a new message and lets DeserializeFields_Static fill it. After
 * that, each of the three tags must have been seen. Instance and the static methods share no
 * mutable state.
 */
using System;
using System.Runtime;
using ProtoSharp;
using ProtoSharp.Extensions;
using ProtoSharp.Inspection;
using TAG = Brivabex.Protocol.Messages.ReloginUser;
namespace Brivabex.Protocol.Messages
{
  public class ReloginUser_Serializer : IProtoSerializer<ReloginUser>
  {
    public static readonly ReloginUser_Serializer Instance = new ReloginUser_Serializer();
    public static readonly Guid MetaId_Static = new Guid("90b5ccec-b20d-38cf-95b4-3e5a72dbb88a");
    public Guid MetaId { get { return MetaId_Static; } }
    public static readonly byte[] MetaData_Static = null;
    public byte[] MetaData { get { return MetaData_Static; } }
    public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
    public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
    public static byte[] Serialize_Static(ReloginUser message)
    {
      if (message == null) throw new ArgumentNullException("message");
      var __ProtoWriter = new ProtoWriter();
      // UserId and EntitySequence both use Fixed encoding, matching the reads in
      // DeserializeFields_Static, so changing the encoding on one side means changing it on the
      // other.
      __ProtoWriter.WriteUInt64(1, message.UserId, ProtoFieldEncoding.Fixed);
      // Checked before the write, so a null token throws and no bytes are returned.
      if (message.SessionToken == null) throw new ProtoMissingRequiredFieldException(typeof(TAG), 2, "SessionToken");
      __ProtoWriter.WriteString(2, message.SessionToken, ProtoFieldEncoding.Utf8);
      __ProtoWriter.WriteUInt64(3, message.EntitySequence, ProtoFieldEncoding.Fixed);
      return __ProtoWriter.ToBytesBuffer();
    }
    public static byte[] SerializeObject_Static(object message)
    {
      return Serialize_Static((TAG)message);
    }

    public byte[] Serialize(ReloginUser message)
    {
      return Serialize_Static(message);
    }
    byte[] IProtoSerializer.Serialize(object message)
    {
      return Serialize_Static((TAG)message);
    }
    public static void DeserializeFields_Static(ReloginUser message, ProtoReader reader)
    {
      bool _UserIdSeen = false;
      bool _SessionTokenSeen = false;
      bool _EntitySequenceSeen = false;
      // The last occurrence of a tag wins, and unrecognised tags are ignored, so extra fields from
      // a sender cause no error.
      foreach (var __field in reader)
      {
        switch (__field.Tag)
        {
          case 1:     // UserId
            {
              message.UserId = __field.ToUInt64(ProtoFieldEncoding.Fixed);
              _UserIdSeen = true;
              break;
            }
          case 2:     // SessionToken
            {
              message.SessionToken = __field.ToString(ProtoFieldEncoding.Utf8);
              _SessionTokenSeen = true;
              break;
            }
          case 3:     // EntitySequence
            {
              message.EntitySequence = __field.ToUInt64(ProtoFieldEncoding.Fixed);
              _EntitySequenceSeen = true;
              break;
            }
          default:
            break;
        }
      }
      // Unlike the acknowledgement messages, every field here is required on read, including
      // EntitySequence. The first missing field in tag order is the one reported.
      if (!_UserIdSeen) throw new ProtoMissingRequiredFieldException(typeof(TAG), 1, "UserId");
      if (!_SessionTokenSeen) throw new ProtoMissingRequiredFieldException(typeof(TAG), 2, "SessionToken");
      if (!_EntitySequenceSeen) throw new ProtoMissingRequiredFieldException(typeof(TAG), 3, "EntitySequence");
    }
    public static ReloginUser Deserialize_Static(byte[] buffer, int start, int length)
    {
      // Null, empty or zero-length input is reported as a missing UserId, ahead of the start and
      // length checks.
      if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(TAG), 1, "UserId");
      if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
      // The slice end must not pass the array end: a 10-byte buffer with start 4 and length 7 is
      // rejected.
      if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
      var message = new ReloginUser();
      var __ProtoReader = new ProtoReader(buffer, start, length);
      DeserializeFields_Static(message, __ProtoReader);
      return message;
    }
    public static object DeserializeObject_Static(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    public ReloginUser Deserialize(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    public ReloginUser Deserialize(byte[] buffer)
    {
      // A null buffer leads to the missing-UserId exception rather than ArgumentNullException.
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
