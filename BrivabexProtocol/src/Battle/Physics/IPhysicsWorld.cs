/*
 * Contract for a physics world: colliders are added and removed, Step advances it, and queries
 * test rays, circle overlaps and circle casts against an integer layer mask. Each query returns a
 * bool, and its out overloads also hand back the first hit or an array of hits. A SaveDebugQueries
 * switch pairs with FetchDebugQueries, which yields PhysicsDebugQuery items.
 */
using System.Collections.Generic;
using Brivabex.Physics;


namespace Brivabex.Protocol.Battle.Physics
{
    public interface IPhysicsWorld
    {
        void Step();

        void AddCollider(ICollider collider);

        void RemoveCollider(ICollider collider);

        ICollisionLayerMask LayerMask
        {
            get;
        }

        bool Raycast(Vector2D origin, Vector2D direction, float maxDistance, int layerMask);

        bool Raycast(out RaycastHitResult hit, Vector2D origin, Vector2D direction, float maxDistance, int layerMask);

        bool RaycastAll(out RaycastHitResult[] hits, Vector2D origin, Vector2D direction, float maxDistance, int layerMask);

        bool OverlapCircle(Vector2D point, float radius, int layerMask);

        bool OverlapCircle(out ICollider collider, Vector2D point, float radius, int layerMask);

        bool OverlapCircleAll(out ICollider[] colliders, Vector2D point, float radius, int layerMask);

        /// <summary>
        /// The two OverlapCircleAll overloads differ only in their out type: an array of colliders
        /// or an array of OverlapHitResult.
        /// </summary>
        bool OverlapCircleAll(out OverlapHitResult[] hits, Vector2D point, float radius, int layerMask);

        bool CircleCast(out RaycastHitResult hit, Vector2D origin, float radius, Vector2D direction, float maxDistance, int layerMask);

        bool SaveDebugQueries
        {
            get;
            set;
        }

        IEnumerable<PhysicsDebugQuery> FetchDebugQueries();

    }

}
