/*
 * Picks a free spot for one SP potion inside a circular area around this element, for
 * SPPotionSpawner to use. Each try takes a random point within Radius of the element's position,
 * shifts it by the potion collider's offset, and clamps it so the potion's circle stays inside the
 * map. The first point whose circle overlaps no blockable element, character or item is returned.
 * If every try collides, the result is null.
 */
using ProtoSharp;
using System;
using System.Xml.Serialization;
using Brivabex.Protocol.Battle.Physics;
using Brivabex.Protocol.Utils;
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class SPPotionSpawnableAreaTemplate : SceneElementTemplate
    {
        public override void Validate()
        {
            base.Validate();
            ValidationExtensions.ValidateGreaterThanZero(Radius, $"生成半径");
            ValidationExtensions.ValidateNotZero(GetSpawnPositionRetryCount, "重试生成次数");
            ValidationExtensions.ValidateNotZero(MaxSPPotionSpawnCount, "能量瓶生成的数量限制");
        }

        /// <summary>
        /// Largest distance, in world units, between the element's position and a candidate point.
        /// </summary>
        [XmlAttribute, ProtoField(1)] public float Radius = 5;
        /// <summary>
        /// Number of random points GetSpawnPosition tries before it gives up and returns null.
        /// </summary>
        [XmlAttribute, ProtoField(2)] public uint GetSpawnPositionRetryCount = 10;
        /// <summary>
        /// Largest number of SP potion items this area may already hold before SPPotionSpawner
        /// skips it.
        /// </summary>
        [XmlAttribute, ProtoField(3)] public uint MaxSPPotionSpawnCount = 10;
    }

    public sealed class SPPotionSpawnableArea : SceneElementComponent
    {
        public SPPotionSpawnableAreaTemplate Template => (SPPotionSpawnableAreaTemplate)ElementTemplate;

        /// <summary>
        /// A candidate point is rejected if its circle touches anything on these layers, so potions
        /// never land on walls, players or other items.
        /// </summary>
        private static readonly int s_layerMask = CollisionLayerUtils.GetBlockableElementMask() | CollisionLayerUtils.GetCharacterMask() | CollisionLayerUtils.GetItemMask();

        public Vector2D? GetSpawnPosition(SPPotionTemplate potion)
        {
            // Counts from 1, so i is the number of the current try and can be compared directly
            // with the warning threshold.
            for (var i = 1; i <= Template.GetSpawnPositionRetryCount; i++)
            {
                var distance = Random.Range(0, Template.Radius);
                // The random direction is scaled by a separate random distance, and the collider
                // offset is added, so the test below runs at the collider's centre rather than at
                // the entity's origin.
                var position = Random.InsideUnitCircle() * distance + Transform.Position + potion.Collider.Offset;
                // Clamp 到地图边界
                position.X = MathUtils.Clamp(position.X, potion.CircleCollider.Radius, Scene.Template.Size.X - potion.CircleCollider.Radius);
                // Clamping keeps the whole circle on the map: with a radius of 0.5 and a map 20
                // wide, X is held in [0.5, 19.5].
                position.Y = MathUtils.Clamp(position.Y, potion.CircleCollider.Radius, Scene.Template.Size.Y - potion.CircleCollider.Radius);
                if (!Scene.Physics.OverlapCircle(position, potion.CircleCollider.Radius, s_layerMask))
                {
                    // A success that needed many tries is still returned, but it is logged so
                    // crowded areas can be spotted.
                    if (i >= DataConfig.Battle.SpawnPositionAttemptWarningThreshold)
                        LogWarning("Too many position attempts to spawn '{0}': {1}", potion.Id, i);
                    // Takes the collider offset off again, so the caller gets an entity position
                    // rather than a collider centre.
                    return position - potion.CircleCollider.Offset;
                }
            }

            // Reached only when every try overlapped something; the caller then moves on to
            // another area.
            return null;
        }
    }
}
