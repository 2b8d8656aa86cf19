using Brivabex.Physics;
using ProtoSharp;
using System;
using System.Linq;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// 老鼠出生口数据模板。
    /// </summary>
    [ProtoMessage]
    public class MouseSpawnerTemplate : CharacterSpawnerTemplate
    {
    }

    /// <summary>
    /// 老鼠出生口。
    /// </summary>
    public sealed class MouseSpawner : CharacterSpawner
    {
        /// <summary>
        /// 为玩家选择默认的老鼠出生点。
        /// </summary>
        /// <param name="player">玩家。</param>
        /// <returns>老鼠出生点。</returns>
        public static MouseSpawner SelectDefaultSpawner(Player player) =>
            player.Scene.MouseSpawners.FirstOrDefault(s => s.ElementTemplate.Id == player.Scene.Template.Elements.GetDefaultMouseSpawner().Id);

        /// <summary>
        /// 为玩家选择最合适的老鼠出生点。
        /// </summary>
        /// <param name="player">玩家。</param>
        /// <returns>老鼠出生点。</returns>
        public static MouseSpawner SelectBestSpawner(Player player)
        {
            var spawners = player.Scene.MouseSpawners;
            // An empty spawner list is a configuration error, so this throws rather than returning
            // null.
            if (spawners.Count == 0)
                throw new InvalidOperationException($"No {nameof(MouseSpawner)} exists");

            var cats = player.Scene.Cats;
            // With no cats there is nothing to measure against, so any spawner is picked at
            // random.
            if (cats.Count == 0)
                return player.Random.Choice(spawners);

            MouseSpawner bestSpawner = null;
            float bestQuality = float.MinValue;
            foreach (var mouseSpawner in spawners)
            {
                // A spawner is scored by its distance to the nearest cat, and the highest score
                // wins. For example, cats at distances 3 and 10 give a score of 3. Ties keep the
                // earlier spawner because the comparison is a strict >.
                float quality = cats.Min(c => Vector2D.Distance(c.Transform.Position, mouseSpawner.Transform.Position));
                if (quality > bestQuality)
                {
                    bestSpawner = mouseSpawner;
                    bestQuality = quality;
                }
            }
            return bestSpawner;
        }
    }
}
