/*
 * Declares the cat spawner template and two ways to pick one of the scene's cat spawners for a
 * player: the spawner matching the template's default, or a random one drawn through
 * player.Random.
 */
namespace Brivabex.Protocol.Battle
{
    using System;
    using System.Linq;
    using ProtoSharp;

    [ProtoMessage]
    public class CatSpawnerTemplate : CharacterSpawnerTemplate
    {
    }

    public sealed class CatSpawner : CharacterSpawner
    {
        public static CatSpawner SelectDefaultSpawner(Player player)
        {
            // Matches on element template id and returns null when no registered spawner has the
            // default id.
            return player.Scene.CatSpawners.FirstOrDefault(s => s.ElementTemplate.Id == player.Scene.Template.Elements.GetDefaultCatSpawner().Id);
        }

        public static CatSpawner SelectBestSpawner(Player player)
        {
            var catSpawners = player.Scene.CatSpawners;

            // An empty list throws InvalidOperationException before Choice is reached.
            if (catSpawners.Count == 0)
            {
                throw new InvalidOperationException($"No {nameof(CatSpawner)} exists");
            }

            return player.Random.Choice(catSpawners);
        }
    }
}
