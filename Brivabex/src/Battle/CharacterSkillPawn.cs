/*
 * Turns a character's skill state changes into animations and effects. Initialize looks up the
 * config for the character skill and for the optional player skill, then subscribes to both
 * skills' prepare, release and cooldown events and to events that only some skill types raise.
 * Each handler plays the configured animation and creates effects on the character pawn under the
 * skill's id string; the cooldown handlers later remove them through DestroyEffect with the same
 * key. OnRelease removes the subscriptions, stops the repeating hidable-hint poll and turns hide
 * transparency off. Every handler reads the references cached in Initialize, so Initialize must
 * run before any skill event fires.
 */
using Brivabex.Physics;
using Brivabex.Protocol.Battle;
using DG.Tweening;
using System.Collections;
using System.Linq;
using UnityEngine;
using ICollider = Brivabex.Protocol.Battle.Physics.ICollider;
using Collider = Brivabex.Protocol.Battle.Physics.Collider;
using CollisionLayer = Brivabex.Protocol.Battle.Physics.CollisionLayer;

namespace Brivabex.Battle
{
    public class CharacterSkillPawn : EntityPawn
    {
        /// <summary>
        /// Only an aoe-buff skill whose template id equals this value gets release visuals and buff
        /// lines in OnAoeBuffsAdded; other aoe-buff skills show nothing here.
        /// </summary>
        [SerializeField]
        private string m_inspirationId = "Inspiration";

        private Character m_character;
        private CharacterPawn m_characterPawn;
        private CharacterAnimationPawn m_characterAnimationPawn;
        private AvatarPawn m_avatarPawn;
        private SkillEffectConfig m_characterSkillConfig;
        /// <summary>
        /// Stays null when the character has no PlayerSkill; the player-skill handlers are
        /// subscribed only when one exists, so they never see a null config.
        /// </summary>
        private SkillEffectConfig m_playerSkillConfig;
        /// <summary>
        /// Set when a Flash starts preparing; at cooldown it becomes the start of the line drawn to
        /// wherever the character ended up.
        /// </summary>
        private Vector2 m_flashStartPos;

        public override void Initialize(ScenePawn scenePawn, Entity entity)
        {
            base.Initialize(scenePawn, entity);
            // These casts assume the entity is a Character whose Context is a CharacterPawn; any
            // other type throws InvalidCastException.
            m_character = (Character)entity;
            m_characterPawn = (CharacterPawn)m_character.Context;
            m_characterAnimationPawn = GetComponent<CharacterAnimationPawn>();
            m_avatarPawn = m_characterPawn.AvatarPawn;
            m_characterSkillConfig = scenePawn.GetSkillConfig(m_character.CharacterSkill.SkillTemplate.Id);
            if (m_character.PlayerSkill != null)
            {
                m_playerSkillConfig = scenePawn.GetSkillConfig(m_character.PlayerSkill.SkillTemplate.Id);
            }

            // Only these skill types raise extra events; any other character skill gets just the
            // four lifecycle events below.
            switch (m_character.CharacterSkill)
            {
                case AddAoeBuffs skill:
                    skill.OnAoeBuffsAdded += OnAoeBuffsAdded;
                    break;
                case Push skill:
                    skill.OnPush += OnPush;
                    skill.OnDropCheese += OnDropCheese;
                    break;
                case Tunnel skill:
                    // A tunnel that is already active when this pawn is created gets its second
                    // release effect (index 1) created under the skill id, so the tunnel branch of
                    // the cooldown handler can find it.
                    if (skill.IsTunnel) { m_characterPawn.CreateEffect(m_characterSkillConfig.ReleaseEffects[1], skill.Id.ToString()); }
                    break;
            }
            m_character.CharacterSkill.OnPreparingStarted += CharacterSkill_OnPreparingStarted;
            m_character.CharacterSkill.OnReleasingStarted += CharacterSkill_OnReleasingStarted;
            m_character.CharacterSkill.OnCooldownStarted += CharacterSkill_OnCooldownStarted;
            m_character.CharacterSkill.OnCooldownCompleted += CharacterSkill_OnCooldownCompleted;

            if (m_character.PlayerSkill != null)
            {
                switch (m_character.PlayerSkill)
                {
                    case Hide skill:
                        skill.OnHideNoExposure += OnHideNoExposure;
                        skill.OnHideExposure += OnHideExposure;
                        // The character may already be hidden and unexposed when the pawn is
                        // created, so transparency is applied now instead of waiting for the next
                        // hide event.
                        if (skill.IsHide && !skill.IsExposure) { OnHideNoExposure(null); }
                        break;
                    case Slingshot skill:
                        skill.OnShootStarted += OnShootStarted;
                        break;
                }
                m_character.PlayerSkill.OnPreparingStarted += PlayerSkill_OnPreparingStarted;
                m_character.PlayerSkill.OnReleasingStarted += PlayerSkill_OnReleasingStarted;
                m_character.PlayerSkill.OnCooldownStarted += PlayerSkill_OnCooldownStarted;
                m_character.PlayerSkill.OnCooldownCompleted += PlayerSkill_OnCooldownCompleted;
            }
        }

