/*
 * Encodes TransformVelocityChangedEvent as two 32-bit integers, velocity X then Y, converted from
 * float by MessageSerializerUtils, with no angle field. Deserialize reads the two values in that
 * order and returns the bytes consumed. All calls through Instance share one writer and one
 * reader.
 */
using ProtoSharp.Extensions;

using Brivabex.Protocol.Battle.Physics;

namespace Brivabex.Protocol.Battle
{
  class TransformVelocityChangedEventSerializer : ProtoCustomSerializer<TransformVelocityChangedEvent>
  {
    public static readonly TransformVelocityChangedEventSerializer Instance = new TransformVelocityChangedEventSerializer();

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

    public override byte[] Serialize(TransformVelocityChangedEvent message)
    {
      var writer = GetWriter();
      // Clears the shared writer before each message.
      writer.Reset();
      writer.WriteInt32(MessageSerializerUtils.FloatToInt(ref message.Velocity.X));
      writer.WriteInt32(MessageSerializerUtils.FloatToInt(ref message.Velocity.Y));

      return writer.ToBytes();
    }

    public override int Deserialize(out TransformVelocityChangedEvent value, byte[] buffer, int start, int length)
    {
      var reader = GetReader();
      var value_consumed = 0;

      int x;
      value_consumed += reader.ReadInt32(out x, buffer, ref start, ref length);

      int y;
      value_consumed += reader.ReadInt32(out y, buffer, ref start, ref length);

      value = new TransformVelocityChangedEvent
      {
        Velocity = MessageSerializerUtils.ToVector2D(ref x, ref y)
      };
      // Bytes consumed by both reads together.
      return value_consumed;
    }
  }
}
