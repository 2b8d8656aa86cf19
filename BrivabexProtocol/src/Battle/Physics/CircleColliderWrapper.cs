/*
 * Circle ICollider over an Actor with a CircleShape; the center is copied from the shape once at
 * construction, while Radius reads the shape on each access.
 */
using Brivabex.Physics;
namespace Brivabex.Protocol.Battle.Physics
{
    public class CircleColliderWrapper : ColliderWrapper, ICircleCollider
    {
        private CircleShape m_shape;
        internal CircleColliderWrapper(Actor actor)
            : base(actor, actor.Shape.Center)
        {
            m_shape = (CircleShape)actor.Shape;
        }
        public float Radius
        {
            get { return m_shape.Radius; }
        }
    }
}
