/*
 * Keeps a character's SP between 0 and MaxSP, along with two modifiable permissions, and decides
 * whether a skill may be used. On the server, when the character enters or stays in contact with
 * an SP potion that isn't destroyed and the character may drink, it applies an SPPotionDrunkEvent
 * and then removes the potion entity from the scene. On the client, first contact only raises the
 * potion's drinking-started hook. Applying events changes SP by clamped addition and raises the SP
 * handlers. The collision subscriptions made in OnInitialize are undone in OnDestroy.
 */
using Brivabex.Protocol.Battle.Physics;
using ProtoSharp;
using System;
using System.Linq;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class SkillManagerSnapshot : ComponentSnapshot.IArgs
    {
        [ProtoField(1)]
        public uint SP;
        [ProtoField(2)]
        public uint MaxSP;
        [ProtoField(3)]
        public ChangableBooleanProperty CanDrinkSPPotion;
        [ProtoField(4)]
        public ChangableBooleanProperty CanUseSkill;
    }

    [ProtoMessage]
    public class SPChangedEvent : Event.IArgs
    {
        /// <summary>
        /// The value is signed, so the same event can add SP or take it away.
        /// </summary>
        [ProtoField(1)]
        public int SPChanged;
    }

    [ProtoMessage]
    public class SPPotionDrunkEvent : SPChangedEvent
    {
        [ProtoField(1)]
        public uint PotionEntityId;
    }

    [ProtoMessage]
    public class CanDrinkSPPotionChangedEvent : ChangableBooleanPropertyChangedEvent
    {
    }

    [ProtoMessage]
    public class CanDrinkSPPotionCancelChangedEvent : ChangableBooleanPropertyChangedEvent
    {
    }

    [ProtoMessage]
    public class CanUseSkillChangedEvent : ChangableBooleanPropertyChangedEvent
    {
    }

    [ProtoMessage]
    public class CanUseSkillCancelChangedEvent : ChangableBooleanPropertyCancelChangedEvent
    {
    }

    public sealed class SkillManager : CharacterComponent
    {
        public delegate void SPChangedEventHandler(SkillManager sender, int spChanged);
        public event SPChangedEventHandler OnSPChanged;

        public delegate void SPPotionDrunkEventHandler(SkillManager sender, SPPotion potion);
        public event SPPotionDrunkEventHandler OnSPPotionDrunk;

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // SP starts empty and MaxSP is copied from the character template.
            State = new SkillManagerSnapshot()
            {
                SP = 0,
                MaxSP = CharacterTemplate.MaxSP,
                CanDrinkSPPotion = new ChangableBooleanProperty()
                {
                    BaseValue = true
                },
                CanUseSkill = new ChangableBooleanProperty()
                {
                    BaseValue = true
                }
            };

            // The client listens only for first contact. The server also listens for continued
            // contact, so a character standing on a potion while unable to drink, for example at
            // full SP, drinks it once it becomes able.
            if (IsClient)
                Collider.OnCollisionEnter += Client_OnCollisionEnter;
            if (IsServer)
            {
                Collider.OnCollisionEnter += Server_OnCollisionEnterOrStay;
                Collider.OnCollisionStay += Server_OnCollisionEnterOrStay;
            }
        }

        protected override void OnDestroy()
        {
            if (IsClient)
                Collider.OnCollisionEnter -= Client_OnCollisionEnter;
            if (IsServer)
            {
                Collider.OnCollisionEnter -= Server_OnCollisionEnterOrStay;
                Collider.OnCollisionStay -= Server_OnCollisionEnterOrStay;
            }

            base.OnDestroy();
        }

        void Client_OnCollisionEnter(Collider other)
        {
            // ignoreSPFull is true here, so the client's drinking feedback starts even when SP is
            // already full.
            if (IsClient && CanDrinkSPPotion(ignoreSPFull: true) && other.Entity is Item item && item.Role is SPPotion potion && !potion.IsDestroyed)
            {
                potion.OnDrinkingStarted?.Invoke(potion, this);
            }
        }

        void Server_OnCollisionEnterOrStay(Collider other)
        {
            if (IsServer && CanDrinkSPPotion() && other.Entity is Item item && item.Role is SPPotion potion && !potion.IsDestroyed)
            {
                var spChanged = (int)potion.SP;
                // The drunk event is applied before the removal event because its handler looks
                // the potion up in Scene.SPPotions with First, which throws when there is no
                // match.
                ApplyEvent(new SPPotionDrunkEvent()
                {
                    PotionEntityId = potion.Entity.Id.Value,
                    SPChanged = spChanged
                });
                Scene.ApplyEvent(new EntityRemovedEvent()
                {
                    EntityId = potion.Entity.Id.Value
                });
            }
        }

        protected override void OnEventApplied(Event.IArgs args)
        {
            base.OnEventApplied(args);

            switch (args)
            {
                // This case must stay ahead of the SPChangedEvent case because SPPotionDrunkEvent
                // derives from it and would otherwise be caught there.
                case SPPotionDrunkEvent spPotionDrunkEvent:
                    // The sum is clamped to 0..MaxSP. For example, SP 80 plus 50 with MaxSP 100
                    // gives 100, and SP 10 minus 30 gives 0. OnSPChanged still receives the
                    // requested change (50), not the amount actually added (20).
                    TheState.SP = (uint)MathUtils.Clamp(TheState.SP + spPotionDrunkEvent.SPChanged, 0, TheState.MaxSP);
                    OnSPChanged?.Invoke(this, spPotionDrunkEvent.SPChanged);

                    var potion = Scene.SPPotions.First(p => p.Entity.Id == spPotionDrunkEvent.PotionEntityId);
                    potion.OnDrinkingCompleted?.Invoke(potion, this);
                    OnSPPotionDrunk?.Invoke(this, potion);
                    break;

                case SPChangedEvent spChangedEvent:
                    TheState.SP = (uint)MathUtils.Clamp(TheState.SP + spChangedEvent.SPChanged, 0, TheState.MaxSP);
                    OnSPChanged?.Invoke(this, spChangedEvent.SPChanged);
                    break;

                case CanUseSkillChangedEvent canUseSkillsChangedEvent:
                    TheState.CanUseSkill.AddModifier(canUseSkillsChangedEvent.ModifierId, canUseSkillsChangedEvent.ModifierValue);
                    break;

                case CanUseSkillCancelChangedEvent canUseSkillsCancelChangedEvent:
                    TheState.CanUseSkill.RemoveModifier(canUseSkillsCancelChangedEvent.ModifierId);
                    break;

                case CanDrinkSPPotionChangedEvent canDrinkSPPotionChangedEvent:
                    TheState.CanDrinkSPPotion.AddModifier(canDrinkSPPotionChangedEvent.ModifierId, canDrinkSPPotionChangedEvent.ModifierValue);
                    break;

                case CanDrinkSPPotionCancelChangedEvent canDrinkSPPotionCancelChangedEvent:
                    TheState.CanDrinkSPPotion.RemoveModifier(canDrinkSPPotionCancelChangedEvent.ModifierId);
                    break;

                // Any event type not listed above throws.
                default:
                    throw new NotSupportedException(args.ToString());
            }
        }

        public bool CanDrinkSPPotion(bool ignoreSPFull = false)
        {
            // Drinking requires a living character, SP below MaxSP unless ignoreSPFull is set, the
            // ability to move or being in a vehicle, and the modifiers to allow it.
            return !Life.IsDead && (ignoreSPFull || TheState.SP < TheState.MaxSP) && (Motion.CanMove() || VehicleDriver.IsDriving) && TheState.CanDrinkSPPotion.CalculateValue();
        }

        public bool CanUseSkill()
        {
            // Skills require a running game, a living character, no cat attack cooldown (non-cats
            // pass this check), no banana-peel skating and no character or player skill in
            // progress; a null PlayerSkill counts as not in use. Finally, the modifiers must allow
            // it.
            return GameManager.ProcessController.IsGameStarted && !GameManager.ProcessController.IsGameOver && Life.IsAlive
                && !((Role as Cat)?.IsAttackCooldown ?? false) && !BananaPeelSkater.IsSkating && !CharacterSkill.IsBeingUsed && !(PlayerSkill?.IsBeingUsed ?? false) && TheState.CanUseSkill.CalculateValue();
        }

        SkillManagerSnapshot TheState => (SkillManagerSnapshot)State;
        public uint SP => TheState.SP;
        public uint MaxSP => TheState.MaxSP;
    }
}
