/*
 * Implements a skill that grants the caster a perceive buff and reports whether that buff is
 * active. On the server, starting the skill adds the buff, sourced from this skill, for
 * PerceiveBuffDuration and starts cooldown in the same call. CanPerceiveEnemy looks for that buff
 * by template and source, and PerceiveRadius passes through the template value.
 */
using Brivabex.Protocol.Skills;
using Brivabex.Protocol.Utils;

namespace Brivabex.Protocol.Battle
{
    [ProtoSharp.ProtoMessage]
    public class PerceiveEnemiesTemplate : SkillTemplate
    {
        [ProtoSharp.ProtoField(1), System.Xml.Serialization.XmlAttribute]
        public string PerceiveBuffTemplateId = "PerceiveEnemies";

        [ProtoSharp.ProtoField(2), System.Xml.Serialization.XmlAttribute]
        public uint PerceiveBuffDuration = 10000;

        [ProtoSharp.ProtoField(3), System.Xml.Serialization.XmlAttribute]
        public float PerceiveRadius = 30;


        public override void Validate()
        {
            base.Validate();

            // Only the duration is validated; the buff id and radius accept any value.
            PerceiveBuffDuration.ValidateNotZero("找老鼠持续时间（毫秒）");
        }
    }


    [ProtoSharp.ProtoMessage]
    public class PerceivingEnemiesSnapshot : SkillReleasingSnapshot
    {
    }


    public sealed class PerceiveEnemies : Skill
    {
        protected override void OnSkillStarted(UseSkillCommand command)
        {
            if (IsServer)
            {
                var buffAddedEvent = BuffManager.CreateBuffAddedEvent(TheTemplate.PerceiveBuffTemplateId, Id, Simulator.Time + TheTemplate.PerceiveBuffDuration);
                BuffManager.ApplyEvent(buffAddedEvent);

                ApplyCooldownStartedEvent();
            }
        }


        private PerceiveEnemiesTemplate TheTemplate
        {
            get { return (PerceiveEnemiesTemplate)SkillTemplate; }
        }


        public float PerceiveRadius
        {
            get { return TheTemplate.PerceiveRadius; }
        }


        public bool CanPerceiveEnemy()
        {
            // True only while a buff of this template sourced from this skill exists; the same
            // buff from another source does not count.
            return BuffManager.FindBuffBySource(TheTemplate.PerceiveBuffTemplateId, Id) != null;
        }
    }
}
