/*
 * Defines a time bomb item: its tunable template, the snapshot and event messages for its states,
 * and the component that runs it. The bomb starts out flying and moves to waiting once its motion
 * is idle. It counts down after a character of another role touches it and explodes when the
 * stored stop time passes. Only the server detects collisions and timeouts and applies events,
 * while OnEventApplied switches State and raises the C# events on both sides, so clients follow
 * the same transitions. The carrying character is found from the TransporterEntityId held in the
 * counting-down snapshot.
 */
using Brivabex.Physics;
using Brivabex.Protocol.Utils;
using ProtoSharp;
using System;
using System.Xml.Serialization;

namespace Brivabex.Protocol.Battle
{
    /// <summary>定时炸弹模版。</summary>
    [ProtoMessage]
    public class TimeBombTemplate : ItemTemplate
    {
        /// <summary>等待拾取的存在时间（毫秒）。</summary>
        [ProtoField(1), XmlAttribute] public UInt32 ExistenceDuration = 3000;

        /// <summary>倒计时时间（毫秒）。</summary>
        [ProtoField(2), XmlAttribute] public UInt32 CountdownDuration = 6000;

        /// <summary>爆炸范围内的目标类型。</summary>
        [ProtoField(3), XmlAttribute] public TargetType ExplosionTargetType = TargetType.All;

        /// <summary>爆炸半径。</summary>
        [ProtoField(4), XmlAttribute] public Single ExplosionRadius = 3;

        /// <summary>爆炸后，爆炸范围内角色被添加的 Buff 模版ID。</summary>
        [ProtoField(5), XmlAttribute] public String ExplosionBuffTemplateId = "Stun";

        /// <summary>爆炸后，爆炸范围内角色被添加的 Buff 的持续时间（毫秒）。</summary>
        [ProtoField(6), XmlAttribute] public UInt32 ExplosionBuffDuration = 3000;

        /// <summary>爆炸后，爆炸范围内角色被添加的震屏 Buff 模版ID。</summary>
        [ProtoField(7), XmlAttribute] public String QuakeScreenBuffTemplateId = "QuakeScreen";

        /// <summary>爆炸后，爆炸范围内角色被添加的震屏 Buff 的持续时间 (毫秒)。</summary>
        [ProtoField(8), XmlAttribute] public UInt32 QuakeScreenBuffDuration = 3000;


        /// <summary>
        /// After the base template checks, rejects zero durations, a non-positive radius and empty
        /// buff template ids.
        /// </summary>
        public override void Validate()
        {
            base.Validate();

            ExistenceDuration.ValidateNotZero("存在时间（毫秒）");
            CountdownDuration.ValidateNotZero("倒计时时间（毫秒）");
            ExplosionRadius.ValidateGreaterThanZero("爆炸半径");
            ExplosionBuffTemplateId.ValidateNotEmpty("爆炸 Buff ID");
            ExplosionBuffDuration.ValidateNotZero("爆炸 Buff 持续时间（毫秒）");
            QuakeScreenBuffTemplateId.ValidateNotEmpty("震屏 Buff ID");
            QuakeScreenBuffDuration.ValidateNotZero("震屏 Buff 持续时间 (毫秒)");
        }
    }

    /// <summary>定时炸弹飞行中状态快照。</summary>
    [ProtoMessage]
    public class TimeBombFlyingSnapshot : ComponentSnapshot.IArgs
    {
    }

    /// <summary>定时炸弹等待中状态快照。</summary>
    [ProtoMessage]
    public class TimeBombWaitingSnapshot : ComponentSnapshot.IArgs
    {
        /// <summary>倒计时结束时间。</summary>
        [ProtoField(1)] public UInt32 StopTime;
    }

    /// <summary>定时炸弹倒计时中状态快照。</summary>
    [ProtoMessage]
    public class TimeBombCountingDownSnapshot : ComponentSnapshot.IArgs
    {
        /// <summary>倒计时结束时间。</summary>
        [ProtoField(1)] public UInt32 StopTime;
        /// <summary>
        /// Id.Value of the character carrying the bomb; the component looks up its transporter from
        /// this value.
        /// </summary>
        [ProtoField(2)] public UInt32 TransporterEntityId;
    }

