/*
 * Serialized state of a CheeseSpawner: the pending auto and manual spawn times, each absent when
 * no spawn is scheduled, and the entity ids of mice working on a manual spawn.
 */
using System.Collections.Generic;

using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class CheeseSpawnerSnapshot : ComponentSnapshot.IArgs
    {
        [ProtoMessage]
        public class SpawnRequest
        {
            [ProtoField(1)]
            public uint SpawnTime;
        }

        [ProtoField(1, Rule = ProtoFieldRule.Optional)]
        public SpawnRequest AutoSpawnRequest;

        [ProtoField(2, Rule = ProtoFieldRule.Optional)]
        public SpawnRequest ManualSpawnRequest;

        [ProtoField(3, Rule = ProtoFieldRule.Optional)]
        public List<uint> ManualSpawnWorkers = new List<uint>();
    }
}
