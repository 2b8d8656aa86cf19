/*
 * Implements a short-range teleport skill with a preparing phase, a blink and a releasing phase.
 * On the server, starting the skill freezes movement, clears move input and, for a cat, disables
 * attacking, each through a modifier keyed on the skill id; it then enters preparing. When
 * preparing ends, OnUpdate enters releasing for FlashDuration, adds an invincible buff and
 * computes the destination in OnFlashStarted from raycasts, overlap tests and circle casts. When
 * releasing ends, or on abort, OnFlashStopped cancels the same modifiers; cooldown starts only on
 * the normal end here.
 */
using Brivabex.Protocol.Skills;
using Brivabex.Protocol.Utils;
using System;

namespace Brivabex.Protocol.Battle
{
    [ProtoSharp.ProtoMessage]
    public class FlashTemplate : SkillTemplate
    {
        [ProtoSharp.ProtoField(1), System.Xml.Serialization.XmlAttribute]
        public uint PrepareDuration = 300;

        [ProtoSharp.ProtoField(2), System.Xml.Serialization.XmlAttribute]
        public uint FlashDuration = 1000;

        /// <summary>
        /// This is an upper bound, shortened by the first blocker or by a one-way passage crossed
        /// against its direction.
        /// </summary>
        [ProtoSharp.ProtoField(3), System.Xml.Serialization.XmlAttribute]
        public float Distance = 6;

        /// <summary>
        /// 如果朝着该方向没有地方可以瞬移，需要想别的地方试一试吗？
        /// 这个数值规定了最多可以试几样。
        /// </summary>
        [ProtoSharp.ProtoField(4), System.Xml.Serialization.XmlAttribute]
        public uint MaxRetries = 10;


        public override void Validate()
        {
            base.Validate();

            PrepareDuration.ValidateNotZero("准备时间（毫秒）");
            FlashDuration.ValidateNotZero("瞬移时间（毫秒）");
            Distance.ValidateNotZero("瞬移距离");
            MaxRetries.ValidateNotZero("瞬移重试次数");
        }
    }


    public sealed class Flash : Skill
    {
        /// <summary>
        /// These layers stop a teleport outright.
        /// </summary>
        private static readonly int s_blockableElementMask = Physics.CollisionLayerUtils.GetMask(Physics.CollisionLayer.BoundaryBlocker,
                                                                                                 Physics.CollisionLayer.StaticBlocker,
                                                                                                 Physics.CollisionLayer.Wall,
                                                                                                 Physics.CollisionLayer.Blocker,
                                                                                                 Physics.CollisionLayer.Door);
        
        /// <summary>
        /// One-way passages block only when the flash direction is more than 90 degrees from the
        /// passage's direction.
        /// </summary>
        private static readonly int s_oneWayPassageMask = Physics.CollisionLayerUtils.GetMask(Physics.CollisionLayer.OneWayPassage);

        private FlashTemplate m_template;


        protected override void OnInitialize()
        {
            base.OnInitialize();

            m_template = (FlashTemplate)SkillTemplate;
        }


        protected override void OnSkillStarted(UseSkillCommand command)
        {
            if (IsServer)
            {
                if (IsCat)
                {
                    Cat.ApplyEvent(new CanAttackChangedEvent
                    {
                        ModifierId = Id.Value,
                        ModifierValue = false
                    });
                }

                // Movement is frozen and pending input is cleared, so the character stays put
                // while preparing.
                Motion.ApplyCanMoveChangedEvent(Id, false);
                Motion.ApplyResetMoveInputEvent();
                ApplySkillPreparingStartedEvent(m_template.PrepareDuration);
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

                    // Strict comparison: the blink starts on the first update after the preparing
                    // stop time.
                    if (Simulator.Time > typedState.StopTime)
                        ApplyFlashStartedEvent();
                }
                else if (State is SkillReleasingSnapshot)
                {
                    var typedState = (SkillReleasingSnapshot)State;

                    if (Simulator.Time > typedState.StopTime)
                    {
                        OnFlashStopped();
                        ApplyCooldownStartedEvent();
                    }
                }
            }
        }


        private void ApplyFlashStartedEvent()
        {
            ApplySkillReleasingStartedEvent(m_template.FlashDuration);

            // Invincibility lasts exactly as long as the releasing span.
            var buffAddedEvent = BuffManager.CreateBuffAddedEvent(DataConfig.Battle.InvincibleBuffTemplateId, Id, Simulator.Time + m_template.FlashDuration);
            BuffManager.ApplyEvent(buffAddedEvent);

            OnFlashStarted();
        }


