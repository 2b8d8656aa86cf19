/*
 * Holds a boolean flag for each pair of CollisionLayer values, written with SetMask and read back
 * with GetMask.
 */
namespace Brivabex.Protocol.Battle.Physics
{
    public interface ICollisionLayerMask
    {
        void SetMask(Brivabex.Protocol.Battle.Physics.CollisionLayer layer0, Brivabex.Protocol.Battle.Physics.CollisionLayer layer1, bool value);

        bool GetMask(Brivabex.Protocol.Battle.Physics.CollisionLayer layer0, Brivabex.Protocol.Battle.Physics.CollisionLayer layer1);

    }
}
