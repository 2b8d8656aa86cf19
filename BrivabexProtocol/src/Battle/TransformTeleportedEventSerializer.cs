/*
 * Encodes TransformTeleportedEvent in the same layout as moved events: X, Y and angle as 32-bit
 * integers converted by MessageSerializerUtils. Reading follows the writing order exactly, so a
 * field added on one side must be added on the other at the same position. Instance holds one
 * writer and one reader, reused across calls.
 */
using ProtoSharp.Extensions;

using Brivabex.Protocol.Battle.Physics;

namespace Brivabex.Protocol.Battle
{
  class TransformTeleportedEventSerializer : ProtoCustomSerializer<TransformTeleportedEvent>
  {
    public static readonly TransformTeleportedEventSerializer Instance = new TransformTeleportedEventSerializer();

    DataWriter m_writer = new DataWriter();
    DataReader m_reader = new DataReader();

    DataWriter GetWriter()
    {
      return m_writer;
    }

    DataReader GetReader()
    {
      return m_reader;
    }

    public override byte[] Serialize(TransformTeleportedEvent message)
    {
      var writer = GetWriter();
      // Called before writing, so each message starts from a cleared writer.
      writer.Reset();
      writer.WriteInt32(MessageSerializerUtils.FloatToInt(ref message.Position.X));
      writer.WriteInt32(MessageSerializerUtils.FloatToInt(ref message.Position.Y));
      writer.WriteInt32(MessageSerializerUtils.FloatToIntAngle(ref message.RotationAngle));

      return writer.ToBytes();
    }

    public override int Deserialize(out TransformTeleportedEvent value, byte[] buffer, int start, int length)
    {
      var reader = GetReader();
      var value_consumed = 0;

      int x;
      value_consumed += reader.ReadInt32(out x, buffer, ref start, ref length);

      int y;
      value_consumed += reader.ReadInt32(out y, buffer, ref start, ref length);

      int angle;
      value_consumed += reader.ReadInt32(out angle, buffer, ref start, ref length);

      value = new TransformTeleportedEvent
      {
        Position = MessageSerializerUtils.ToVector2D(ref x, ref y),
        RotationAngle = MessageSerializerUtils.IntToFloatAngle(ref angle)
      };
      // Sum of the bytes each read reports. The caller's start and length do not move, because
      // they are passed by value.
      return value_consumed;
    }
  }
}
