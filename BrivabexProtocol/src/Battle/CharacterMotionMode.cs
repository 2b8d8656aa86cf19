/*
 * Integer-backed enum of four motion modes, Humanoid through Follow, numbered 0 to 3.
 */
namespace Brivabex.Protocol.Battle
{
    public enum CharacterMotionMode : int
    {
        Humanoid = 0,
        Momentum = 1,
        Uniform = 2,
        Follow = 3,
    }
}
