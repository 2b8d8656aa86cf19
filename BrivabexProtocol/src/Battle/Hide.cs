/*
 * Implements a timed hiding skill whose releasing state switches between unexposed and exposed.
 * The switch depends on whether the caster's collider overlaps a non-blockable scene element. On
 * the server, the start and every later update call CollisionNonBlockElement, which applies a
 * NoExposureEvent or ExposureEvent only when the substate must change. OnEventApplied turns these
 * events into NoExposureSnapshot or ExposureSnapshot and raises OnReleasingStarted on entry and
 * OnHideNoExposure or OnHideExposure on each switch. Hiding ends when the stop time fixed at start
 * passes, which starts cooldown, or through an abort command.
 */
using Brivabex.Physics;
using Brivabex.Protocol.Skills;
using Brivabex.Protocol.Utils;
using System;

namespace Brivabex.Protocol.Battle
{
    [ProtoSharp.ProtoMessage]
    public class HideTemplate : SkillTemplate
    {
        [ProtoSharp.ProtoField(1), System.Xml.Serialization.XmlAttribute]
        public uint MaxExposureDuration = 1500;

        [ProtoSharp.ProtoField(2), System.Xml.Serialization.XmlAttribute]
        public uint HideDuration = 7500;


        public override void Validate()
        {
            base.Validate();

            MaxExposureDuration.ValidateNotZero("曝光时间");
            HideDuration.ValidateNotZero("隐藏时间");
        }
    }


    /// <summary>
    /// Both releasing substates derive from SkillReleasingSnapshot, so releasing checks such as
    /// CanAbort and IsHide match either one.
    /// </summary>
    [ProtoSharp.ProtoMessage]
    public class NoExposureSnapshot : SkillReleasingSnapshot
    {
    }


    [ProtoSharp.ProtoMessage]
    public class ExposureSnapshot : SkillReleasingSnapshot
    {
    }


    [ProtoSharp.ProtoMessage]
    public class NoExposureEvent : Event.IArgs
    {
        [ProtoSharp.ProtoField(1)]
        public uint StopTime;
    }


    [ProtoSharp.ProtoMessage]
    public class ExposureEvent : Event.IArgs
    {
        [ProtoSharp.ProtoField(1)]
        public uint StopTime;
    }


    public sealed class Hide : Skill, IAbortable
    {
        /// <summary>
        /// Overlapping any of these layers counts as being unexposed.
        /// </summary>
        private static readonly int m_nonBlockableElementMask = Physics.CollisionLayerUtils.GetNonBlockableElementMask();

        private HideTemplate m_template;
        

        public delegate void HideEventHandler(Hide sender);
        public event HideEventHandler OnHideNoExposure;
        public event HideEventHandler OnHideExposure;


        protected override void OnInitialize()
        {
            base.OnInitialize();

            m_template = (HideTemplate)SkillTemplate;
        }


        protected override void OnSkillStarted(UseSkillCommand command)
        {
            if (IsServer)
            {
                // The initial substate is chosen at once from the current position, and the stop
                // time is fixed here for the whole hide.
                CollisionNonBlockElement(Simulator.Time + m_template.HideDuration);
            }
        }


        protected override void OnCommandReceived(Command.IArgs args)
        {
            base.OnCommandReceived(args);

            if (IsServer)
            {
                if (State is SkillReleasingSnapshot)
                {
                    if (args is AbortSkillCommand)
                    {
                        // The abort command is acted on only in a releasing substate. The base
                        // handler has already seen the command either way.
                        if (CanAbort())
                            AbortSkill();

                        return;
                    }
                }
            }
        }


        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (IsServer)
            {
                if (State is NoExposureSnapshot)
                {
                    var typeState = (NoExposureSnapshot)State;

                    // After the stop time, cooldown starts; before it, the position is rechecked
                    // on each update with the original stop time, so switching never extends the
                    // hide.
                    if (Simulator.Time > typeState.StopTime)
                        ApplyCooldownStartedEvent();
                    else
                        CollisionNonBlockElement(typeState.StopTime.Value);
                }
                else if (State is ExposureSnapshot)
                {
                    var typeState = (ExposureSnapshot)State;

                    if (Simulator.Time > typeState.StopTime)
                        ApplyCooldownStartedEvent();
                    else
                        CollisionNonBlockElement(typeState.StopTime.Value);
                }
            }
        }


