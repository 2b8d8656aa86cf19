/*
 * Drives a skill that fires a burst of shots, knocking back a character struck by each shot's ray.
 * On the server, OnSkillStarted either opens an aiming phase or fires at once. OnUpdate fires
 * again when the preparation or the interval after a shot has elapsed, and starts cooldown once
 * the template's shot count is reached. Each shot is published as a ShootEvent, and OnEventApplied
 * turns those events into the ShootSnapshot state, counting shots and raising OnShootStarted.
 * ApplyShootEvent resolves the hit and applies its effects on the target before the ShootEvent
 * itself is applied.
 */
using Brivabex.Physics;
using Brivabex.Protocol.Battle.Physics;

namespace Brivabex.Protocol.Battle
{
    public sealed class Slingshot : Skill
    {
        /// <summary>
        /// shootCount is 1 for the first shot of a burst and goes up by one with each later shot.
        /// </summary>
        public delegate void ShootEventHandler(Slingshot slingshot, Character target, uint shootCount, Vector2D destination);

        /// <summary>
        /// 射击开始事件。
        /// </summary>
        public event ShootEventHandler OnShootStarted;

        /// <summary>
        /// 弹弓唯一阻挡目标的层次拷贝，以提高性能。
        /// </summary>
        private static readonly int s_slingshotLayer =
            CollisionLayerUtils.GetBlockableElementMask() ^
            CollisionLayerUtils.GetMask(CollisionLayer.OneWayPassage);

        /// <summary>
        /// 技能模板。
        /// </summary>
        private SlingshotTemplate m_template;

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Cached once here; the cast throws if the skill was given a template of another type.
            m_template = (SlingshotTemplate)SkillTemplate;
        }

        protected override void OnSkillStarted(UseSkillCommand command)
        {
            if (IsServer)
            {
                // Movement input is cleared before aiming or firing.
                Motion.ApplyResetMoveInputEvent();
                if (m_template.PrepareDuration != 0)
                {
                    // This direction only turns the caster for the aiming phase. ApplyShootEvent
                    // queries the direction again when the shot fires, because the state is then a
                    // preparing snapshot, not a ShootSnapshot.
                    Vector2D direction = CalculateShootDirection();
                    Transform.ApplyTransformRotatedEvent(MathUtils.GetRotationAngle(direction));
                    ApplySkillPreparingStartedEvent(m_template.PrepareDuration);
                }
                else
                    ApplyShootEvent();
            }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (IsServer)
            {
                if (State is SkillPreparingSnapshot preparing)
                {
                    if (Simulator.Time > preparing.StopTime)
                        ApplyShootEvent();
                }
                else if (State is ShootSnapshot shooting)
                {
                    // The count check comes before the time check, so cooldown starts on the first
                    // update after the last shot without waiting another interval. Example: with
                    // ShootCount 3, shots fire at the end of preparation and after each of two
                    // intervals, and the next update starts cooldown.
                    if (shooting.ShootCount >= m_template.ShootCount)
                        ApplyCooldownStartedEvent();
                    else if (Simulator.Time > shooting.ShootTime)
                        ApplyShootEvent();
                }
            }
        }

        protected override void OnEventApplied(Event.IArgs args)
        {
            // 更新连续射击的数据。

            if (State is SkillIdleSnapshot)
            {
                if (args is ShootEvent shoot)
                {
                    // The first shot, whether from idle or from preparation, creates the burst
                    // state, and the Direction stored here is reused for every later shot.
                    State = new ShootSnapshot
                    {
                        ShootCount = 1,
                        Direction = shoot.Direction,
                        ShootTime = shoot.ShootTime,
                    };
                    OnShootStarted?.Invoke(this, Scene.FindTarget(shoot.TargetId), 1, shoot.Destination);

                    return;
                }
            }
            else if (State is SkillPreparingSnapshot)
            {
                if (args is ShootEvent shoot)
                {
                    State = new ShootSnapshot
                    {
                        ShootCount = 1,
                        Direction = shoot.Direction,
                        ShootTime = shoot.ShootTime,
                    };
                    OnShootStarted?.Invoke(this, Scene.FindTarget(shoot.TargetId), 1, shoot.Destination);

                    return;
                }
            }
            else if (State is ShootSnapshot shooting)
            {
                if (args is ShootEvent shoot)
                {
                    // Later shots only raise the count and the next due time, changing the
                    // snapshot in place.
                    shooting.ShootCount++;
                    shooting.ShootTime = shoot.ShootTime;
                    OnShootStarted?.Invoke(this, Scene.FindTarget(shoot.TargetId), shooting.ShootCount, shoot.Destination);

                    return;
                }
                else if (args is SkillCooldownStartedEvent cooldown)
                {
                    // Handled here and returned, so base.OnEventApplied does not see this event
                    // while shooting.
                    OnSkillCooldownStartedEvent(cooldown);

                    return;
                }
            }

            // Any other event, in any state, goes to the base handler.
            base.OnEventApplied(args);
        }