        private void OnFlashStarted()
        {
            // 操作瞬移技能的玩家，他的位置被服务器改变了，客户端只需要表现出玩家是一步走到新位置的即可，无需真正移动
            Brivabex.Physics.Vector2D offset = Collider.Center;
            float colliderRadius = Collider.Radius;
            float distance = m_template.Distance;
            Brivabex.Physics.Vector2D origin = Transform.Position;
            Brivabex.Physics.Vector2D direction = Brivabex.Physics.Vector2D.Normalize(Motion.InputDirection);

            // 阻挡物障碍检查

            Physics.RaycastHitResult hitBlocker;
            // The ray starts from the collider centre, not the transform position. A blocker hit
            // shortens the distance to the hit point.
            Scene.Physics.Raycast(out hitBlocker, origin + offset, direction, distance, s_blockableElementMask);

            if (hitBlocker.Collider != null)
                distance = hitBlocker.Distance;

            // 单向通道障碍检查

            {
                Physics.RaycastHitResult hitOneWayPassage;
                // The search only reaches the distance already shortened by a blocker.
                Scene.Physics.Raycast(out hitOneWayPassage, origin + offset, direction, distance, s_oneWayPassageMask);

                // A passage counts only if it is nearer than any blocker. An angle above 90
                // degrees means the flash goes against the passage, so the distance stops at the
                // passage.
                if (hitOneWayPassage.Collider != null
                    && (hitBlocker.Collider == null || hitOneWayPassage.Distance < hitBlocker.Distance))
                {
                    // The casts require the passage collider's context to be a BoxCollider whose
                    // entity is a SceneElement; anything else throws an InvalidCastException.
                    OneWayPassage oneWayPassage = ((SceneElement)((Physics.BoxCollider)hitOneWayPassage.Collider.Context).Entity).OneWayPassage;
                    float angle = MathUtils.GetAngleBetween(direction, oneWayPassage.Direction);

                    if (angle > 90)
                        distance = hitOneWayPassage.Distance;
                }
            }

            // This value is replaced on the loop's first pass.
            Brivabex.Physics.Vector2D newPosition = origin + direction * distance;

            // The loop tries the full distance first, then steps back toward the origin. With
            // MaxRetries 10 and distance 6, candidates are 6, 5.4, 4.8 and so on down to 0.6.
            // After ten rejections the pass with i equal to MaxRetries keeps the caster at the
            // origin.
            for (int i = 0; i <= m_template.MaxRetries; i++)
            {
                if (i == m_template.MaxRetries)
                {
                    newPosition = origin;
                    break;
                }

                float d = (m_template.MaxRetries - i) * distance / m_template.MaxRetries;
                newPosition = origin + direction * d;

                // A candidate is rejected if the collider circle there overlaps any blocker layer.
                bool collisionDetected = Scene.Physics.OverlapCircle(newPosition + offset, colliderRadius, s_blockableElementMask);

                if (!collisionDetected)
                {

                    // A spot free of blockers is still rejected when it lies in a one-way passage
                    // that the flash would cross against its direction.
                    bool hit = Scene.Physics.OverlapCircle(out Physics.ICollider collider, newPosition + offset, colliderRadius, s_oneWayPassageMask);

                    if (hit)
                    {
                        OneWayPassage oneWayPassage = ((SceneElement)((Physics.BoxCollider)collider.Context).Entity).OneWayPassage;
                        float angle = MathUtils.GetAngleBetween(direction, oneWayPassage.Direction);

                        if (angle > 90)
                            collisionDetected = hit;
                    }
                }

                // 只有走到新位置会穿透当前单向通道才需要这么瞬移一下，否则会卡在单向通道附近
                if (!collisionDetected && i != 0)
                {
                    // This runs only for a stepped-back candidate. A collision-free full-distance
                    // candidate (i = 0) does not end the loop, so the next pass steps back one
                    // step and continues from there. Circle casts over one step length then
                    // measure how far the character can still slide forward.
                    Scene.Physics.CircleCast(out Physics.RaycastHitResult newPostion_hitBlockable,
                                             newPosition + offset, colliderRadius, direction,
                                             distance / m_template.MaxRetries, s_blockableElementMask);
                    Scene.Physics.CircleCast(out Physics.RaycastHitResult newPostion_hitOneWayPassage,
                                             newPosition + offset, colliderRadius, direction,
                                             distance / m_template.MaxRetries, s_oneWayPassageMask);

                    // A one-way passage faced against its direction and nearer than the blocker
                    // takes the blocker's place as the stopping hit.
                    if (newPostion_hitOneWayPassage.Collider != null
                        && (newPostion_hitBlockable.Collider == null || newPostion_hitOneWayPassage.Distance < newPostion_hitBlockable.Distance))
                    {
                        OneWayPassage oneWayPassage = ((SceneElement)((Physics.BoxCollider)newPostion_hitOneWayPassage.Collider.Context).Entity).OneWayPassage;
                        float angle = MathUtils.GetAngleBetween(direction, oneWayPassage.Direction);

                        if (angle > 90)
                            newPostion_hitBlockable = newPostion_hitOneWayPassage;
                    }

                    // Advance to the hit distance, or a full step if nothing was hit, and then
                    // leave the loop. For example, with step 0.6 and a hit at 0.25, the final
                    // position is the candidate plus 0.25 along the direction.
                    if (newPostion_hitBlockable.Collider != null)
                        newPosition += direction * newPostion_hitBlockable.Distance;
                    else
                        newPosition += direction * distance / m_template.MaxRetries;

                    break;
                }
            }

            // Applied even when the search fell back to the origin, in which case the teleport
            // keeps the position. The rotation is unchanged.
            Transform.ApplyEvent(new TransformTeleportedEvent()
            {
                Position = newPosition,
                RotationAngle = Transform.RotationAngle
            });
        }


        protected override void OnSkillAborted()
        {
            base.OnSkillAborted();

            OnFlashStopped();
        }


        private void OnFlashStopped()
        {
            // 技能施放时，已经变成 false 了，因此，无需多想只需要做恢复工作就可以了。

            if (IsCat)
            {
                // Cancels the attack modifier applied under the same skill id at start; this also
                // holds for an abort during preparing.
                Cat.ApplyEvent(new CanAttackCancelChangedEvent()
                {
                    ModifierId = Id.Value
                });
            }

            // Matches ApplyCanMoveChangedEvent from OnSkillStarted through the shared skill id.
            Motion.ApplyCanMoveCancelChangedEvent(Id);
        }
    }
}
