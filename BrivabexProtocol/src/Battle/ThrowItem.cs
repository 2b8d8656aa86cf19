/*
 * Defines a throwing skill and its template. After an optional charge, the skill enters a
 * releasing phase, spawns an item at the caster and, if a throw distance is set, launches the item
 * in a straight line. On the server, OnUpdate advances the phases: preparation ends in the throw,
 * and releasing ends in cooldown after CompletionDuration. The throw aims at the closest matching
 * character within QueryRadius, or otherwise at a random angle around the caster's facing.
 */
using System;
using System.Xml.Serialization;
using Brivabex.Physics;
using ProtoSharp;
using Brivabex.Protocol.Skills;
using Brivabex.Protocol.Utils;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// <see cref="ThrowItem"/> 的模板。
    /// 用于描述投掷类型技能。
    /// </summary>
    [ProtoMessage]
    public class ThrowItemTemplate : SkillTemplate
    {
        /// <summary>
        /// 投出道具的模板 ID。
        /// </summary>
        [ProtoField(1), XmlAttribute]
        public string ItemTemplateId;

        /// <summary>
        /// 投掷间隔时间（毫秒）。
        /// </summary>
        [ProtoField(2), XmlAttribute]
        public uint CompletionDuration = 100;

        /// <summary>
        /// 投掷道具的距离。
        /// </summary>
        [ProtoField(3), XmlAttribute]
        public float ThrowDistance = 5;

        /// <summary>
        /// 投掷道具的初始速度。
        /// </summary>
        [ProtoField(4), XmlAttribute]
        public float ThrowSpeed = 10;

        /// <summary>
        /// 投掷道具的最小角度。
        /// </summary>
        [ProtoField(5), XmlAttribute]
        public float ThrowMinAngle = -15;

        /// <summary>
        /// 投掷道具的最大角度。
        /// </summary>
        [ProtoField(6), XmlAttribute]
        public float ThrowMaxAngle = 15;

        /// <summary>
        /// 蓄力时间（毫秒）。
        /// </summary>
        [ProtoField(7), XmlAttribute]
        public uint PrepareDuration = 0;

        /// <summary>
        /// 是否可以在投掷过程中可以移动。
        /// </summary>
        [ProtoField(8), XmlAttribute]
        public bool CanMoveDuringThrowing = true;

        /// <summary>
        /// 道具存活时间（毫秒）。
        /// </summary>
        [ProtoField(9), XmlAttribute]
        public uint ItemExistenceDuration = 3000;

        /// <summary>
        /// 技能查询目标类型，用于配合自动瞄准等效果。
        /// </summary>
        [ProtoField(10), XmlAttribute]
        public TargetType QueryTargetType = TargetType.Enemies;

        /// <summary>
        /// 技能查询范围，用于配合自动瞄准等效果。
        /// </summary>
        [ProtoField(11), XmlAttribute]
        public float QueryRadius = 4;

        /// <summary>
        /// Runs the base checks first, then rejects an empty item id, zero durations, a negative
        /// distance and a speed that is not positive. ThrowDistance may be zero, which spawns the
        /// item without launching it.
        /// </summary>
        public override void Validate()
        {
            base.Validate();

            ItemTemplateId.ValidateNotEmpty("道具 ID");
            CompletionDuration.ValidateNotZero("投掷间隔时间（毫秒）");
            ThrowDistance.ValidateGreaterThanOrEqualToZero("投掷道具的距离");
            // Requiring a speed above zero keeps the flight-time division in ApplyItemThrowedEvent
            // defined.
            ThrowSpeed.ValidateGreaterThanZero("投掷道具的初始速度");
            ItemExistenceDuration.ValidateNotZero("道具存活时间（毫秒）");
        }
    }

    public sealed class ThrowItem : Skill
    {
        protected override void OnSkillStarted(UseSkillCommand command)
        {
            if (IsServer)
            {
                // A zero PrepareDuration skips the charge, and the throw happens in this same
                // call.
                if (TheTemplate.PrepareDuration != 0)
                    ApplySkillPreparingStartedEvent(TheTemplate.PrepareDuration);
                else
                    ApplyItemThrowedEvent();
            }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (IsServer)
            {
                if (State is SkillPreparingSnapshot preparing)
                {
                    // Time must pass StopTime strictly before the phase advances; the same holds
                    // for the releasing check below.
                    if (Simulator.Time > preparing.StopTime)
                        ApplyItemThrowedEvent();
                }
                else if (State is SkillReleasingSnapshot releasing)
                {
                    if (Simulator.Time > releasing.StopTime)
                        ApplyCooldownStartedEvent();
                }
            }
        }

        /// <summary>
        /// 应用道具投掷事件。
        /// </summary>
        private void ApplyItemThrowedEvent()
        {
            // 应用投掷状态变化事件。

            ApplyEvent(new SkillReleasingStartedEvent { StopTime = Simulator.Time + TheTemplate.CompletionDuration });

            // 应用实体创建事件。

            EntityCreatedEvent entityCreated = Scene.CreateEntityCreatedEvent(new ItemSettings
            {
                TemplateId = TheTemplate.ItemTemplateId,
                Position = Transform.Position,
                RotationAngle = Transform.RotationAngle,
                OwnerInstanceId = Character.Id,
                EndTime = Simulator.Time + TheTemplate.ItemExistenceDuration,
            });
            // The releasing state is applied before the item is created, so CompletionDuration
            // counts from the throw. The item's end time is ItemExistenceDuration after creation,
            // whatever its flight time.
            Scene.ApplyEvent(entityCreated);

            // 开始投掷物品。

            if (TheTemplate.ThrowDistance > 0)
            {
                // The entity is looked up by the id in the created event, which works only because
                // Scene.ApplyEvent added it just above.
                Item item = Scene.FindEntity<Item>(entityCreated.EntityId);

                // 将物品设置到可以投掷的位置。

                Vector2D position = CollisionSolver.SolvePosition(item.CircleCollider, ItemMotionController.BlockLayerMask, out bool changed);
                // The item starts at the caster's position, which may overlap blockers, and when
                // SolvePosition moves it clear a teleport applies the new spot. The flight then
                // lasts ThrowDistance / ThrowSpeed seconds rounded to milliseconds: the defaults 5
                // and 10 give 500 ms.
                if (changed)
                    item.Transform.ApplyTransformTeleportedEvent(position, item.Transform.RotationAngle);

                // 开始内置运动。

                item.Motion.ApplyItemLinearMotionStartedEvent(
                    CalculateThrowDirection() * TheTemplate.ThrowSpeed,
                    Simulator.Time + (uint)Math.Round(TheTemplate.ThrowDistance / TheTemplate.ThrowSpeed * 1000f));
            }
        }

        /// <summary>
        /// 计算投掷方向。
        /// </summary>
        private Vector2D CalculateThrowDirection()
        {
            // 获取技能查询目标。

            if (TheTemplate.QueryTargetType != TargetType.None)
            {
                // Auto-aim is skipped when QueryTargetType is None. Otherwise the closest matching
                // character within QueryRadius of the caster sets the direction.
                Character target = Scene.QueryClosestCharacterInCircle(
                    Character, TheTemplate.QueryTargetType, Transform.Position, TheTemplate.QueryRadius);
                if (target != null)
                    return Vector2D.Normalize(target.Transform.Position - Transform.Position);
            }

            // 计算投掷方向。

            float angle = Transform.RotationAngle + Random.Range(TheTemplate.ThrowMinAngle, TheTemplate.ThrowMaxAngle);
            // Without a target, the facing angle is shifted by a random amount between
            // ThrowMinAngle and ThrowMaxAngle (defaults -15 and 15) and turned back into a
            // direction vector.
            return MathUtils.GetRotationDirection(angle);
        }

        /// <summary>
        /// 技能模板。
        /// </summary>
        private ThrowItemTemplate TheTemplate => (ThrowItemTemplate)SkillTemplate;
    }
}
