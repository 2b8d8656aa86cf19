namespace Brivabex.Protocol.Battle
{

  /// <summary>
  /// Serializer of Brivabex.Protocol.Battle.SPPotionSpawnerTemplate
  /// </summary>
  public class SPPotionSpawnerTemplate_Serializer
    : ProtoSharp.IProtoSerializer<SPPotionSpawnerTemplate>,
      ProtoSharp.IProtoSerializer,
      ProtoSharp.Inspection.IProtoMetaProvider
  {
    /// <summary>
    /// The singleton instance.
    /// </summary>
    public static readonly SPPotionSpawnerTemplate_Serializer Instance = new SPPotionSpawnerTemplate_Serializer();
    /// <summary>
    /// Gets the globally unique identifier of SPPotionSpawnerTemplate proto type
    /// </summary>
    public static readonly global::System.Guid MetaId_Static = new global::System.Guid("f71a54ab-a145-31c7-8e37-cd072fbfb3ff");
    /// <summary>
    /// Gets the globally unique identifier of SPPotionSpawnerTemplate proto type
    /// </summary>
    public global::System.Guid MetaId
    {
      get { return MetaId_Static; }
    }
    /// <summary>
    /// Gets the meta-data of SPPotionSpawnerTemplate
    /// </summary>
    public static readonly byte[] MetaData_Static = null;
    /// <summary>
    /// Gets the meta-data of SPPotionSpawnerTemplate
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
    /// Serializes the message which of type SPPotionSpawnerTemplate into the specific encoding format.
    /// </summary>
    public static byte[] Serialize_Static(SPPotionSpawnerTemplate message)
    {
      // Serialization rejects a null message outright, so every call site must hand in a
      // constructed template.
      if (message == null) throw new global::System.ArgumentNullException("message");
      global::ProtoSharp.ProtoWriter writer = new global::ProtoSharp.ProtoWriter();
      // Tag 127 carries the shared scene-element data. Tags 1 to 5 are this template's own fields.
      writer.WriteBytes(127, global::Brivabex.Protocol.Battle.SceneElementTemplate_Serializer.Serialize_Static(message));
      // All five fields use FixedLength encoding. The matching cases in DeserializeFields_Static
      // must use FixedLength too, or values will be misread.
      writer.WriteUInt32(1, message.MaxSPPotion, global::ProtoSharp.ProtoFieldEncoding.Fixed);
      writer.WriteUInt32(2, message.AutoSpawnDuration, global::ProtoSharp.ProtoFieldEncoding.Fixed);
      writer.WriteUInt32(3, message.FullSpawnDuration, global::ProtoSharp.ProtoFieldEncoding.Fixed);
      writer.WriteUInt32(4, message.CheckSpawnDuration, global::ProtoSharp.ProtoFieldEncoding.Fixed);
      writer.WriteUInt32(5, message.GetSpawnPositionRetryCount, global::ProtoSharp.ProtoFieldEncoding.Fixed);
      return writer.ToBytesBuffer();
    }
    /// <summary>
    /// Serializes the message which of type SPPotionSpawnerTemplate into the specific encoding format.
    /// </summary>
    public static byte[] SerializeObject_Static(object message)
    {
      return Serialize_Static((SPPotionSpawnerTemplate)message);
    }
    /// <summary>
    /// Serializes the message which of type SPPotionSpawnerTemplate into the specific encoding format.
    /// </summary>
    public byte[] Serialize(SPPotionSpawnerTemplate message)
    {
      return Serialize_Static(message);
    }
    /// <summary>
    /// Serializes the message which of type SPPotionSpawnerTemplate into the specific encoding format.
    /// </summary>
    byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
    {
      return Serialize_Static((SPPotionSpawnerTemplate)message);
    }
    /// <summary>
    /// Deserializes a message which of type SPPotionSpawnerTemplate from the specific encoding format.
    /// </summary>
    public static void DeserializeFields_Static(SPPotionSpawnerTemplate message, global::ProtoSharp.ProtoReader reader)
    {
      // There is one presence flag per required field. A zero duration or count is still present
      // and passes the checks.
      bool hasMaxSPPotion = false;
      bool hasAutoSpawnDuration = false;
      bool hasFullSpawnDuration = false;
      bool hasCheckSpawnDuration = false;
      bool hasGetSpawnPositionRetryCount = false;
      foreach (global::ProtoSharp.ProtoFieldReader fieldReader in reader)
      {
        // Tags not listed here are skipped silently. If a tag appears twice, the last value is
        // kept.
        switch (fieldReader.Tag)
        {
          case 1:
            message.MaxSPPotion = fieldReader.ToUInt32(global::ProtoSharp.ProtoFieldEncoding.Fixed);
            hasMaxSPPotion = true;
            break;
          case 2:
            message.AutoSpawnDuration = fieldReader.ToUInt32(global::ProtoSharp.ProtoFieldEncoding.Fixed);
            hasAutoSpawnDuration = true;
            break;
          case 3:
            message.FullSpawnDuration = fieldReader.ToUInt32(global::ProtoSharp.ProtoFieldEncoding.Fixed);
            hasFullSpawnDuration = true;
            break;
          case 4:
            message.CheckSpawnDuration = fieldReader.ToUInt32(global::ProtoSharp.ProtoFieldEncoding.Fixed);
            hasCheckSpawnDuration = true;
            break;
          case 5:
            message.GetSpawnPositionRetryCount = fieldReader.ToUInt32(global::ProtoSharp.ProtoFieldEncoding.Fixed);
            hasGetSpawnPositionRetryCount = true;
            break;
          case 127:
            global::ProtoSharp.ProtoBufferRef reader_127 = fieldReader.ToBytesRef();
            // An empty tag-127 block is skipped, so the scene-element fields keep their defaults.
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
      // Checks run only after the whole buffer has been read. The first missing field in tag
      // order, 1 through 5, is the one reported.
      if (!hasMaxSPPotion)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(SPPotionSpawnerTemplate), 1,
          "MaxSPPotion");
      if (!hasAutoSpawnDuration)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(SPPotionSpawnerTemplate), 2,
          "AutoSpawnDuration");
      if (!hasFullSpawnDuration)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(SPPotionSpawnerTemplate), 3,
          "FullSpawnDuration");
      if (!hasCheckSpawnDuration)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(SPPotionSpawnerTemplate), 4,
          "CheckSpawnDuration");
      if (!hasGetSpawnPositionRetryCount)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(SPPotionSpawnerTemplate), 5,
          "GetSpawnPositionRetryCount");
    }
    /// <summary>
    /// Deserializes a message which of type SPPotionSpawnerTemplate from the specific encoding format.
    /// </summary>
    public static SPPotionSpawnerTemplate Deserialize_Static(byte[] buffer, int start, int length)
    {
      // Null or empty input is reported as a missing MaxSPPotion, tag 1, instead of an argument
      // error.
      if (buffer == null || buffer.Length == 0 || length == 0)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(SPPotionSpawnerTemplate), 1,
          "MaxSPPotion");
      // Start must lie inside the buffer. For example, start 0 on a 0-length buffer never gets
      // this far, because the check above catches it first.
      if (start < 0 || start >= buffer.Length)
        throw new global::System.ArgumentOutOfRangeException("start");
      // The range must fit the buffer. For example, start 3 and length 10 on a 12-byte buffer
      // fails because 13 > 12.
      if (length < 0 || start + length > buffer.Length)
        throw new global::System.ArgumentOutOfRangeException("length");
      SPPotionSpawnerTemplate message = new SPPotionSpawnerTemplate();
      global::ProtoSharp.ProtoReader reader = new global::ProtoSharp.ProtoReader(buffer, start, length);
      DeserializeFields_Static(message, reader);
      return message;
    }
    /// <summary>
    /// Deserializes a message which of type SPPotionSpawnerTemplate from the specific encoding format.
    /// </summary>
    public static object DeserializeObject_Static(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    /// <summary>
    /// Deserializes a message which of type SPPotionSpawnerTemplate from the specific encoding format.
    /// </summary>
    public SPPotionSpawnerTemplate Deserialize(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    /// <summary>
    /// Deserializes a message which of type SPPotionSpawnerTemplate from the specific encoding format.
    /// </summary>
    public SPPotionSpawnerTemplate Deserialize(byte[] buffer)
    {
      // A null buffer goes through Deserialize_Static so that it raises the missing-field
      // exception.
      if (buffer == null)
        return Deserialize_Static(null, 0, 0);
      return Deserialize_Static(buffer, 0, buffer.Length);
    }
    /// <summary>
    /// Deserializes a message which of type SPPotionSpawnerTemplate from the specific encoding format.
    /// </summary>
    object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    /// <summary>
    /// Deserializes a message which of type SPPotionSpawnerTemplate from the specific encoding format.
    /// </summary>
    object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
    {
      if (buffer == null)
        return Deserialize_Static(null, 0, 0);
      return Deserialize_Static(buffer, 0, buffer.Length);
    }
  }
}
