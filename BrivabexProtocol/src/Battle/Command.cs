/*
 * Represents one command sent to a single component. It carries the target component's numeric id,
 * a sequence number and an opaque argument payload. It can be built from a live Component, which
 * also sets Receiver, or from a bare id, which leaves Receiver unset. EntityId is derived from
 * ComponentId whenever it is read.
 */
using System;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    public sealed partial class Command
    {
        public interface IArgs
        {
        }

        public uint ComponentId { get; private set; }
        public uint Sequence { get; private set; }
        public IArgs Args { get; private set; }

        public Command(Component receiver, uint sequence, IArgs args)
        {
            Receiver = receiver ?? throw new ArgumentNullException("receiver");
            ComponentId = receiver.Id.Value;
            Sequence = sequence;
            Args = args ?? throw new ArgumentNullException("args");
        }

        /// <summary>
        /// Receiver stays null here; only internal code can attach it later, so code reading
        /// Receiver must allow for null on commands built this way.
        /// </summary>
        public Command(uint componentId, uint sequence, IArgs args)
        {
            ComponentId = componentId;
            Sequence = sequence;
            Args = args ?? throw new ArgumentNullException("args");
        }

        public override string ToString()
        {
            // With args of type MoveArgs and sequence 7 this yields "MoveArgs-7".
            return Args != null ? $"{Args.GetType().Name}-{Sequence}" : $"{GetType().Name}-{Sequence}";
        }

        public Component Receiver { get; internal set; }
        internal UInt64 UserId { get; set; }
        /// <summary>
        /// Recomputed on each read: ComponentId is cast to InstanceId and its parent id is taken.
        /// </summary>
        internal uint EntityId => Brivabex.Protocol.Battle.InstanceId.GetParentInstanceId((InstanceId)ComponentId);
    }
}
