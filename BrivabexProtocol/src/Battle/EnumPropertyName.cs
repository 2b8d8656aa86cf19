/*
 * Integer-backed keys for enum-valued properties; MotionMode is the sole key.
 */
namespace Brivabex.Protocol.Battle
{
    public enum EnumPropertyName : int
    {
        MotionMode = 0,
    }
}
