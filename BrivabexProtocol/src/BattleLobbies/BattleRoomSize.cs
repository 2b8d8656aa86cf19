/*
 * Byte-backed room sizes Small, Medium and Large, numbered 0 to 2 and stored as
 * LobbyRoomTemplate's Id.
 */
namespace Brivabex.Protocol.BattleLobbies
{
    public enum BattleRoomSize : byte
    {
        Small = 0,
        Medium = 1,
        Large = 2,
    }
}
