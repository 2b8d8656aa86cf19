/*
 * Compact custom encoding for TransformMovedEvent as three 32-bit integers: position X, position Y
 * and rotation angle. MessageSerializerUtils converts each value from float. Deserialize reads
 * them back in the same order and rebuilds the event, so the write and read order must stay in
 * step. The shared Instance reuses one writer and one reader for every call.
 */
using ProtoSharp.Extensions;

using Brivabex.Protocol.Battle.Physics;

namespace Brivabex.Protocol.Battle
{
  class TransformMovedEventSerializer : ProtoCustomSerializer<TransformMovedEvent>
  {
    public static readonly TransformMovedEventSerializer Instance = new TransformMovedEventSerializer();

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

    public override byte[] Serialize(TransformMovedEvent message)
    {
      var writer = GetWriter();
      // Clears what the previous call left in the shared writer.
      writer.Reset();
      writer.WriteInt32(MessageSerializerUtils.FloatToInt(ref message.Position.X));
      writer.WriteInt32(MessageSerializerUtils.FloatToInt(ref message.Position.Y));
      writer.WriteInt32(MessageSerializerUtils.FloatToIntAngle(ref message.RotationAngle));

      return writer.ToBytes();
    }

    public override int Deserialize(out TransformMovedEvent value, byte[] buffer, int start, int length)
    {
      var reader = GetReader();
      var value_consumed = 0;

      int x;
      value_consumed += reader.ReadInt32(out x, buffer, ref start, ref length);

      int y;
      value_consumed += reader.ReadInt32(out y, buffer, ref start, ref length);

      int angle;
      value_consumed += reader.ReadInt32(out angle, buffer, ref start, ref length);

      value = new TransformMovedEvent
      {
        Position = MessageSerializerUtils.ToVector2D(ref x, ref y),
        RotationAngle = MessageSerializerUtils.IntToFloatAngle(ref angle)
      };
      // Total bytes consumed, summed over the three reads. start and length are value parameters,
      // so only local copies advance.
      return value_consumed;
    }
  }
}
