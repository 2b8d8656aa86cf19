/*
 * Contract that decides, per Player, whether an object can be seen.
 */
namespace Brivabex.Protocol.Battle
{
    public interface IVisible
    {
        bool CanBeSeen(Brivabex.Protocol.Battle.Player player);

    }
}
