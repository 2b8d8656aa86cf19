/*
 * Base class for simulator components attached to an entity. Initialize binds the entity and gets
 * an id from the simulator before running the shared initialization. The component's state is an
 * opaque snapshot-args object. Events and commands enter through ApplyEvent and ReceiveCommand:
 * the subclass hook runs first, then the predictor, if any, is fed. A predictor can only be added
 * on a ClientSimulator, where it is seeded with the current state and registered; destroying the
 * component unregisters it.
 */
using System;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    public abstract class Component : SimulatorObject
    {
        private Entity m_entity;
        private InstanceId m_id;
        private ComponentSnapshot.IArgs m_state;
        private Predictor m_predictor;

        private bool m_isUpdateEnabled = false;
        private bool m_isLateUpdateEnabled = false;

        internal void Initialize(Entity entity, ISettings settings, int index)
        {
            m_entity = entity;
            // The simulator builds the id from the owning entity's id and this component's index.
            m_id = entity.Simulator.CreateComponentId(entity.Id, index);
            Initialize(entity.Simulator, settings);
        }

        protected override void OnInitialize()
        {
        }

        protected override void OnStart()
        {
        }

        protected override void OnUpdate()
        {
        }

        protected override void OnLateUpdate()
        {
        }

        protected override void OnDestroy()
        {
            // The guard is needed because RemovePredictor throws when no predictor is registered.
            if (m_predictor != null)
                RemovePredictor();
        }

        public void ApplyEvent(Event.IArgs args)
        {
            ApplyEvent(new ComponentEvent(this, Simulator.Time, args));
        }

        public virtual void ApplyEvent(ComponentEvent e)
        {
            // The check runs before any state change, so events applied before start are rejected
            // with an exception rather than queued.
            if (!IsStarted)
                throw new InvalidOperationException("Cannot apply event when not started");
            OnEventApplied(e.Args);

            // The simulator-wide listener runs after the subclass hook, so it sees the
            // already-updated state. The predictor then gets the event's own timestamp, not the
            // current simulator time.
            Simulator.OnEventApplied?.Invoke(e);

            if (m_predictor != null)
                m_predictor.ApplyAuthoritativeEvent(e.Time, e.Args);
        }

        protected virtual void OnEventApplied(Event.IArgs args)
        {
        }

        public virtual void ReceiveCommand(Command.IArgs args)
        {
            OnCommandReceived(args);
            // The predictor is given the time from before this simulation step plus the step
            // length, not the time after the step.
            if (m_predictor != null)
                m_predictor.ReceivePredictiveCommand(Simulator.TimeBeforeSimulate, Simulator.DeltaTime, args);
        }

        protected virtual void OnCommandReceived(Command.IArgs args)
        {
        }

        public ComponentSnapshot CreateSnapshot()
        {
            return new ComponentSnapshot(m_id, m_state);
        }

        internal virtual void RecoverSnapshot(uint time, ComponentSnapshot snapshot)
        {
            // Replaces the state with the snapshot's args and re-bases any predictor on them at
            // the given time.
            m_state = snapshot.Args;
            if (m_predictor != null)
                m_predictor.SetAuthoritativeState(time, snapshot.Args);
        }

        internal void AddPredictor()
        {
            // On any simulator other than ClientSimulator this throws, so callers must only use it
            // client-side.
            if (m_entity.Simulator is ClientSimulator clientSimulator)
            {
                m_predictor = new Predictor(this as Predictor.IComponent);
                // The predictor starts from the current state, stamped with the latest sync frame
                // time the client has processed.
                m_predictor.SetAuthoritativeState(clientSimulator.MaxProcessedSyncFrameTime, m_state);
                clientSimulator.AddPredictor(m_predictor);
            }
            else
                throw new InvalidOperationException();
        }

        internal void RemovePredictor()
        {
            if (m_predictor != null)
            {
                ((ClientSimulator) m_entity.Simulator).RemovePredictor(m_predictor);
                m_predictor = null;
            }
            else
                throw new InvalidOperationException();
        }

        public override string ToString()
        {
            return $"{GetType().Name}-{m_id}";
        }

        public Entity Entity
        {
            get { return m_entity; }
        }

        public Scene Scene
        {
            get { return m_entity.Scene; }
        }

        public InstanceId Id
        {
            get { return m_id; }
        }

        protected ComponentSnapshot.IArgs State
        {
            get { return m_state; }
            set { m_state = value; }
        }

        internal Predictor Predictor
        {
            get => m_predictor;
        }

        internal bool IsUpdateEnabled
        {
            get { return m_isUpdateEnabled; }
            set { m_isUpdateEnabled = value; }
        }

        internal bool IsLateUpdateEnabled
        {
            get { return m_isLateUpdateEnabled; }
            set { m_isLateUpdateEnabled = value; }
        }
    }
}
