/*
 * Component that builds a circle collider in the physics backend from CircleColliderSettings,
 * places it at the entity's current Transform position with rotation 0, and exposes its radius.
 */
using Brivabex.Protocol.Battle.Physics;
using Brivabex.Physics;
namespace Brivabex.Protocol.Battle.Physics
{
    public sealed class CircleCollider : Collider
    {
        private ICircleCollider m_circleCollider;
        protected override ICollider CreateCollider(ColliderSettings settings)
        {
            var s = (CircleColliderSettings)settings;
            var trans = Entity.FindComponent<Transform>();
            var factory = (IPhysics)Simulator.Context;
            m_circleCollider = factory.CreateCircleCollider(s.Radius, s.Center, s.LayerId, trans.Position, 0);
            return m_circleCollider;
        }
        /// <summary>
        /// Valid only after CreateCollider has run.
        /// </summary>
        public float Radius
        {
            get { return m_circleCollider.Radius; }
        }
    }
}
