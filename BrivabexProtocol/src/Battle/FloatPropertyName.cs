/*
 * Integer-backed keys for float-valued properties: maximum speed and momentum acceleration.
 */
namespace Brivabex.Protocol.Battle
{
    public enum FloatPropertyName : int
    {
        MaxSpeed = 0,
        MomentumAcceleration = 1,
    }
}
