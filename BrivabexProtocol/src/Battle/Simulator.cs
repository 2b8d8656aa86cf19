/*
 * Runs a battle scene as a series of time steps. A subclass decides how input commands are queued
 * through InputCommand, and Simulate advances Time by each step's delta. A command goes to a
 * component, which is looked up by entity and component ids when it has no receiver. An event goes
 * to the scene, an entity or a component according to its type, and a missing sender is looked up
 * the same way. Start must run once before any dispatch, because routing goes through the scene.
 */
using System;
using Brivabex;
namespace Brivabex.Protocol.Battle
{
	public abstract class Simulator
	{
		public interface IContext
		{
			void LogDebug( SimulatorObject sender, string msg, params object[] args);
			void LogInfo( SimulatorObject sender, string msg, params object[] args);
			void LogWarning( SimulatorObject sender, string msg, params object[] args);
			void LogError( SimulatorObject sender, string msg, params object[] args);
		}

		public delegate void EventAppliedEventHandler(Event @event);
		
		/// <summary>
		/// This is a public multicast field, and the constructor adds a handler that appends each
		/// event to m_eventStream, so assigning with = instead of += would drop that appending.
		/// </summary>
		public EventAppliedEventHandler OnEventApplied;
		
		private IContext m_context;
		
		private EventStream m_eventStream = new EventStream();
		
		private bool m_isServer;
		
		private bool m_isClient;
		
		/// <summary>
		/// Stays null when no seed is given, and the Random property then returns null even on a
		/// server.
		/// </summary>
		private Random m_random;
		
		private ulong? m_localUserId;
		
		private Scene m_scene;
		
		private uint m_time;
		
		private uint m_deltaTime;

		/// <summary>
		/// Holds the last entity id issued, and the pre-increment in CreateEntityId makes the first
		/// id come from 1.
		/// </summary>
		private uint m_instanceIdAllocator;
		
		protected Simulator( IContext context, bool isServer, bool isClient, int? randomSeed, ulong? localUserId )
		{
			m_context = context;
			m_isServer = isServer;
			m_isClient = isClient;
			if (randomSeed.HasValue) {
				m_random = new Random(randomSeed.Value);
			}
			m_localUserId = localUserId;
			OnEventApplied += (e) => m_eventStream.AppendEvent(e);
		}
		
		public abstract Command InputCommand( Component component, Command.IArgs commandArgs );
		
		public virtual T Start<T>( SimulatorObject.ISettings settings ) where T : Scene, new()
		{
			// A second Start call throws, so a simulator hosts one scene for its whole life.
			if (m_scene != null) {
				throw new InvalidOperationException("Already initialized"); 
			}
			m_scene = new T();
			// Initialize gets this simulator before Start runs, so the scene can reach it during
			// Start.
			m_scene.Initialize(this, settings);
			m_scene.Start();
			return (T)m_scene;
		}
		
		public virtual void Simulate(uint deltaTime)
		{
			// With Time at 100, Simulate(16) leaves Time 116, DeltaTime 16 and TimeBeforeSimulate
			// 100.
			m_deltaTime = deltaTime;
			Time += deltaTime;
		}
		
		public void DispatchCommand( Component component, Command.IArgs commandArgs )
		{
			component.ReceiveCommand( commandArgs );
		}

		protected void DispatchCommand(Command command)
		{
			// Commands that carry only ids have their receiver resolved here, and the result is
			// stored on the command.
			if (command.Receiver == null) {
				var entity = Scene.FindEntity (new InstanceId(command.EntityId));
				if (entity != null) {
					command.Receiver = entity.FindComponent(new InstanceId(command.ComponentId));
				}
			}
			// This throws when either the entity or its component was not found.
			if (command.Receiver == null) {
				throw new InvalidOperationException(string.Format("No component to apply command {0}", command));
			}
			DispatchCommand(command.Receiver, command.Args);
		}
		
		protected void DispatchEvent( Event @event )
		{
			switch(@event)
			{
				case SceneEvent e:
					if (e.Sender == null)
						e.Sender = m_scene;
					e.Scene.ApplyEvent(e);
					break;
				case EntityEvent e:
					if (e.Sender == null) {
						// For entity and component events, a sender that cannot be found throws
						// instead of being applied to nothing.
						e.Sender = m_scene.FindEntity(new InstanceId(e.EntityId));
						if (e.Sender == null)
							throw new InvalidOperationException(string.Format("No entity to apply event {0}", e));
					}
					e.Entity.ApplyEvent(e);
					break;
				case ComponentEvent e:
					if (e.Sender == null) {
						var entity = m_scene.FindEntity(new InstanceId(e.EntityId));
						if (entity == null)
							throw new InvalidOperationException(string.Format("No entity to apply event {0}", e));
						e.Sender = entity.FindComponent(new InstanceId(e.ComponentId));
						if (e.Sender == null)
							throw new InvalidOperationException(string.Format("No component to apply event {0}", e));
					}
					e.Component.ApplyEvent(e);
					break;
				// Only these three event kinds can be applied; any other type throws.
				default:
					throw new NotSupportedException(@event.ToString());
			}
		}
		
		internal void LogDebug( SimulatorObject sender, string msg, params object[] args )
		{
			m_context.LogDebug(sender, msg, args);
		}
		
		internal void LogInfo( SimulatorObject sender, string msg, params object[] args )
		{
			m_context.LogInfo(sender, msg, args);
		}
		
		internal void LogWarning( SimulatorObject sender, string msg, params object[] args )
		{
			m_context.LogWarning(sender, msg, args);
		}
		
		internal void LogError( SimulatorObject sender, string msg, params object[] args )
		{
			m_context.LogError(sender, msg, args);
		}
		
		internal InstanceId CreateEntityId()
		{
			// Only a server may create entity ids, which keeps allocation in one place.
			if (!IsServer) {
				throw new InvalidOperationException("CreateEntityId is not available in non-server simulator");
			}
			return InstanceId.CreateInstanceId(++m_instanceIdAllocator);
		}

		internal InstanceId CreateComponentId(InstanceId entityId, int index)
		{
			// The child number is the index plus one, so with index 2 the component id is child 3
			// of entityId. This method has no server check.
			return InstanceId.CreateChildInstanceId(entityId, (uint)(index + 1));
		}
		
		public IContext Context {
			get{ return m_context; }
		}

		public bool IsServer {
			get{ return m_isServer; }	
		}
		
		public bool IsClient {
			get{ return m_isClient; }	
		}
		
		public ulong LocalUserId {
			get{ 
				if (!m_isClient) {
					throw new InvalidOperationException(string.Format("{0} is not available in non-client simulator", nameof(LocalUserId)));
				}
				// If a client was built without a user id, Value throws.
				return m_localUserId.Value;
			}
		}
		
		public Random Random {
			get{ 
				if (!m_isServer) {
					throw new InvalidOperationException("Random is not available in non-server simulator");
				}
				return m_random;
			}
		}
		
		public EventStream EventStream {
			get{ return m_eventStream; }
		}
		
		public Scene Scene {
			get{ return m_scene; }
		}
		
		public bool IsInitialized {
			get{ return m_scene != null; }
		}
		
		public uint Time {
			get{ return m_time; }
			protected set{ m_time = value; }
		}
		
		public uint DeltaTime {
			get{ return m_deltaTime; }
		}
		
		public uint TimeBeforeSimulate {
			// This is the time at the start of the last step.
			get{ return m_time - m_deltaTime; }
		}
	}
}
