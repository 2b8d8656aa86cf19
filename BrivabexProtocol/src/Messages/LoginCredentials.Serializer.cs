/*
 * Converts LoginCredentials to and from tagged fields: Platform (tag 1), Channel (2) and Token
 * (3), plus the optional Uid (4) and ExtraData (5). Serialize_Static enforces the required strings
 * before writing them and skips the optional ones when they are null; every typed and object-based
 * serialize method calls it. Deserialize_Static validates the buffer slice and lets
 * DeserializeFields_Static fill a fresh message. Tags 1 to 3 are then checked for presence. The
 * class keeps no per-instance state, and Instance exists for callers that need an interface
 * object.
 */
using System;
using System.Runtime;
using ProtoSharp;
using ProtoSharp.Extensions;
using ProtoSharp.Inspection;
using TAG = Brivabex.Protocol.Messages.LoginCredentials;
namespace Brivabex.Protocol.Messages
{
  public class LoginCredentials_Serializer : IProtoSerializer<LoginCredentials>
  {
    public static readonly LoginCredentials_Serializer Instance = new LoginCredentials_Serializer();
    public static readonly Guid MetaId_Static = new Guid("4a6cb12f-e691-339f-8b32-9a41de093dff");
    public Guid MetaId { get { return MetaId_Static; } }
    public static readonly byte[] MetaData_Static = null;
    public byte[] MetaData { get { return MetaData_Static; } }
    public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
    public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
    public static byte[] Serialize_Static(LoginCredentials message)
    {
      if (message == null) throw new ArgumentNullException("message");
      var __ProtoWriter = new ProtoWriter();
      // Platform is a value field, so it is written on every call, even at zero; the cast writes
      // the enum's underlying integer.
      __ProtoWriter.WriteInt32(1, (int)message.Platform, ProtoFieldEncoding.Varint);
      // A null Channel aborts the whole call with an exception, so the caller gets no partial
      // buffer.
      if (message.Channel == null) throw new ProtoMissingRequiredFieldException(typeof(TAG), 2, "Channel");
      __ProtoWriter.WriteString(2, message.Channel, ProtoFieldEncoding.Utf8);
      if (message.Token == null) throw new ProtoMissingRequiredFieldException(typeof(TAG), 3, "Token");
      __ProtoWriter.WriteString(3, message.Token, ProtoFieldEncoding.Utf8);
      // Optional strings are omitted only when null; an empty string is not null and is still
      // written.
      if (message.Uid != null) __ProtoWriter.WriteString(4, message.Uid, ProtoFieldEncoding.Utf8);
      if (message.ExtraData != null) __ProtoWriter.WriteString(5, message.ExtraData, ProtoFieldEncoding.Utf8);
      return __ProtoWriter.ToBytesBuffer();
    }
    public static byte[] SerializeObject_Static(object message)
    {
      return Serialize_Static((TAG)message);
    }

    public byte[] Serialize(LoginCredentials message)
    {
      return Serialize_Static(message);
    }
    byte[] IProtoSerializer.Serialize(object message)
    {
      // An object that is not a LoginCredentials fails the cast with InvalidCastException. A null
      // object passes the cast and reaches the ArgumentNullException check.
      return Serialize_Static((TAG)message);
    }
    public static void DeserializeFields_Static(LoginCredentials message, ProtoReader reader)
    {
      bool _PlatformSeen = false;
      bool _ChannelSeen = false;
      bool _TokenSeen = false;
      // The last occurrence of each tag wins. Uid and ExtraData set no flag because they may be
      // absent, and unknown tags are skipped.
      foreach (var __field in reader)
      {
        switch (__field.Tag)
        {
          case 1:     // Platform
            {
              message.Platform = (PlatformId)__field.ToInt32(ProtoFieldEncoding.Varint);
              _PlatformSeen = true;
              break;
            }
          case 2:     // Channel
            {
              message.Channel = __field.ToString(ProtoFieldEncoding.Utf8);
              _ChannelSeen = true;
              break;
            }
          case 3:     // Token
            {
              message.Token = __field.ToString(ProtoFieldEncoding.Utf8);
              _TokenSeen = true;
              break;
            }
          case 4:     // Uid
            {
              message.Uid = __field.ToString(ProtoFieldEncoding.Utf8);
              break;
            }
          case 5:     // ExtraData
            {
              message.ExtraData = __field.ToString(ProtoFieldEncoding.Utf8);
              break;
            }
          default:
            break;
        }
      }
      // Checked in tag order after the loop, so the first missing field among Platform, Channel
      // and Token is the one reported.
      if (!_PlatformSeen) throw new ProtoMissingRequiredFieldException(typeof(TAG), 1, "Platform");
      if (!_ChannelSeen) throw new ProtoMissingRequiredFieldException(typeof(TAG), 2, "Channel");
      if (!_TokenSeen) throw new ProtoMissingRequiredFieldException(typeof(TAG), 3, "Token");
    }
    public static LoginCredentials Deserialize_Static(byte[] buffer, int start, int length)
    {
      // Empty or zero-length input is reported as a missing Platform, the first required field,
      // before the start and length ranges are tested.
      if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(TAG), 1, "Platform");
      if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
      if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
      var message = new LoginCredentials();
      var __ProtoReader = new ProtoReader(buffer, start, length);
      DeserializeFields_Static(message, __ProtoReader);
      return message;
    }
    public static object DeserializeObject_Static(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    public LoginCredentials Deserialize(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    public LoginCredentials Deserialize(byte[] buffer)
    {
      // A null buffer is routed to the static method rather than rejected here, so the caller sees
      // a missing-field exception, not ArgumentNullException.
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
