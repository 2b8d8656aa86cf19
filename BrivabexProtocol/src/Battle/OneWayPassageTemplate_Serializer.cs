namespace Brivabex.Protocol.Battle
{

  /// <summary>
  /// Serializer of Brivabex.Protocol.Battle.OneWayPassageTemplate
  /// </summary>
  public class OneWayPassageTemplate_Serializer
    : ProtoSharp.IProtoSerializer<OneWayPassageTemplate>,
      ProtoSharp.IProtoSerializer,
      ProtoSharp.Inspection.IProtoMetaProvider
  {
    /// <summary>
    /// The singleton instance.
    /// </summary>
    public static readonly OneWayPassageTemplate_Serializer Instance = new OneWayPassageTemplate_Serializer();
    /// <summary>
    /// Gets the globally unique identifier of OneWayPassageTemplate proto type
    /// </summary>
    public static readonly global::System.Guid MetaId_Static = new global::System.Guid("06086481-789e-335d-b87e-2fdcc482ea7d");
    /// <summary>
    /// Gets the globally unique identifier of OneWayPassageTemplate proto type
    /// </summary>
    public global::System.Guid MetaId
    {
      get { return MetaId_Static; }
    }
    /// <summary>
    /// Gets the meta-data of OneWayPassageTemplate
    /// </summary>
    public static readonly byte[] MetaData_Static = null;
    /// <summary>
    /// Gets the meta-data of OneWayPassageTemplate
    /// </summary>
    public byte[] MetaData
    {
      get { return MetaData_Static; }
    }
    /// <summary>
    /// Gets meta providers of referenced proto types
    /// </summary>
    public static readonly global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders_Static = null;
    /// <summary>
    /// Gets meta providers of referenced proto types
    /// </summary>
    public global::ProtoSharp.Inspection.IProtoMetaProvider[] ReferenceMetaProviders
    {
      get { return ReferenceMetaProviders_Static; }
    }
    /// <summary>
    /// Serializes the message which of type OneWayPassageTemplate into the specific encoding format.
    /// </summary>
    public static byte[] Serialize_Static(OneWayPassageTemplate message)
    {
      // Serialization rejects a null message outright, so every call site must hand in a
      // constructed template.
      if (message == null) throw new global::System.ArgumentNullException("message");
      global::ProtoSharp.ProtoWriter writer = new global::ProtoSharp.ProtoWriter();
      // Tag 127 holds the shared scene-element data as a nested byte block and is written first.
      // The reader below accepts fields in any order, so this order is not required for decoding.
      writer.WriteBytes(127, global::Brivabex.Protocol.Battle.SceneElementTemplate_Serializer.Serialize_Static(message));
      // Tags 1 and 2 must keep these numbers. DeserializeFields_Static matches the same numbers
      // and requires both.
      writer.WriteFloat(1, message.DirectionX);
      writer.WriteFloat(2, message.DirectionY);
      return writer.ToBytesBuffer();
    }
    /// <summary>
    /// Serializes the message which of type OneWayPassageTemplate into the specific encoding format.
    /// </summary>
    public static byte[] SerializeObject_Static(object message)
    {
      return Serialize_Static((OneWayPassageTemplate)message);
    }
    /// <summary>
    /// Serializes the message which of type OneWayPassageTemplate into the specific encoding format.
    /// </summary>
    public byte[] Serialize(OneWayPassageTemplate message)
    {
      return Serialize_Static(message);
    }
    /// <summary>
    /// Serializes the message which of type OneWayPassageTemplate into the specific encoding format.
    /// </summary>
    byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
    {
      return Serialize_Static((OneWayPassageTemplate)message);
    }
    /// <summary>
    /// Deserializes a message which of type OneWayPassageTemplate from the specific encoding format.
    /// </summary>
    public static void DeserializeFields_Static(OneWayPassageTemplate message, global::ProtoSharp.ProtoReader reader)
    {
      // These flags track whether each required field appeared. A value of 0.0 still counts as
      // present, so presence rather than value decides validity.
      bool hasDirectionX = false;
      bool hasDirectionY = false;
      foreach (global::ProtoSharp.ProtoFieldReader fieldReader in reader)
      {
        // Tags not listed here are skipped silently. If a tag repeats, the last value read wins.
        switch (fieldReader.Tag)
        {
          case 1:
            message.DirectionX = fieldReader.ToFloat();
            hasDirectionX = true;
            break;
          case 2:
            message.DirectionY = fieldReader.ToFloat();
            hasDirectionY = true;
            break;
          case 127:
            global::ProtoSharp.ProtoBufferRef reader_127 = fieldReader.ToBytesRef();
            // An empty tag-127 block leaves the scene-element fields at their defaults instead of
            // parsing a zero-length reader.
            if (reader_127.Length > 0)
            {
              global::ProtoSharp.ProtoReader reader_127_Reader = new global::ProtoSharp.ProtoReader(reader_127.Buffer,
                reader_127.Start, reader_127.Length);
              // The base scene-element fields are decoded straight into this same message object,
              // so no separate base instance exists.
              global::Brivabex.Protocol.Battle.SceneElementTemplate_Serializer.DeserializeFields_Static(message,
                reader_127_Reader);
            }

            break;
        }
      }
      // The checks run only after the whole buffer has been read, so a missing field is reported
      // even if other fields come later.
      if (!hasDirectionX)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(OneWayPassageTemplate), 1,
          "DirectionX");
      if (!hasDirectionY)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(OneWayPassageTemplate), 2,
          "DirectionY");
    }
    /// <summary>
    /// Deserializes a message which of type OneWayPassageTemplate from the specific encoding format.
    /// </summary>
    public static OneWayPassageTemplate Deserialize_Static(byte[] buffer, int start, int length)
    {
      // Null or empty input is reported as the first missing required field rather than as an
      // argument error, so callers see the same exception type as for a truncated message.
      if (buffer == null || buffer.Length == 0 || length == 0)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(OneWayPassageTemplate), 1,
          "DirectionX");
      // Start must point inside the buffer. For example, start 10 on a 10-byte buffer is rejected.
      if (start < 0 || start >= buffer.Length)
        throw new global::System.ArgumentOutOfRangeException("start");
      // The range must end within the buffer. For example, start 4 and length 7 on a 10-byte
      // buffer fails because 4 + 7 = 11 > 10.
      if (length < 0 || start + length > buffer.Length)
        throw new global::System.ArgumentOutOfRangeException("length");
      OneWayPassageTemplate message = new OneWayPassageTemplate();
      global::ProtoSharp.ProtoReader reader = new global::ProtoSharp.ProtoReader(buffer, start, length);
      DeserializeFields_Static(message, reader);
      return message;
    }
    /// <summary>
    /// Deserializes a message which of type OneWayPassageTemplate from the specific encoding format.
    /// </summary>
    public static object DeserializeObject_Static(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    /// <summary>
    /// Deserializes a message which of type OneWayPassageTemplate from the specific encoding format.
    /// </summary>
    public OneWayPassageTemplate Deserialize(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    /// <summary>
    /// Deserializes a message which of type OneWayPassageTemplate from the specific encoding format.
    /// </summary>
    public OneWayPassageTemplate Deserialize(byte[] buffer)
    {
      // A null buffer is passed through so that it reaches the missing-field exception above
      // rather than a NullReferenceException.
      if (buffer == null)
        return Deserialize_Static(null, 0, 0);
      return Deserialize_Static(buffer, 0, buffer.Length);
    }
    /// <summary>
    /// Deserializes a message which of type OneWayPassageTemplate from the specific encoding format.
    /// </summary>
    object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    /// <summary>
    /// Deserializes a message which of type OneWayPassageTemplate from the specific encoding format.
    /// </summary>
    object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
    {
      if (buffer == null)
        return Deserialize_Static(null, 0, 0);
      return Deserialize_Static(buffer, 0, buffer.Length);
    }
  }
}
