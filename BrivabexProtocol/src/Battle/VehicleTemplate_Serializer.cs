namespace Brivabex.Protocol.Battle
{

  /// <summary>
  /// Serializer of Brivabex.Protocol.Battle.VehicleTemplate
  /// </summary>
  public class VehicleTemplate_Serializer
    : ProtoSharp.IProtoSerializer<VehicleTemplate>,
      ProtoSharp.IProtoSerializer,
      ProtoSharp.Inspection.IProtoMetaProvider
  {
    /// <summary>
    /// The singleton instance.
    /// </summary>
    public static readonly VehicleTemplate_Serializer Instance = new VehicleTemplate_Serializer();
    /// <summary>
    /// Gets the globally unique identifier of VehicleTemplate proto type
    /// </summary>
    public static readonly global::System.Guid MetaId_Static = new global::System.Guid("42e1f750-7540-3fc5-932c-793779ba9256");
    /// <summary>
    /// Gets the globally unique identifier of VehicleTemplate proto type
    /// </summary>
    public global::System.Guid MetaId
    {
      get { return MetaId_Static; }
    }
    /// <summary>
    /// Gets the meta-data of VehicleTemplate
    /// </summary>
    public static readonly byte[] MetaData_Static = null;
    /// <summary>
    /// Gets the meta-data of VehicleTemplate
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
    /// Serializes the message which of type VehicleTemplate into the specific encoding format.
    /// </summary>
    public static byte[] Serialize_Static(VehicleTemplate message)
    {
      // Serialization rejects a null message outright, so every call site must hand in a
      // constructed template.
      if (message == null) throw new global::System.ArgumentNullException("message");
      global::ProtoSharp.ProtoWriter writer = new global::ProtoSharp.ProtoWriter();
      // Tag 127 carries the shared scene-element data. Tags 1 to 6 are this vehicle's own fields.
      writer.WriteBytes(127, global::Brivabex.Protocol.Battle.SceneElementTemplate_Serializer.Serialize_Static(message));
      writer.WriteFloat(1, message.BaseSpeed);
      writer.WriteFloat(2, message.MaxSpeed);
      writer.WriteFloat(3, message.MinSpeed);
      writer.WriteFloat(4, message.MomentumAcceleration);
      // The two durations use ZigZag encoding so that small negative values stay short. For
      // example, -1 maps to 1, 1 to 2, and -2 to 3. The reader must use ZigZag as well.
      writer.WriteInt32(5, message.GettingInVehicleDuration, global::ProtoSharp.ProtoFieldEncoding.VarintZigZag);
      writer.WriteInt32(6, message.GettingOffVehicleDuration, global::ProtoSharp.ProtoFieldEncoding.VarintZigZag);
      return writer.ToBytesBuffer();
    }
    /// <summary>
    /// Serializes the message which of type VehicleTemplate into the specific encoding format.
    /// </summary>
    public static byte[] SerializeObject_Static(object message)
    {
      return Serialize_Static((VehicleTemplate)message);
    }
    /// <summary>
    /// Serializes the message which of type VehicleTemplate into the specific encoding format.
    /// </summary>
    public byte[] Serialize(VehicleTemplate message)
    {
      return Serialize_Static(message);
    }
    /// <summary>
    /// Serializes the message which of type VehicleTemplate into the specific encoding format.
    /// </summary>
    byte[] global::ProtoSharp.IProtoSerializer.Serialize(object message)
    {
      return Serialize_Static((VehicleTemplate)message);
    }
    /// <summary>
    /// Deserializes a message which of type VehicleTemplate from the specific encoding format.
    /// </summary>
    public static void DeserializeFields_Static(VehicleTemplate message, global::ProtoSharp.ProtoReader reader)
    {
      // There is one presence flag per required field. A speed of 0.0 or a duration of 0 still
      // counts as present.
      bool hasBaseSpeed = false;
      bool hasMaxSpeed = false;
      bool hasMinSpeed = false;
      bool hasMomentumAcceleration = false;
      bool hasGettingInVehicleDuration = false;
      bool hasGettingOffVehicleDuration = false;
      foreach (global::ProtoSharp.ProtoFieldReader fieldReader in reader)
      {
        // Tags not listed here are skipped silently. A repeated tag keeps the last value.
        switch (fieldReader.Tag)
        {
          case 1:
            message.BaseSpeed = fieldReader.ToFloat();
            hasBaseSpeed = true;
            break;
          case 2:
            message.MaxSpeed = fieldReader.ToFloat();
            hasMaxSpeed = true;
            break;
          case 3:
            message.MinSpeed = fieldReader.ToFloat();
            hasMinSpeed = true;
            break;
          case 4:
            message.MomentumAcceleration = fieldReader.ToFloat();
            hasMomentumAcceleration = true;
            break;
          case 5:
            // The decoding must match the ZigZag encoding used in Serialize_Static, or negative
            // durations will be misread.
            message.GettingInVehicleDuration = fieldReader.ToInt32(global::ProtoSharp.ProtoFieldEncoding.VarintZigZag);
            hasGettingInVehicleDuration = true;
            break;
          case 6:
            message.GettingOffVehicleDuration = fieldReader.ToInt32(global::ProtoSharp.ProtoFieldEncoding.VarintZigZag);
            hasGettingOffVehicleDuration = true;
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
      // Checks run after the full read, in tag order 1 to 6, so only the first missing field is
      // reported.
      if (!hasBaseSpeed)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(VehicleTemplate), 1, "BaseSpeed");
      if (!hasMaxSpeed)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(VehicleTemplate), 2, "MaxSpeed");
      if (!hasMinSpeed)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(VehicleTemplate), 3, "MinSpeed");
      if (!hasMomentumAcceleration)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(VehicleTemplate), 4,
          "MomentumAcceleration");
      if (!hasGettingInVehicleDuration)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(VehicleTemplate), 5,
          "GettingInVehicleDuration");
      if (!hasGettingOffVehicleDuration)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(VehicleTemplate), 6,
          "GettingOffVehicleDuration");
    }
    /// <summary>
    /// Deserializes a message which of type VehicleTemplate from the specific encoding format.
    /// </summary>
    public static VehicleTemplate Deserialize_Static(byte[] buffer, int start, int length)
    {
      // Null or empty input is reported as a missing BaseSpeed, tag 1, instead of an argument
      // error.
      if (buffer == null || buffer.Length == 0 || length == 0)
        throw new global::ProtoSharp.ProtoMissingRequiredFieldException(typeof(VehicleTemplate), 1, "BaseSpeed");
      // Start must lie inside the buffer. For example, start 20 on a 20-byte buffer is rejected.
      if (start < 0 || start >= buffer.Length)
        throw new global::System.ArgumentOutOfRangeException("start");
      // The range must fit the buffer. For example, start 10 and length 11 on a 20-byte buffer
      // fails because 21 > 20.
      if (length < 0 || start + length > buffer.Length)
        throw new global::System.ArgumentOutOfRangeException("length");
      VehicleTemplate message = new VehicleTemplate();
      global::ProtoSharp.ProtoReader reader = new global::ProtoSharp.ProtoReader(buffer, start, length);
      DeserializeFields_Static(message, reader);
      return message;
    }
    /// <summary>
    /// Deserializes a message which of type VehicleTemplate from the specific encoding format.
    /// </summary>
    public static object DeserializeObject_Static(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    /// <summary>
    /// Deserializes a message which of type VehicleTemplate from the specific encoding format.
    /// </summary>
    public VehicleTemplate Deserialize(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    /// <summary>
    /// Deserializes a message which of type VehicleTemplate from the specific encoding format.
    /// </summary>
    public VehicleTemplate Deserialize(byte[] buffer)
    {
      // A null buffer goes through Deserialize_Static so that it raises the missing-field
      // exception.
      if (buffer == null)
        return Deserialize_Static(null, 0, 0);
      return Deserialize_Static(buffer, 0, buffer.Length);
    }
    /// <summary>
    /// Deserializes a message which of type VehicleTemplate from the specific encoding format.
    /// </summary>
    object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer, int start, int length)
    {
      return Deserialize_Static(buffer, start, length);
    }
    /// <summary>
    /// Deserializes a message which of type VehicleTemplate from the specific encoding format.
    /// </summary>
    object global::ProtoSharp.IProtoSerializer.Deserialize(byte[] buffer)
    {
      if (buffer == null)
        return Deserialize_Static(null, 0, 0);
      return Deserialize_Static(buffer, 0, buffer.Length);
    }
  }
}
