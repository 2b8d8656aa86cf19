/*
 * Configuration for CheeseSpawner, read from XML attributes and protobuf. Validate rejects a zero
 * cap or duration and a factor or radius that is not above zero.
 */
using System.Xml.Serialization;

using ProtoSharp;

using Brivabex.Protocol.Utils;
using UserValidationExtensions = Brivabex.Protocol.Utils.ValidationExtensions;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class CheeseSpawnerTemplate : SceneElementTemplate
    {
        [XmlAttribute, ProtoField(1)]
        public uint MaxCheeses = 3;

        /// <summary>
        /// Both durations are added directly to Simulator.Time, so they use its units.
        /// </summary>
        [XmlAttribute, ProtoField(2)]
        public uint AutoSpawnDuration = 30000;

        [XmlAttribute, ProtoField(3)]
        public uint ManualSpawnDuration = 10000;

        /// <summary>
        /// Each worker past the first adds this much to the speed factor; with 1, two workers
        /// finish twice as fast as one.
        /// </summary>
        [XmlAttribute, ProtoField(4)]
        public float ManualSpawnAccelerationFactor = 1;

        [XmlAttribute, ProtoField(5)]
        public float ManualSpawnRadius = 1.2f;

        [XmlAttribute, ProtoField(6)]
        public bool EnableManualSpawn = false;

        public override void Validate()
        {
            base.Validate();
            UserValidationExtensions.ValidateNotZero(MaxCheeses, "场景中最多奶酪数量");
            UserValidationExtensions.ValidateNotZero(AutoSpawnDuration, "自动生产时间");
            UserValidationExtensions.ValidateNotZero(ManualSpawnDuration, "人工生产时间");
            UserValidationExtensions.ValidateGreaterThanZero(ManualSpawnAccelerationFactor, "人工生产的加速因素");
            UserValidationExtensions.ValidateGreaterThanZero(ManualSpawnRadius, "人工生产半径");
        }
    }
}
