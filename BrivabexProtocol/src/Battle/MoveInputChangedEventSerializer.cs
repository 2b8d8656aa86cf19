/*
 * Packs a MoveInputChangedEvent into two integers and unpacks it: the direction as its rotation
 * angle times 10000, written signed, then the magnitude times 128, written unsigned. Serialize and
 * Deserialize share one order; swapping either side would read each value into the wrong field.
 */
using ProtoSharp;
using ProtoSharp.Extensions;

namespace Brivabex.Protocol.Battle
{
    class MoveInputChangedEventSerializer
        : ProtoCustomSerializer<MoveInputChangedEvent>
    {
        private DataWriter m_writer = new DataWriter();
        private DataReader m_reader = new DataReader();

        private DataWriter GetWriter() { return m_writer; }

        private DataReader GetReader() { return m_reader; }

        public static readonly MoveInputChangedEventSerializer Instance = new MoveInputChangedEventSerializer();

        public override byte[] Serialize(MoveInputChangedEvent message)
        {
            DataWriter writer = GetWriter();
            // Clears bytes left from the previous call, since this instance keeps one writer for
            // its whole life.
            writer.Reset();
            {
                int Direction = MessageSerializerUtils.Vector2DToInt(ref message.Direction);
                writer.WriteInt32(Direction);
            }
            {
                uint Magnitude = MessageSerializerUtils.FloatToUint(ref message.Magnitude);                   
                writer.WriteUInt32(Magnitude);
            }
            return writer.ToBytes();
        }

        /// <summary>
        /// start and length move forward with each read, and the byte counts are summed into the
        /// result; a magnitude of 64 comes back as 0.5.
        /// </summary>
        public override int Deserialize(out MoveInputChangedEvent value, byte[] buffer, int start, int length)
        {
            DataReader reader = GetReader();
            int totalBytesRead = 0;

            int Direction;
            totalBytesRead += reader.ReadInt32(out Direction, buffer, ref start, ref length);
            uint Magnitude;
            totalBytesRead += reader.ReadUInt32(out Magnitude, buffer, ref start, ref length);

            value = new MoveInputChangedEvent
            {
                Direction = MessageSerializerUtils.IntToVector2D(ref Direction),
                Magnitude = MessageSerializerUtils.UintToFloat(ref Magnitude)
            };
            return totalBytesRead;
        }
    }
}
