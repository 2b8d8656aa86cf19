/*
 * Acts as both server and client with a fixed seed. Commands are queued with increasing sequence
 * numbers, starting at 1. Each Simulate advances time, dispatches the queued commands in input
 * order, clears the queue, and then runs the scene's Update followed by LateUpdate.
 */
using System.Collections.Generic;

namespace Brivabex.Protocol.Battle
{
	/// <summary>
	/// Used in standalone mode.
	/// Process inputs immediately.
	/// </summary>
	public sealed class StandaloneSimulator : Simulator
	{
		private List<Command> m_unprocessedCommands = new List<Command>();
		
		private uint m_lastCommandSeq = 0;
		
		public StandaloneSimulator(IContext context, int randomSeed, ulong localUserId) : base (context, true, true, randomSeed, localUserId)
		{
		}

		public override Command InputCommand(Component component, Command.IArgs commandArgs)
		{
			var command = new Command(component, ++m_lastCommandSeq, commandArgs);
			m_unprocessedCommands.Add(command);
			return command;
		}

		public override void Simulate(uint deltaTime)
		{
			base.Simulate(deltaTime);
			if (m_unprocessedCommands.Count > 0) {
				foreach (var command in m_unprocessedCommands) {
					DispatchCommand(command);
				}
				m_unprocessedCommands.Clear();
			}
			// Update runs after dispatch, so this step's commands have taken effect before the
			// scene updates.
			Scene.Update();
			Scene.LateUpdate();
		}
	}
}
