/*
 * Integer-backed character roles for the two sides, Cat as 0 and Mouse as 1.
 */
namespace Brivabex.Protocol.Characters
{
    public enum CharacterRole : int
    {
        Cat = 0,
        Mouse = 1,
    }
}
