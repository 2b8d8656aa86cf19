/*
 * Authoritative server simulator, plus the snapshot and sync-frame types it produces. Client
 * command frames are stamped with the sender by OnCommandReceived and queued, then dispatched
 * after base.Simulate on the next tick. Events applied during simulation are gathered until
 * CreateDeltaSyncFrame packs them with the highest dispatched sequence per user.
 * CreateFullSyncFrame captures every entity's snapshot. Both frames are cached per simulation
 * time, so repeated calls within one tick return the same object.
 */
using System.Collections.Generic;
using System.Linq;
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle
{
	public sealed class ServerSimulator : Simulator
	{
		List<Command> m_unprocessedCommands = new List<Command>();

		List<Command> m_processedCommands = new List<Command>();

		List<Event> m_processedEvents = new List<Event>();

		FullSyncFrame m_fullSyncFrame;

		DeltaSyncFrame m_deltaSyncFrame;

		CommandFrame m_commandFrame;

		uint m_lastCommandSeq = 0;

		public ServerSimulator(Simulator.IContext context, int randomSeed)
			: base(context, true, false, randomSeed, null)
		{
			// Collects every applied event for the next delta frame.
			this.OnEventApplied += e => m_processedEvents.Add(e);
		}

		public override Command InputCommand(Component component, Command.IArgs commandArgs)
		{
			var command = new Command(component, ++m_lastCommandSeq, commandArgs);
			if (m_commandFrame == null)
				m_commandFrame = new CommandFrame();

			m_commandFrame.AddCommand(command);

			return command;
		}

		public void OnCommandReceived(ulong userId, CommandFrame frame)
		{
			foreach (var command in frame.Commands)
			{
				// The sender's id is written onto each command so that acknowledgements can be
				// grouped per user.
				command.UserId = userId;
				m_unprocessedCommands.Add(command);
			}
		}

		public override void Simulate(uint deltaTime)
		{
			base.Simulate(deltaTime);

			foreach (var command in m_unprocessedCommands)
				this.DispatchCommand(command);

			// Swapping lists moves this tick's commands into the processed list and sends new
			// arrivals to a fresh one; the previous processed list is replaced.
			m_processedCommands = m_unprocessedCommands;
			m_unprocessedCommands = new List<Command>();

			this.Scene.Update();
			this.Scene.LateUpdate();
		}

		public FullSyncFrame CreateFullSyncFrame()
		{
			if (m_fullSyncFrame == null || m_fullSyncFrame.Time != this.Time)
			{
				// Ordering by entity id gives every client the same snapshot order.
				m_fullSyncFrame = new FullSyncFrame(this.Time, this.Scene.Entities.OrderBy(e => e.Id.Value).Select(e => e.CreateSnapshot()));
			}

			return m_fullSyncFrame;
		}

		public DeltaSyncFrame CreateDeltaSyncFrame()
		{
			// Rebuilding only when Time has changed means events and commands are cleared once per
			// tick, even if several clients request the frame.
			if (m_deltaSyncFrame == null || m_deltaSyncFrame.Time != this.Time)
			{
				// Commands with UserId 0 are left out; for each user the highest dispatched
				// sequence is sent, e.g. seqs 4, 5 and 6 from one user acknowledge 6.
				m_deltaSyncFrame = new DeltaSyncFrame(this.Time, m_processedEvents, m_processedCommands.Where(c => c.UserId != 0UL).GroupBy(c => c.UserId).Select(g => new AcknowledgedCommandSeq { UserId = g.Key, CommandSeq = g.Max(c1 => c1.Sequence) }));

				// The constructor has already copied both sequences with ToArray, so clearing here
				// does not empty the frame.
				m_processedEvents.Clear();
				m_processedCommands.Clear();
			}

			return m_deltaSyncFrame;
		}

		/// <summary>
		/// Returns null when no server command was input since the last call.
		/// </summary>
		public CommandFrame CreateCommandFrame()
		{
			CommandFrame commandFrame = m_commandFrame;
			m_commandFrame = null;
			return commandFrame;
		}
	}

	public sealed class EntitySnapshot
	{
		public uint EntityId { get; private set; }

		public SimulatorObject.ISettings Settings { get; private set; }

		public ComponentSnapshot[] Components { get; private set; }

		/// <summary>
		/// Components are copied into an array, so later changes to the source sequence don't alter
		/// the snapshot.
		/// </summary>
		public EntitySnapshot(InstanceId entityId, SimulatorObject.ISettings settings, IEnumerable<ComponentSnapshot> components)
		{
			this.EntityId = entityId.Value;
			this.Settings = settings;
			this.Components = components.ToArray();
		}
	}

	public sealed class ComponentSnapshot
	{
		public interface IArgs
		{
		}

		public uint ComponentId { get; private set; }

		public IArgs Args { get; private set; }

		public ComponentSnapshot(InstanceId componentId, IArgs args)
		{
			this.ComponentId = componentId.Value;
			this.Args = args;
		}
	}

	[ProtoSharp.ProtoMessageAttribute]	
	public sealed class FullSyncFrame : Dvm.Message
	{ 
		[ProtoSharp.ProtoFieldAttribute(1)] 
		public uint Time = default(uint);

		[ProtoSharp.ProtoFieldAttribute(2, Rule = ProtoSharp.ProtoFieldRule.Repeated)] 
		public EntitySnapshot[] Entities;


		public FullSyncFrame(uint time, IEnumerable<EntitySnapshot> entities)
		{
			this.Time = time;
			this.Entities = entities.ToArray();
		}
		protected override Dvm.Message.MetaInfo Meta
		{
			get
			{
				return s_metaInfo;
			}
		}
		/// <summary>
		/// Leaves Time at 0 and Entities null.
		/// </summary>
		public FullSyncFrame()
		{
		}
		public static Dvm.Message.MetaInfo s_metaInfo = null;
	}

	public class AcknowledgedCommandSeq
	{
		public ulong UserId;

		public uint CommandSeq = 0;

		public AcknowledgedCommandSeq(ulong userId, uint commandSeq)
		{
			this.UserId = userId;
			this.CommandSeq = commandSeq;
		}

		public AcknowledgedCommandSeq()
		{
		}
	}

	[ProtoSharp.ProtoMessageAttribute]	
	public sealed class DeltaSyncFrame : Dvm.Message
	{
		[ProtoSharp.ProtoFieldAttribute(1)]
		public uint Time = default(uint);

		[ProtoSharp.ProtoFieldAttribute(2, Rule = ProtoSharp.ProtoFieldRule.Repeated)] 
		public Event[] Events;


		[ProtoSharp.ProtoFieldAttribute(3, Rule = ProtoSharp.ProtoFieldRule.Repeated)] 
		public AcknowledgedCommandSeq[] AcknowledgedCommandSeqs;


		public DeltaSyncFrame(uint time, IEnumerable<Event> events, IEnumerable<AcknowledgedCommandSeq> acknowledgedCommandSeqs)
		{
			this.Time = time;
			this.Events = events.ToArray();
			this.AcknowledgedCommandSeqs = acknowledgedCommandSeqs.ToArray();
		}

		/// <summary>
		/// Returns the first entry for the user, or 0 when there is none or the array is null.
		/// </summary>
		public uint GetAcknowledgedCommandSeq(ulong userId)
		{
			if (this.AcknowledgedCommandSeqs != null)
			{
				foreach (var ackSeq in this.AcknowledgedCommandSeqs)
				{
					if (ackSeq.UserId == userId)
						return ackSeq.CommandSeq;
				}
			}

			return 0;
		}
		protected override Dvm.Message.MetaInfo Meta
		{
			get
			{
				return s_metaInfo;
			}
		}
		public DeltaSyncFrame()
		{
		}
		public static Dvm.Message.MetaInfo s_metaInfo = null;
	}
}