        protected override void OnRelease()
        {
            // Stops the repeating poll first so StartHidableHints cannot run after the handlers
            // are gone.
            CancelInvoke(nameof(StartHidableHints));
            switch (m_character.CharacterSkill)
            {
                case AddAoeBuffs skill:
                    skill.OnAoeBuffsAdded -= OnAoeBuffsAdded;
                    break;
                case Push skill:
                    skill.OnPush -= OnPush;
                    skill.OnDropCheese -= OnDropCheese;
                    break;
            }
            m_character.CharacterSkill.OnPreparingStarted -= CharacterSkill_OnPreparingStarted;
            m_character.CharacterSkill.OnReleasingStarted -= CharacterSkill_OnReleasingStarted;
            m_character.CharacterSkill.OnCooldownStarted -= CharacterSkill_OnCooldownStarted;
            m_character.CharacterSkill.OnCooldownCompleted -= CharacterSkill_OnCooldownCompleted;

            if (m_character.PlayerSkill != null)
            {
                switch (m_character.PlayerSkill)
                {
                    case Hide skill:
                        skill.OnHideNoExposure -= OnHideNoExposure;
                        skill.OnHideExposure -= OnHideExposure;
                        // Turns transparency off so the character pawn is not left see-through
                        // once this component is released.
                        OnHideExposure(null);
                        break;
                    case Slingshot skill:
                        skill.OnShootStarted -= OnShootStarted;
                        break;
                }
                m_character.PlayerSkill.OnPreparingStarted -= PlayerSkill_OnPreparingStarted;
                m_character.PlayerSkill.OnReleasingStarted -= PlayerSkill_OnReleasingStarted;
                m_character.PlayerSkill.OnCooldownStarted -= PlayerSkill_OnCooldownStarted;
                m_character.PlayerSkill.OnCooldownCompleted -= PlayerSkill_OnCooldownCompleted;
            }
            base.OnRelease();
        }

        private void OnHideExposure(Hide sender)
        {
            m_characterPawn.TransparentControl.On = false;
        }

        private void OnHideNoExposure(Hide sender)
        {
            m_characterPawn.TransparentControl.On = true;
        }

        private void OnAoeBuffsAdded(AddAoeBuffs sender, System.Collections.Generic.IEnumerable<Character> targets)
        {
            if (sender.SkillTemplate.Id == m_inspirationId)
            {
                PlaySkillAnimationAndEffect(m_characterSkillConfig.ReleaseAnimation, m_characterSkillConfig.ReleaseEffects, sender.Id.ToString());
                // SpecialEffects[0] gives the line prefab and the skeleton node on this avatar
                // where each line starts; one line is created per target that has a CharacterPawn
                // and ends at that target's hit transform.
                var config = m_characterSkillConfig.SpecialEffects[0];
                foreach (var character in targets)
                {
                    var pawn = character.Context as CharacterPawn;
                    if (pawn != null)
                    {
                        var buff = CreateEffectPawn(config.Prefab, ScenePawn.transform).GetComponent<InspirationBuffPawn>();
                        buff.InitializeLineRenderer(m_avatarPawn.GetSkeletonTransform(config.SkeletonNodeName), pawn.AvatarPawn.HitTransform);
                    }
                }
            }
        }