    /// <summary>定时炸弹等待中开始事件。</summary>
    [ProtoMessage]
    public class TimeBombWaitingStartedEvent : Event.IArgs
    {
        /// <summary>等待结束时间。</summary>
        [ProtoField(1)] public UInt32 StopTime;
    }

    /// <summary>定时炸弹倒计时中开始事件。</summary>
    [ProtoMessage]
    public class TimeBombCountdownStartedEvent : Event.IArgs
    {
        /// <summary>倒计时结束时间。</summary>
        [ProtoField(1)] public UInt32 StopTime;
        /// <summary>
        /// Copied into the counting-down snapshot when this event is applied.
        /// </summary>
        [ProtoField(2)] public UInt32 TransporterEntityId;
    }

    /// <summary>定时炸弹爆炸事件。</summary>
    [ProtoMessage]
    public class TimeBombExplodedEvent : Event.IArgs
    {
        /// <summary>
        /// Left null when the bomb explodes from the waiting state with no carrier, and set to the
        /// carrier's id when it explodes while counting down.
        /// </summary>
        [ProtoField(1, Rule = ProtoFieldRule.Optional)] public UInt32? TransporterEntityId;
    }
}

namespace Brivabex.Protocol.Battle
{
    /// <summary>定时炸弹组件。</summary>
    public sealed class TimeBomb : ItemComponent
    {
        /// <summary>等待开始事件处理方法。</summary>
        public delegate void WaitingEventHandler(TimeBomb sender);

        /// <summary>定时炸弹事件处理方法。</summary>
        public delegate void TimeBombEventHandler(TimeBomb sender, TimeBombTransporter transporter);

        /// <summary>等待开始事件。</summary>
        public event WaitingEventHandler OnWaitingStarted;

        /// <summary>开始倒计时事件。</summary>
        public event TimeBombEventHandler OnCountDownStarted;

        /// <summary>中断事件。</summary>
        public event TimeBombEventHandler OnAborted;

        /// <summary>爆炸事件。</summary>
        public event TimeBombEventHandler OnExploded;

        private TimeBombTemplate m_template;
        /// <summary>
        /// The first lambda accepts a cached value only if it matches State: while counting down, a
        /// transporter with the snapshot's TransporterEntityId; otherwise, null. The second lambda
        /// finds the Character's TimeBombTransporter by that id, or returns null outside the
        /// counting-down state.
        /// </summary>
        private CachedProperty<TimeBombTransporter> m_transporter;

        protected override void OnInitialize()
        {
            base.OnInitialize();
            m_template = (TimeBombTemplate)ItemTemplate;
            m_transporter = new CachedProperty<TimeBombTransporter>(
              t => State is TimeBombCountingDownSnapshot a ? t != null && t.Id.Value == a.TransporterEntityId : t == null,
              () => State is TimeBombCountingDownSnapshot a ? Scene.FindEntity<Character, TimeBombTransporter>(new InstanceId(a.TransporterEntityId)) : null);
            // Every bomb begins in the flying state, and update is enabled so that OnUpdate can
            // move it on.
            State = new TimeBombFlyingSnapshot();
            IsUpdateEnabled = true;
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (IsServer)
            {
                // Collision handlers are attached only on the server; clients learn of pickups
                // through the countdown event.
                Collider.OnCollisionEnter += OnCollisionEnterOrStay;
                Collider.OnCollisionStay += OnCollisionEnterOrStay;
            }
        }

        protected override void OnDestroy()
        {
            if (IsServer)
            {
                // Detached under the same IsServer condition used in OnStart.
                Collider.OnCollisionEnter -= OnCollisionEnterOrStay;
                Collider.OnCollisionStay -= OnCollisionEnterOrStay;
            }
            base.OnDestroy();
        }

