/*
 * Converts an EntitySnapshot to and from a byte layout: the entity id, a tagged settings message,
 * a component count, then an id and a tagged args message for each component. SerializerHelper
 * picks each message's tag and serializer from the runtime type of the settings or args object,
 * and Deserialize reads the fields back in the same order. The shared Instance reuses one writer
 * and one reader, so Serialize resets the writer before each call.
 */
using ProtoSharp;
using ProtoSharp.Extensions;

namespace Brivabex.Protocol.Battle
{
    public class EntitySnapshotSerializer
        : ProtoCustomSerializer<EntitySnapshot>
    {
        private DataWriter m_writer = new DataWriter();
        private DataReader m_reader = new DataReader();

        private DataWriter GetWriter() { return m_writer; }

        private DataReader GetReader() { return m_reader; }

        public static readonly EntitySnapshotSerializer Instance = new EntitySnapshotSerializer();

        /// <summary>
        /// The component count goes before the components so Deserialize can size its array up
        /// front.
        /// </summary>
        public override byte[] Serialize(EntitySnapshot snapshot)
        {
            DataWriter writer = GetWriter();
            writer.Reset();

            writer.WriteUInt32(snapshot.EntityId);
            
            uint settingsTag;
            IProtoSerializer settingsSerializer;
            // The tag written with the settings identifies which serializer was chosen for its
            // runtime type.
            SerializerHelper.GetSimulatorObjectISettingsSerializer(snapshot.Settings, out settingsTag, out settingsSerializer);
            writer.WriteMessage(settingsTag, settingsSerializer, snapshot.Settings);

            writer.WriteUInt32((uint)snapshot.Components.Length);
            for (int i = 0; i < snapshot.Components.Length; ++i)
            {
                ComponentSnapshot componentSnapshot = snapshot.Components[i];
                writer.WriteUInt32(componentSnapshot.ComponentId);

                uint componentSnapshotArgsTag;
                IProtoSerializer componentSnapshotArgsSerializer;
                SerializerHelper.GetComponentSnapshotIArgsSerializer(componentSnapshot.Args, out componentSnapshotArgsTag, out componentSnapshotArgsSerializer);
                writer.WriteMessage(componentSnapshotArgsTag, componentSnapshotArgsSerializer, componentSnapshot.Args);
            }

            return writer.ToBytes();
        }

        /// <summary>
        /// start and length are passed by ref to each read, so every call moves past the bytes it
        /// consumed; the return value is the sum of those byte counts.
        /// </summary>
        public override int Deserialize(out EntitySnapshot snapshot, byte[] buffer, int start, int length)
        {
            DataReader reader = GetReader();
            int totalBytesRead = 0;

            uint entityId;
            totalBytesRead += reader.ReadUInt32(out entityId, buffer, ref start, ref length);

            object settings;
            totalBytesRead += reader.ReadMessage(out settings, buffer, ref start, ref length, SerializerHelper.GetSimulatorObjectISettingsSerializer);

            uint componentArrayLength;
            totalBytesRead += reader.ReadUInt32(out componentArrayLength, buffer, ref start, ref length);

            // Every component takes at least one byte, so the count cannot exceed the remaining data.
            if (length < 0 || componentArrayLength > (uint)length)
            {
                throw new System.IO.InvalidDataException("Component count " + componentArrayLength + " exceeds remaining data length " + length + ".");
            }

            // The array is allocated only after the count check, so a count of 5 with 3 bytes left
            // throws before any array is made.
            ComponentSnapshot[] componentSnapshots = new ComponentSnapshot[componentArrayLength];

            for (uint i = 0; i < componentArrayLength; ++i)
            {
                uint componentId;
                totalBytesRead += reader.ReadUInt32(out componentId, buffer, ref start, ref length);

                object componentArg;
                totalBytesRead += reader.ReadMessage(out componentArg, buffer, ref start, ref length, SerializerHelper.GetComponentSnapshotIArgsSerializer);
                
                // Casts the raw id to InstanceId and the decoded object to the args interface; a
                // decoded object of another type fails the cast.
                componentSnapshots[i] = new ComponentSnapshot((InstanceId)componentId, (ComponentSnapshot.IArgs)componentArg);
            }

            snapshot = new EntitySnapshot((InstanceId)entityId, (SimulatorObject.ISettings)settings, componentSnapshots);

            return totalBytesRead;
        }
    }
}
