/*
 * Implements a skill that spawns an item owned by the caster and makes it follow the caster. On
 * the server, starting the skill enters preparing for PrepareDuration, or spawns at once when that
 * is zero. OnUpdate spawns when preparing ends and starts cooldown on the first update seen in
 * releasing. ApplyLoadItem enters releasing without a stop time and applies an entity-created
 * event at the caster's position and rotation. It then finds the new item and starts its follow
 * motion toward the character.
 */
using Brivabex.Protocol.Skills;
using Brivabex.Protocol.Utils;

namespace Brivabex.Protocol.Battle
{
    [ProtoSharp.ProtoMessage]
    public class LoadItemTemplate : SkillTemplate
    {
        [ProtoSharp.ProtoField(1), System.Xml.Serialization.XmlAttribute]
        public uint PrepareDuration = 0;

        [ProtoSharp.ProtoField(2), System.Xml.Serialization.XmlAttribute]
        public string ItemTemplateId;

        [ProtoSharp.ProtoField(3), System.Xml.Serialization.XmlAttribute]
        public uint ItemExistenceDuration = 3000;


        public override void Validate()
        {
            base.Validate();

            ItemTemplateId.ValidateNotEmpty("道具 ID");
            ItemExistenceDuration.ValidateNotZero("道具存活时间");
        }
    }


    public sealed class LoadItem : Skill
    {
        private LoadItemTemplate m_template;


        protected override void OnInitialize()
        {
            base.OnInitialize();

            m_template = (LoadItemTemplate)SkillTemplate;
        }


        protected override void OnSkillStarted(UseSkillCommand command)
        {
            if (IsServer)
            {
                if (m_template.PrepareDuration != 0)
                    ApplySkillPreparingStartedEvent(m_template.PrepareDuration);
                else
                    ApplyLoadItem();
            }
        }


        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (IsServer)
            {
                if (State is SkillPreparingSnapshot)
                {
                    var typedState = (SkillPreparingSnapshot)State;

                    // Strict comparison, so the spawn happens on the first update after the
                    // preparing stop time.
                    if (Simulator.Time > typedState.StopTime)
                        ApplyLoadItem();
                }
                else if (State is SkillReleasingSnapshot)
                {
                    var typedState = (SkillReleasingSnapshot)State;

                    // Releasing has no timed end, so the next server update in this state starts
                    // cooldown.
                    ApplyCooldownStartedEvent();
                }
            }
        }


        private void ApplyLoadItem()
        {
            // A null duration gives releasing no stop time; OnUpdate ends it.
            ApplySkillReleasingStartedEvent(null);

            var itemCreatedEvent = Scene.CreateEntityCreatedEvent(new ItemSettings
            {
                TemplateId = m_template.ItemTemplateId,
                Position = Transform.Position,
                RotationAngle = Transform.RotationAngle,
                OwnerInstanceId = Character.Id.Value,
                EndTime = Simulator.Time + m_template.ItemExistenceDuration
            });
            Scene.ApplyEvent(itemCreatedEvent);

            // The result is used without a null check, so the entity must exist once the created
            // event has been applied.
            var item = Scene.FindEntity<Item>(itemCreatedEvent.EntityId);
            item.Motion.ApplyItemFollowMotionStartedEvent(Character);
        }


        public LoadItemTemplate Template
        {
            get { return m_template; }
        }
    }
}
