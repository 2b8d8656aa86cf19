/*
 * Byte-backed enum naming the two battle gameplay modes, Cheese and Vip.
 */
namespace Brivabex.Protocol.Battle
{
    public enum BattleGameplay : byte
    {
        Cheese = 0,
        Vip = 1,
    }
}
