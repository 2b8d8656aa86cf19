/*
 * Readonly pairing of a collider and its contact points; the array reference cannot change, but
 * its elements can.
 */
using Brivabex.Physics;
namespace Brivabex.Protocol.Battle.Physics
{
    public sealed class CollisionInfo
    {
        public readonly ICollider Collider;
        public readonly ContactPointInfo[] ContactPoints;
        public CollisionInfo(ICollider collider, ContactPointInfo[] contactPoints)
        {
            Collider = collider;
            ContactPoints = contactPoints;
        }
    }
}
