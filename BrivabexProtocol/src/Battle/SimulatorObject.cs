/*
 * Base lifecycle for the scene and its entities, run as a one-way state machine: Created, then
 * Initialize, then Start, then Update and LateUpdate each tick, then Destroy. Each step checks the
 * current state and throws if called out of order, so subclasses only implement the On hooks.
 * Simulator.Start runs Initialize and Start on its scene, and Scene.CreateEntity does the same for
 * entities. Logging, role flags, random numbers and the event stream are all read from the
 * simulator passed to Initialize.
 */
using System;
namespace Brivabex.Protocol.Battle
{
	public abstract partial class SimulatorObject : Event.ISender
	{
		public interface ISettings
		{
		}

		/// <summary>
		/// Ordered so that IsInitialized can test with &gt;= and includes Started and Destroyed.
		/// </summary>
		private enum State
		{
			Created, 
			Initialized, 
			Started, 
			Destroyed
		}

		private State m_state = State.Created;
		
		private Simulator m_simulator;
		
		private ISettings m_settings;

		protected abstract void OnInitialize();

		protected abstract void OnStart();

		protected abstract void OnUpdate();

		protected abstract void OnLateUpdate();
		
		protected abstract void OnDestroy();
		
		protected internal void Initialize (Simulator simulator, ISettings settings)
		{
			// Only a fresh object may be initialized, so this also rejects re-initializing a
			// destroyed one.
			if (m_state != State.Created) {
				throw new InvalidOperationException ("Already initialized");
			}
			// The simulator and settings are stored before OnInitialize runs, so overrides can
			// already log and read Settings.
			m_state = State.Initialized;
			m_simulator = simulator;
			m_settings = settings;
			OnInitialize ();
		}
		
		/// <summary>
		/// Runs only once: a second Start, or Start after Destroy, throws.
		/// </summary>
		internal virtual void Start()
		{
			if (m_state == State.Initialized) {
				m_state = State.Started;
				OnStart ();
			} else {
				throw new InvalidOperationException (string.Format ("Cannot update object in state '{0}", m_state));
			}
		}
		
		internal virtual void Update()
		{
			if (m_state == State.Started) {
				OnUpdate();
			} else {
				throw new InvalidOperationException (string.Format ("Cannot update object in state '{0}", m_state));
			}
		}
		
		internal virtual void LateUpdate()
		{
			if (m_state == State.Started) {
				OnLateUpdate();
			} else {
				throw new InvalidOperationException (string.Format ("Cannot late update object in state '{0}", m_state));
			}
		}
		
		internal virtual void Destroy()
		{
			// An initialized but never started object may be destroyed; destroying twice throws.
			if (m_state == State.Started || m_state == State.Initialized) {
				// The state changes before OnDestroy runs, so a Destroy reached again from inside
				// OnDestroy throws rather than recursing.
				m_state = State.Destroyed;
				OnDestroy();
			} else {
				throw new InvalidOperationException (string.Format ("Cannot destroy object in state '{0}", m_state));
			}
		}
		
		/// <summary>
		/// Logging needs a simulator, so it must not be called before Initialize.
		/// </summary>
		public void LogDebug (string msg, params object[] args)
		{
			m_simulator.LogDebug (this, msg, args);
		}
		
		public void LogInfo (string msg, params object[] args)
		{
			m_simulator.LogInfo (this, msg, args);
		}
		
		public void LogWarning (string msg, params object[] args)
		{
			m_simulator.LogWarning (this, msg, args);
		}
		
		public void LogError (string msg, params object[] args)
		{
			m_simulator.LogError (this, msg, args);
		}
		
		public bool IsInitialized {
			get{ return m_state >= State.Initialized; }	
		}

		public bool IsStarted {
			get{ return m_state == State.Started; }	
		}

		public bool IsDestroyed {
			get{ return m_state == State.Destroyed; }	
		}
		
		public Simulator Simulator {
			get{ return m_simulator; }
		}
		
		/// <summary>
		/// This and the other simulator-backed properties dereference m_simulator, so they fail
		/// with a null reference before Initialize.
		/// </summary>
		public bool IsServer {
			get{ return m_simulator.IsServer; }
		}
		
		public bool IsClient {
			get{ return m_simulator.IsClient; }	
		}
		
		/// <summary>
		/// Throws on a non-server simulator.
		/// </summary>
		public Random Random {
			get{ return Simulator.Random; }
		}
		
		public EventStream EventStream {
			get{ return m_simulator.EventStream; }
		}
		
		public ISettings Settings {
			get{ return m_settings; }
		}
		
		public object Context { get; set; }
	}
}
