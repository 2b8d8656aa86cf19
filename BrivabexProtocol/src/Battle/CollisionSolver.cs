/*
 * Moves a circle collider through the physics world so it does not pass through blocking layers,
 * and pushes an overlapping collider back out of the geometry. Solve turns a velocity and a
 * millisecond step into a travel distance, then calls CircleCast repeatedly. Each round finds the
 * nearest blocking hit, advances to it and redirects the leftover distance by sliding, reflecting
 * or following the hit normal. The caller's velocity is updated by reference. CircleCast merges
 * separate casts for boundary, solid, door and one-way layers into one nearest hit, letting open
 * doors and one-way passages crossed with their direction pass. SolvePosition uses overlap queries
 * instead of casts, and both solvers stop after DataConfig.Battle.MaxCollisionSolveSteps rounds.
 */
using System;
using Brivabex.Physics;
using Brivabex.Protocol.Battle.Physics;

namespace Brivabex.Protocol.Battle
{
    internal static class CollisionSolver
    {
        /// <summary>
        /// Slide keeps only the part of the motion along the surface, Bounce mirrors the motion
        /// about the hit normal, and Bounce_Normal leaves along the normal itself.
        /// </summary>
        public enum SolveType
        {
            Slide,
            Bounce,
            Bounce_Normal
        }

        /// <summary>
        /// CircleCast queries these layer groups one at a time, and it queries a whole group
        /// whenever the caller's mask shares any layer with it.
        /// </summary>
        static readonly int s_boundaryblockableLayerMask = CollisionLayerUtils.GetMask(CollisionLayer.BoundaryBlocker);
        static readonly int s_blockableLayerMask = CollisionLayerUtils.GetMask(CollisionLayer.StaticBlocker, CollisionLayer.Wall, CollisionLayer.Blocker);
        static readonly int s_doorLayerMask = CollisionLayerUtils.GetMask(CollisionLayer.Door);
        static readonly int s_oneWayPassageLayerMask = CollisionLayerUtils.GetMask(CollisionLayer.OneWayPassage);

        /// <summary>
        /// Casts start from position plus collider.Center. velocity is per second, since it is
        /// scaled by deltaTime / 1000: velocity (3,4) over 500 ms gives a move of (1.5,2), so
        /// distance is 2.5.
        /// </summary>
        public static Vector2D Solve(CircleCollider collider, uint deltaTime, Vector2D position, SolveType solveType, ref Vector2D velocity, int layerMask)
        {
            // The pre-collision speed is kept so that a redirected velocity keeps the same
            // magnitude.
            var velocityOld = velocity;
            var toPosition = velocity * deltaTime / 1000f;
            var distance = toPosition.Length();
            var direction = Vector2D.Normalize(toPosition);

            for (int i = 0; i < DataConfig.Battle.MaxCollisionSolveSteps; i++)
            {
                // A remaining distance of 0.0001 or less counts as done. This also ends the loop
                // after a redirected move has used up the whole distance.
                if (distance <= 0.0001f)
                    break;

                bool hitOneWayPassage;
                var raycastHit = CircleCast(collider, position + collider.Center, collider.Radius, direction, distance, layerMask, out hitOneWayPassage);

                // Nothing is in the way, so the whole remaining move is taken and the original
                // velocity is restored.
                if (raycastHit.Collider == null)
                {
                    position += direction * distance;
                    velocity = velocityOld;
                    break;
                }

                // A hit nearer than 0.0001 means the circle is already touching, so it does not
                // advance and only the redirect below runs.
                if (raycastHit.Distance > 0.0001f)
                {
                    position += direction * raycastHit.Distance;
                    distance -= raycastHit.Distance;
                    velocity = velocityOld;
                }

                Vector2D newDirection;
                if (solveType == SolveType.Slide)
                {
                    // The angle between the move and the reversed normal is 0° for a head-on hit
                    // and grows as the hit gets more glancing. Below CharacterMinSlideMovingAngle
                    // the character stops instead of sliding. Example: direction (0.6,-0.8)
                    // against normal (0,1) gives cos 0.8, about 37°.
                    var angle = MathUtils.GetAngleBetween(direction, -1 * raycastHit.Normal);
                    if (angle < DataConfig.Battle.CharacterMinSlideMovingAngle)
                    {
                        velocity = Vector2D.Zero;
                        break;
                    }
                }

                switch (solveType)
                {
                    case SolveType.Slide:
                        // For the same example, removing the normal part leaves (0.6,0), which
                        // normalizes to (1,0); Bounce would instead give (0.6,0.8).
                        newDirection = Vector2D.Normalize(direction - (Vector2D.Dot(direction, raycastHit.Normal)) * raycastHit.Normal);
                        break;
                    case SolveType.Bounce:
                        newDirection = -2 * Vector2D.Dot(raycastHit.Normal, direction) * raycastHit.Normal + direction;
                        break;
                    case SolveType.Bounce_Normal:
                        newDirection = raycastHit.Normal;
                        break;
                    default:
                        throw new NotSupportedException(solveType.ToString());
                }

                var newDistance = distance;
                // The redirected move is cast with the full remaining distance, through the same
                // layer filtering.
                raycastHit = CircleCast(collider, position + collider.Center, collider.Radius, newDirection, newDistance, layerMask, out hitOneWayPassage);
                if (raycastHit.Collider == null)
                {
                    position = position + newDirection * newDistance;
                    distance = distance - newDistance;
                    // The velocity now points along newDirection at the original speed. Because
                    // newDistance equals distance, distance becomes zero and the next round exits.
                    velocity = newDirection * velocityOld.Length();
                }
                else if (raycastHit.Distance > 0.0001f)
                {
                    position = position + newDirection * raycastHit.Distance;
                    distance = distance - raycastHit.Distance;
                    velocity = newDirection * velocityOld.Length();
                }
                else
                {
                    // The new direction is blocked at once too, so the circle is nudged 0.001
                    // along the normal and stops.
                    position = position + raycastHit.Normal * 0.001f;
                    velocity = Vector2D.Zero;
                    break;
                }
            }

            return position;
        }