        private void OnPush(Push sender, Entity target, Vector2D direction)
        {
            // Stops when the target's Context is not an entity pawn; a null target passes this
            // check but then makes no effect below.
            if (target != null && !(target.Context is EntityPawn)) { return; }

            var config = m_characterSkillConfig.SpecialEffects[0];
            if (target != null)
            {
                var position = sender.Transform.Position.AsUnity();
                // A character is aimed at its avatar hit transform; any other target is cast to
                // ItemPawn, which throws if its Context is some other pawn type.
                var targetPosition = (target is Character) ? ((CharacterPawn)target.Context).AvatarPawn.HitTransform.position : ((ItemPawn)target.Context).transform.position;
                var direct = (Vector2)targetPosition - position;
                // The prefab's left axis is turned toward the target; for example, a target
                // straight above the pusher gives a 90° turn.
                CreateEffectPawn(config.Prefab, targetPosition, Quaternion.FromToRotation(Vector3.left, direct), ScenePawn.transform);
                // Shakes the camera only when the local player's push hits a character and the
                // config sets a positive duration.
                if (config.ShakeDuration > 0 && m_character.IsLocalCharacter && target is Character)
                {
                    ScenePawn.CameraPawn.Shake(config.ShakeDuration, config.ShakeXStrength, config.ShakeYStrength);
                }
            }
        }

        private void OnDropCheese(Push sender, Item item, Vector2D direction)
        {
            var config = m_characterSkillConfig.SpecialEffects[0];
            // Uses the same first special effect as OnPush, placed at its skeleton node and turned
            // toward the push direction.
            CreateEffectPawn(config.Prefab, m_avatarPawn.GetSkeletonTransform(config.SkeletonNodeName).position, Quaternion.FromToRotation(Vector3.left, direction.AsUnity()), ScenePawn.transform);
        }

        private void OnShootStarted(Slingshot sender, Character target, uint shootCount, Vector2D destination)
        {
            // The shoot animation plays before the target check, so it runs even when no bullet is
            // made.
            PlaySkillAnimationAndEffect(m_playerSkillConfig.SpecialAnimation, null, sender.Id.ToString());
            // A target whose Context is not a CharacterPawn gets no bullet.
            if (target != null && !(target.Context is CharacterPawn)) { return; }

            var targetPawn = target != null ? (CharacterPawn)target.Context : null;
            var position = (Vector2)m_avatarPawn.GetSkeletonTransform(m_playerSkillConfig.SpecialEffects[0].SkeletonNodeName).position;
            // With a target the bullet aims at its hit transform, otherwise at the given
            // destination point.
            var destinationPosition = (target != null) ? (Vector2)targetPawn.AvatarPawn.HitTransform.position : destination.AsUnity();
            var bullet = ScenePawn.GameObjectPool.CreateInstance(m_playerSkillConfig.SpecialEffects[0].Prefab, position, Quaternion.FromToRotation(Vector3.left, destinationPosition - position), ScenePawn.transform);
            var bulletPawn = bullet.GetComponent<BulletPawn>();
            // A bullet with a target gets the target's hit transform and pawn; one without gets
            // only the destination position.
            if (target != null)
            {
                bulletPawn.Initialize(ScenePawn, null, targetPawn.AvatarPawn.HitTransform, targetPawn);
            }
            else
            {
                bulletPawn.Initialize(ScenePawn, destination.AsUnity(), null, null);
            }
        }

        private void CharacterSkill_OnPreparingStarted(Skill sender)
        {
            PlaySkillAnimationAndEffect(m_characterSkillConfig.PrepareAnimation, m_characterSkillConfig.PrepareEffects, sender.Id.ToString());
            
            if (sender is Flash)
            {
                m_flashStartPos = transform.position;
            }
        }

        private void CharacterSkill_OnReleasingStarted(Skill sender)
        {
            if (sender is Flash)
            {
                // Flash hides the character while releasing; the cooldown handler makes it visible
                // again.
                gameObject.SetVisibility(false);
            }
            PlaySkillAnimationAndEffect(m_characterSkillConfig.ReleaseAnimation, m_characterSkillConfig.ReleaseEffects, sender.Id.ToString());
        }

        private void CharacterSkill_OnCooldownStarted(Skill sender)
        {
            if (sender is Tunnel)
            {
                // The tunnel effect is moved to the scene root and passed to DestroyEffect with
                // its TrailRenderer's time.
                var effect = m_characterPawn.FindEffect(sender.Id.ToString());
                if (effect != null)
                {
                    effect.transform.parent = ScenePawn.transform;
                    m_characterPawn.DestroyEffect(sender.Id.ToString(), effect.GetComponent<TrailRenderer>().time);
                }
            }
            else if (sender is Flash)
            {
                gameObject.SetVisibility(true);
                // The line runs from the position stored when the Flash began preparing to the
                // character's position now.
                var flashPawn = CreateEffectPawn(m_characterSkillConfig.SpecialEffects[0].Prefab, ScenePawn.transform).GetComponent<FlashLinePawn>();
                flashPawn.InitializeLineRenderer(m_flashStartPos, transform.position);
            }
            // Clears every effect still stored under this skill id before the end effects are
            // added under that same key; the cooldown-completed handler removes those again.
            m_characterPawn.DestroyEffect(sender.Id.ToString());
            // Null EndEffects means no end phase, so EndAnimation is skipped as well.
            if (m_characterSkillConfig.EndEffects != null)
            {
                PlaySkillAnimationAndEffect(m_characterSkillConfig.EndAnimation, m_characterSkillConfig.EndEffects, sender.Id.ToString());
            }
        }

