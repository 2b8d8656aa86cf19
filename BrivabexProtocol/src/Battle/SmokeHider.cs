/*
 * Tracks whether a character is hiding in smoke with a modifiable boolean whose base value is
 * false. Each IsHidingChangedEvent adds a modifier and each cancel event removes one by its id. On
 * the server, the character's death applies a cancel-all event. Every applied event raises
 * OnHideStart or OnHideEnd with the matching smoke screen, or with null after a cancel-all.
 */
using ProtoSharp;
using System;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class SmokeHiderSnapshot : ComponentSnapshot.IArgs
    {
        [ProtoField(1)]
        public ChangableBooleanProperty IsHiding;
    }

    [ProtoMessage]
    public class IsHidingChangedEvent : ChangableBooleanPropertyChangedEvent
    {
        /// <summary>
        /// The smoke entity id is used only to look up the SmokeScreen passed to the handlers; the
        /// modifier itself is keyed by ModifierId.
        /// </summary>
        [ProtoField(1)]
        public uint SmokeEntityId;
    }

    [ProtoMessage]
    public class IsHidingCancelChangedEvent : ChangableBooleanPropertyCancelChangedEvent
    {
        [ProtoField(2)]
        public uint SmokeEntityId;
    }

    [ProtoMessage]
    public class IsHidingCancelAllChangedEvent : ChangableBooleanPropertyCancelAllChangedEvent
    {
    }

    public sealed class SmokeHider : CharacterComponent
    {
        public delegate void HideEventHandler(SmokeHider sender, SmokeScreen smokeScreen);
        public event HideEventHandler OnHideStart;
        public event HideEventHandler OnHideEnd;

        protected override void OnInitialize()
        {
            base.OnInitialize();

            State = new SmokeHiderSnapshot()
            {
                IsHiding = new ChangableBooleanProperty()
                {
                    BaseValue = false
                }
            };
        }

        protected override void OnStart()
        {
            base.OnStart();

            // Only the server reacts to death, by applying an event, so the hiding state is
            // cleared through the normal event path.
            if(IsServer)
                Life.OnDied += Life_OnDied;
        }

        protected override void OnDestroy()
        {
            if (IsServer)
                Life.OnDied -= Life_OnDied;

            base.OnDestroy();
        }

        void Life_OnDied(LifeManager sender, Character killer, DiedEvent.DeathReason reason)
        {
            ApplyEvent(new IsHidingCancelAllChangedEvent());
        }

        protected override void OnEventApplied(Event.IArgs args)
        {
            base.OnEventApplied(args);

            switch (args)
            {
                case IsHidingChangedEvent isHidingChangedEvent:
                    TheState.IsHiding.AddModifier(isHidingChangedEvent.ModifierId, isHidingChangedEvent.ModifierValue);
                    OnHideStart?.Invoke(this, Scene.FindEntity<Item, SmokeScreen>(isHidingChangedEvent.SmokeEntityId));
                    break;

                case IsHidingCancelChangedEvent isHidingCancelChangedEvent:
                    TheState.IsHiding.RemoveModifier(isHidingCancelChangedEvent.ModifierId);
                    OnHideEnd?.Invoke(this, Scene.FindEntity<Item, SmokeScreen>(isHidingCancelChangedEvent.SmokeEntityId));
                    break;

                case IsHidingCancelAllChangedEvent isHidingCancelAllChangedEvent:
                    TheState.IsHiding.RemoveAllModifiers();
                    // A cancel-all ends hiding in every smoke screen at once, so no single screen
                    // is passed and handlers get null.
                    OnHideEnd?.Invoke(this, null);
                    break;

                default:
                    throw new NotSupportedException(args.ToString());
            }
        }

        SmokeHiderSnapshot TheState => (SmokeHiderSnapshot)State;

        /// <summary>
        /// Evaluated from the current modifiers on every read.
        /// </summary>
        public bool IsHiding => TheState.IsHiding.CalculateValue();
    }
}
