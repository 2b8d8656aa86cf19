/*
 * Client-side battle simulator that predicts locally issued commands ahead of the server and
 * corrects itself when server state arrives. Commands get sequence numbers in InputCommand and are
 * buffered until CreateCommandFrame hands them out. Commands aimed at components with a Predictor
 * are also kept in a queue of unacknowledged commands. Incoming full syncs replace the scene
 * outright, while delta syncs are queued and applied during Simulate. When a delta sync
 * acknowledges new commands, the confirmed ones are dropped; if any predictor then reports an
 * error, the predictors are rewound and the remaining commands replayed. Each Simulate ends by
 * feeding this tick's commands to the predictors and updating them.
 */
using System.Collections.Generic;
using System.Linq;
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle
{
	public sealed class ClientSimulator : Simulator
	{
		/// <summary>
		/// Records when a predicted command was applied (Time) and for how long (DeltaTime), so a
		/// replay can find the step it belongs to.
		/// </summary>
		class CommandInfo
		{
			public Command Command;
			public uint Time;
			public uint DeltaTime;

			public CommandInfo(Command command, uint time, uint deltaTime)
			{
				this.Command = command;
				this.Time = time;
				this.DeltaTime = deltaTime;
			}
		}

		/// <summary>
		/// Incremented before use, so the first command gets sequence 1 and 0 can mean nothing has
		/// been acknowledged.
		/// </summary>
		uint m_lastCommandSeq = 0;

		CommandFrame m_unsentCommandFrame;

		Queue<CommandInfo> m_unacknowledgedCommands = new Queue<CommandInfo>();

		uint m_lastAcknowledgedCommandSeq;

		List<Predictor> m_predictors = new List<Predictor>();

		List<Command> m_predictiveCommands = new List<Command>();

		/// <summary>
		/// Null until the first tick with unacknowledged commands; a lifted comparison against null
		/// is false, so no convergence is signalled before then.
		/// </summary>
		uint? m_predictionConvergenceTime;

		Queue<DeltaSyncFrame> m_deltaSyncFrames = new Queue<DeltaSyncFrame>();

		FullSyncFrame m_fullSyncFrame;

		uint m_maxUnprocessedSyncFrameTime;

		uint m_maxProcessedSyncFrameTime;

		public ClientSimulator(Simulator.IContext context, ulong localUserId)
			: base(context, false, true, null, localUserId)
		{
		}

		public override Command InputCommand(Component component, Command.IArgs commandArgs)
		{
			var command = new Command(component, ++m_lastCommandSeq, commandArgs);
			if (m_unsentCommandFrame == null)
				m_unsentCommandFrame = new CommandFrame();

			m_unsentCommandFrame.AddCommand(command);

			return command;
		}

		/// <summary>
		/// Only the latest full sync is kept; an earlier unprocessed one is overwritten.
		/// </summary>
		public void ReceiveFullSync(FullSyncFrame frame)
		{
			m_fullSyncFrame = frame;
			m_maxUnprocessedSyncFrameTime = frame.Time;
		}

		public void ReceiveDeltaSync(DeltaSyncFrame frame)
		{
			m_deltaSyncFrames.Enqueue(frame);
			m_maxUnprocessedSyncFrameTime = frame.Time;
		}

		public override void Simulate(uint deltaTime)
		{
			if (m_fullSyncFrame != null)
			{
				this.Time = m_fullSyncFrame.Time;
				m_maxProcessedSyncFrameTime = m_fullSyncFrame.Time;

				// Entities absent from the full sync are removed first, so the scene ends up with
				// exactly the server's entity set.
				var noSnapshotEntities = this.Scene.Entities.Where(e => !m_fullSyncFrame.Entities.Any(s => s.EntityId == e.Id.Value)).ToArray();
				foreach (var entity in noSnapshotEntities)
				{
					this.Scene.RemoveEntity(entity);
				}

				var entityAndSnapshots = m_fullSyncFrame.Entities.Select(s => new { s, e = this.Scene.FindEntity(new InstanceId(s.EntityId)) }).Where(a => a.e != null).Select(a => new { Entity = a.e, Snapshot = a.s }).ToArray();
				foreach (var pair in entityAndSnapshots)
				{
					pair.Entity.RecoverSnapshot(m_maxProcessedSyncFrameTime, pair.Snapshot);
				}


				// Materialized before any creation, so entities created in the loop below don't
				// change the selection.
				var newSnapshots = m_fullSyncFrame.Entities.Where(s => this.Scene.FindEntity(new InstanceId(s.EntityId)) == null).ToArray();
				foreach (var snapshot in newSnapshots)
				{
					var newEntity = this.Scene.CreateEntity(new InstanceId(snapshot.EntityId), snapshot.Settings);
					newEntity.RecoverSnapshot(m_maxProcessedSyncFrameTime, snapshot);
				}

				// Deltas at or before the full sync's time are already reflected in it, so they
				// are discarded.
				while (m_deltaSyncFrames.Count > 0 && m_deltaSyncFrames.Peek().Time <= m_maxProcessedSyncFrameTime)
					m_deltaSyncFrames.Dequeue();

				m_fullSyncFrame = null;
			}
			else
			{
				// Applies frames while the last applied one is at or before Time + deltaTime or
				// the next one is due; e.g. Time 1000, deltaTime 33, last applied 1000, queue 1050
				// then 1100: 1050 is applied because 1000 ≤ 1033, then 1100 stops because both
				// times are past 1033.
				while (m_deltaSyncFrames.Count > 0 && (m_maxProcessedSyncFrameTime <= Time + deltaTime || m_deltaSyncFrames.Peek().Time <= Time + deltaTime))
				{
					var deltaSyncFrame = m_deltaSyncFrames.Dequeue();
					m_maxProcessedSyncFrameTime = deltaSyncFrame.Time;

					foreach (var e in deltaSyncFrame.Events)
						DispatchEvent(e);

					var acknowledgedCommandSeq = deltaSyncFrame.GetAcknowledgedCommandSeq(this.LocalUserId);
					// Acknowledgements that don't advance are ignored, including the 0 returned
					// when this user has no entry.
					if (acknowledgedCommandSeq > m_lastAcknowledgedCommandSeq)
					{
						m_lastAcknowledgedCommandSeq = acknowledgedCommandSeq;

						// Null when no queued command was covered by the acknowledgement, so there
						// is nothing to check.
						var time = this.DequeueAcknowledgedCommands();
						if (time == null)
							continue;

						var hasPredictionError = false;

						foreach (var predictor in m_predictors)
						{
							if (predictor.HasPredictionError(time.Value))
							{
								hasPredictionError = true;
								break;
							}
						}

						if (!hasPredictionError)
							continue;

						// Replay runs from the end of the latest acknowledged command to the
						// current time in server-sized steps; e.g. with a step of 50, start 166
						// and end 250 give steps 166–216 and 216–250, the last one shortened to
						// 34.
						uint startTime = time.Value;
						uint endTime = this.Time;
						uint stepDeltaTime = DataConfig.Battle.ServerSimulatorDeltaTime;

						foreach (Predictor predictor in m_predictors)
							predictor.RewindPredictiveState(startTime);

						for (uint curTime = startTime; curTime < endTime; curTime += stepDeltaTime)
						{
							if (curTime + stepDeltaTime > endTime)
								stepDeltaTime = endTime - curTime;

							// Collects the still-unacknowledged commands that fall in this step,
							// so UpdatePredictors reapplies them at replay time.
							this.GetUnacknowledgedCommands(curTime, stepDeltaTime);

							this.UpdatePredictors(curTime, stepDeltaTime);
						}
					}
				}
			}

			base.Simulate(deltaTime);

			this.Scene.Update();
			this.Scene.LateUpdate();

			// Queues this tick's predicted commands; the unsent frame keeps its commands until
			// CreateCommandFrame takes it.
			GetUnsentCommands();

			this.UpdatePredictors(this.TimeBeforeSimulate, this.DeltaTime);
			this.LateUpdatePredictors();
		}

		void GetUnsentCommands()
		{
			m_predictiveCommands.Clear();

			if (m_unsentCommandFrame != null)
			{
				foreach (var command in m_unsentCommandFrame.Commands)
				{
					if (command.Receiver.Predictor != null)
					{
						m_unacknowledgedCommands.Enqueue(new CommandInfo(command, this.TimeBeforeSimulate, this.DeltaTime));
						m_predictiveCommands.Add(command);
					}
				}
			}
		}

		/// <summary>
		/// Walks the queue in enqueue order. Commands stamped before the step are skipped, those
		/// starting within [time, time + deltaTime) are retimed to the step, and the walk stops at
		/// the first later one.
		/// </summary>
		void GetUnacknowledgedCommands(uint time, uint deltaTime)
		{
			foreach (var commandInfo in m_unacknowledgedCommands)
			{
				if (commandInfo.Time < time)
					continue;

				if (commandInfo.Time < time + deltaTime)
				{
					commandInfo.Time = time;
					commandInfo.DeltaTime = deltaTime;

					m_predictiveCommands.Add(commandInfo.Command);
				}
				else
				{
					break;
				}
			}
		}

		/// <summary>
		/// Commands are delivered before Update, and the list is cleared so that none is applied
		/// twice.
		/// </summary>
		void UpdatePredictors(uint time, uint deltaTime)
		{
			foreach (var command in m_predictiveCommands)
				command.Receiver.Predictor.ReceivePredictiveCommand(time, deltaTime, command.Args);
			m_predictiveCommands.Clear();

			foreach (var predictor in m_predictors)
				predictor.Update(time, deltaTime);
		}

		void LateUpdatePredictors()
		{
			// While commands await acknowledgement, the deadline keeps moving to Time plus
			// PredictionConvergenceTime; predictors are told to converge only once Time passes it
			// with nothing pending.
			var isConverging = false;
			if (m_unacknowledgedCommands.Count > 0)
				m_predictionConvergenceTime = this.Time + DataConfig.Battle.PredictionConvergenceTime;
			else if (this.Time > m_predictionConvergenceTime)
				isConverging = true;

			foreach (var predictor in m_predictors)
				predictor.LateUpdate(this.TimeBeforeSimulate, this.DeltaTime, isConverging);
		}

		/// <summary>
		/// Pops every queued command whose sequence is at or below the last acknowledgement and
		/// returns the latest end time among them; e.g. commands at 100 and 133, each with
		/// DeltaTime 33, give 166. Returns null if nothing was popped.
		/// </summary>
		uint? DequeueAcknowledgedCommands()
		{
			uint? time = null;
			while (m_unacknowledgedCommands.Count > 0 && m_unacknowledgedCommands.Peek().Command.Sequence <= m_lastAcknowledgedCommandSeq)
			{
				var commandInfo = m_unacknowledgedCommands.Dequeue();
				if (time == null || commandInfo.Time + commandInfo.DeltaTime > time)
					time = commandInfo.Time + commandInfo.DeltaTime;
			}

			return time;
		}

		/// <summary>
		/// Hands over the buffered commands and starts a fresh buffer; returns null when nothing
		/// was input since the last call.
		/// </summary>
		public CommandFrame CreateCommandFrame()
		{
			CommandFrame commandFrame = null;

			if (m_unsentCommandFrame != null)
			{
				commandFrame = m_unsentCommandFrame;
				m_unsentCommandFrame = null;
			}

			return commandFrame;
		}

		internal void AddPredictor(Predictor predictor)
		{
			m_predictors.Add(predictor);
		}

		internal void RemovePredictor(Predictor predictor)
		{
			m_predictors.Remove(predictor);
		}

		public int DeltaSyncFrames { get { return m_deltaSyncFrames.Count; } }

		public uint MaxUnprocessedSyncFrameTime { get { return m_maxUnprocessedSyncFrameTime; } }

		public uint MaxProcessedSyncFrameTime { get { return m_maxProcessedSyncFrameTime; } }
	}
}
