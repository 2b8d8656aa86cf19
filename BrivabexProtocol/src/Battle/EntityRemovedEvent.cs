/*
 * Event arguments carrying only the id of one entity, serialized by ProtoSharp.
 */
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class EntityRemovedEvent : Event.IArgs
    {
        [ProtoField(1)]
        public uint EntityId;
    }
}
