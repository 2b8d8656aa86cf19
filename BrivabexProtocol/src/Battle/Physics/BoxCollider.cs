/*
 * Component that builds a box collider in the physics backend from BoxColliderSettings, places it
 * at the entity's current Transform position with rotation 0, and exposes its size.
 */
using Brivabex.Protocol.Battle.Physics;
using Brivabex.Physics;
namespace Brivabex.Protocol.Battle.Physics
{
    public sealed class BoxCollider : Collider
    {
        private IBoxCollider m_boxCollider;
        protected override ICollider CreateCollider(ColliderSettings settings)
        {
            var s = (BoxColliderSettings)settings;
            var trans = Entity.FindComponent<Transform>();
            var factory = (IPhysics)Simulator.Context;
            m_boxCollider = factory.CreateBoxCollider(s.Size, s.Center, s.LayerId, trans.Position, 0);
            return m_boxCollider;
        }
        /// <summary>
        /// Valid only after CreateCollider has run.
        /// </summary>
        public Vector2D Size
        {
            get { return m_boxCollider.Size; }
        }
    }
}
