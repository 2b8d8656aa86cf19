/*
 * One snapshot form per door state: closed, open and locked, with the last two carrying a
 * StopTime.
 */
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class DoorClosedSnapshot : ComponentSnapshot.IArgs
    {
    }

    [ProtoMessage]
    public class DoorOpenSnapshot : ComponentSnapshot.IArgs
    {
        [ProtoField(1)]
        public uint StopTime;
    }

    [ProtoMessage]
    public class DoorLockedSnapshot : ComponentSnapshot.IArgs
    {
        [ProtoField(1)]
        public uint StopTime;
    }
}
