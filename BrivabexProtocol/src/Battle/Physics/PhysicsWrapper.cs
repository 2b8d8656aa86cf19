/*
 * Creates physics worlds and colliders: each collider factory method builds a circle or box shape,
 * wraps it in an Actor with the given layer, position and rotation, and returns it inside the
 * matching collider wrapper.
 */
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle.Physics
{

    public class PhysicsWrapper : IPhysics
    {
        public IPhysicsWorld CreateWorld()
        {
            return new PhysicsWorldWrapper();
        }

        public ICircleCollider CreateCircleCollider(float radius, Vector2D center, int layerId, Vector2D position, float rotationAngle)
        {
            var s = new CircleShape(center, radius);
            var a = new Actor(s, layerId, position, rotationAngle, null);
            return new CircleColliderWrapper(a);
        }

        public IBoxCollider CreateBoxCollider(Vector2D size, Vector2D center, int layerId, Vector2D position, float rotationAngle)
        {
            var s = Brivabex.Physics.PolygonShape.CreateBoxShape(center,size);
            var a = new Actor(s, layerId, position, rotationAngle, null);
            // The box wrapper also receives center and size directly, next to the actor built from
            // them.
            return new BoxColliderWrapper(a, center, size);
        }

    }
}
