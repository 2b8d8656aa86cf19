/*
 * Defines a tire item: its template, a releasing snapshot holding a stop time, an explosion event
 * naming the hit character, and the component that runs it. The server gives the owner an
 * invincible buff until the stop time and caps how many tires one owner has in the scene. When the
 * tire touches a character of another role, it knocks that character back, stuns it and is
 * removed. The tire also disappears once the stop time passes, and disappearing removes the
 * owner's invincible buff before removing the entity.
 */
using Brivabex.Physics;
using Brivabex.Protocol.Utils;
using ProtoSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Brivabex.Protocol.Battle
{
    /// <summary>轮胎模版。</summary>
    [ProtoMessage]
    public class TireTemplate : ItemTemplate
    {
        /// <summary>击飞 Buff 模版ID。</summary>
        [ProtoField(1), XmlAttribute] public String KnockbackBuffTemplateId = "Knockback";

        /// <summary>击飞 Buff 持续时间。</summary>
        [ProtoField(2), XmlAttribute] public UInt32 KnockbackDuration = 500;

        /// <summary>击飞速度。</summary>
        [ProtoField(3), XmlAttribute] public Single KnockbackSpeed = 5f;

        /// <summary>眩晕 Buff 模版ID。</summary>
        [ProtoField(4), XmlAttribute] public String StunBuffTemplateId = "Stun";

        /// <summary>眩晕 Buff 持续时间（毫秒）。</summary>
        [ProtoField(5), XmlAttribute] public UInt32 StunDuration = 1000;

        /// <summary>免死 Buff 模版ID。</summary>
        [ProtoField(6), XmlAttribute] public String InvincibleBuffTemplateId = "Invincible";

        /// <summary>场景最大数量。</summary>
        [ProtoField(7), XmlAttribute] public UInt32 SceneMaxCount = 1;


        /// <summary>
        /// After the base template checks, requires non-empty buff ids, non-zero durations and a
        /// non-zero scene cap.
        /// </summary>
        public override void Validate()
        {
            base.Validate();
            KnockbackBuffTemplateId.ValidateNotEmpty("轮胎 Buff1 ID");
            KnockbackDuration.ValidateNotZero("轮胎 Buff1 持续时间");
            StunBuffTemplateId.ValidateNotEmpty("轮胎 Buff2 ID");
            StunDuration.ValidateNotZero("轮胎 Buff2 持续时间");
            InvincibleBuffTemplateId.ValidateNotEmpty("轮胎 Buff3 ID");
            SceneMaxCount.ValidateNotZero("场景最大数量");
        }
    }

    /// <summary>轮胎快照。</summary>
    [ProtoMessage]
    public class TireReleasingSnapshot : ComponentSnapshot.IArgs { [ProtoField(1)] public UInt32 StopTime; }

    /// <summary>轮胎爆炸事件。</summary>
    [ProtoMessage]
    public class TireExplosionEvent : Event.IArgs { [ProtoField(1)] public UInt32 TargetEntityId; }
}

namespace Brivabex.Protocol.Battle
{
    /// <summary>轮胎组件。</summary>
    public sealed class Tire : ItemComponent
    {
        /// <summary>轮胎爆炸事件处理方法。</summary>
        public delegate void TireExplosionEventHandler(Tire sender, Character target);

        /// <summary>爆炸事件。</summary>
        public event TireExplosionEventHandler OnTireExplosion;

        private TireTemplate m_template;

        /// <summary>
        /// Direct cast of State, valid once OnInitialize has set the releasing snapshot.
        /// </summary>
        private TireReleasingSnapshot TheState => (TireReleasingSnapshot)State;

        protected override void OnInitialize()
        {
            base.OnInitialize();
            m_template = (TireTemplate)ItemTemplate;
            // The tire expires at the EndTime in the item's settings; this releasing snapshot is
            // the only state the component sets.
            State = new TireReleasingSnapshot { StopTime = ((ItemSettings)Item.Settings).EndTime.Value };
            IsUpdateEnabled = true;
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (IsServer)
            {
                Collider.OnCollisionEnter += OnCollisionEnterOrStay;
                Collider.OnCollisionStay += OnCollisionEnterOrStay;

                // 超出场景最大数量则第一个轮胎先消失
                List<Tire> tires = Scene.Tires.Where(t => t.Owner == Owner).ToList();
                // If the owner now has more tires than SceneMaxCount, tires[0] in Scene.Tires
                // order disappears. Only one tire is removed per start.
                if (tires.Count > m_template.SceneMaxCount)
                {
                    tires[0].ApplyTireDisappearEvent();
                }

                // The invincible buff uses this tire's Id as its source and ends at StopTime,
                // which lets RemoveTireEntityAndInvincibleBuff find it again.
                var breatheAddEvent = Owner.BuffManager.CreateBuffAddedEvent(m_template.InvincibleBuffTemplateId, (UInt32)Id, TheState.StopTime);
                Owner.BuffManager.ApplyEvent(breatheAddEvent);
            }
        }

