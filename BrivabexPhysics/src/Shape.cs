namespace Brivabex.Physics
{
    /// <summary>
    /// Shapes are immutable local geometry; the world placement is supplied through the transform
    /// on each call.
    /// </summary>
    public abstract class Shape
    {
        private Vector2D m_center;

        internal abstract AABB ComputeAABB(Transform2D transform);
        /// <summary>
        /// A call may throw NotSupportedException for shape pairs its subclass does not handle.
        /// </summary>
        internal abstract bool Overlap(Transform2D transform, Shape shape1, Transform2D transform1, out CollisionManifold manifold);
        internal abstract bool Raycast(Transform2D transform, RaycastInput input, out RaycastOutput output);

        /// <summary>
        /// Abstract base class of shape.
        /// </summary>
        /// <param name="center">Local centroid position of shape.</param>
        protected Shape(Vector2D center)
        {
            m_center = center;
        }
        
        /// <summary>
        /// Gets a local centroid position of shape.
        /// </summary>
        public Vector2D Center { get { return m_center; } }

    }
}