        private void OnCollisionEnterOrStay(Physics.Collider collider)
        {
            if (IsServer && collider.Entity is Character character && CanBeTransported(character.TimeBombTransporter))
            {
                // 立马让碰撞主体停下移动和跳跃
                if (character.CheeseTransporter.CanAbortTransportCheese())
                    character.CheeseTransporter.ApplyTransportAbortedEvent(Owner);
                if (character.VehicleDriver.CanAbortDrivingVehicle())
                    character.VehicleDriver.InterruptDrivingVehicle();

                // The carrier's transport starts before the countdown event is applied. Once that
                // event has moved State to counting down, CanBeTransported returns false, so later
                // OnCollisionStay calls do not pick the bomb up again.
                character.TimeBombTransporter.ApplyTransportStartedEvent(this);
                // The stop time is now plus CountdownDuration; for example, Time 10000 with the
                // default 6000 gives 16000.
                ApplyEvent(new TimeBombCountdownStartedEvent { StopTime = Simulator.Time + m_template.CountdownDuration, TransporterEntityId = character.Id.Value });
                Motion.ApplyItemFollowMotionStartedEvent(character);
            }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            if (IsServer)
            {
                switch (State)
                {
                    // Timeouts use a strict comparison, so nothing happens on the tick where Time
                    // equals StopTime. A flying bomb moves to waiting once its motion is idle.
                    case TimeBombFlyingSnapshot _: if (Motion.IsIdle) ApplyTimeBombWaitingStartedEvent(); break;
                    case TimeBombWaitingSnapshot a: if (Simulator.Time > a.StopTime) ApplyTimeBombExplodedEvents(); break;
                    // Exploding while counting down passes the carrier's id into the exploded
                    // event, whereas from waiting it stays null.
                    case TimeBombCountingDownSnapshot a: if (Simulator.Time > a.StopTime) ApplyTimeBombExplodedEvents(a.TransporterEntityId); break;
                }
            }
        }

        /// <summary>
        /// Allowed transitions are flying to waiting or counting down, waiting to counting down or
        /// exploded, and counting down to aborted or exploded. Any other event in these three
        /// states throws NotSupportedException, and other states fall through to the base class.
        /// </summary>
        protected override void OnEventApplied(Event.IArgs args)
        {
            switch (State)
            {
                case TimeBombFlyingSnapshot _:
                    switch (args)
                    {
                        case TimeBombWaitingStartedEvent a: // 在等待拾取
                            State = new TimeBombWaitingSnapshot { StopTime = a.StopTime };
                            OnWaitingStarted?.Invoke(this);
                            break;
                        case TimeBombCountdownStartedEvent a: // 直接进入倒计时
                            State = new TimeBombCountingDownSnapshot { StopTime = a.StopTime, TransporterEntityId = a.TransporterEntityId };
                            // State is replaced before the handler runs, so m_transporter resolves
                            // against the new TransporterEntityId rather than the old state.
                            OnCountDownStarted?.Invoke(this, m_transporter.GetValue()); // 客户端没有碰撞事件
                            break;
                        default: throw new NotSupportedException(args.ToString());
                    }
                    break;
                case TimeBombWaitingSnapshot _:
                    switch (args)
                    {
                        case TimeBombCountdownStartedEvent a:
                            State = new TimeBombCountingDownSnapshot { StopTime = a.StopTime, TransporterEntityId = a.TransporterEntityId };
                            OnCountDownStarted?.Invoke(this, m_transporter.GetValue());
                            break;
                        case TimeBombExplodedEvent a:// 服务器已在等待就自爆(可选)
                            // State stays waiting here, so Transporter resolves to null.
                            OnExploded?.Invoke(this, Transporter);
                            break;
                        default: throw new NotSupportedException(args.ToString());
                    }
                    break;
                case TimeBombCountingDownSnapshot _:
                    switch (args)
                    {
                        case TimeBombTransportAbortedEvent a:
                            // State is not changed here, so the bomb remains counting down.
                            OnAborted?.Invoke(this, Transporter);
                            break;
                        case TimeBombExplodedEvent a:
                            OnExploded?.Invoke(this, Transporter);
                            break;
                        default: throw new NotSupportedException(args.ToString());
                    }
                    break;

                default:
                    base.OnEventApplied(args);
                    break;
            }
        }

        private void ApplyTimeBombWaitingStartedEvent()
        {
            // Waiting ends at now plus ExistenceDuration; for example, 5000 + 3000 = 8000.
            ApplyEvent(new TimeBombWaitingStartedEvent { StopTime = Simulator.Time + m_template.ExistenceDuration });
        }

