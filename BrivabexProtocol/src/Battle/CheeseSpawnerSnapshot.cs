/*
 * Declares the spawn request nested in the cheese spawner snapshot, a serialized message holding
 * one required spawn time as an unsigned 32-bit value with compressable encoding.
 */
using System;
using ProtoSharp;
using Brivabex.Protocol.Battle;

namespace Brivabex.Protocol.Battle
{
    public partial class CheeseSpawnerSnapshot
    {
        [AutoSerialize]
        [InformationalHash(typeof(CheeseSpawnerSnapshot))]
        public class SpawnRequest
        {
            /// <summary>
            /// 本次出现时间
            /// </summary>
            [Required, FieldTag(1), FieldEncoding(ProtoFieldEncoding.Compressable)]
            public UInt32 SpawnTime { get; set; }
        }
    }
}
