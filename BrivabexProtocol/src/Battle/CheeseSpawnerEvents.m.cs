/*
 * These events carry every CheeseSpawner state change. OnEventApplied copies their worker ids and
 * spawn requests into CheeseSpawnerSnapshot, and the two spawned events clear the matching
 * request.
 */
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class CheeseAutoSpawnedEvent : Event.IArgs
    {
    }

    [ProtoMessage]
    public class CheeseAutoSpawnRequestCreatedEvent : Event.IArgs
    {
        [ProtoField(1)]
        public CheeseSpawnerSnapshot.SpawnRequest Request;
    }

    [ProtoMessage]
    public class CheeseManualSpawnWorkerAddedEvent : Event.IArgs
    {
        [ProtoField(1)]
        public uint WorkerEntityId;

        [ProtoField(2)]
        public CheeseSpawnerSnapshot.SpawnRequest Request;
    }

    [ProtoMessage]
    public class CheeseManualSpawnWorkerRemovedEvent : Event.IArgs
    {
        [ProtoField(1)]
        public uint WorkerEntityId;

        /// <summary>
        /// Optional because it is null when the last worker leaves.
        /// </summary>
        [ProtoField(2, Rule = ProtoFieldRule.Optional)]
        public CheeseSpawnerSnapshot.SpawnRequest Request;
    }

    [ProtoMessage]
    public class CheeseManualSpawnedEvent : Event.IArgs
    {
    }
}
