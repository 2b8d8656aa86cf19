/*
 * Common collider contract: a center and a settable position and rotation angle, an integer layer
 * id, three settable callbacks for collision enter, stay and exit, and an untyped Context object
 * for attaching caller data.
 */
using Brivabex.Physics;


namespace Brivabex.Protocol.Battle.Physics
{
    public interface ICollider
    {
        Vector2D Center
        {
            get;
        }

        /// <summary>
        /// The layer id is a plain int rather than CollisionLayer, matching the int layerId that
        /// IPhysics takes when creating colliders.
        /// </summary>
        int LayerId
        {
            get;
        }

        CollisionEventHandler OnCollisionEnter
        {
            get;
            set;
        }

        CollisionEventHandler OnCollisionStay
        {
            get;
            set;
        }

        CollisionEventHandler OnCollisionExit
        {
            get;
            set;
        }

        Vector2D Position
        {
            get;
            set;
        }

        float RotationAngle
        {
            get;
            set;
        }

        object Context
        {
            get;
            set;
        }

    }

}
