/*
 * Configuration for a push skill, read from XML attributes and serialized as a protobuf message,
 * with a default for each field. Validate, after the base checks, requires a non-empty buff id, a
 * positive push distance, and a query radius and angle of at least zero. The prepare and
 * completion durations, the push angles and the target type are not checked by Validate.
 */
using Brivabex.Protocol.Skills;
using Brivabex.Protocol.Utils;

namespace Brivabex.Protocol.Battle
{
    [ProtoSharp.ProtoMessage]
    public class PushTemplate : SkillTemplate
    {
        [ProtoSharp.ProtoField(1), System.Xml.Serialization.XmlAttribute]
        public string PushBuffTemplate = "Knockback";

        [ProtoSharp.ProtoField(2), System.Xml.Serialization.XmlAttribute]
        public float PushDistance = 4;

        [ProtoSharp.ProtoField(3), System.Xml.Serialization.XmlAttribute]
        public uint PrepareDuration = 0;

        [ProtoSharp.ProtoField(4), System.Xml.Serialization.XmlAttribute]
        public uint CompletionDuration = 500;

        [ProtoSharp.ProtoField(5), System.Xml.Serialization.XmlAttribute]
        public float PushMinAngle = -15;

        [ProtoSharp.ProtoField(6), System.Xml.Serialization.XmlAttribute]
        public float PushMaxAngle = 15;


        /// <summary>
        /// Selects which characters the query returns, relative to the caster; the default is
        /// enemies.
        /// </summary>
        [ProtoSharp.ProtoField(7), System.Xml.Serialization.XmlAttribute]
        public TargetType QueryTargetType = TargetType.Enemies;

        /// <summary>
        /// 搜索弧的半径
        /// </summary>
        [ProtoSharp.ProtoField(8), System.Xml.Serialization.XmlAttribute]
        public float QueryRadius = 2;

        /// <summary>
        /// 搜索弧的角度，与半径制定
        /// </summary>
        [ProtoSharp.ProtoField(9), System.Xml.Serialization.XmlAttribute]
        public float MaxQueryAngle = 180;


        public override void Validate()
        {
            base.Validate();

            PushBuffTemplate.ValidateNotEmpty("推手 Buff ID");
            PushDistance.ValidateGreaterThanZero("推手 推得距离");
            QueryRadius.ValidateGreaterThanOrEqualToZero("查询距离");
            MaxQueryAngle.ValidateGreaterThanOrEqualToZero("查询角度");
        }
    }
}
