/*
 * Immutable description of one contact: the two colliders involved, the normal and the point, all
 * set once in the constructor.
 */
using Brivabex.Physics;
namespace Brivabex.Protocol.Battle.Physics
{
    public sealed class ContactPointInfo
    {
        public readonly ICollider ThisCollider;
        public readonly ICollider OtherCollider;
        public readonly Vector2D Normal;
        public readonly Vector2D Point;
        public ContactPointInfo(ICollider thisCollider, ICollider otherCollider, Vector2D normal, Vector2D point)
        {
            ThisCollider = thisCollider;
            OtherCollider = otherCollider;
            Normal = normal;
            Point = point;
        }
    }
}
