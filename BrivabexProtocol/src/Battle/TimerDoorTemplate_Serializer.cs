namespace Brivabex.Protocol.Battle
{

  /// <summary>
  /// Serializer of Brivabex.Protocol.Battle.TimerDoorTemplate
  /// </summary>
  public class TimerDoorTemplate_Serializer
    : ProtoSharp.IProtoSerializer<TimerDoorTemplate>,
      ProtoSharp.IProtoSerializer,
      ProtoSharp.Inspection.IProtoMetaProvider
  {
    /// <summary>
    /// The singleton instance.
    /// </summary>
    public static readonly TimerDoorTemplate_Serializer Instance = new TimerDoorTemplate_Serializer();
    /// <summary>
    /// Gets the globally unique identifier of TimerDoorTemplate proto type
    /// </summary>
    public static readonly global::System.Guid MetaId_Static = new global::System.Guid("f1523eda-135b-3347-b3a2-476520176d74");
    /// <summary>
    /// Gets the globally unique identifier of TimerDoorTemplate proto type
    /// </summary>
    public global::System.Guid MetaId
    {
      get { return MetaId_Static; }
    }
    /// <summary>
    /// Gets the meta-data of TimerDoorTemplate
    /// </summary>
    public static readonly byte[] MetaData_Static = null;
    /// <summary>
    /// Gets the meta-data of TimerDoorTemplate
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
    /// Serializes the message which of type TimerDoorTemplate into the specific encoding format.
    /// </summary>
    public static byte[] Serialize_Static(TimerDoorTemplate message)
    {
      // Serialization rejects a null message outright, so every call site must hand in a
      // constructed template.
      if (message == null) throw new global::System.ArgumentNullException("message");
      global::ProtoSharp.ProtoWriter writer = new global::ProtoSharp.ProtoWriter();
      // Tag 127 carries the shared scene-element data as a nested block.
      writer.WriteBytes(127, global::Brivabex.Protocol.Battle.SceneElementTemplate_Serializer.Serialize_Static(message));
      // This template's own fields start at tag 2. No tag 1 is written, and the reader ignores a
      // tag 1 if one arrives.
      writer.WriteUInt32(2, message.OpenDuration, global::ProtoSharp.ProtoFieldEncoding.Fixed);
      writer.WriteUInt32(3, message.LockDuration, global::ProtoSharp.ProtoFieldEncoding.Fixed);
      return writer.ToBytesBuffer();
    }
    /// <summary>
    /// Serializes the message which of type TimerDoorTemplate into the specific encoding format.
    /// </summary>
    public static byte[] SerializeObject_Static(object message)
    {
      return Serialize_Static((TimerDoorTemplate)message);
    }
    /// <summary>
    /// Serializes the message which of type TimerDoorTemplate into the specific encoding format.
    /// </summary>
    public byte[] Serialize(TimerDoorTemplate message)
    {
      return Serialize_Static(message);
    }
    /// <summary>
    /// Serializes the message which of type TimerDoorTemplate into the specific encoding format.
    /// </summary>
    byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
    {
      return Serialize_Static((TimerDoorTemplate)message);
    }
    /// <summary>
    /// Deserializes a message which of type TimerDoorTemplate from the specific encoding format.
    /// </summary>
    public static void DeserializeFields_Static(TimerDoorTemplate message, global::ProtoSharp.ProtoReader reader)
    {
      // These flags record whether each duration was seen. A duration of 0 still counts as
      // present.
      bool hasOpenDuration = false;
      bool hasLockDuration = false;
      foreach (global::ProtoSharp.ProtoFieldReader fieldReader in reader)
      {
        // Tags other than 2, 3 and 127 are skipped silently. A repeated tag overwrites the earlier
        // value.
        switch (fieldReader.Tag)
        {
          case 2:
            message.OpenDuration = fieldReader.ToUInt32(global::ProtoSharp.ProtoFieldEncoding.Fixed);
            hasOpenDuration = true;
            break;
          case 3:
            message.LockDuration = fieldReader.ToUInt32(global::ProtoSharp.ProtoFieldEncoding.Fixed);
            hasLockDuration = true;
            break;
          case 127:
            global::ProtoSharp.ProtoBufferRef reader_127 = fieldReader.ToBytesRef();
            // An empty tag-127 block leaves the scene-element fields at their defaults.
            if (reader_127.Length > 0)
            {
              global::ProtoSharp.ProtoReader reader_127_Reader = new global::ProtoSharp.ProtoReader(reader_127.Buffer,
                reader_127.Start, reader_127.Length);
              // Scene-element fields are decoded into this same message instance.
              global::Brivabex.Protocol.Battle.SceneElementTemplate_Serializer.DeserializeFields_Static(message,
                reader_127_Reader);
            }

            break;
        }
      }
      // Checks run after the full read. OpenDuration is checked before LockDuration, so it is the
      // one reported when both are missing.
      if (!hasOpenDuration)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(TimerDoorTemplate), 2, "OpenDuration");
      if (!hasLockDuration)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(TimerDoorTemplate), 3, "LockDuration");
    }
    /// <summary>
    /// Deserializes a message which of type TimerDoorTemplate from the specific encoding format.
    /// </summary>
    public static TimerDoorTemplate Deserialize_Static(byte[] buffer, int start, int length)
    {
      // Null or empty input is reported as a missing OpenDuration, tag 2, since that is this
      // template's lowest required tag.
      if (buffer == null || buffer.Length == 0 || length == 0)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(TimerDoorTemplate), 2, "OpenDuration");
      // Start must index into the buffer. For example, start 5 on a 5-byte buffer is rejected.
      if (start < 0 || start >= buffer.Length)
        throw new global::System.ArgumentOutOfRangeException("start");
      // start + length may not exceed the buffer. For example, 1 + 5 on a 5-byte buffer fails.
      if (length < 0 || start + length > buffer.Length)
        throw new global::System.ArgumentOutOfRangeException("length");
      TimerDoorTemplate message = new TimerDoorTemplate();
      global::ProtoSharp.ProtoReader reader = new global::ProtoSharp.ProtoReader(buffer, start, length);
      DeserializeFields_Static(message, reader);
      return message;
    }
    /// <summary>
    /// Deserializes a message which of type TimerDoorTemplate from the specific encoding format.
    /// </summary>
    public static object DeserializeObject_Static(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    /// <summary>
    /// Deserializes a message which of type TimerDoorTemplate from the specific encoding format.
    /// </summary>
    public TimerDoorTemplate Deserialize(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    /// <summary>
    /// Deserializes a message which of type TimerDoorTemplate from the specific encoding format.
    /// </summary>
    public TimerDoorTemplate Deserialize(byte[] buffer)
    {
      // A null buffer is routed through Deserialize_Static so that it raises the missing-field
      // exception.
      if (buffer == null)
        return Deserialize_Static(null, 0, 0);
      return Deserialize_Static(buffer, 0, buffer.Length);
    }
    /// <summary>
    /// Deserializes a message which of type TimerDoorTemplate from the specific encoding format.
    /// </summary>
    object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    /// <summary>
    /// Deserializes a message which of type TimerDoorTemplate from the specific encoding format.
    /// </summary>
    object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
    {
      if (buffer == null)
        return Deserialize_Static(null, 0, 0);
      return Deserialize_Static(buffer, 0, buffer.Length);
    }
  }
}
