/*
 * Serializable event data naming the cheese entity being dropped and the direction of the drop.
 */
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle
{
    [ProtoSharp.ProtoMessage]
    public class DropCheeseStartedEvent : Event.IArgs
    {
        [ProtoSharp.ProtoField(1)]
        public uint CheeseEntityId;

        [ProtoSharp.ProtoField(2)]
        public Vector2D Direction;
    }
}
