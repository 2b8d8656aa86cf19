using System;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// Create best-guess prediction of dynamically changing game states.
    /// 
    /// Our design principle is that both authoritative and predictive simulation is running
    /// the same battle logic even if there're slight difference on how
    /// predictive world should behave given limited information propagation.
    ///
    /// When predictive simulation is turned off on a component, it means it
    /// has to be authoritative driven.
    /// For example, the creation and destruction of an unit is driven by
    /// authoritative simulation, no predictive discussion.
    /// </summary>
    internal class Predictor
    {
        /// <summary>
        /// Every method returning a state must return a new object or null; returning its input
        /// throws in Predictor.
        /// </summary>
        public interface IComponent
        {
            Timepoint.ISnapshotArgs CloneState(ComponentSnapshot.IArgs state);

            Timepoint.ISnapshotArgs ApplyEvent(Timepoint.ISnapshotArgs state, Event.IArgs args);

            Timepoint.ISnapshotArgs ReceiveCommand(Timepoint.ISnapshotArgs state, Command.IArgs command);

            Timepoint.ISnapshotArgs Predict(Timepoint.ISnapshotArgs state, uint time, uint deltaTime);

            void LogDebug(string msg, params object[] args);

            void LogWarning(string msg, params object[] args);
        }

        private IComponent m_component;
        private Timeline m_authoritativeTimeline = new Timeline();
        private Timeline m_predictiveTimeline = new Timeline();
        /// <summary>
        /// Prediction is on unless some modifier has turned it off.
        /// </summary>
        private ChangableBooleanProperty m_isPredictive = new ChangableBooleanProperty() { BaseValue = true };

        public Predictor(IComponent component)
        {
            m_component = component ?? throw new ArgumentNullException(nameof(component));
        }

        /// <summary>
        /// The state is cloned so later changes to the component's own state do not alter the
        /// timeline.
        /// </summary>
        public void SetAuthoritativeState(uint time, ComponentSnapshot.IArgs state)
        {
            var ts = m_component.CloneState(state);
            m_authoritativeTimeline.AddPoint((int)time, ts);
        }

        /// <summary>
        /// Needs at least one authoritative point first. Null means no change and adds no point.
        /// </summary>
        public void ApplyAuthoritativeEvent(uint time, Event.IArgs @event)
        {
            var s = m_authoritativeTimeline.Last.State;
            var ns = m_component.ApplyEvent(s, @event);

            if (ns != null)
            {
                if (s == ns)
                    throw new InvalidOperationException();

                m_authoritativeTimeline.AddPoint((int)time, ns);
            }
        }

        /// <summary>
        /// Result is stored at time + deltaTime, the end of this tick.
        /// </summary>
        public void ReceivePredictiveCommand(uint time, uint deltaTime, Command.IArgs command)
        {
            if (m_isPredictive.CalculateValue())
            {
                var s = EnsurePredictiveState(time, deltaTime);
                var ns = m_component.ReceiveCommand(s, command);
                if (ns != null)
                {
                    if (s == ns)
                        throw new InvalidOperationException();

                    m_predictiveTimeline.AddPoint((int)(time + deltaTime), ns);
                }
            }
        }

        private Timepoint.ISnapshotArgs EnsurePredictiveState(uint time, uint deltaTime)
        {
            if (m_predictiveTimeline.IsEmpty)
            {
                // Interpolated predictive state is generated on-the-fly when there's no
                // available predictive state before.
                // For example, when our predictive client generated some commands
                // to affect client's authoritative caused state changes, but
                // the authoritative simulation tells us something different.
                // Authoritative state will be used as base and we have to
                // apply server's command (received earlier than we generate ours)
                // on top of authoritative state
                var ns = m_authoritativeTimeline.InterpolatePoint((int)time);
                m_predictiveTimeline.RemoveAllPoints();
                m_predictiveTimeline.AddPoint((int)time, ns.Clone());
                return ns;
            }
            else if (m_predictiveTimeline.Last.Time == time + deltaTime)
            {
                return m_predictiveTimeline.Last.State;
            }
            else
            {
                return m_predictiveTimeline.InterpolatePoint((int)time);
            }
        }

        public void ApplyPredictiveEvent(uint time, uint deltaTime, Event.IArgs @event)
        {
            if (m_isPredictive.CalculateValue())
            {
                var s = EnsurePredictiveState(time, deltaTime);
                var ns = m_component.ApplyEvent(s, @event);
                if (ns != null)
                {
                    if (s == ns)
                        throw new InvalidOperationException();

                    m_predictiveTimeline.AddPoint((int)(time + deltaTime), ns);
                }
            }
        }

        /// <summary>
        /// Does nothing when not predicting; otherwise restarts prediction from the latest
        /// authoritative state.
        /// </summary>
        public void RewindPredictiveState(uint time)
        {
            if (!m_predictiveTimeline.IsEmpty)
            {
                m_predictiveTimeline.RemoveAllPoints();
                m_predictiveTimeline.AddPoint((int)time, m_authoritativeTimeline.Last.State);
            }
        }

        /// <summary>
        /// Falls back to the authoritative timeline when no prediction exists.
        /// </summary>
        public Timepoint.ISnapshotArgs GetPredictiveState(uint time)
        {
            if (!m_predictiveTimeline.IsEmpty)
                return m_predictiveTimeline.InterpolatePoint((int)time);
            else
                return m_authoritativeTimeline.InterpolatePoint((int)time);
        }

        /// <summary>
        /// Compares the latest authoritative state with what was predicted for the acknowledged
        /// command time.
        /// </summary>
        public bool HasPredictionError(uint acknowledgedCommandTime)
        {
            if (m_predictiveTimeline.IsEmpty)
                return false;

            var a = m_authoritativeTimeline.Last.State;
            var p = m_predictiveTimeline.InterpolatePoint((int)acknowledgedCommandTime);
            return !a.IsApproximate(p);
        }

        /// <summary>
        /// Only advances while a prediction exists; prediction starts from a command or event.
        /// </summary>
        public void Update(uint time, uint deltaTime)
        {
            if (!m_predictiveTimeline.IsEmpty)
            {
                var s = EnsurePredictiveState(time, deltaTime);
                var ns = m_component.Predict(s, time, deltaTime);
                if (ns != null)
                {
                    if (s == ns)
                        throw new InvalidOperationException();

                    m_predictiveTimeline.AddPoint((int)(time + deltaTime), ns);
                }
            }
        }

        /// <summary>
        /// Old authoritative points are trimmed only without a live prediction, as a later rewind
        /// or interpolation may still need them.
        /// </summary>
        public void LateUpdate(uint time, uint deltaTime, bool convergence)
        {
            if (!m_predictiveTimeline.IsEmpty && convergence)
            {
                m_predictiveTimeline.RemoveAllPoints();
            }

            if (m_predictiveTimeline.IsEmpty)
            {
                m_authoritativeTimeline.RemovePointsBefore((int)time);
            }
        }

        public void ClearPrediction()
        {
            m_predictiveTimeline.RemoveAllPoints();
        }

        /// <summary>
        /// Passing true removes this modifier's override rather than forcing prediction on; other
        /// modifiers may keep it off.
        /// </summary>
        public bool TogglePredictive(InstanceId modifierId, bool value)
        {
            if (value)
                m_isPredictive.RemoveModifier(modifierId);
            else
                m_isPredictive.AddModifier(modifierId, value);

            var isPredictive = m_isPredictive.CalculateValue();
            if (!isPredictive)
            {
                // Clear predictive state
                m_predictiveTimeline.RemoveAllPoints();
            }
            return isPredictive;
        }
    }
}