        /// <summary>
        /// 应用射击事件。
        /// </summary>
        private void ApplyShootEvent()
        {
            // 计算射击方向。

            ShootSnapshot shooting = State as ShootSnapshot;
            // Only the first shot aims afresh; follow-up shots keep the burst's stored direction
            // even if the targets move.
            Vector2D direction = shooting != null ? shooting.Direction : CalculateShootDirection();

            // 计算射击目标。

            ShootEvent shoot = new ShootEvent { Direction = direction, ShootTime = Simulator.Time + m_template.ShootInterval };
            // ShootTime, set just above to now plus ShootInterval, is the moment OnUpdate may fire
            // again. The caster turns to face the shot on every shot.
            Transform.ApplyTransformRotatedEvent(MathUtils.GetRotationAngle(shoot.Direction));

            Vector2D start = Transform.Position + Collider.Center;
            // The ray starts at the collider centre and stops at ShotDistance. Its mask adds the
            // caster's enemies to the slingshot blocking layers, so the first hit may be a blocker
            // rather than a character.
            if (Scene.Physics.Raycast(out RaycastHitResult hitResult, start, direction, m_template.ShotDistance,
                TargetTypeUtils.GetMask(TargetType.Enemies, Character) | s_slingshotLayer))
            {
                shoot.Destination = hitResult.Point;
                // Only a hit whose collider belongs to a Character counts as a target; any other
                // hit just ends the shot at the hit point.
                if (hitResult.Collider.Context is Collider collider && collider.Entity is Character target)
                {
                    shoot.TargetId = target.Id.Value;

                    // 清除目标的激活状态。

                    if (target.CharacterSkill.IsBeingUsed)
                        target.CharacterSkill.AbortSkill();
                    // Both skill slots and any vehicle driving are interrupted before the
                    // knockback, so none of them keeps running on the target.
                    if (target.PlayerSkill.IsBeingUsed)
                        target.PlayerSkill.AbortSkill();
                    if (target.VehicleDriver.CanAbortDrivingVehicle())
                        target.VehicleDriver.InterruptDrivingVehicle();

                    // 施加击飞 Buff。

                    BuffAddedEvent buff = target.BuffManager.CreateBuffAddedEvent(
                        m_template.KnockbackBuffTemplateId, Id, Simulator.Time + m_template.KnockbackDuration);
                    // The knockback buff lasts KnockbackDuration from now and names this skill's
                    // Id as its source.
                    target.BuffManager.ApplyEvent(buff);

                    // 重置目标移动。

                    target.Motion.ApplyResetMoveInputEvent();

                    // 设定击飞速度。

                    target.Transform.ApplyEvent(new TransformVelocityChangedEvent { Velocity = direction * m_template.KnockbackSpeed });
                }
            }
            else
                shoot.Destination = start + direction * m_template.ShotDistance;

            // Applied only after Destination and TargetId are filled in; on a miss TargetId keeps
            // its default value.
            ApplyEvent(shoot);
        }

        /// <summary>
        /// 计算射击方向。
        /// </summary>
        private Vector2D CalculateShootDirection()
        {
            // 获取技能查询目标。

            Character target = Scene.QueryClosestCharacterInCircle(
                Character, m_template.QueryTargetType, Transform.Position + Collider.Center, m_template.QueryRadius);

            // 计算射击方向。

            return target != null ? Vector2D.Normalize(target.Transform.Position - Transform.Position) :
                Vector2D.Normalize(Motion.InputDirection);
        }
    }
}
