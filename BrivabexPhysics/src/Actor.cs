using System;

namespace Brivabex.Physics
{
    /// <summary>
    /// Structure of rigid body.
    /// </summary>
    public sealed class Actor : DoublyLinkedNode<Actor>
    {
        /// <summary>
        /// Fixed at construction because an ActorLayer rejects actors whose LayerId differs from
        /// its own.
        /// </summary>
        public readonly int LayerId;
        public readonly Shape Shape;
        internal Transform2D Transform;
        public object Context;
        internal AABB AABB;

        /// <summary>
        /// Create an actor.
        /// </summary>
        /// <param name="shape">An actor shape.</param>
        /// <param name="layerId">An actor layer id. It only effects collision between two actors.</param>
        /// <param name="position">A world position.</param>
        /// <param name="rotationAngle">A rotation angle, in radians.</param>
        /// <param name="context">Custom user value.</param>
        public Actor(Shape shape, int layerId, Vector2D position, float rotationAngle, object context = null)
        {
            // Layer ids must fit the 31 bits CollisionLayerMask uses, keeping 1 << layer clear of
            // the sign bit.
            if (layerId < 0 || layerId >= CollisionLayerMask.MaxLayers) throw new ArgumentOutOfRangeException("layerId");

            LayerId = layerId;
            Shape = shape;
            Transform.P = position;
            Transform.Q.Radian = rotationAngle;
            // The cached AABB must be recomputed whenever the transform changes, as the setters
            // below do.
            AABB = Shape.ComputeAABB(Transform);
            Context = context;
        }

        /// <summary>
        /// Gets or Sets world position.
        /// </summary>
        public Vector2D Position
        {
            get { return Transform.P; }
            set
            {
                Transform.P = value;
                // Transform is internal, so a direct write to it bypasses this refresh and leaves
                // AABB stale.
                AABB = Shape.ComputeAABB(Transform);
            }
        }

        /// <summary>
        /// Gets or Sets world rotation angle.
        /// </summary>
        public float RotationAngle
        {
            get { return Transform.Q.Radian; }
            set
            {
                Transform.Q.Radian = value;
                AABB = Shape.ComputeAABB(Transform);
            }
        }
    }

    /// <summary>
    /// A list holding only actors of one layer; both Add and Remove refuse an actor from another
    /// layer.
    /// </summary>
    internal class ActorLayer : DoublyLinkedList<Actor>
    {
        private int m_layerId;

        public ActorLayer(int layerId)
        {
            m_layerId = layerId;
        }

        public override void Add(Actor actor)
        {
            if (actor.LayerId != m_layerId) throw new InvalidOperationException(String.Format("Cannot add actor to layer '{0}'", m_layerId));
            base.Add(actor);
        }

        public override void Remove(Actor actor)
        {
            if (actor.LayerId != m_layerId) throw new InvalidOperationException(String.Format("Cannot add actor to layer '{0}'", m_layerId));
            base.Remove(actor);
        }

        public int LayerId { get { return m_layerId; } }
    }
}
