/*
 * Defines a skill template that applies a buff to targets found within a radius, plus the event
 * listing the affected target ids. Each field is both a protobuf field and an XML attribute, so
 * one object can come from XML and also be sent as a message.
 */
using System.Xml.Serialization;
using Brivabex.Protocol.Utils;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class AddAoeBuffsTemplate : Skills.SkillTemplate
    {
        [ProtoField(1), XmlAttribute]
        public TargetType QueryTargetType = TargetType.Enemies;
        [ProtoField(2), XmlAttribute]
        public float QueryRadius = 4.0f;
        [ProtoField(3), XmlAttribute]
        public string BuffTemplateId;
        [ProtoField(4), XmlAttribute]
        public uint BuffDuration;

        /// <summary>
        /// Runs the base checks first, then requires a defined target type, a positive radius, a
        /// non-empty buff id and a nonzero duration.
        /// </summary>
        public override void Validate()
        {
            base.Validate();
            QueryTargetType.ValidateIsDefined("目标类型");
            QueryRadius.ValidateGreaterThanZero("查询半径");
            BuffTemplateId.ValidateNotEmpty("Buff ID");
            BuffDuration.ValidateNotZero("Buff 持续时间（毫秒）");
        }
    }

    [ProtoMessage]
    public class AoeBuffsAddedEvent : Event.IArgs
    {
        /// <summary>
        /// Initialized so that an event with no targets carries an empty list instead of null.
        /// </summary>
        [ProtoField(1)] public System.Collections.Generic.List<uint> Targets = new System.Collections.Generic.List<uint>();
    }
}
