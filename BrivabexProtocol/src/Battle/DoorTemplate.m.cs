/*
 * Configuration for a door: direction, open and lock durations, maximum trigger angle and trigger
 * size, read from XML attributes and protobuf.
 */
using System.Xml.Serialization;

using ProtoSharp;

using Brivabex.Protocol.Utils;
using UserValidationExtensions = Brivabex.Protocol.Utils.ValidationExtensions;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class DoorTemplate : SceneElementTemplate
    {
        [XmlAttribute, ProtoField(1)]
        public Door.Direction Direction;

        [XmlAttribute, ProtoField(3)]
        public uint OpenDuration = 1000;

        [XmlAttribute, ProtoField(4)]
        public uint LockDuration = 1000;

        [XmlAttribute, ProtoField(5)]
        public uint MaxTriggerAngle = 60;

        [XmlAttribute, ProtoField(6)]
        public float TriggerSize = 0.3f;

        /// <summary>
        /// On top of the base checks, Direction must be a defined Door.Direction value, both
        /// durations and the angle must be nonzero, and the trigger size must be above zero.
        /// </summary>
        public override void Validate()
        {
            base.Validate();
            UserValidationExtensions.ValidateIsDefined(Direction, "方向");
            UserValidationExtensions.ValidateNotZero(OpenDuration, "开门时间");
            UserValidationExtensions.ValidateNotZero(LockDuration, "开门后的闭锁时间");
            UserValidationExtensions.ValidateNotZero(MaxTriggerAngle, "最大触发的角度");
            UserValidationExtensions.ValidateGreaterThanZero(TriggerSize, "触发器大小");
        }
    }
}
