/*
 * A two-float vector with value-type arithmetic for the physics code. Operators and static helpers
 * take copies and return new vectors, while the instance Normalize changes the vector in place.
 * Equality compares the components exactly, and several helpers forward to MathUtils.
 */
using System;

namespace Brivabex.Physics
{
    /// <summary>
    /// 二维向量（float）
    /// </summary>
    public struct Vector2D : IEquatable<Vector2D>
    {
        public float X;
        public float Y;

        public static readonly Vector2D Zero = new Vector2D(0f, 0f);
        /// <summary>
        /// Both components are at float.MaxValue, so its squared length overflows to infinity.
        /// </summary>
        public static readonly Vector2D MaxValue = new Vector2D(float.MaxValue, float.MaxValue);

        public Vector2D(float x, float y)
        {
            X = x;
            Y = y;
        }

        public Vector2D(float value)
        {
            X = value;
            Y = value;
        }

        public float Length()
        {
            return (float)Math.Sqrt(X * X + Y * Y);
        }

        public float LengthSquared()
        {
            return X * X + Y * Y;
        }

        /// <summary>
        /// 单位化；零向量得到 NaN
        /// </summary>
        public void Normalize()
        {
            // Example: (3, 4) becomes (0.6, 0.8).
            float length = Length();
            X /= length;
            Y /= length;
        }

        public static Vector2D Normalize(Vector2D v)
        {
            // The argument is a copy, so the caller's vector is left as it was.
            v.Normalize();
            return v;
        }

        public static float Dot(Vector2D a, Vector2D b)
        {
            return a.X * b.X + a.Y * b.Y;
        }

        public static float Cross(Vector2D a, Vector2D b)
        {
            // Positive when b turns counterclockwise from a: (1, 0) and (0, 1) give 1, and swapped
            // they give -1.
            return a.X * b.Y - a.Y * b.X;
        }

        public static Vector2D Cross(Vector2D a, float s)
        {
            return MathUtils.Cross(ref a, ref s);
        }

        public static Vector2D Min(Vector2D a, Vector2D b)
        {
            return MathUtils.Min(ref a, ref b);
        }

        public static Vector2D Max(Vector2D a, Vector2D b)
        {
            return MathUtils.Max(ref a, ref b);
        }

        public static float Distance(Vector2D a, Vector2D b)
        {
            return (a - b).Length();
        }

        public static float DistanceSquared(Vector2D a, Vector2D b)
        {
            return (a - b).LengthSquared();
        }

        public static Vector2D operator +(Vector2D a, Vector2D b)
        {
            return new Vector2D(a.X + b.X, a.Y + b.Y);
        }

        public static Vector2D operator -(Vector2D a, Vector2D b)
        {
            return new Vector2D(a.X - b.X, a.Y - b.Y);
        }

        public static Vector2D operator -(Vector2D v)
        {
            return new Vector2D(-v.X, -v.Y);
        }

        public static Vector2D operator *(Vector2D v, float s)
        {
            return new Vector2D(v.X * s, v.Y * s);
        }

        public static Vector2D operator *(float s, Vector2D v)
        {
            return new Vector2D(v.X * s, v.Y * s);
        }

        public static Vector2D operator /(Vector2D v, float s)
        {
            return new Vector2D(v.X / s, v.Y / s);
        }

        /// <summary>
        /// Exact float comparison: a NaN component makes a vector unequal to itself.
        /// </summary>
        public static bool operator ==(Vector2D a, Vector2D b)
        {
            return a.X == b.X && a.Y == b.Y;
        }

        public static bool operator !=(Vector2D a, Vector2D b)
        {
            return !(a == b);
        }

        public bool Equals(Vector2D other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return obj is Vector2D && Equals((Vector2D)obj);
        }

        public override int GetHashCode()
        {
            // * binds tighter than ^, so X's hash is scaled before the XOR, and swapping X and Y
            // usually changes the hash.
            return X.GetHashCode() * 397 ^ Y.GetHashCode();
        }

        public override string ToString()
        {
            // string.Format uses the current culture, so the numbers may show a decimal comma.
            return string.Format("({0}, {1})", X, Y);
        }
    }
}
