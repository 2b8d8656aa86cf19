/*
 * Defines the ProtoSharp messages for the cheese eater: a base snapshot that carries the
 * CanEatCheese property, not-eating and eating variants, and started, aborted and completed
 * events.
 */
namespace Brivabex.Protocol.Battle {

    using ProtoSharp;

    [ProtoMessage]
    public class CheeseEaterSnapshot : ComponentSnapshot.IArgs {
        [ProtoField(1)]
        public ChangableBooleanProperty CanEatCheese;
    }

    [ProtoMessage]
    public class NotEatingCheeseSnapshot : CheeseEaterSnapshot { }

    [ProtoMessage]
    public class EatingCheeseSnapshot : CheeseEaterSnapshot {
        /// <summary>
        /// Compared against entity Id.Value to find the cheese.
        /// </summary>
        [ProtoField(1)]
        public uint CheeseEntityId;
        [ProtoField(2)]
        public uint EatCompletionTime;
    }

    [ProtoMessage]
    public class CheeseEatingStartedEvent : Event.IArgs {
        [ProtoField(1)]
        public uint CheeseEaterEntityId;
        [ProtoField(2)]
        public uint CheeseEntityId;
        /// <summary>
        /// Computed on the server when eating starts and copied into EatingCheeseSnapshot.
        /// </summary>
        [ProtoField(3)]
        public uint EatCompletionTime;
    }

    [ProtoMessage]
    public class CheeseEatingAbortedEvent : Event.IArgs { }

    [ProtoMessage]
    public class CheeseEatingCompletedEvent : Event.IArgs { }
}
