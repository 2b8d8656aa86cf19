/*
 * Binary serializers for battle commands and command acknowledgements. Each one writes its fields
 * in a fixed order with a reusable DataWriter. It reads them back in that same order with a
 * DataReader and returns the number of bytes consumed, so callers can advance through a larger
 * buffer. A command's Args is written as a nested message tagged with a magic number, and reading
 * uses that number to pick the serializer for the payload.
 */
using ProtoSharp;
using ProtoSharp.Extensions;
using System;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Encodes an acknowledgement as UserId (64-bit) and then CommandSeq (32-bit), and Deserialize
    /// must read them in that same order.
    /// </summary>
    internal class AcknowledgedCommandSeqSerializer : ProtoCustomSerializer<AcknowledgedCommandSeq>
    {
        public static readonly AcknowledgedCommandSeqSerializer Instance = new AcknowledgedCommandSeqSerializer();

        /// <summary>
        /// Each serializer instance has one writer and one reader, and every call through Instance
        /// uses them. Serialize resets the writer before writing so that earlier output does not
        /// carry over.
        /// </summary>
        private DataWriter m_writer = new DataWriter();
        private DataReader m_reader = new DataReader();

        private DataWriter GetWriter() { return m_writer; }
        private DataReader GetReader() { return m_reader; }

        public override byte[] Serialize(AcknowledgedCommandSeq message)
        {
            DataWriter writer = GetWriter();
            writer.Reset();
            writer.WriteUInt64(message.UserId);
            writer.WriteUInt32(message.CommandSeq);
            return writer.ToBytes();
        }

        public override Int32 Deserialize(out AcknowledgedCommandSeq value, Byte[] buffer, Int32 start, Int32 length)
        {
            DataReader reader = GetReader();
            Int32 readLength = 0;
            readLength += reader.ReadUInt64(out UInt64 userId, buffer, ref start, ref length);
            readLength += reader.ReadUInt32(out UInt32 commandSeq, buffer, ref start, ref length);
            value = new AcknowledgedCommandSeq { UserId = userId, CommandSeq = commandSeq };
            return readLength;
        }
    }

    public class CommandSerializer : ProtoCustomSerializer<Command>
    {
        public static readonly CommandSerializer Instance = new CommandSerializer();

        private DataWriter m_writer = new DataWriter();
        private DataReader m_reader = new DataReader();

        private DataWriter GetWriter() { return m_writer; }
        private DataReader GetReader() { return m_reader; }

        public override Byte[] Serialize(Command command)
        {
            DataWriter writer = GetWriter();
            writer.Reset();
            writer.WriteUInt32(command.ComponentId);
            writer.WriteUInt32(command.Sequence);
            // SerializerHelper maps the concrete Args type to a magic number and a serializer.
            // Deserialize passes the same helper as the lookup from magic back to serializer.
            SerializerHelper.GetCommandIArgsSerializer(command.Args, out UInt32 magic, out IProtoSerializer customSerializer);
            writer.WriteMessage(magic, customSerializer, command.Args);
            return writer.ToBytes();
        }

        public override Int32 Deserialize(out Command command, Byte[] buffer, Int32 start, Int32 length)
        {
            DataReader reader = GetReader();
            Int32 readLength = 0;
            readLength += reader.ReadUInt32(out UInt32 componentId, buffer, ref start, ref length);
            readLength += reader.ReadUInt32(out UInt32 sequence, buffer, ref start, ref length);
            // The Object result is cast to Command.IArgs, so a payload serializer that returns
            // another type makes this throw InvalidCastException.
            readLength += reader.ReadMessage(out Object message, buffer, ref start, ref length, SerializerHelper.GetCommandIArgsSerializer);
            command = new Command(componentId, sequence, (Command.IArgs)message);
            return readLength;
        }
    }
}
