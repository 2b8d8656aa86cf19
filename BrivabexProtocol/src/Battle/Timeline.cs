using Brivabex.Physics;

namespace Brivabex.Protocol.Battle
{
	/// <summary>
	/// Time-ordered state samples of one component, oldest at the head.
	/// </summary>
	internal class Timeline : DoublyLinkedList<Timepoint>
	{
		public bool IsEmpty
		{
			get
			{
				return Head == null;
			}
		}

		public Timepoint Last
		{
			get
			{
				return Tail;
			}
		}

		/// <summary>
		/// Points later than time are dropped; a point at the same time gets the new state.
		/// </summary>
		public void AddPoint(int time, Timepoint.ISnapshotArgs snapshot)
		{
			while (Tail != null && Tail.Time > time)
				Remove(Tail);

			if (Tail != null && Tail.Time == time)
				Tail.State = snapshot;
			else
				Add(new Timepoint(time, snapshot));
		}

		/// <summary>
		/// Before the first point its state is returned; between two points the state is
		/// interpolated; after the last point it is extrapolated. Null when empty.
		/// </summary>
		public Timepoint.ISnapshotArgs InterpolatePoint(int time)
		{
			if (Head == null)
				return null;

			Timepoint point = null;
			for (Timepoint node = Head; node != null && node.Time <= time; node = node.Next)
				point = node;

			if (point == null)
				return Head.State;
			else if (point.Next != null)
				return point.State.Interpolate(time, point.Time, point.Next.State, point.Next.Time);
			else
				return point.State.Extrapolate(time - point.Time);
		}

		public void RemoveAllPoints()
		{
			while (Tail != null)
				Remove(Tail);
		}

		/// <summary>
		/// The last point at or before time stays, so one point always remains.
		/// </summary>
		public void RemovePointsBefore(int time)
		{
			while (Head != null && Head.Next != null && Head.Next.Time <= time)
				Remove(Head);
		}
	}
}
