/*
 * Circle-shaped collider, adding a radius to ICollider.
 */
namespace Brivabex.Protocol.Battle.Physics
{
    public interface ICircleCollider : Brivabex.Protocol.Battle.Physics.ICollider
    {
        float Radius
        {
            get;
        }

    }

}
