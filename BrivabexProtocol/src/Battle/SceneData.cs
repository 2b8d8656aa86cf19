/*
 * Holds the scene-loaded event payload and the per-entity record of its nodes in the scene's tick
 * lists.
 */
using System.Collections.Generic;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class SceneLoadedEvent : Event.IArgs
    {
    }

    internal class SceneTickContext
    {
        public LinkedListNode<Entity> UpdateNode;
        public LinkedListNode<Entity> LateUpdateNode;
    }
}
