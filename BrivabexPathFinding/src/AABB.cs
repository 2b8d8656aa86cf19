/*
 * Axis-aligned box used as a cheap pre-test before exact geometry. Edges and polygons each keep
 * one, and the graph's bounds grow by combining them. Every comparison is inclusive, so boundary
 * points count as contained.
 */
using Brivabex.Physics;

namespace Brivabex.PathFinding
{
	internal struct AABB
	{
		public Vector2D LowerBound;
		public Vector2D UpperBound;

		public AABB(Vector2D lowerBound, Vector2D upperBound)
		{
			this.LowerBound = lowerBound;
			this.UpperBound = upperBound;
		}

		public AABB Combine(AABB aabb)
		{
			return new AABB(Vector2D.Min(aabb.LowerBound, this.LowerBound), Vector2D.Max(aabb.UpperBound, this.UpperBound));
		}

		public bool Contains(Vector2D point)
		{
			return this.LowerBound.X <= point.X && this.LowerBound.Y <= point.Y && point.X <= this.UpperBound.X && point.Y <= this.UpperBound.Y;
		}

		/// <summary>
		/// Tests both axes for overlap, and equality counts as overlap, so boxes that share only a
		/// side or a corner return true.
		/// </summary>
		public bool Overlap(AABB aabb)
		{
			return (this.LowerBound.X <= aabb.UpperBound.X) && (this.UpperBound.X >= aabb.LowerBound.X) && (this.LowerBound.Y <= aabb.UpperBound.Y) && (this.UpperBound.Y >= aabb.LowerBound.Y);
		}
	}
}
