/*
 * Encodes an Event as its instance id, its time and a tagged args message, and rebuilds it on
 * read. The event's kind is not written; the id alone carries it, with 0 standing for a scene
 * event, and on reading InstanceId.HasChildInstanceId separates entity ids from component ids.
 */
using ProtoSharp;
using ProtoSharp.Extensions;

namespace Brivabex.Protocol.Battle
{
    public class EventSerializer
        : ProtoCustomSerializer<Event>
    {
        private DataWriter m_writer = new DataWriter();
        private DataReader m_reader = new DataReader();

        private DataWriter GetWriter() { return m_writer; }
        private DataReader GetReader() { return m_reader; }

        public static readonly EventSerializer Instance = new EventSerializer();

        public override byte[] Serialize(Event message)
        {
            DataWriter writer = GetWriter();
            writer.Reset();

            writer.WriteUInt32(GetEventInstanceId(message));
            writer.WriteUInt32(message.Time);
            uint tag;
            IProtoSerializer argSerializer;
            SerializerHelper.GetEventIArgsSerializer(message.Args, out tag, out argSerializer);
            writer.WriteMessage(tag, argSerializer, message.Args);

            return writer.ToBytes();
        }

        /// <summary>
        /// Scene events map to 0, entity and component events to their own ids; any other Event
        /// subtype throws NotSupportedException.
        /// </summary>
        private static uint GetEventInstanceId(Event message)
        {
            switch(message)
            {
            case SceneEvent se: return 0;
            case EntityEvent ree: return ree.EntityId;
            case ComponentEvent rcee: return rcee.ComponentId;
            default: throw new System.NotSupportedException(message.ToString());
            }
        }

        public override int Deserialize(out Event value, byte[] buffer, int start, int length)
        {
            DataReader reader = GetReader();
            int totalBytesRead = 0;

            uint instanceId;
            totalBytesRead += reader.ReadUInt32(out instanceId, buffer, ref start, ref length);
            uint time;
            totalBytesRead += reader.ReadUInt32(out time, buffer, ref start, ref length);

            object argData;
            totalBytesRead += reader.ReadMessage(out argData, buffer, ref start, ref length, SerializerHelper.GetEventIArgsSerializer);

            // The order of these tests matters: 0 is checked first, so an id of 0 never reaches
            // the HasChildInstanceId test.
            if (0 == instanceId)
            {
                // The first constructor argument is passed as null, since nothing for it is read
                // from the bytes.
                value = new SceneEvent(null, time, (Event.IArgs)argData);
            }
            else if (InstanceId.HasChildInstanceId((InstanceId)instanceId))
            {
                // An id for which HasChildInstanceId is true becomes an entity event; every other
                // nonzero id becomes a component event.
                value = new EntityEvent(instanceId, time, (Event.IArgs)argData);
            }
            else
            {
                value = new ComponentEvent(instanceId, time, (Event.IArgs)argData);
            }

            return totalBytesRead;
        }
    }
}