        /// <summary>
        /// Returns the nearest hit that should block this move, or a default result with no
        /// collider; hitOneWayPassage is set only when a one-way passage is that hit.
        /// </summary>
        static RaycastHitResult CircleCast(CircleCollider collider, Vector2D origin, float radius, Vector2D direction, float distance, int layerMask, out bool hitOneWayPassage)
        {
            hitOneWayPassage = false;
            RaycastHitResult raycastHitResult = default(RaycastHitResult);
            // The boundary hit is the first candidate, and later groups replace it only when
            // strictly nearer.
            if ((layerMask & s_boundaryblockableLayerMask) != 0)
                collider.Physics.CircleCast(out raycastHitResult, origin, radius, direction, distance, s_boundaryblockableLayerMask);
            if ((layerMask & s_blockableLayerMask) != 0)
            {
                RaycastHitResult blockableRaycastHitResult;
                collider.Physics.CircleCast(out blockableRaycastHitResult, origin, radius, direction, distance, s_blockableLayerMask);
                if (blockableRaycastHitResult.Collider != null && (raycastHitResult.Collider == null || blockableRaycastHitResult.Distance < raycastHitResult.Distance))
                    raycastHitResult = blockableRaycastHitResult;
            }
            if ((layerMask & s_doorLayerMask) != 0)
            {
                RaycastHitResult doorRaycastHitResult;
                collider.Physics.CircleCast(out doorRaycastHitResult, origin, radius, direction, distance, s_doorLayerMask);
                // A door hit counts only when it is nearer than the current candidate and its
                // collider's Context is a BoxCollider whose Entity is a SceneElement with a Door.
                var doorSceneElement = doorRaycastHitResult.Collider != null && (raycastHitResult.Collider == null || doorRaycastHitResult.Distance < raycastHitResult.Distance)
                    && doorRaycastHitResult.Collider.Context is BoxCollider && (doorRaycastHitResult.Collider.Context as BoxCollider).Entity is SceneElement
                    && ((doorRaycastHitResult.Collider.Context as BoxCollider).Entity as SceneElement).Door != null;
                // Open doors are ignored, so the circle passes through them.
                if (doorSceneElement && !((doorRaycastHitResult.Collider.Context as BoxCollider).Entity as SceneElement).Door.IsOpen)
                    raycastHitResult = doorRaycastHitResult;
            }
            if ((layerMask & s_oneWayPassageLayerMask) != 0)
            {
                RaycastHitResult oneWayPassageRaycastHitResult;
                collider.Physics.CircleCast(out oneWayPassageRaycastHitResult, origin, radius, direction, distance, s_oneWayPassageLayerMask);
                var oneWayPassageSceneElement = oneWayPassageRaycastHitResult.Collider != null && (raycastHitResult.Collider == null || oneWayPassageRaycastHitResult.Distance < raycastHitResult.Distance)
                    && oneWayPassageRaycastHitResult.Collider.Context is BoxCollider && (oneWayPassageRaycastHitResult.Collider.Context as BoxCollider).Entity is SceneElement
                    && ((oneWayPassageRaycastHitResult.Collider.Context as BoxCollider).Entity as SceneElement).OneWayPassage != null;
                if (oneWayPassageSceneElement)
                {
                    var oneWayPassage = (oneWayPassageRaycastHitResult.Collider.Context as BoxCollider).Entity as SceneElement;
                    var angle = MathUtils.GetAngleBetween(direction, oneWayPassage.OneWayPassage.Direction);
                    // Above 90° the move runs against the passage's Direction and is blocked; at
                    // 90° or less the circle passes through.
                    if (angle > 90f)
                    {
                        hitOneWayPassage = true;
                        raycastHitResult = oneWayPassageRaycastHitResult;
                    }
                }
            }
            return raycastHitResult;
        }


