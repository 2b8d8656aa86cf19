/*
 * Base for scene entities that own an ordered list of components and drive their lifecycle. The
 * scene-side Initialize stores scene, tick context and id, runs the base initialization, then
 * builds update and late-update queues from the components that ask for them. Start, Update,
 * LateUpdate and Destroy fan out to components in add order, and the tick loops stop once the
 * entity is destroyed. Events are stamped with simulator time, passed to the OnEventApplied hook
 * and then to the simulator's callback. Snapshots gather per-component states and are restored by
 * matching component ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    public abstract class Entity : SimulatorObject
    {
        private List<Component> m_components = new List<Component>();
        private List<Component> m_updateQueue = new List<Component>();
        private List<Component> m_lateUpdateQueue = new List<Component>();

        private Scene m_scene;
        private SceneTickContext m_tickContext;
        private InstanceId m_id;
        private int m_componentId;

        internal void Initialize(Scene scene, SceneTickContext tickContext, InstanceId id, SimulatorObject.ISettings settings)
        {
            // m_scene is set before the base initialization call so that AddComponent, which
            // checks it, works during that call; components added after the queue loop below are
            // never queued for ticking.
            m_scene = scene;
            m_tickContext = tickContext;
            m_id = id;
            Initialize(scene.Simulator, settings);

            for (int i = 0; i < m_components.Count; ++i)
            {
                var component = m_components[i];
                if (component.IsUpdateEnabled)
                    m_updateQueue.Add(component);
                if (component.IsLateUpdateEnabled)
                    m_lateUpdateQueue.Add(component);
            }
        }

        protected override void OnInitialize()
        {
        }

        protected override void OnStart()
        {
            for (int i = 0; i < m_components.Count; ++i)
                m_components[i].Start();
        }

        protected override void OnUpdate()
        {
            for (int i = 0; i < m_updateQueue.Count; ++i)
            {
                m_updateQueue[i].Update();
                // A component may destroy the entity; the remaining components are then skipped
                // for this tick.
                if (IsDestroyed)
                    break;
            }
        }

        protected override void OnLateUpdate()
        {
            for (int i = 0; i < m_lateUpdateQueue.Count; ++i)
            {
                m_lateUpdateQueue[i].LateUpdate();
                if (IsDestroyed)
                    break;
            }
        }

        protected override void OnDestroy()
        {
            for (int i = 0; i < m_components.Count; ++i)
                m_components[i].Destroy();
        }

        public void ApplyEvent(Event.IArgs args)
        {
            ApplyEvent(new EntityEvent(this, Simulator.Time, args));
        }

        public void ApplyEvent(EntityEvent e)
        {
            // Events can only be applied after Start; the subclass hook runs before the simulator
            // callback sees the event.
            if (!IsStarted)
                throw new InvalidOperationException("Cannot apply event when not started");

            OnEventApplied(e.Args);
            Simulator.OnEventApplied?.Invoke(e);
        }

        protected virtual void OnEventApplied(Event.IArgs args)
        {
        }

        public EntitySnapshot CreateSnapshot()
        {
            // Components returning a null snapshot, or one with null Args, are left out, so they
            // carry no state into the entity snapshot.
            return new EntitySnapshot(Id, Settings, m_components
                .Select(c => new{ c, s = c.CreateSnapshot(), })
                .Where(a => a.s != null && a.s.Args != null)
                .Select(a => a.s));
        }

        internal void RecoverSnapshot(uint time, EntitySnapshot snapshot)
        {
            // Only components listed in the snapshot are restored; others keep their current
            // state, and an id with no matching component throws.
            foreach (var componentSnapshot in snapshot.Components)
            {
                var component = FindComponent(new InstanceId(componentSnapshot.ComponentId));
                if (component == null)
                    throw new InvalidOperationException(string.Format("Failed to find component #{0}", componentSnapshot.ComponentId));

                component.RecoverSnapshot(time, componentSnapshot);
            }
        }

        public T AddComponent<T>(SimulatorObject.ISettings settings = null) where T : Component, new()
        {
            // Components may be added only after Initialize has set the scene and before Start;
            // ids count up per entity from 1, so the third added component gets 3.
            if (m_scene == null)
                throw new InvalidOperationException("Not initialized yet");

            if (IsStarted)
                throw new InvalidOperationException("Already started");

            var instance = new T();
            instance.Initialize(this, settings, ++m_componentId);
            m_components.Add(instance);
            return instance;
        }

        public Component FindComponent(InstanceId componentId)
        {
            foreach (var component in m_components)
            {
                if (component.Id == componentId)
                    return component;
            }

            return null;
        }

        public T FindComponent<T>(InstanceId componentId) where T : Component
        {
            foreach (var component in m_components)
            {
                // Returns null both when no id matches and when the matching component is not a T;
                // later components with the same id are not considered.
                if (component.Id == componentId)
                    return component as T;
            }

            return null;
        }

        public Component FindComponent(Predicate<Component> predicate)
        {
            foreach (var component in m_components)
            {
                if (predicate.Invoke(component))
                    return component;
            }

            return null;
        }

        public T FindComponent<T>() where T : Component
        {
            foreach (var component in m_components)
            {
                if (component is T)
                    return (T)component;
            }

            return null;
        }

        public IEnumerable<T> FindComponents<T>() where T : Component
        {
            // Lazy: the filter runs over the components in add order each time the result is
            // enumerated.
            return m_components
                .Select(c => new { c, t = c as T })
                .Where(a => a.t != null)
                .Select(a => a.t);
        }

        public IEnumerable<Component> FindComponents(Predicate<Component> predicate)
        {
            return m_components.Where(c => predicate.Invoke(c));
        }

        public override string ToString()
        {
            // For example a NetworkManager with id 96 prints as NetworkManager-96.
            return string.Format("{0}-{1}", GetType().Name, m_id);
        }

        public Scene Scene
        {
            get { return m_scene; }
        }

        public InstanceId Id
        {
            get { return m_id; }
        }

        internal SceneTickContext TickContext { get { return m_tickContext; } }

        internal IEnumerable<Component> Components { get { return m_components; } }

        /// <summary>
        /// Scene reads this right after Initialize to decide whether to link the entity into its
        /// update list.
        /// </summary>
        internal bool IsUpdateEnabled { get { return m_updateQueue.Count > 0; } }

        internal bool IsLateUpdateEnabled { get { return m_lateUpdateQueue.Count > 0; } }
    }
}
