/*
 * Callback type for collision events, receiving the other collider involved.
 */
namespace Brivabex.Protocol.Battle.Physics
{
    public delegate void CollisionEventHandler(ICollider other);
    
}
