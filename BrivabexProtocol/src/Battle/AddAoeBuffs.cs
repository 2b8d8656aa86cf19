/*
 * Gives a buff to characters around the caster when the skill starts, then reports which ones got
 * it. On the server, OnSkillStarted queries characters in a circle around the caster and adds a
 * buff to each one whose BuffManager accepts it. It collects those characters' ids into one
 * AoeBuffsAddedEvent, applies that event and starts cooldown. OnEventApplied, while the skill is
 * idle, turns the ids back into characters and raises OnAoeBuffsAdded; every other case goes to
 * the base class.
 */
using System.Collections.Generic;
using System.Linq;

namespace Brivabex.Protocol.Battle
{
    public class AddAoeBuffs : Skill
    {
        private AddAoeBuffsTemplate m_template;


        public delegate void AoeBuffsAddedEventHandler(AddAoeBuffs sender, IEnumerable<Character> targets);
        public event AoeBuffsAddedEventHandler OnAoeBuffsAdded;


        protected override void OnInitialize()
        {
            base.OnInitialize();

            m_template = (AddAoeBuffsTemplate)SkillTemplate;
        }


        protected override void OnSkillStarted(UseSkillCommand command)
        {
            if (IsServer)
            {
                var targets = QueryTargets();
                var addedEvent = new AoeBuffsAddedEvent();

                foreach (var target in targets)
                {
                    // Targets whose BuffManager refuses a buff are skipped, and their ids stay out
                    // of the event's target list.
                    if (target.BuffManager.CanAddBuff())
                    {
                        // The buff is sourced from this skill's id and ends BuffDuration after the
                        // current simulator time.
                        var buffAddedEvent = target.BuffManager.CreateBuffAddedEvent(m_template.BuffTemplateId, Id.Value, Simulator.Time + m_template.BuffDuration);
                        target.BuffManager.ApplyEvent(buffAddedEvent);

                        addedEvent.Targets.Add(target.Id);
                    }
                }

                // Applied once per cast, even when no target accepted the buff.
                ApplyEvent(addedEvent);
                ApplyCooldownStartedEvent();
            }
        }


        protected override void OnEventApplied(Event.IArgs args)
        {
            // The event is handled only while idle; in any other state, or for any other event,
            // control falls through to the base class.
            if (State is SkillIdleSnapshot
                && args is AoeBuffsAddedEvent)
            {
                var typedArgs = (AoeBuffsAddedEvent)args;

                if (OnAoeBuffsAdded != null)
                    OnAoeBuffsAdded(this, typedArgs.Targets != null ? typedArgs.Targets.Select(id => Scene.FindEntity<Character>(id)) : Enumerable.Empty<Character>());

                return;
            }

            base.OnEventApplied(args);
        }


        internal IEnumerable<Character> QueryTargets()
        {
            // The circle is centred on the caster's transform position with the template radius,
            // and QueryTargetType filters characters relative to the caster.
            return Scene.QueryCharactersInCircle(Character, m_template.QueryTargetType, Transform.Position, m_template.QueryRadius);
        }
    }
}
