/*
 * Readonly struct for one overlap hit: the collider found, a local point and normal, and the first
 * contact point, all set once in the constructor.
 */
using Brivabex.Physics;
namespace Brivabex.Protocol.Battle.Physics
{
    public struct OverlapHitResult
    {
        public readonly ICollider Collider;
        public readonly Vector2D LocalPoint;
        public readonly Vector2D LocalNormal;
        public readonly Vector2D ConatactPoint0;
        public OverlapHitResult(ICollider collider, Vector2D localPoint, Vector2D localNormal, Vector2D contactPoint0)
        {
            Collider = collider;
            LocalPoint = localPoint;
            LocalNormal = localNormal;
            ConatactPoint0 = contactPoint0;
        }
    }
}
