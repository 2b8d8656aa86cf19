/*
 * Small numeric helpers for the battle code: clamping, degree and radian conversion, tolerance
 * tests, clamped interpolation, conversion between facing angles and direction vectors, saturating
 * unsigned arithmetic and a speed formula. Angles taken or returned outside the conversions are in
 * degrees.
 */
using System;
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle
{
    internal static class MathUtils
    {
        public static float Clamp(float value, float minValue, float maxValue)
        {
            if (value < minValue) return minValue;
            if (value > maxValue) return maxValue;
            return value;
        }
        public static int Clamp(int value, int minValue, int maxValue)
        {
            if (value < minValue) return minValue;
            if (value > maxValue) return maxValue;
            return value;
        }

        public static float GetAngle(float radian)
        {
            return radian / (float)Math.PI * 180.0f;
        }

        public static float GetRadian(float angle)
        {
            return angle / 180.0f * (float)Math.PI;
        }

        /// <summary>
        /// The float test uses a strict &lt; error, while the vector test uses &lt;=, so a gap
        /// exactly equal to error counts as approximate only for vectors.
        /// </summary>
        public static bool IsApproximate(float a, float b, float error = 0.001f)
        {
            if (error <= 0) throw new ArgumentOutOfRangeException("error");

            return Math.Abs(b - a) < error;
        }

        public static bool IsApproximate(Vector2D a, Vector2D b, float error = 0.001f)
        {
            if (error <= 0) throw new ArgumentOutOfRangeException("error");

            return Vector2D.Distance(a, b) <= error;
        }

        public static float Lerp(float a, float b, float t)
        {
            // t is clamped to [0,1], so the result stays between a and b: Lerp(2, 6, 1.5) gives 6.
            return a + (b - a) * Clamp(t, 0, 1);
        }

        public static Vector2D Lerp(Vector2D a, Vector2D b, float t)
        {
            t = Clamp(t, 0, 1);
            return new Vector2D(a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t);
        }

        public static float GetRotationAngle(Vector2D direction)
        {
            // Angle 0 points along (0,-1) and grows toward +X, so (1,0) gives 90;
            // GetRotationDirection turns 90 back into about (1,0).
            return GetAngle((float)Math.Atan2(direction.X, -direction.Y));
        }

        public static Vector2D GetRotationDirection(float angle)
        {
            var radian = GetRadian(angle);
            var result = new Vector2D((float)Math.Sin(radian), -(float)Math.Cos(radian));
            result.Normalize();
            return result;
        }

        public static float GetAngleBetween(Vector2D a, Vector2D b)
        {
            a.Normalize();
            b.Normalize();
            // Rounding can push the dot of two unit vectors just past ±1, where Acos gives NaN;
            // the result lies in 0..180 degrees.
            var cos = Clamp(Vector2D.Dot(a, b), -1f, 1f);
            return GetAngle((float)Math.Acos(cos));
        }

        public static uint SafeSub(uint a, uint b)
        {
            // Floors at zero instead of wrapping, so SafeSub(3, 5) is 0.
            return a > b ? a - b : 0;
        }

        public static uint SafeAdd(uint a, uint b)
        {
            var result = a + b;
            // A wrapped unsigned sum is smaller than an operand; uint.MaxValue + 2 wraps to 1, so
            // uint.MaxValue is returned.
            if (result < a || result < b)
                return uint.MaxValue;
            return result;
        }

        public static float CalculateSpeed(float distance, float acceleration)
        {
            // This is the speed from rest over a distance under constant acceleration, v =
            // sqrt(2ad); distance 4 and acceleration 2 give 4.
            return (float)Math.Sqrt(distance * 2 * acceleration);
        }
    }
}
