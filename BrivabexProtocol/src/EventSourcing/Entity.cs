/*
 * Base for event-sourced entities. It is built from a snapshot that supplies the id, creates
 * events stamped with that id and the current time, and hands applied events to the subclass. It
 * also records when recovery from stored data has finished.
 */
using Brivabex.Protocol.Utils;

namespace Brivabex.Protocol.EventSourcing {
    /// <summary>
    /// 实体
    /// </summary>
    /// <typeparam name="TSnapshot">快照类型</typeparam>
    public abstract class Entity<TSnapshot>
        where TSnapshot : Snapshot {
        private ulong m_id;
        private TSnapshot m_snapshot;
        private bool m_isRecovered;

        protected Entity(TSnapshot snapshot) {
            m_id = snapshot.EntityId;
            m_snapshot = snapshot;
        }

        protected abstract void OnApplyEvent(Event e);

        public virtual TSnapshot CreateSnapshot() {
            // The base Snapshot.Clone returns the same instance, so the result is a separate copy
            // only when TSnapshot overrides Clone.
            return (TSnapshot) m_snapshot.Clone();
        }

        public virtual TEvent CreateEvent<TEvent>() where TEvent : Event, new() {
            var e = new TEvent();
            e.EntityId = m_id;
            // Sequence is not set here and stays 0 until it is assigned elsewhere.
            e.Timestamp = ServerTimeHelper.TimestampNow;
            return e;
        }

        public void RecoverComplete() {
            // The flag is set before the hook runs, so OnRecoverCompleted already sees IsRecovered
            // as true.
            m_isRecovered = true;
            OnRecoverCompleted();
        }

        protected virtual void OnRecoverCompleted() { }

        public void ApplyEvent(Event e) {
            OnApplyEvent(e);
        }

        /// <summary>
        /// 实体Id
        /// </summary>
        public ulong Id { get { return m_id; } }

        /// <summary>
        /// 快照，派生类会对此对象引用即时更新，外部不要把该引用保存下来
        /// </summary>
        protected TSnapshot Snapshot { get { return m_snapshot; } }

        /// <summary>
        /// 是否已经过了快照恢复阶段
        /// </summary>
        public bool IsRecovered { get { return m_isRecovered; } }
    }
}
