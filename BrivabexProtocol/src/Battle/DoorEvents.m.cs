/*
 * Events for door state changes; opened and locked each carry a StopTime.
 */
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class DoorOpenedEvent : Event.IArgs
    {
        [ProtoField(1)]
        public uint StopTime;
    }

    [ProtoMessage]
    public class DoorLockedEvent : Event.IArgs
    {
        [ProtoField(1)]
        public uint StopTime;
    }

    [ProtoMessage]
    public class DoorUnlockedEvent : Event.IArgs
    {
    }
}
