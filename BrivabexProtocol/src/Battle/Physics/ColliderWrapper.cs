/*
 * Base ICollider implementation over a physics Actor: position, rotation and layer read through to
 * the actor, while the center and the Context slot are stored here.
 */
using Brivabex.Physics;
namespace Brivabex.Protocol.Battle.Physics
{
    public abstract class ColliderWrapper : ICollider
    {
        private Actor m_actor;
        private Vector2D m_center;
        protected ColliderWrapper(Actor actor, Vector2D center)
        {
            m_actor = actor;
            m_center = center;
            // Pointing the actor's Context at this wrapper lets code that holds only the Actor
            // find its ICollider.
            m_actor.Context = this;
        }
        public Actor Actor
        {
            get { return m_actor; }
        }
        public Vector2D Center
        {
            get { return m_center; }
        }
        public int LayerId
        {
            get { return m_actor.LayerId; }
        }
        public CollisionEventHandler OnCollisionEnter { get; set; }
        public CollisionEventHandler OnCollisionStay { get; set; }
        public CollisionEventHandler OnCollisionExit { get; set; }
        public Vector2D Position
        {
            get { return m_actor.Position; }
            set { m_actor.Position = value; }
        }
        public float RotationAngle
        {
            // The getter converts with MathUtils.GetAngle and the setter with MathUtils.GetRadian,
            // so the two conversions must stay paired.
            get { return MathUtils.GetAngle(m_actor.RotationAngle); }
            set { m_actor.RotationAngle = MathUtils.GetRadian(value); }
        }

        /// <summary>
        /// This is separate from the actor's Context; Collider stores its owning component here.
        /// </summary>
        public object Context { get; set; }
    }
}
