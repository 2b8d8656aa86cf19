/*
 * Converts the ProtocolMessage envelope to and from tagged fields: a Sequence number under tag 1
 * and an embedded BasicMessage under tag 2. The inner message is not encoded here.
 * BasicMessageSerializer.Instance turns it into a byte array that becomes the tag-2 payload, and
 * on read the tag-2 slice is handed back to that same serializer. Every typed and object-based
 * entry point ends in Serialize_Static or Deserialize_Static, and both tags must be present when
 * reading.
 */
using System;
using System.Runtime;
using ProtoSharp;
using ProtoSharp.Extensions;
using ProtoSharp.Inspection;
using Dvm;
using TAG = Brivabex.Protocol.Messages.ProtocolMessage;
namespace Brivabex.Protocol.Messages
{
  public class ProtocolMessage_Serializer : IProtoSerializer<ProtocolMessage>
  {
    public static readonly ProtocolMessage_Serializer Instance = new ProtocolMessage_Serializer();
    public static readonly Guid MetaId_Static = new Guid("c0e2eeeb-5477-377d-a71d-9d70ba625caf");
    public Guid MetaId { get { return MetaId_Static; } }
    public static readonly byte[] MetaData_Static = null;
    public byte[] MetaData { get { return MetaData_Static; } }
    public static readonly IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
    public IProtoMetaProvider[] ReferenceMetaProviders { get { return ReferenceMetaProviders_Static; } }
    public static byte[] Serialize_Static(ProtocolMessage message)
    {
      if (message == null) throw new ArgumentNullException("message");
      var __ProtoWriter = new ProtoWriter();
      // Sequence is written on every call, including when it is zero.
      __ProtoWriter.WriteUInt32(1, message.Sequence, ProtoFieldEncoding.Varint);
      if (message.Message == null) throw new ProtoMissingRequiredFieldException(typeof(TAG), 2, "Message");
      // The serializer is used through its ProtoCustomSerializer<BasicMessage> view. Its output is
      // stored as a plain bytes field, so this envelope code never looks at the inner fields.
      __ProtoWriter.WriteBytes(2, ((ProtoCustomSerializer<BasicMessage>)BasicMessageSerializer.Instance).Serialize(message.Message));
      return __ProtoWriter.ToBytesBuffer();
    }
    public static byte[] SerializeObject_Static(object message)
    {
      return Serialize_Static((TAG)message);
    }

    public byte[] Serialize(ProtocolMessage message)
    {
      return Serialize_Static(message);
    }
    byte[] IProtoSerializer.Serialize(object message)
    {
      return Serialize_Static((TAG)message);
    }
    public static void DeserializeFields_Static(ProtocolMessage message, ProtoReader reader)
    {
      bool _SequenceSeen = false;
      bool _MessageSeen = false;
      foreach (var __field in reader)
      {
        switch (__field.Tag)
        {
          case 1:     // Sequence
            {
              message.Sequence = __field.ToUInt32(ProtoFieldEncoding.Varint);
              _SequenceSeen = true;
              break;
            }
          case 2:     // Message
            {
              // The reference gives the buffer, start and length of the tag-2 payload, which go
              // straight to the inner deserializer. Any exception it throws propagates out of this
              // loop uncaught.
              var __FieldBufferRef = __field.ToBytesRef();
              message.Message = ((ProtoCustomSerializer<BasicMessage>)BasicMessageSerializer.Instance).Deserialize(__FieldBufferRef.Buffer, __FieldBufferRef.Start, __FieldBufferRef.Length);
              _MessageSeen = true;
              break;
            }
          default:
            break;
        }
      }
      // Sequence cannot be null, yet it is still required on read, so a sender must always include
      // tag 1.
      if (!_SequenceSeen) throw new ProtoMissingRequiredFieldException(typeof(TAG), 1, "Sequence");
      if (!_MessageSeen) throw new ProtoMissingRequiredFieldException(typeof(TAG), 2, "Message");
    }
    public static ProtocolMessage Deserialize_Static(byte[] buffer, int start, int length)
    {
      // Null, empty or zero-length input is reported as a missing Sequence, before the range
      // checks run.
      if (buffer == null || buffer.Length == 0 || length == 0) throw new ProtoMissingRequiredFieldException(typeof(TAG), 1, "Sequence");
      if (start < 0 || start >= buffer.Length) throw new ArgumentOutOfRangeException("start");
      if (length < 0 || start + length > buffer.Length) throw new ArgumentOutOfRangeException("length");
      var message = new ProtocolMessage();
      var __ProtoReader = new ProtoReader(buffer, start, length);
      DeserializeFields_Static(message, __ProtoReader);
      return message;
    }
    public static object DeserializeObject_Static(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    public ProtocolMessage Deserialize(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    public ProtocolMessage Deserialize(byte[] buffer)
    {
      // A null buffer becomes a missing-Sequence exception rather than ArgumentNullException.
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
