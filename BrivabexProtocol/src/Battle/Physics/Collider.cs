/*
 * Base component that ties an entity to a physics-world collider. On initialization a subclass
 * builds the backend ICollider, and this class points that collider's Context back at itself,
 * hooks its collision callbacks, registers it with the scene's physics world and keeps its
 * position in step with the entity's Transform. OnDestroy undoes each of these steps. Backend
 * callbacks are turned into events that carry the other Collider component.
 */
using Brivabex.Physics;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Battle.Physics;
namespace Brivabex.Protocol.Battle.Physics
{
    public abstract class Collider : Component
    {
        public delegate void CollisionEventHandler(Collider collider);

        /// <summary>
        /// These are public delegate fields, not events, so any holder can assign or replace them
        /// as well as add handlers.
        /// </summary>
        public CollisionEventHandler OnCollisionEnter;
        public CollisionEventHandler OnCollisionStay;
        public CollisionEventHandler OnCollisionExit;
        private ICollider m_collider;
        private Transform m_transform;
        protected abstract ICollider CreateCollider(ColliderSettings settings);
        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Settings must be the ColliderSettings subtype that the subclass casts to, or that
            // cast fails.
            m_collider = CreateCollider((ColliderSettings)Settings);
            // Context is set before the collider is added to the world, so any collision it
            // reports can already be mapped back to this component.
            m_collider.Context = this;
            m_collider.OnCollisionEnter += CollisionEnter;
            m_collider.OnCollisionStay += CollisionStay;
            m_collider.OnCollisionExit += CollisionExit;
            Scene.Physics.AddCollider(m_collider);
            m_transform = Entity.FindComponent<Transform>();
            // Without a Transform, the collider keeps the position it was created with.
            if (m_transform != null)
            {
                m_transform.OnMoved += OnPositionChanged;
                m_transform.OnTeleported += OnPositionChanged;
            }
        }
        private void OnPositionChanged(Transform sender, Vector2D lastPosition, float lastRotationAngle)
        {
            m_collider.Position = m_transform.Position;
        }
        protected override void OnDestroy()
        {
            if (m_transform != null)
            {
                m_transform.OnMoved -= OnPositionChanged;
                m_transform.OnTeleported -= OnPositionChanged;
            }
            m_collider.OnCollisionEnter -= CollisionEnter;
            m_collider.OnCollisionStay -= CollisionStay;
            m_collider.OnCollisionExit -= CollisionExit;
            Scene.Physics.RemoveCollider(m_collider);
            base.OnDestroy();
        }
        private void CollisionEnter(ICollider other)
        {
            // A colliding ICollider whose Context is not a Collider component raises no event
            // here.
            var collider = other.Context as Collider;
            if (collider != null) OnCollisionEnter?.Invoke(collider);
        }
        private void CollisionStay(ICollider other)
        {
            var collider = other.Context as Collider;

            if (collider != null) OnCollisionStay?.Invoke(collider);
        }

        private void CollisionExit(ICollider other)
        {
            var collider = other.Context as Collider;

            if (collider != null) OnCollisionExit?.Invoke(collider);
        }
        /// <summary>
        /// 绑定的碰撞器
        /// </summary>
        public ICollider TheCollider
        {
            get { return m_collider; }
        }
        public Vector2D Center
        {
            get { return m_collider.Center; }
        }
        public Vector2D Position
        {
            get { return m_collider.Position; }
        }
        public float RotationAngle
        {
            get { return m_collider.RotationAngle; }
        }
        /// <summary>
        /// Hides the base Scene with a cast; a component in a scene that is not a PhysicsScene
        /// throws InvalidCastException on access.
        /// </summary>
        public new PhysicsScene Scene
        {
            get { return (PhysicsScene)base.Scene; }
        }
        public IPhysicsWorld Physics
        {
            get { return Scene.Physics; }
        }
    }
}