        private void CharacterSkill_OnCooldownCompleted(Skill sender)
        {
            m_characterPawn.DestroyEffect(sender.Id.ToString());
        }

        private void PlayerSkill_OnPreparingStarted(Skill sender)
        {
            PlaySkillAnimationAndEffect(m_playerSkillConfig.PrepareAnimation, m_playerSkillConfig.PrepareEffects, sender.Id.ToString());
        }

        private void PlayerSkill_OnReleasingStarted(Skill sender)
        {
            PlaySkillAnimationAndEffect(m_playerSkillConfig.ReleaseAnimation, m_playerSkillConfig.ReleaseEffects, sender.Id.ToString());
            // Only the local player's hide polls for hints; an earlier poll is cancelled first so
            // repeats don't stack, and the new poll runs every 0.1 s, starting after 0.1 s.
            if (m_character.IsLocalCharacter && sender is Hide)
            {
                CancelInvoke(nameof(StartHidableHints));
                InvokeRepeating(nameof(StartHidableHints), 0.1f, 0.1f);
            }
        }

        private void StartHidableHints()
        {
            // This cast holds because the poll is only started for a Hide player skill.
            var hide = (Hide)m_character.PlayerSkill;
            // Hints show only while the hide skill is exposed.
            if (!hide.IsExposure) { return; }
            ICollider[] cs;
            // Looks for non-blocking scene colliders inside the character's field-of-view radius.
            // If nothing is found, no hints are shown this tick.
            if (!ScenePawn.Scene.Physics.OverlapCircleAll(out cs, m_character.Transform.Position, m_character.FieldOfView.Radius, CollisionLayerMask.ToMasks(new[] { (int)CollisionLayer.NonBlocker }))) { return; }

            // Keeps hits whose Context is a Collider on a SceneElement that has a HidableElement
            // with a HidableElementPawn context; all other hits are dropped.
            var pawns = cs.Select(c => new { c = c, cc = c.Context as Collider })
                .Where(a => a.cc != null && a.cc.Entity is SceneElement)
                .Select(a => new { ce = a.cc, se = (SceneElement)a.cc.Entity })
                .Where(a => a.se.HidableElement != null)
                .Select(a => new { ce = a.ce, se = a.se, p = a.se.HidableElement.Context as HidableElementPawn })
                .Where(a => a.p != null)
                .Select(a => a.p);

            foreach (var p in pawns)
            {
                // Each tick restarts every pawn's hint with that pawn's own duration.
                p.StartHidableHint(p.HintDuration);
            }
        }

        private void PlayerSkill_OnCooldownStarted(Skill sender)
        {
            if (sender is Hide)
            {
                // Hiding ends here, so transparency is turned off and, for the local player, the
                // hint poll stops below.
                m_characterPawn.TransparentControl.On = false;
            }
            m_characterPawn.DestroyEffect(sender.Id.ToString());
            if (m_playerSkillConfig.EndEffects != null)
            {
                PlaySkillAnimationAndEffect(m_playerSkillConfig.EndAnimation, m_playerSkillConfig.EndEffects, sender.Id.ToString());
            }
            if (m_character.IsLocalCharacter && sender is Hide)
            {
                CancelInvoke(nameof(StartHidableHints));
            }
        }

        private void PlayerSkill_OnCooldownCompleted(Skill sender)
        {
            m_characterPawn.DestroyEffect(sender.Id.ToString());
        }

        /// <summary>
        /// All handlers use this: a null or empty animation name skips the animation, null effects
        /// skip the effects, and each effect is created under skillName so DestroyEffect with that
        /// name removes it.
        /// </summary>
        private void PlaySkillAnimationAndEffect(string animationName, CharacterEffectConfig[] effects, string skillName)
        {
            if (!string.IsNullOrEmpty(animationName))
            {
                m_characterAnimationPawn.PlayAnimation(animationName);
            }
            if (effects != null)
            {
                foreach (var effect in effects)
                {
                    m_characterPawn.CreateEffect(effect, skillName);
                }
            }
        }
    }
}
