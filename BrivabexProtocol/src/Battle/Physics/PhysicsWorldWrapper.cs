/*
 * Adapts a physics-engine World to IPhysicsWorld. Colliders must be ColliderWrapper instances, and
 * their actors are added to or removed from the world; Step advances the simulation. Contact
 * changes reported by the world become Enter, Stay and Exit events on both colliders involved.
 * Ray, circle-cast and circle-overlap queries rescale the direction to maxDistance, call the
 * world, and convert engine hits into RaycastHitResult or OverlapHitResult values. While
 * SaveDebugQueries is on, every query also appends a record to a list that FetchDebugQueries hands
 * out and replaces.
 */
using Brivabex.Physics;
using System.Collections.Generic;
using System.Linq;

namespace Brivabex.Protocol.Battle.Physics
{

    public class PhysicsWorldWrapper : IPhysicsWorld
    {
        private World m_world;
        private CollisionLayerMaskWrapper m_layerMask;
        /// <summary>
        /// Null means query recording is off; a non-null list, even an empty one, means it is on.
        /// </summary>
        private List<PhysicsDebugQuery> m_debugQueries;

        public PhysicsWorldWrapper()
        {
            m_world = new World();
            m_world.OnContactPairChanged += OnContactPairChanged;
            m_layerMask = new CollisionLayerMaskWrapper(m_world.LayerMask);
        }

        /// <summary>
        /// Raises events only when both actors carry an ICollider in Context; each collider
        /// receives the other as the argument, so both sides see the same transition.
        /// </summary>
        private void OnContactPairChanged(Actor actor0, Actor actor1, ContactPair.ContactState state)
        {
            var collider0 = actor0.Context as ICollider;
            var collider1 = actor1.Context as ICollider;

            if (collider0 == null || collider1 == null)
            {
                return;
            }
            
            switch (state)
            {
                case ContactPair.ContactState.Enter:
                    collider0.OnCollisionEnter?.Invoke(collider1);
                    collider1.OnCollisionEnter?.Invoke(collider0);
                    break;
                case ContactPair.ContactState.Stay:
                    collider0.OnCollisionStay?.Invoke(collider1);
                    collider1.OnCollisionStay?.Invoke(collider0);
                    break;
                case ContactPair.ContactState.Exit:
                    collider0.OnCollisionExit?.Invoke(collider1);
                    collider1.OnCollisionExit?.Invoke(collider0);
                    break;
                default:
                    // Any contact state other than Enter, Stay or Exit throws.
                    throw new System.NotSupportedException();
            }
        }

        public void Step()
        {
            m_world.Step();
        }

        public void AddCollider(ICollider collider)
        {
            // Because of the explicit cast, only ColliderWrapper instances can be added; any other
            // ICollider implementation throws InvalidCastException.
            var w = (ColliderWrapper)collider;
            m_world.AddActor(w.Actor);
        }

        public void RemoveCollider(ICollider collider)
        {
            var w = (ColliderWrapper)collider;
            m_world.RemoveActor(w.Actor);
        }

        public ICollisionLayerMask LayerMask
        {
            get { return m_layerMask; }
        }

        public bool Raycast(Vector2D origin, Vector2D direction, float maxDistance, int layerMask)
        {
            // Normalizes direction and rescales it to maxDistance, so the world receives a segment
            // vector: (3,4) with maxDistance 10 becomes (3,4)/5*10 = (6,8).
            direction = direction / direction.Length() * maxDistance;
            // With recording off, the plain boolean world query is used; with it on, the call goes
            // through the out overload so the query is logged. Rescaling the already scaled
            // direction there gives the same vector, because its length is already maxDistance.
            if (m_debugQueries == null)
                return m_world.Raycast(origin, direction, layerMask);
            else
            {
                RaycastHitResult hit;
                return Raycast(out hit, origin, direction, maxDistance, layerMask);
            }
        }

        public bool Raycast(out RaycastHitResult hit, Vector2D origin, Vector2D direction, float maxDistance, int layerMask)
        {
            direction = direction / direction.Length() * maxDistance;
            var raycastHit = new RaycastHit();
            if (m_world.Raycast(out raycastHit, origin, direction, layerMask))
            {
                hit = CreateRaycastHitResult(raycastHit, origin);
            }
            else
            {
                hit = new RaycastHitResult();
            }
            if (m_debugQueries != null)
                m_debugQueries.Add(new RaycastDebugQuery(origin, direction, maxDistance, layerMask, hit.Collider == null ? null : new RaycastHitResult[] { hit }));
            // A hit is judged by a non-null collider, so the default RaycastHitResult built on a
            // miss yields false.
            return hit.Collider != null;
        }

