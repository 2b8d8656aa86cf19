/*
 * Serializable event data for a push start: a target entity id marked Optional, so it may be left
 * unset, and a push direction.
 */
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle
{
    [ProtoSharp.ProtoMessage]
    public class PushStartedEvent : Event.IArgs
    {
        [ProtoSharp.ProtoField(1, Rule = ProtoSharp.ProtoFieldRule.Optional)]
        public uint? TargetEntityId;

        [ProtoSharp.ProtoField(2)]
        public Vector2D Direction;
    }
}