        /// <summary>
        /// 矫正位置使其不会和环境重叠
        /// </summary>
        public static Vector2D SolvePosition(CircleCollider collider, int layerMask, out bool isNewPostion)
        {
            isNewPostion = false;
            var result = collider.Position;

            // Each round moves result out of one overlap, so several overlapping objects can take
            // several rounds.
            for (int i = 0; i < DataConfig.Battle.MaxCollisionSolveSteps; i++)
            {
                OverlapHitResult[] overlapHitResults;
                // OverlapCircleAll returns false when nothing overlaps at the current result,
                // which ends the search.
                var stop = !collider.Physics.OverlapCircleAll(out overlapHitResults, result, collider.Radius, layerMask);
                if (stop)
                {
                    break;
                }

                var hitResult = overlapHitResults[0];
                var distance = (hitResult.Collider.Position + hitResult.LocalPoint - result).Length();
                // Starting from the first hit, the scan switches to the first later hit whose
                // contact point is closer to result, then stops scanning.
                if (overlapHitResults.Length > 0)
                {
                    for (int j = 1; j < overlapHitResults.Length; j++)
                    {
                        var hitResult2 = overlapHitResults[j];
                        var distance2 = (hitResult2.Collider.Position + hitResult2.LocalPoint - result).Length();
                        if (distance2 < distance)
                        {
                            hitResult = hitResult2;
                            distance = distance2;
                            break;
                        }
                    }
                }

                // For a circle, the push along LocalNormal is the radii sum minus the measured
                // distance: radii 0.5 and 1 at distance 1.2 push 0.3. For a box, it is the radius
                // minus result's offset from the contact point along the normal: radius 0.5 and
                // offset 0.2 push 0.3.
                if (hitResult.Collider is ICircleCollider)
                    result = result + hitResult.LocalNormal * (collider.Radius + (hitResult.Collider as ICircleCollider).Radius - distance);
                else if (hitResult.Collider is IBoxCollider)
                    result = result + hitResult.LocalNormal * (collider.Radius - Vector2D.Dot(result - hitResult.Collider.Position - hitResult.LocalPoint, hitResult.LocalNormal));
                else
                    throw new NotSupportedException(hitResult.Collider.ToString());
                // This is set after any push, so callers can tell whether the returned position
                // differs from collider.Position.
                isNewPostion = true;
            }

            return result;
        }
    }
}
