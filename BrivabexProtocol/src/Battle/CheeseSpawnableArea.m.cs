/*
 * Picks a random free point for one cheese inside a circular area. CheeseSpawner tries areas in
 * turn and falls back when this returns null. Each attempt tests the cheese's circle collider
 * against blockers, characters and items.
 */
using System;

using Brivabex.Physics;

namespace Brivabex.Protocol.Battle
{
    public sealed class CheeseSpawnableArea : SceneElementComponent
    {
        private static readonly int s_layerMask;

        static CheeseSpawnableArea()
        {
            s_layerMask = Physics.CollisionLayerUtils.GetBlockableElementMask()
                | Physics.CollisionLayerUtils.GetCharacterMask()
                | Physics.CollisionLayerUtils.GetItemMask();
        }

        public Vector2D?
        GetSpawnPosition(CheeseTemplate cheese)
        {
            var t = (CheeseSpawnableAreaTemplate)ElementTemplate;
            // 为了保证随机到的位置总是有效的，这里计算位置的时候会有尝试次数。
            for (int i = 1; i <= t.GetSpawnPositionRetryCount; i++) {
                // A distance in [0, Radius] scales a point inside the unit circle. The collider
                // offset is added so that clamping and the overlap test use the collider's center,
                // and it is subtracted again on return, giving the entity position.
                var r = Random.Range(0f, t.Radius);
                var p = Random.InsideUnitCircle() * r
                        + Transform.Position
                        + cheese.CircleCollider.Offset;
                // Clamping by the collider radius keeps the whole circle inside the scene bounds.
                p.X = MathUtils.Clamp(p.X,
                        cheese.CircleCollider.Radius,
                        Scene.Template.Size.X - cheese.CircleCollider.Radius);
                p.Y = MathUtils.Clamp(p.Y,
                        cheese.CircleCollider.Radius,
                        Scene.Template.Size.Y - cheese.CircleCollider.Radius);
                if (!Scene.Physics.OverlapCircle(p,
                        cheese.CircleCollider.Radius, s_layerMask)) {
                    if (i >= DataConfig.Battle.SpawnPositionAttemptWarningThreshold)
                        LogWarning("Too many position attempts to spawn '{0}': {1}",
                            cheese.Id, i);
                    return p - cheese.CircleCollider.Offset;
                }
            }
            // Returned when every attempt overlaps something, or when the retry count is 0.
            return null;
        }
    }
}
