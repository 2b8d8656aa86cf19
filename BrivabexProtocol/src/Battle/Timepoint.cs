/*
 * Linked-list node pairing an integer time with a snapshot state. ISnapshotArgs defines how such
 * states are cloned, interpolated between two timepoints, extrapolated and compared.
 */
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle
{
	internal class Timepoint : DoublyLinkedNode<Timepoint>
	{
		public interface ISnapshotArgs : ComponentSnapshot.IArgs
		{
			ISnapshotArgs Clone();
			ISnapshotArgs Interpolate(int time, int previousTime, ISnapshotArgs nextSnapshot, int nextTime);
			ISnapshotArgs Extrapolate(int deltaTime);
			bool IsApproximate(ISnapshotArgs snapshot);
		}

		int m_time;

		ISnapshotArgs m_state;

		public Timepoint(int time, ISnapshotArgs snapshot)
		{
			this.m_time = time;
			this.m_state = snapshot;
		}

		/// <summary>
		/// Overwrites both time and state so a node can be reused in place.
		/// </summary>
		public void Reset(int time, ISnapshotArgs snapshot)
		{
			this.m_time = time;
			this.m_state = snapshot;
		}

		public int Time
		{
			get
			{
				return m_time;
			}
		}

		public ISnapshotArgs State
		{
			get
			{
				return m_state;
			}
			set
			{
				m_state = value;
			}
		}
	}
}
