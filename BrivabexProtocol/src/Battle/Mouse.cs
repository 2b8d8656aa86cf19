/*
 * Defines the mouse role's serialized state as two modifiable boolean properties, plus the events
 * that add or remove modifiers on CanBeAttacked. Mouse starts both properties at a base value of
 * true and applies those events to the CanBeAttacked property. Attackability also requires the
 * mouse to be alive.
 */
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class MouseSnapshot : CharacterRoleSnapshot
    {
        [ProtoField(1)]
        public ChangableBooleanProperty CanBeAttacked;
        [ProtoField(2)]
        public ChangableBooleanProperty CanTransportCheese;
    }

    [ProtoMessage]
    public class CanBeAttackChangedEvent : ChangableBooleanPropertyChangedEvent
    {
    }

    /// <summary>
    /// Removes the modifier, by its ModifierId, that an earlier CanBeAttackChangedEvent added.
    /// </summary>
    [ProtoMessage]
    public class CanBeAttackCancelChangedEvent : ChangableBooleanPropertyCancelChangedEvent
    {
    }

    public sealed class Mouse : CharacterRole
    {
        protected override void OnInitialize()
        {
            base.OnInitialize();

            State = new MouseSnapshot()
            {
                CanBeAttacked = new ChangableBooleanProperty()
                {
                    BaseValue = true
                },
                CanTransportCheese = new ChangableBooleanProperty()
                {
                    BaseValue = true
                }
            };
        }

        protected override void OnEventApplied(Event.IArgs args)
        {
            base.OnEventApplied(args);

            // Unlike the other components' handlers, events not matched here are ignored rather
            // than rejected.
            switch (args)
            {
                case CanBeAttackChangedEvent canBeAttackChangedEvent:
                    TheState.CanBeAttacked.AddModifier(canBeAttackChangedEvent.ModifierId, canBeAttackChangedEvent.ModifierValue);
                    break;

                case CanBeAttackCancelChangedEvent canBeAttackCancelChangedEvent:
                    TheState.CanBeAttacked.RemoveModifier(canBeAttackCancelChangedEvent.ModifierId);
                    break;
            }
        }

        public bool CanBeAttacked()
        {
            // A dead mouse can never be attacked, whatever the modifiers say.
            return !Life.IsDead && TheState.CanBeAttacked.CalculateValue();
        }

        MouseSnapshot TheState => (MouseSnapshot)State;
    }
}
