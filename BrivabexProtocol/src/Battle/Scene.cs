/*
 * Base for a scene that owns entities keyed by id and ticks them in creation order. CreateEntity
 * initializes an entity, registers it, links it into the update and late-update lists when it has
 * components to tick, keeps those list nodes in the entity's tick context for direct removal,
 * raises OnEntityCreated and then starts it. RemoveEntity reverses the registration, destroys the
 * entity and raises OnEntityRemoved. Events applied here are stamped with simulator time and flow
 * to the OnEventApplied hook and then to the simulator callback, as on entities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivabex;
namespace Brivabex.Protocol.Battle
{
	public abstract class Scene : SimulatorObject
	{
		public delegate void EntityCreatedEventHandler (Entity entity);
		
		public delegate void EntityRemovedEventHandler (Entity entity);
		
		private Dictionary<InstanceId, Entity> m_entities = new Dictionary<InstanceId, Entity> ();
		
		private LinkedList<Entity> m_updateQueue = new LinkedList<Entity> ();
		
		private LinkedList<Entity> m_lateUpdateQueue = new LinkedList<Entity> ();
		
		public event EntityCreatedEventHandler OnEntityCreated;
		
		public event EntityRemovedEventHandler OnEntityRemoved;
		
		public abstract Entity CreateEntity (InstanceId id, ISettings settings);
		
		protected override void OnInitialize ()
		{
		}
		
		protected override void OnStart ()
		{
			// Only the server side announces the load; the event goes through the normal
			// ApplyEvent path.
			if (IsServer) {
				ApplyEvent (new SceneLoadedEvent ());
			}
		}
		
		protected override void OnUpdate ()
		{
			// Walking nodes by Next tolerates entities added during the loop, since they are
			// appended and reached in the same pass; a removed current node is stepped past through
			// the Next saved before its update.
			for (var updateNode = m_updateQueue.First; updateNode != null; ) {
				var nextNode = updateNode.Next;
				if (!updateNode.Value.IsDestroyed) {
					updateNode.Value.Update ();
				}
				updateNode = updateNode.List != null ? updateNode.Next : nextNode;
			}
		}
		
		protected override void OnLateUpdate ()
		{
			for (var updateNode = m_lateUpdateQueue.First; updateNode != null; ) {
				var nextNode = updateNode.Next;
				// Besides skipping destroyed entities, this also skips any that are not yet
				// started.
				if (updateNode.Value.IsStarted && !updateNode.Value.IsDestroyed) {
					updateNode.Value.LateUpdate ();
				}
				updateNode = updateNode.List != null ? updateNode.Next : nextNode;
			}
		}

		protected override void OnDestroy()
		{
			// Entities are destroyed but stay in the dictionary, and OnEntityRemoved is not
			// raised.
			foreach (var entity in m_entities.Values) {
				if (!entity.IsDestroyed) {
					entity.Destroy();
				}
			}
		}
		
		public void ApplyEvent (Event.IArgs args)
		{
			var e = new SceneEvent (this, Simulator.Time, args);
			ApplyEvent (e);
		}
		
		public void ApplyEvent (SceneEvent e)
		{
			if (!IsStarted) {
				throw new System.InvalidOperationException ("Cannot apply event when not started");
			}
			OnEventApplied (e.Args);
			Simulator.OnEventApplied?.Invoke (e);
		}
		
		protected virtual void OnEventApplied (Event.IArgs args)
		{
		}
		
		public T CreateEntity<T> (InstanceId id, ISettings settings) where T : Entity, new()
		{
			var entity = new T ();
			SceneTickContext tickContext = new SceneTickContext ();
			// Initialize runs before registration, so its component setup decides IsUpdateEnabled
			// below; a duplicate id makes Dictionary.Add throw after the entity is already
			// initialized.
			entity.Initialize (this, tickContext, id, settings);
			m_entities.Add (entity.Id, entity);
			if (entity.IsUpdateEnabled) {
				// Keeping the node lets RemoveEntity unlink it without searching the list.
				tickContext.UpdateNode = m_updateQueue.AddLast (entity);
			}
			if (entity.IsLateUpdateEnabled) {
				tickContext.LateUpdateNode = m_lateUpdateQueue.AddLast (entity);
			}
			// Handlers see the entity registered but not yet started.
			OnEntityCreated?.Invoke (entity);
			entity.Start ();
			return entity;
		}
		
		public bool RemoveEntity (Entity entity)
		{
			// Unknown ids return false and leave the entity untouched; a known entity is unlinked
			// from both tick lists before Destroy and the removed event.
			if (m_entities.Remove (entity.Id)) {
				if (entity.IsUpdateEnabled) {
					m_updateQueue.Remove (entity.TickContext.UpdateNode);
				}
				if (entity.IsLateUpdateEnabled) {
					m_lateUpdateQueue.Remove (entity.TickContext.LateUpdateNode);
				}
				entity.Destroy ();
				OnEntityRemoved?.Invoke (entity);
				return true;
			} else {
				return false;
			}
		}
		
		public bool RemoveEntity (InstanceId entityId)
		{
			Entity entity;
			return RemoveEntity (entityId, out entity);
		}
		
		public bool RemoveEntity (InstanceId entityId, out Entity entity)
		{
			if (m_entities.TryGetValue (entityId, out entity)) {
				return RemoveEntity (entity);
			} else {
				return false;
			}
		}
		
		public Entity FindEntity (InstanceId entityId)
		{
			Entity entity;
			m_entities.TryGetValue (entityId, out entity);
			return entity;
		}
		
		public TEntity FindEntity<TEntity> (InstanceId entityId) where TEntity : Entity
		{
			Entity entity;
			m_entities.TryGetValue (entityId, out entity);
			// Returns null both when the id is absent and when the entity is not a TEntity.
			return entity as TEntity;
		}
		
		public TComponent FindEntity<TEntity, TComponent> (InstanceId entityId) where TEntity : Entity where TComponent : Component
		{
			TEntity entity = FindEntity<TEntity> (entityId);
			if (entity != null) {
				return entity.FindComponent<TComponent> ();
			} else {
				return null;
			}
		}
		
		/// <summary>
		/// Deferred: the dictionary is read on enumeration, and creating or removing entities
		/// meanwhile makes its enumerator throw.
		/// </summary>
		public IEnumerable<T> FindEntities<T> () where T : Entity
		{
			return m_entities.Values
				.Select (e => new {
					entity = e,
					castedEntity = e as T
				})
				.Where (a => a.castedEntity != null)
				.Select (a => a.castedEntity);
		}

		/// <summary>
		/// Takes each matching entity's first component of type TComponent; entities without one
		/// are skipped.
		/// </summary>
		public IEnumerable<TComponent> FindEntities<TEntity, TComponent> () where TEntity : Entity where TComponent : Component
		{
			return m_entities.Values
				.Select (e => new {
					entity = e,
					castedEntity = e as TEntity
				})
				.Where (a => a.castedEntity != null)
				.Select (
					a => new {
						entity = a,
						component = a.castedEntity.FindComponent<TComponent> ()
					}
				)
				.Where (a => a.component != null)
				.Select (a => a.component);
		}
		
		/// <summary>
		/// Same as the overload above, with the predicate applied only to components that exist.
		/// </summary>
		public IEnumerable<TComponent> FindEntities<TEntity, TComponent> (Predicate<TComponent> predicate) where TEntity : Entity where TComponent : Component
		{
			return m_entities.Values
				.Select (e => new {
					entity = e,
					castedEntity = e as TEntity
				})
				.Where (a => a.castedEntity != null)
				.Select (
					a => new {
						entity = a,
						component = a.castedEntity.FindComponent<TComponent> ()
					}
				)
				.Where (a => a.component != null && predicate (a.component))
				.Select (a => a.component);
		}
		
		public IEnumerable<Entity> Entities {
			get{ return m_entities.Values; }
		}
	}
}
