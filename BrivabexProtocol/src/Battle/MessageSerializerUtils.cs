/*
 * Fixed-point conversions for packing floats into integers: each float is scaled and rounded for
 * writing, and the matching method divides by the same scale to restore it.
 */
using System;
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle
{
    class MessageSerializerUtils
    {
        /// <summary>
        /// Only the rotation angle is kept, multiplied by 10000, so the vector's length is not
        /// carried; IntToVector2D rebuilds a direction from that angle.
        /// </summary>
        public static int Vector2DToInt(ref Vector2D vector)
        {
            return (int)Math.Round(MathUtils.GetRotationAngle(vector) * 10000);
        }
        /// <summary>
        /// Uses steps of 1/128: 0.5 becomes 64, and UintToFloat turns 64 back into 0.5.
        /// </summary>
        public static uint FloatToUint(ref float val)
        {
            return (uint)Math.Round(val * 128);
        }
        public static int FloatToInt(ref float val)
        {
            return (int)Math.Round(val * 10000);
        }
        public static int FloatToIntAngle(ref float angle)
        {
            return (int)Math.Round(angle * 100);
        }
        public static Vector2D IntToVector2D(ref int val)
        {
            return MathUtils.GetRotationDirection(val / 10000f);
        }
        public static float UintToFloat(ref uint val)
        {
            return val / 128f;
        }
        public static Vector2D ToVector2D(ref int x, ref int y)
        {
            return new Vector2D(x / 10000f, y / 10000f);
        }
        public static float IntToFloatAngle(ref int angle)
        {
            return angle / 100f;
        }
    }
}
