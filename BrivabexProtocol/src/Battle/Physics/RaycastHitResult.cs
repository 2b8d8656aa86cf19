/*
 * Readonly struct for one raycast hit: the collider struck, the hit point and normal, and its
 * distance, all set once in the constructor.
 */
using Brivabex.Physics;
namespace Brivabex.Protocol.Battle.Physics
{
    public struct RaycastHitResult
    {
        public readonly ICollider Collider;
        public readonly Vector2D Point;
        public readonly Vector2D Normal;
        public readonly float Distance;
        public RaycastHitResult(ICollider collider, Vector2D point, Vector2D normal, float distance)
        {
            Collider = collider;
            Point = point;
            Normal = normal;
            Distance = distance;
        }
    }
}
