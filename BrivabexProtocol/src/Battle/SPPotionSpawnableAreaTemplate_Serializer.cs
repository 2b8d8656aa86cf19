namespace Brivabex.Protocol.Battle
{

  /// <summary>
  /// Serializer of Brivabex.Protocol.Battle.SPPotionSpawnableAreaTemplate
  /// </summary>
  public class SPPotionSpawnableAreaTemplate_Serializer
    : ProtoSharp.IProtoSerializer<SPPotionSpawnableAreaTemplate>,
      ProtoSharp.IProtoSerializer,
      ProtoSharp.Inspection.IProtoMetaProvider
  {
    /// <summary>
    /// The singleton instance.
    /// </summary>
    public static readonly SPPotionSpawnableAreaTemplate_Serializer Instance = new SPPotionSpawnableAreaTemplate_Serializer();
    /// <summary>
    /// Gets the globally unique identifier of SPPotionSpawnableAreaTemplate proto type
    /// </summary>
    public static readonly global::System.Guid MetaId_Static = new global::System.Guid("7acd1d09-8163-3095-bc1a-8d123a2012db");
    /// <summary>
    /// Gets the globally unique identifier of SPPotionSpawnableAreaTemplate proto type
    /// </summary>
    public global::System.Guid MetaId
    {
      get { return MetaId_Static; }
    }
    /// <summary>
    /// Gets the meta-data of SPPotionSpawnableAreaTemplate
    /// </summary>
    public static readonly byte[] MetaData_Static = null;
    /// <summary>
    /// Gets the meta-data of SPPotionSpawnableAreaTemplate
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
    /// Serializes the message which of type SPPotionSpawnableAreaTemplate into the specific encoding format.
    /// </summary>
    public static byte[] Serialize_Static(SPPotionSpawnableAreaTemplate message)
    {
      // Serialization rejects a null message outright, so every call site must hand in a
      // constructed template.
      if (message == null) throw new global::System.ArgumentNullException("message");
      global::ProtoSharp.ProtoWriter writer = new global::ProtoSharp.ProtoWriter();
      // Tag 127 carries the shared scene-element data as a nested block. Tags 1 to 3 below carry
      // this template's own fields.
      writer.WriteBytes(127, global::Brivabex.Protocol.Battle.SceneElementTemplate_Serializer.Serialize_Static(message));
      writer.WriteFloat(1, message.Radius);
      // Both counts are written with FixedLength encoding. The reader must use the same encoding
      // for tags 2 and 3 or the values will not decode.
      writer.WriteUInt32(2, message.GetSpawnPositionRetryCount, global::ProtoSharp.ProtoFieldEncoding.Fixed);
      writer.WriteUInt32(3, message.MaxSPPotionSpawnCount, global::ProtoSharp.ProtoFieldEncoding.Fixed);
      return writer.ToBytesBuffer();
    }
    /// <summary>
    /// Serializes the message which of type SPPotionSpawnableAreaTemplate into the specific encoding format.
    /// </summary>
    public static byte[] SerializeObject_Static(object message)
    {
      return Serialize_Static((SPPotionSpawnableAreaTemplate)message);
    }
    /// <summary>
    /// Serializes the message which of type SPPotionSpawnableAreaTemplate into the specific encoding format.
    /// </summary>
    public byte[] Serialize(SPPotionSpawnableAreaTemplate message)
    {
      return Serialize_Static(message);
    }
    /// <summary>
    /// Serializes the message which of type SPPotionSpawnableAreaTemplate into the specific encoding format.
    /// </summary>
    byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
    {
      return Serialize_Static((SPPotionSpawnableAreaTemplate)message);
    }
    /// <summary>
    /// Deserializes a message which of type SPPotionSpawnableAreaTemplate from the specific encoding format.
    /// </summary>
    public static void DeserializeFields_Static(SPPotionSpawnableAreaTemplate message, global::ProtoSharp.ProtoReader reader)
    {
      // These flags record whether each required field was seen. A Radius of 0 or a count of 0
      // still counts as present.
      bool hasRadius = false;
      bool hasGetSpawnPositionRetryCount = false;
      bool hasMaxSPPotionSpawnCount = false;
      foreach (global::ProtoSharp.ProtoFieldReader fieldReader in reader)
      {
        // Tags not listed here are skipped silently. A repeated tag overwrites the earlier value.
        switch (fieldReader.Tag)
        {
          case 1:
            message.Radius = fieldReader.ToFloat();
            hasRadius = true;
            break;
          case 2:
            message.GetSpawnPositionRetryCount = fieldReader.ToUInt32(global::ProtoSharp.ProtoFieldEncoding.Fixed);
            hasGetSpawnPositionRetryCount = true;
            break;
          case 3:
            message.MaxSPPotionSpawnCount = fieldReader.ToUInt32(global::ProtoSharp.ProtoFieldEncoding.Fixed);
            hasMaxSPPotionSpawnCount = true;
            break;
          case 127:
            global::ProtoSharp.ProtoBufferRef reader_127 = fieldReader.ToBytesRef();
            // An empty tag-127 block leaves the scene-element fields at their defaults.
            if (reader_127.Length > 0)
            {
              global::ProtoSharp.ProtoReader reader_127_Reader = new global::ProtoSharp.ProtoReader(reader_127.Buffer,
                reader_127.Start, reader_127.Length);
              // The base scene-element fields are written into this same message, not into a
              // separate object.
              global::Brivabex.Protocol.Battle.SceneElementTemplate_Serializer.DeserializeFields_Static(message,
                reader_127_Reader);
            }

            break;
        }
      }
      // Checks run after the full read, in tag order, so only the lowest-numbered missing field is
      // reported.
      if (!hasRadius)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(SPPotionSpawnableAreaTemplate), 1,
          "Radius");
      if (!hasGetSpawnPositionRetryCount)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(SPPotionSpawnableAreaTemplate), 2,
          "GetSpawnPositionRetryCount");
      if (!hasMaxSPPotionSpawnCount)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(SPPotionSpawnableAreaTemplate), 3,
          "MaxSPPotionSpawnCount");
    }
    /// <summary>
    /// Deserializes a message which of type SPPotionSpawnableAreaTemplate from the specific encoding format.
    /// </summary>
    public static SPPotionSpawnableAreaTemplate Deserialize_Static(byte[] buffer, int start, int length)
    {
      // Null or empty input is reported as a missing Radius, tag 1, instead of an argument error.
      if (buffer == null || buffer.Length == 0 || length == 0)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(SPPotionSpawnableAreaTemplate), 1,
          "Radius");
      // Start must index into the buffer. For example, start 8 on an 8-byte buffer is rejected.
      if (start < 0 || start >= buffer.Length)
        throw new global::System.ArgumentOutOfRangeException("start");
      // start + length may not exceed the buffer. For example, 2 + 7 on an 8-byte buffer fails.
      if (length < 0 || start + length > buffer.Length)
        throw new global::System.ArgumentOutOfRangeException("length");
      SPPotionSpawnableAreaTemplate message = new SPPotionSpawnableAreaTemplate();
      global::ProtoSharp.ProtoReader reader = new global::ProtoSharp.ProtoReader(buffer, start, length);
      DeserializeFields_Static(message, reader);
      return message;
    }
    /// <summary>
    /// Deserializes a message which of type SPPotionSpawnableAreaTemplate from the specific encoding format.
    /// </summary>
    public static object DeserializeObject_Static(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    /// <summary>
    /// Deserializes a message which of type SPPotionSpawnableAreaTemplate from the specific encoding format.
    /// </summary>
    public SPPotionSpawnableAreaTemplate Deserialize(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    /// <summary>
    /// Deserializes a message which of type SPPotionSpawnableAreaTemplate from the specific encoding format.
    /// </summary>
    public SPPotionSpawnableAreaTemplate Deserialize(byte[] buffer)
    {
      // A null buffer is routed through Deserialize_Static so that it raises the missing-field
      // exception.
      if (buffer == null)
        return Deserialize_Static(null, 0, 0);
      return Deserialize_Static(buffer, 0, buffer.Length);
    }
    /// <summary>
    /// Deserializes a message which of type SPPotionSpawnableAreaTemplate from the specific encoding format.
    /// </summary>
    object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    /// <summary>
    /// Deserializes a message which of type SPPotionSpawnableAreaTemplate from the specific encoding format.
    /// </summary>
    object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
    {
      if (buffer == null)
        return Deserialize_Static(null, 0, 0);
      return Deserialize_Static(buffer, 0, buffer.Length);
    }
  }
}
