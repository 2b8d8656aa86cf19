/*
 * Box-shaped ICollider over a physics Actor whose shape is cast to PolygonShape; the center and
 * size are kept as passed in, not read back from the shape.
 */
using Brivabex.Physics;
namespace Brivabex.Protocol.Battle.Physics
{
    public class BoxColliderWrapper : ColliderWrapper, IBoxCollider
    {
        private PolygonShape m_shape;
        private Vector2D m_size;
        internal BoxColliderWrapper(Actor actor, Vector2D center, Vector2D size)
            : base(actor, center)
        {
            m_shape = (PolygonShape)actor.Shape;
            m_size = size;
        }
        public Vector2D Size
        {
            get { return m_size; }
        }
    }
}