        protected override void OnEventApplied(Event.IArgs args)
        {
            if (State is SkillIdleSnapshot)
            {
                var typedState = (SkillIdleSnapshot)State;

                if (args is NoExposureEvent)
                {
                    var typedArgs = (NoExposureEvent)args;

                    // From idle, the event's own stop time becomes the hide's stop time.
                    State = new NoExposureSnapshot { StopTime = typedArgs.StopTime };

                    OnReleasingStarted?.Invoke(this);
                    OnHideNoExposure?.Invoke(this);
                    return;
                }
                else if (args is ExposureEvent)
                {
                    var typedArgs = (ExposureEvent)args;

                    State = new ExposureSnapshot { StopTime = typedArgs.StopTime };

                    OnReleasingStarted?.Invoke(this);
                    OnHideExposure?.Invoke(this);
                    return;
                }
            }
            else if (State is NoExposureSnapshot)
            {
                var typedState = (NoExposureSnapshot)State;

                if (args is ExposureEvent)
                {
                    var typedArgs = (ExposureEvent)args;

                    // A switch keeps the current stop time and ignores the event's, so the total
                    // hide length is unchanged.
                    State = new ExposureSnapshot { StopTime = typedState.StopTime };

                    OnHideExposure?.Invoke(this);
                    return;
                }
            }
            else if (State is ExposureSnapshot)
            {
                var typedState = (ExposureSnapshot)State;

                if (args is NoExposureEvent)
                {
                    var typedArgs = (NoExposureEvent)args;

                    State = new NoExposureSnapshot { StopTime = typedState.StopTime };

                    OnHideNoExposure?.Invoke(this);
                    return;
                }
            }
            // Events that match none of these transitions, including a repeat of the current
            // substate, go to the base class.
            base.OnEventApplied(args);
        }


        private void CollisionNonBlockElement(uint stopTime)
        {
            // The test circle is placed at the collider centre and uses the collider radius.
            if (Scene.Physics.OverlapCircle(Transform.Position + Collider.Center, Collider.Radius, m_nonBlockableElementMask))
            {
                // Each check is skipped when already in the matching substate, so an event is
                // applied only on an actual change.
                if (!(State is NoExposureSnapshot))
                    ApplyEvent(new NoExposureEvent { StopTime = stopTime });
            }
            else
            {
                if (!(State is ExposureSnapshot))
                    ApplyEvent(new ExposureEvent { StopTime = stopTime });
            }
        }


        public bool CanAbort()
        {
            return State is SkillReleasingSnapshot;
        }


        Command.IArgs IAbortable.CreateAbortCommand()
        {
            return new AbortSkillCommand();
        }


        public bool IsHide
        {
            get { return State is SkillReleasingSnapshot; }
        }


        public bool IsExposure
        {
            get { return State is ExposureSnapshot; }
        }


        public HideTemplate HideTemplate
        {
            get { return m_template; }
        }


        /// <summary>
        /// Gives the fraction of HideDuration already elapsed, as 1 minus the remaining time over
        /// HideDuration, clamped at 0 from below. With HideDuration 7500 and 3000 remaining, the
        /// result is 0.6. It is null outside both releasing substates.
        /// </summary>
        public float? HidingProgress
        {
            get
            {
                if (State is NoExposureSnapshot)
                {
                    var typedState = (NoExposureSnapshot)State;

                    float sub = MathUtils.SafeSub(typedState.StopTime.Value, Simulator.Time);

                    return Math.Max(0, 1 - sub / m_template.HideDuration);
                }
                else if (State is ExposureSnapshot)
                {
                    var typedState = (ExposureSnapshot)State;

                    float sub = MathUtils.SafeSub(typedState.StopTime.Value, Simulator.Time);

                    return Math.Max(0, 1 - sub / m_template.HideDuration);
                }
                else
                    return null;
            }
        }
    }
}
