/*
 * Integer-backed enum of buff slot types; Unique is its sole value.
 */
namespace Brivabex.Protocol.Battle
{
    public enum BuffSlotType : int
    {
        Unique = 0,
    }
}
