/*
 * Box-shaped collider, adding a size vector to ICollider.
 */
namespace Brivabex.Protocol.Battle.Physics
{
    public interface IBoxCollider : Brivabex.Protocol.Battle.Physics.ICollider
    {
        Brivabex.Physics.Vector2D Size
        {
            get;
        }

    }

}
