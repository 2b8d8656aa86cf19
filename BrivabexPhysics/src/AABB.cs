namespace Brivabex.Physics
{
    /// <summary>
    /// Axis-aligned bounding box.
    /// </summary>
    internal struct AABB
    {
        public Vector2D LowerBound;
        public Vector2D UpperBound;

        public AABB(Vector2D lowerBound, Vector2D upperBound)
        {
            LowerBound = lowerBound;
            UpperBound = upperBound;
        }

        /// <summary>
        /// Combine two AABBs' bound.
        /// </summary>
        /// <param name="aabb">The AABB to combine.</param>
        /// <returns>The combined AABB.</returns>
        public AABB Combine(AABB aabb)
        {
            return new AABB(Vector2D.Min(aabb.LowerBound, LowerBound), Vector2D.Max(aabb.UpperBound, UpperBound));
        }

        /// <summary>
        /// Test inclusive containment.
        /// </summary>
        /// <param name="aabb">The AABB to test.</param>
        /// <returns>True if boundaries are contained.</returns>
        public bool Contains(AABB aabb)
        {
            // Edges that touch count as contained, for example [0,2] contains [0,2].
            return
                LowerBound.X <= aabb.LowerBound.X && LowerBound.Y <= aabb.LowerBound.Y &&
                aabb.UpperBound.X <= UpperBound.X && aabb.UpperBound.Y <= UpperBound.Y;
        }

        /// <summary>
        /// Test inclusive overlap.
        /// </summary>
        /// <param name="aabb">The AABB to test with current AABB.</param>
        /// <returns>True if overlapped.</returns>
        public bool Overlap(AABB aabb)
        {
            // Touching edges count as overlap, for example [0,1] and [1,2] overlap at x = 1.
            return
                LowerBound.X <= aabb.UpperBound.X && UpperBound.X >= aabb.LowerBound.X &&
                LowerBound.Y <= aabb.UpperBound.Y && UpperBound.Y >= aabb.LowerBound.Y;
        }

        /// <summary>
        /// Gets center of the boundaries.
        /// </summary>
        public Vector2D Center { get { return 0.5f * (LowerBound + UpperBound); } }

        /// <summary>
        /// Gets extent of the boundaries.
        /// </summary>
        public Vector2D Extents { get { return 0.5f * (UpperBound - LowerBound); } }
    }
}
