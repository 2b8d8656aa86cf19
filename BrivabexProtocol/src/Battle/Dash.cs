/*
 * Defines the configurable Dash skill, a timed acceleration boost followed by a penalty buff. On
 * the server, starting the skill enters releasing for DashDuration, adds the dash buff and
 * switches motion to momentum mode with a percent acceleration modifier keyed by the skill id.
 * OnUpdate waits for the releasing stop time to pass, runs OnSkillStopped and then starts
 * cooldown. OnSkillStopped removes the dash buff, cancels the momentum mode under the same
 * modifier id and adds the penalty buff. An abort runs the same stop steps after the base abort
 * handling.
 */
using Brivabex.Protocol.Skills;
using Brivabex.Protocol.Utils;

namespace Brivabex.Protocol.Battle
{
    [ProtoSharp.ProtoMessage]
    public class DashTemplate : SkillTemplate
    {
        [ProtoSharp.ProtoField(1), System.Xml.Serialization.XmlAttribute]
        public uint DashDuration = 1000;

        [ProtoSharp.ProtoField(2), System.Xml.Serialization.XmlAttribute]
        public float DashAccelerationPercentOffset = 1.0f;

        [ProtoSharp.ProtoField(3), System.Xml.Serialization.XmlAttribute]
        public string DashBuffTemplateId = "Dash";

        [ProtoSharp.ProtoField(4), System.Xml.Serialization.XmlAttribute]
        public string DashPenaltyBuffTemplateId = "DashPenalty";

        [ProtoSharp.ProtoField(5), System.Xml.Serialization.XmlAttribute]
        public uint DashPenaltyBuffDuration = 2000;


        public override void Validate()
        {
            base.Validate();

            DashDuration.ValidateNotZero("加速时间");
            DashAccelerationPercentOffset.ValidateGreaterThanZero("加速度提升百分比");
            DashBuffTemplateId.ValidateNotEmpty("加速 Buff ID");
            DashPenaltyBuffTemplateId.ValidateNotEmpty("加速惩罚 Buff ID");
            DashPenaltyBuffDuration.ValidateNotZero("加速惩罚 Buff 时长（毫秒）");
        }
    }


    public class Dash : Skill
    {
        protected override void OnSkillStarted(UseSkillCommand command)
        {
            if (IsServer)
            {
                // The same DashDuration sets both the releasing stop time and the buff's end time,
                // so the two end together.
                ApplySkillReleasingStartedEvent(TheTemplate.DashDuration);

                var buffAddedEvent = BuffManager.CreateBuffAddedEvent(TheTemplate.DashBuffTemplateId, Id.Value, Simulator.Time + TheTemplate.DashDuration);
                BuffManager.ApplyEvent(buffAddedEvent);

                // The modifier is keyed by the skill id so that OnSkillStopped can cancel exactly
                // this change.
                Motion.ApplyEvent(new ChangedToMomentumMotionModeEvent
                {
                    ModifierId = Id.Value,
                    AccelerationModifierType = ChangableFloatProperty.ModifierType.PercentOffset,
                    AccelerationModifierValue = TheTemplate.DashAccelerationPercentOffset
                });
            }
        }


        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (IsServer)
            {
                if (State is SkillReleasingSnapshot)
                {
                    var typedState = (SkillReleasingSnapshot)State;

                    // The comparison is strict, so the stop runs on the first update after the
                    // stop time rather than at it.
                    if (Simulator.Time > typedState.StopTime)
                    {
                        OnSkillStopped();
                        ApplyCooldownStartedEvent();
                    }
                }
            }
        }


        protected override void OnSkillAborted()
        {
            base.OnSkillAborted();

            OnSkillStopped();
        }


        /// <summary>
        /// Shared by the normal end in OnUpdate and by OnSkillAborted.
        /// </summary>
        private void OnSkillStopped()
        {
            // The buff is found by template id with this skill as source. If no such buff is
            // found, removal is skipped, but the motion cancel and the penalty still run.
            Buff buff = BuffManager.FindBuffBySource(TheTemplate.DashBuffTemplateId, Id);

            if (buff != null)
            {
                var args = BuffManager.CreateBuffRemovedEvent(TheTemplate.DashBuffTemplateId, buff.InstanceId);
                BuffManager.ApplyEvent(args);
            }

            Motion.ApplyEvent(new CancelChangedToMomentumMotionModeEvent
            {
                ModifierId = Id.Value
            });

            {
                // The penalty is added on every stop, aborts included, and lasts
                // DashPenaltyBuffDuration from now.
                var buffAddedEvent = BuffManager.CreateBuffAddedEvent(TheTemplate.DashPenaltyBuffTemplateId, Id.Value, Simulator.Time + TheTemplate.DashPenaltyBuffDuration);
                BuffManager.ApplyEvent(buffAddedEvent);
            }
        }


        public override bool CanUseSkill()
        {
            // A dash is also allowed while driving a vehicle, even when Motion says the character
            // cannot move.
            return base.CanUseSkill() && (Motion.CanMove() || VehicleDriver.IsDriving);
        }


        private DashTemplate TheTemplate
        {
            get { return (DashTemplate)SkillTemplate; }
        }
    }
}
