/*
 * Converts CreateQuickBattleApplication messages to and from tagged wire fields: UserId under tag
 * 1, CharacterPreference under tag 2 and AISubtitutionMode under tag 3. Every serialize entry
 * point, typed or object-based, ends in Serialize_Static. Every deserialize entry point ends in
 * Deserialize_Static, which checks the slice bounds and hands a ProtoReader to
 * DeserializeFields_Static. The class holds no per-instance state, so the shared Instance behaves
 * exactly like the static methods.
 */
using System;
using System.Runtime;
using ProtoSharp;
using ProtoSharp.Extensions;
using ProtoSharp.Inspection;
using TAG = Brivabex.Protocol.Messages.CreateQuickBattleApplication;
namespace Brivabex.Protocol.Messages
{
  public class CreateQuickBattleApplication_Serializer : IProtoSerializer<CreateQuickBattleApplication>
  {
    /// <summary>
    /// Shared instance for callers that need an IProtoSerializer object; its members only forward
    /// to the static methods.
    /// </summary>
    public static readonly CreateQuickBattleApplication_Serializer Instance = new CreateQuickBattleApplication_Serializer();
    public static readonly Guid MetaId_Static = new Guid("7c7c0c56-3d5b-3773-ac38-2c5583b7ee2a");
    public Guid MetaId { get { return MetaId_Static; } }
    public static readonly byte[] MetaData_Static = null;
    public byte[] MetaData { get { return MetaData_Static; } }
    public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
    public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
    public static byte[] Serialize_Static(CreateQuickBattleApplication message)
    {
      if (message == null) throw new ArgumentNullException("message");
      var __ProtoWriter = new ProtoWriter();
      __ProtoWriter.WriteUInt64(1, message.UserId, ProtoFieldEncoding.Fixed);
      // The enum is narrowed to a byte before widening to int, so only its low eight bits go out:
      // a value of 258 would be written as 2. The reader narrows through byte as well, so only
      // values from 0 to 255 survive a round trip.
      __ProtoWriter.WriteInt32(2, (int)(byte)message.CharacterPreference, ProtoFieldEncoding.Varint);
      // Written on every call, although the reader treats tag 3 as optional.
      __ProtoWriter.WriteInt32(3, (int)(byte)message.AISubtitutionMode, ProtoFieldEncoding.Varint);
      return __ProtoWriter.ToBytesBuffer();
    }
    public static byte[] SerializeObject_Static(object message)
    {
      return Serialize_Static((TAG)message);
    }

    public byte[] Serialize(CreateQuickBattleApplication message)
    {
      return Serialize_Static(message);
    }
    byte[] IProtoSerializer.Serialize(object message)
    {
      return Serialize_Static((TAG)message);
    }
    public static void DeserializeFields_Static(CreateQuickBattleApplication message, ProtoReader reader)
    {
      bool _UserIdSeen = false;
      bool _CharacterPreferenceSeen = false;
      // Fields are applied in wire order, so a repeated tag overwrites the earlier value. Tags
      // other than 1 to 3 fall to default and are skipped.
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
          case 2:     // CharacterPreference
            {
              message.CharacterPreference = (ApplyQuickBattle.CharacterPreference)(byte)__field.ToInt32(ProtoFieldEncoding.Varint);
              _CharacterPreferenceSeen = true;
              break;
            }
          case 3:     // AISubtitutionMode
            {
              // No seen flag is set, so when tag 3 is absent the property keeps whatever the new
              // message was constructed with.
              message.AISubtitutionMode = (ApplyQuickBattle.AISubtitutionMode)(byte)__field.ToInt32(ProtoFieldEncoding.Varint);
              break;
            }
          default:
            break;
        }
      }
      // These checks run only after the whole buffer is consumed, and a missing UserId is reported
      // before a missing CharacterPreference.
      if (!_UserIdSeen) throw new ProtoMissingRequiredFieldException(typeof(TAG), 1, "UserId");
      if (!_CharacterPreferenceSeen) throw new ProtoMissingRequiredFieldException(typeof(TAG), 2, "CharacterPreference");
    }
    public static CreateQuickBattleApplication Deserialize_Static(byte[] buffer, int start, int length)
    {
      // A null or empty buffer, or a zero length, is reported as a missing UserId rather than an
      // argument error. This runs before the start check, so Deserialize(null) ends here.
      if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(TAG), 1, "UserId");
      if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
      // The slice must fit inside the array: with a 10-byte buffer, start 4 plus length 7 gives 11
      // and is rejected.
      if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
      var message = new CreateQuickBattleApplication();
      var __ProtoReader = new ProtoReader(buffer, start, length);
      DeserializeFields_Static(message, __ProtoReader);
      return message;
    }
    public static object DeserializeObject_Static(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    public CreateQuickBattleApplication Deserialize(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    public CreateQuickBattleApplication Deserialize(byte[] buffer)
    {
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
