/*
 * Implements a tunnelling skill: while it runs, the caster is invincible, moves on a tunnel layer
 * mask and cannot drink SP potions. The server runs the releasing phase for TunnelDuration. The
 * phase ends when that time passes or when an abort command is accepted, and both paths go through
 * ApplyAbortSkillEvents to undo each effect. A caster who surfaces outside the scene or
 * overlapping a blocking layer dies. CanAbort therefore refuses a manual abort at such a spot,
 * while the timed end does not check.
 */
using System;
using System.Xml.Serialization;
using Brivabex.Physics;
using ProtoSharp;
using Brivabex.Protocol.Battle.Physics;
using Brivabex.Protocol.Skills;
using Brivabex.Protocol.Utils;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// <see cref="Tunnel"/> 的模板。
    /// 用于描述挖地道技能。
    /// </summary>
    [ProtoMessage]
    public class TunnelTemplate : SkillTemplate
    {
        /// <summary>
        /// 挖地道的时间。
        /// </summary>
        [ProtoField(1), XmlAttribute]
        public uint TunnelDuration = 7000;

        public override void Validate()
        {
            base.Validate();
            TunnelDuration.ValidateNotZero("挖地道的时间");
        }
    }

    public sealed class Tunnel : Skill, IAbortable
    {
        /// <summary>
        /// 阻挡自身挖地道的层掩码。
        /// </summary>
        private static readonly int s_blockableLayerMask = CollisionLayerUtils.GetMask(
            CollisionLayer.BoundaryBlocker,
            CollisionLayer.StaticBlocker,
            CollisionLayer.Wall,
            CollisionLayer.Blocker);

        /// <summary>
        /// 技能模板。
        /// </summary>
        private TunnelTemplate m_template;

        protected override void OnInitialize()
        {
            base.OnInitialize();
            m_template = (TunnelTemplate)SkillTemplate;
        }

        protected override void OnSkillStarted(UseSkillCommand command)
        {
            if (IsServer)
            {
                // The releasing state must be applied first, because the buff below reads its
                // StopTime from State, so invincibility ends exactly when tunnelling does.
                ApplySkillReleasingStartedEvent(m_template.TunnelDuration);

                // 添加无敌状态。

                BuffAddedEvent invincible = BuffManager.CreateBuffAddedEvent(
                    DataConfig.Battle.InvincibleBuffTemplateId, Id, ((SkillReleasingSnapshot)State).StopTime.Value);
                // The potion lock applied below is keyed by this skill's Id, and the cancel event
                // in ApplyAbortSkillEvents reuses that Id to lift it.
                BuffManager.ApplyEvent(invincible);

                // 改变与地道重叠的层状态。

                Motion.ApplyEvent(new ChangedToTunnelLayerMaskEvent());

                // 禁止技能丶使用加血药剂。

                SkillManager.ApplyEvent(new CanDrinkSPPotionChangedEvent { ModifierId = Id.Value, ModifierValue = false });
            }
        }

        protected override void OnSkillAborted()
        {
            base.OnSkillAborted();
            ApplyAbortSkillEvents();
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (IsServer)
            {
                if (State is SkillReleasingSnapshot holding && Simulator.Time > holding.StopTime)
                {
                    // Cooldown is applied first, then the same cleanup as an abort, including the
                    // overlap death check.
                    ApplyCooldownStartedEvent();
                    ApplyAbortSkillEvents();
                }
            }
        }

        protected override void OnCommandReceived(Command.IArgs args)
        {
            base.OnCommandReceived(args);

            if (IsServer)
            {
                // Abort commands outside the releasing phase are ignored.
                if (State is SkillReleasingSnapshot preparing)
                {
                    if (args is AbortSkillCommand abortCommand)
                    {
                        if (CanAbort())
                            AbortSkill();
                    }
                }
            }
        }

        /// <summary>
        /// 应用结束挖地道事件。
        /// </summary>
        private void ApplyAbortSkillEvents()
        {
            // 恢复改变与地道重叠的层状态。

            Motion.ApplyEvent(new CancelChangedToTunnelLayerMaskEvent());

            // 移除无敌状态。

            BuffRemovedEvent invincible = BuffManager.CreateBuffRemovedEventBySource(
                DataConfig.Battle.InvincibleBuffTemplateId, Id);
            // The lookup yields null when no invincibility buff from this source remains, and then
            // nothing is removed.
            if (invincible != null)
                BuffManager.ApplyEvent(invincible);

            // 允许技能丶使用加血药剂。

            SkillManager.ApplyEvent(new CanDrinkSPPotionCancelChangedEvent { ModifierId = Id.Value });

            // 如果与不可通行元素发生重叠，则立即死亡。

            if (IsOverlapBlockableElements())
                Life.ApplyDiedEvent(null, DiedEvent.DeathReason.Tunnel);
        }

        /// <summary>
        /// 获取与不可通行元素的重叠情况。
        /// </summary>
        private bool IsOverlapBlockableElements()
        {
            // Standing outside the scene bounds counts as overlapping, so surfacing there is fatal
            // too.
            if (!Scene.Template.Contains(Transform.Position))
                return true;
            // Tests the caster's collider circle at its current position against the four blocking
            // layers only.
            return Scene.Physics.OverlapCircle(Transform.Position + Collider.Center, Collider.Radius, s_blockableLayerMask);
        }

        /// <summary>
        /// 是否正在挖地道中。
        /// </summary>
        public bool IsTunnel => State is SkillReleasingSnapshot;

        /// <summary>
        /// 挖地道进度。
        /// </summary>
        public float? TunnelingProgress
        {
            get
            {
                if (State is SkillReleasingSnapshot snapshot)
                {
                    float time = MathUtils.SafeSub(snapshot.StopTime.Value, Simulator.Time);
                    // Example: with TunnelDuration 7000 and 1750 ms left, progress is 1 - 1750 /
                    // 7000 = 0.75; Math.Max keeps the result from going below 0.
                    return Math.Max(0, 1 - time / m_template.TunnelDuration);
                }
                return null;
            }
        }

        /// <summary>
        /// 判断是否可以中止使用技能。
        /// </summary>
        public bool CanAbort()
        {
            // Every condition must hold. The overlap check keeps a voluntary abort from ending in
            // a tunnel death.
            return GameManager.ProcessController.IsGameStarted && !GameManager.ProcessController.IsGameOver && // 游戏已开始且未结束
                Life.IsAlive && // 自身还存活着
                State is SkillReleasingSnapshot && // 正在使用技能
                !IsOverlapBlockableElements(); // 当前目标点没有不可通行的元素
        }

        /// <summary>
        /// Builds the command that OnCommandReceived accepts while tunnelling.
        /// </summary>
        Command.IArgs IAbortable.CreateAbortCommand()
        {
            return new AbortSkillCommand();
        }
    }
}