        protected override void OnDestroy()
        {
            if (IsServer)
            {
                // Detached under the same IsServer condition as in OnStart.
                Collider.OnCollisionEnter -= OnCollisionEnterOrStay;
                Collider.OnCollisionStay -= OnCollisionEnterOrStay;
            }
            base.OnDestroy();
        }

        private void OnCollisionEnterOrStay(Physics.Collider myCollider)
        {
            if (IsServer && myCollider.Entity is Character character && character.Role.GetType() != Owner.Role.GetType()) // 不能自己碰撞
            {
                // Running skills and abortable vehicle driving are cancelled before the knockback
                // is applied.
                if (character.CharacterSkill.IsBeingUsed)
                    character.CharacterSkill.AbortSkill();
                if (character.PlayerSkill.IsBeingUsed)
                    character.PlayerSkill.AbortSkill();
                if (character.VehicleDriver.CanAbortDrivingVehicle())
                    character.VehicleDriver.InterruptDrivingVehicle();

                // 击飞
                Vector2D velocity = Vector2D.Normalize(character.Transform.Position - Transform.Position);
                // The velocity points from the tire to the character at KnockbackSpeed. For
                // example, a tire at (0,0) and a character at (3,4) give the direction (0.6,0.8),
                // which at speed 5 becomes a velocity of (3,4).
                character.Transform.ApplyEvent(new TransformVelocityChangedEvent { Velocity = velocity * m_template.KnockbackSpeed });

                // The knockback and stun buffs each end at now plus their own duration, and both
                // receive the owner's id.
                var knockbackAddEvent = character.BuffManager.CreateBuffAddedEvent(m_template.KnockbackBuffTemplateId, Owner.Id.Value, Simulator.Time + m_template.KnockbackDuration);
                character.BuffManager.ApplyEvent(knockbackAddEvent);
                var stunAddEvent = character.BuffManager.CreateBuffAddedEvent(m_template.StunBuffTemplateId, Owner.Id.Value, Simulator.Time + m_template.StunDuration);
                character.BuffManager.ApplyEvent(stunAddEvent);

                // Applies the explosion event and then removes the tire, so a single collision
                // uses it up.
                ApplyTireExplosionEvent(character);
            }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            if (IsServer)
            {
                switch (State)
                {
                    case TireReleasingSnapshot a:
                        // Disappears only when Time is strictly past StopTime, so the tire
                        // survives the tick where Time equals it.
                        if (Simulator.Time > a.StopTime)
                        {
                            ApplyTireDisappearEvent();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Only an explosion event in the releasing state is handled here; it raises
        /// OnTireExplosion with the target found by id and returns. Every other event goes to the
        /// base class.
        /// </summary>
        protected override void OnEventApplied(Event.IArgs args)
        {
            switch (State)
            {
                case TireReleasingSnapshot _:
                    switch (args)
                    {
                        case TireExplosionEvent a: OnTireExplosion?.Invoke(this, Scene.FindTarget(a.TargetEntityId)); return;
                    }
                    break;
            }
            base.OnEventApplied(args);
        }

        private void ApplyTireExplosionEvent(Character character)
        {
            ApplyEvent(new TireExplosionEvent { TargetEntityId = character.Id.Value });
            ApplyTireDisappearEvent();
        }

        private void ApplyTireDisappearEvent()
        {
            RemoveTireEntityAndInvincibleBuff();
        }

        private void RemoveTireEntityAndInvincibleBuff()
        {
            // Looks up the buff by template id and this tire's Id; if the buff is already gone,
            // only the entity is removed.
            Buff buff = Owner.BuffManager.FindBuffBySource(m_template.InvincibleBuffTemplateId, Id);
            if (buff != null)
            {
                var breatheRemovedEvent = Owner.BuffManager.CreateBuffRemovedEvent(m_template.InvincibleBuffTemplateId, buff.InstanceId);
                Owner.BuffManager.ApplyEvent(breatheRemovedEvent);
            }

            Scene.ApplyEvent(Scene.CreateEntityRemovedEvent(Entity.Id));
        }

        /// <summary>轮胎进度。</summary>
        public Single? TireProgress
        {
            // Elapsed fraction of the tire's lifetime: 1 minus the remaining time over the
            // ItemExistenceDuration of the owner's LoadItem skill whose ItemTemplateId matches
            // this template, floored at 0. First throws InvalidOperationException if no such skill
            // exists. For example, a duration of 10000 with 2500 remaining gives 0.75.
            get
            {
                switch (State)
                {
                    case TireReleasingSnapshot a:
                        var f = (Single)MathUtils.SafeSub(a.StopTime, Simulator.Time);
                        var item = (LoadItem)Owner.SkillManager.Skills.First(s => s is LoadItem t && t.Template.ItemTemplateId == m_template.Id);
                        return Math.Max(0, 1 - f / item.Template.ItemExistenceDuration);
                    default:
                        return null;
                }
            }
        }
    }
}
