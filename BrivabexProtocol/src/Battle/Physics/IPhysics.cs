/*
 * Factory for physics worlds and colliders; circle and box colliders receive their shape, center,
 * integer layer id, position and rotation angle at creation.
 */
using Brivabex.Physics;


namespace Brivabex.Protocol.Battle.Physics
{
    public interface IPhysics
    {
        IPhysicsWorld CreateWorld();

        ICircleCollider CreateCircleCollider(float radius, Vector2D center, int layerId, Vector2D position, float rotationAngle);

        IBoxCollider CreateBoxCollider(Vector2D size, Vector2D center, int layerId, Vector2D position, float rotationAngle);

    }
}
