/*
 * Snapshots a player's view for the agents: its current character, the action being run and how
 * long it has run. It also offers queries over the scene. Each query builds (item, value) pairs
 * and reduces them with MinByValue or MaxByValue. The value is the squared distance to the
 * character, or, for the "safest" queries, the squared distance to the closest cat.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle.AI
{
    class SimpleObservation : Observation
    {
        public SimpleObservation(Player player, Action action, uint actionElapsedTime)
        {
            m_player = player;
            // The character is captured at construction, so later queries use this one even if the
            // player's current character changes.
            m_character = player.CharacterManager.CurrentCharacter;
            m_action = action;
            m_actionElapsedTime = actionElapsedTime;
        }

        public Character GetNearestEnemy(float maxDistance)
        {
            var maxDistanceSquared = maxDistance * maxDistance;
            // Cats look for living mice the player can see, and mice for living visible cats. Only
            // those strictly inside maxDistance count: maxDistance 5 admits a squared distance of
            // 24 but not 25.
            if (m_character.IsCat)
            {
                return MinByValue(m_character.Scene.Mice.
                    Where(mouse => mouse.Life.IsAlive && mouse.CanBeSeen(m_player)).
                    Select(mouse => new { mouse, distance = QueryDistanceSquared(mouse.Transform, m_character.Transform) }).
                    Where(a => a.distance < maxDistanceSquared).
                    Select(a => new ItemValuePair<Character>(a.mouse.Character, a.distance)));
            }
            else
            {
                return MinByValue(m_character.Scene.Cats.
                    Where(cat => cat.Life.IsAlive && cat.CanBeSeen(m_player)).
                    Select(cat => new { cat, distance = QueryDistanceSquared(cat.Transform, m_character.Transform) }).
                    Where(a => a.distance < maxDistanceSquared).
                    Select(a => new ItemValuePair<Character>(a.cat.Character, a.distance)));
            }
        }

        public Cheese GetNearestEatableCheese()
        {
            return MinByValue(m_character.Scene.Cheeses.
                Where(cheese => cheese.IsIdle || cheese.Eater == m_character.CheeseEater).
                Select(cheese => new { cheese, distance = QueryDistanceSquared(cheese.Transform, m_character.Transform) }).
                Select(a => new ItemValuePair<Cheese>(a.cheese, a.distance)));
        }

        public Cheese GetSafestTransportableCheese()
        {
            // Maximizing the closest-cat distance picks the cheese farthest from every cat. With
            // no cats, every value is float.MaxValue and the first cheese wins.
            return MaxByValue(m_character.Scene.Cheeses.
                Where(cheese => cheese.IsIdle || cheese.Transporter == m_character.CheeseTransporter).
                Select(cheese => new { cheese, distance = QueryMinDistanceSquaredFromCats(cheese.Transform) }).
                Select(a => new ItemValuePair<Cheese>(a.cheese, a.distance)));
        }

        public Cheese GetNearestTransportableCheese()
        {
            return MinByValue(m_character.Scene.Cheeses.
                Where(cheese => cheese.IsIdle || cheese.Transporter == m_character.CheeseTransporter).
                Select(cheese => new { cheese, distance = QueryDistanceSquared(cheese.Transform, m_character.Transform) }).
                Select(a => new ItemValuePair<Cheese>(a.cheese, a.distance)));
        }

        public SPPotion GetNearestSPPotion()
        {
            // Every potion in the scene counts, with no range limit.
            return MinByValue(m_character.Scene.SPPotions.
                Select(potion => new { potion, distance = QueryDistanceSquared(potion.Transform, m_character.Transform) }).
                Select(a => new ItemValuePair<SPPotion>(a.potion, a.distance)));
        }

        public CheeseStorageSpot GetSafestCheeseStorageSpot()
        {
            return MaxByValue(m_character.Scene.CheeseStorageSpots.
                Select(spot => new { spot, distance = QueryMinDistanceSquaredFromCats(spot.Transform) }).
                Select(a => new ItemValuePair<CheeseStorageSpot>(a.spot, a.distance)));
        }

        public float QueryDistanceSquared(Transform transform1, Transform transform2)
        {
            return Vector2D.DistanceSquared(transform1.Position, transform2.Position);
        }

        private float QueryMinDistanceSquaredFromCats(Transform transform1)
        {
            // Starts at float.MaxValue, which is returned unchanged when the scene has no cats.
            // Cats are not filtered by life or visibility here.
            float distance = float.MaxValue;
            foreach (var other in m_character.Scene.Cats)
            {
                var otherDistance = QueryDistanceSquared(transform1, other.Transform);
                if (otherDistance < distance)
                    distance = otherDistance;
            }
            return distance;
        }

        public Vector2D GetRandomPosition()
        {
            // Draws x and y within the template nav mesh's bounds, then snaps them to the nearest
            // nav-mesh point, so a point off the walkable area is moved onto the mesh.
            var bound = m_character.Scene.Template.NavMesh.Bounds;
            var x = m_character.Random.Range(bound.Min.X, bound.Max.X);
            var y = m_character.Random.Range(bound.Min.Y, bound.Max.Y);
            return m_character.Scene.NavMesh.FindNearestPoint(new Vector2D(x, y));
        }

        public Action Action { get => m_action; }
        public uint ActionElapsedTime { get => m_actionElapsedTime; }

        /// <summary>
        /// The reward is the player's running score.
        /// </summary>
        public override float Reward { get => m_player.ScoreManager.Score; }

        private static T MinByValue<T>(IEnumerable<ItemValuePair<T>> pairs) where T : class
        {
            // The strict comparison keeps the first pair on ties, and an empty sequence yields
            // null.
            ItemValuePair<T> min = null;
            foreach (var pair in pairs)
            {
                if (min == null || pair.Value < min.Value)
                    min = pair;
            }
            return min != null ? min.Item : null;
        }

        private static T MaxByValue<T>(IEnumerable<ItemValuePair<T>> pairs) where T : class
        {
            ItemValuePair<T> max = null;
            foreach (var pair in pairs)
            {
                if (max == null || pair.Value > max.Value)
                    max = pair;
            }
            return max != null ? max.Item : null;
        }

        private class ItemValuePair<T> where T : class
        {
            /// <summary>
            /// This parameter holds whatever value is being compared, not only a distance to the
            /// character.
            /// </summary>
            public ItemValuePair(T item, float distance)
            {
                Item = item;
                Value = distance;
            }

            public T Item { get; private set; }
            public float Value { get; private set; }
        }

        private Player m_player;
        private Character m_character;
        private Action m_action;
        private uint m_actionElapsedTime;
    }
}