        /// <summary>
        /// Adds the stun and screen-shake buffs to every matching character within ExplosionRadius
        /// of the bomb and stops their vehicle input or boarding. It then aborts the carrier's
        /// transport and kills the carrier. Finally it applies the exploded event and removes the
        /// entity, with the event applied before the removal.
        /// </summary>
        internal void ApplyTimeBombExplodedEvents(UInt32? transporterId = null)
        {
            // 爆炸产生范围内伤害
            var characters = Scene.QueryCharactersInCircle(Owner, m_template.ExplosionTargetType, Transform.Position, m_template.ExplosionRadius);
            foreach (var c in characters)
            {
                // Both buffs are added only when CanAddBuff allows; each one ends at now plus its
                // own duration and receives the Owner's id.
                if (c.BuffManager.CanAddBuff())
                {
                    // 添加爆炸状态
                    var addEvent = c.BuffManager.CreateBuffAddedEvent(m_template.ExplosionBuffTemplateId, Owner.Id.Value, Simulator.Time + m_template.ExplosionBuffDuration);
                    c.BuffManager.ApplyEvent(addEvent);

                    // 添加震屏状态
                    var addEvent1 = c.BuffManager.CreateBuffAddedEvent(m_template.QuakeScreenBuffTemplateId, Owner.Id.Value, Simulator.Time + m_template.QuakeScreenBuffDuration);
                    c.BuffManager.ApplyEvent(addEvent1);
                }

                // Vehicle handling runs whether or not the buffs were added: a driver's vehicle
                // input is reset, and getting in or getting off is interrupted.
                if (c.VehicleDriver.IsDriving)
                    c.VehicleDriver.Vehicle.Motion.ApplyResetVehicleInputEvent();
                else if (c.VehicleDriver.IsGettingIn || c.VehicleDriver.IsGettingOff)
                    c.VehicleDriver.InterruptDrivingVehicle();
            }

            if (Transporter != null)
            {
                Transporter.ApplyEvent(new TimeBombTransportAbortedEvent { TransporterEntityId = (UInt32)Transporter.Entity.Id });
                // After its transport has been aborted, the carrier is killed with reason
                // TimeBomb, but only if it is still alive.
                if (Transporter.Life.IsAlive)
                    Transporter.Life.ApplyDiedEvent(Owner.Id.Value, DiedEvent.DeathReason.TimeBomb);
            }

            ApplyEvent(new TimeBombExplodedEvent { TransporterEntityId = transporterId });
            Scene.ApplyEvent(Scene.CreateEntityRemovedEvent(Entity.Id));
        }

        /// <summary>定时炸弹是否可以被指定的定时炸弹持有组件持有。</summary>
        public bool CanBeTransported(TimeBombTransporter transporter)
        {
            bool a = State is TimeBombFlyingSnapshot || State is TimeBombWaitingSnapshot; // 飞行和等待都可以拾取
            // Compares runtime Role types, so every character whose role class matches the owner's
            // is excluded, not just the owner.
            bool b = transporter.Role.GetType() != Owner.Role.GetType(); // 不能自己拾取
            return a && b && transporter.CanTransportTimeBomb();
        }

        /// <summary>定时炸弹是否已开始倒计时。</summary>
        public bool IsCountDownStarted { get { return State is TimeBombCountingDownSnapshot; } }

        /// <summary>持有者。</summary>
        public TimeBombTransporter Transporter { get { return m_transporter.GetValue(); } }

        /// <summary>定时炸弹进度。</summary>
        public Single? TimeBombProgress
        {
            // Fraction of the current phase that has elapsed: 1 minus the remaining time over the
            // phase duration, floored at 0. For example, waiting with ExistenceDuration 3000,
            // StopTime 8000 and Time 6500 leaves 1500, which gives 0.5. Returns null in any other
            // state, including flying.
            get
            {
                switch (State)
                {
                    case TimeBombWaitingSnapshot a:
                        var f1 = (Single)MathUtils.SafeSub(a.StopTime, Simulator.Time);
                        return Math.Max(0, 1 - f1 / m_template.ExistenceDuration);
                    case TimeBombCountingDownSnapshot a:
                        var f2 = (Single)MathUtils.SafeSub(a.StopTime, Simulator.Time);
                        return Math.Max(0, 1 - f2 / m_template.CountdownDuration);
                    default:
                        return null;
                }
            }
        }
    }
}