        public bool RaycastAll(out RaycastHitResult[] hits, Vector2D origin, Vector2D direction, float maxDistance, int layerMask)
        {
            direction = direction / direction.Length() * maxDistance;
            RaycastHit[] raw;
            m_world.RaycastAll(out raw, origin, direction, layerMask);
            // Engine hits are converted in the order RaycastAll returned them; an empty array
            // makes the method return false.
            hits = raw.Select(o => CreateRaycastHitResult(o, origin)).ToArray();
            if (m_debugQueries != null)
                m_debugQueries.Add(new RaycastDebugQuery(origin, direction, maxDistance, layerMask, hits));
            return hits.Length != 0;
        }

        private static RaycastHitResult CreateRaycastHitResult(RaycastHit raycastHit,Vector2D origin)
        {
            // Expects every hit actor's Context to be a ColliderWrapper; origin is not used in the
            // result.
            return new RaycastHitResult((ColliderWrapper)raycastHit.Actor.Context, raycastHit.Point, raycastHit.Normal, raycastHit.Distance);
        }

        public bool OverlapCircle(Vector2D point, float radius, int layerMask)
        {
            if (m_debugQueries == null)
                return m_world.OverlapCircle(radius, point, layerMask);
            else
            {
                ICollider collider;
                return OverlapCircle(out collider, point, radius, layerMask);
            }
        }

        public bool OverlapCircle(out ICollider collider, Vector2D point, float radius, int layerMask)
        {
            collider = null;
            Actor actor;
            // An overlapping actor without an ICollider context leaves collider null, so the
            // method returns false even though the world reported an overlap.
            if (m_world.OverlapCircle(out actor, radius, point, layerMask))
                collider = actor.Context as ICollider;
            if (m_debugQueries != null)
                m_debugQueries.Add(new OverlayCircleDebugQuery(point, radius, layerMask, collider == null ? null : new ICollider[] { collider }));
            return collider != null;
        }

        public bool OverlapCircleAll(out ICollider[] colliders, Vector2D point, float radius, int layerMask)
        {
            Actor[] actors;
            if (m_world.OverlapCircleAll(out actors, radius, point, layerMask))
            {
                // Drops actors whose Context is not an ICollider, so the result can be empty, and
                // the method false, even when the world found overlaps.
                colliders = actors.Select(a => new { a = a, c = a.Context as ICollider }).Where(a => a.c != null).Select(a => a.c).ToArray();
            }
            else
            {
                colliders = new ICollider[0];
            }
            if (m_debugQueries != null)
                m_debugQueries.Add(new OverlayCircleDebugQuery(point, radius, layerMask, colliders));
            return colliders.Length != 0;
        }

        public bool OverlapCircleAll(out OverlapHitResult[] hits, Vector2D point, float radius, int layerMask)
        {
            OverlapHit[] overlapHits;
            // Unlike the ICollider overload, this one does not filter, so a hit whose actor has no
            // ICollider context keeps a null Collider and still counts toward the return value.
            if (m_world.OverlapCircleAll(out overlapHits, radius, point, layerMask))
                hits = System.Array.ConvertAll(overlapHits, CreateOverlapHitResult);
            else
                hits = new OverlapHitResult[0];
            if (m_debugQueries != null)
                m_debugQueries.Add(new OverlayCircleDebugQuery(point, radius, layerMask,
                    System.Array.ConvertAll(hits, h => h.Collider)));
            return hits.Length != 0;
        }

        private OverlapHitResult CreateOverlapHitResult(OverlapHit input)
        {
            return new OverlapHitResult(input.Actor.Context as ICollider, input.LocalPoint, input.LocalNormal, input.ContactPoint0);
        }

        public bool CircleCast(out RaycastHitResult hit, Vector2D origin, float radius, Vector2D direction, float maxDistance, int layerMask)
        {
            // Starts as the empty result, so a miss returns false and logs a null hit array.
            hit = new RaycastHitResult();
            direction = direction / direction.Length() * maxDistance;
            var rayCastHit = new RaycastHit();
            if (m_world.CircleCast(out rayCastHit, radius, origin, direction, layerMask))
                hit = CreateRaycastHitResult(rayCastHit, origin);
            if (m_debugQueries != null)
                m_debugQueries.Add(new CircleCastDebugQuery(origin, radius, direction, maxDistance, layerMask, hit.Collider == null ? null : new RaycastHitResult[] { hit }));
            return hit.Collider != null;
        }

        public IEnumerable<PhysicsDebugQuery> FetchDebugQueries()
        {
            if (m_debugQueries == null)
                return null;
            // Hands the current list to the caller and starts a new one, so each recorded query is
            // fetched once; returns null while recording is off.
            var ret = m_debugQueries;
            m_debugQueries = new List<PhysicsDebugQuery>();
            return ret;
        }

        public bool SaveDebugQueries
        {
            get
            {
                return m_debugQueries != null;
            }
            set
            {
                // Turning recording on keeps any queries already pending; turning it off discards
                // them.
                if (value)
                {
                    if (m_debugQueries == null)
                        m_debugQueries = new List<PhysicsDebugQuery>();
                }
                else
                    m_debugQueries = null;
            }
        }
    }
}
