/*
 * Seeded pseudo-random generator for battle logic. JKiss advances the internal state, and every
 * public method derives its value from those steps. Two instances with the same seed therefore
 * give the same values when called in the same order. Integer ranges take a modulus of the raw
 * output, float ranges scale Sample, and Choice and InsideUnitCircle build on those.
 */
using System;
using Brivabex.Physics;
using System.Collections.Generic;

namespace Brivabex.Protocol.Battle
{
    public class Random
    {
        /// <summary>
        /// Stored only to report through Seed; the sequence comes from the four state fields below.
        /// </summary>
        private int m_seed;
        private uint m_x;
        private uint m_y;
        private uint m_z;
        private uint m_c;

        public Random() : this(Environment.TickCount)
        {
        }

        public Random(int seed)
        {
            m_seed = seed;
            m_x = (uint)seed;
            m_y = 987654321;
            m_z = 43219876;
            m_c = 6543217;
        }

        private uint JKiss()
        {
            // Each call advances a linear congruential step on m_x, shift-xor steps on m_y and a
            // multiply-with-carry step on m_z and m_c, then returns their wrapped sum.
            m_x = m_x * 314527869 + 1234567;
            m_y ^= m_y << 5;
            m_y ^= m_y >> 7;
            m_y ^= m_y << 22;

            var t = 4294584393 * (UInt64)m_z + m_c;
            m_c = (uint)(t >> 32);
            m_z = (uint)t;

            return m_x + m_y + m_z;
        }

        public int Range(int maxValue)
        {
            if (maxValue < 0) throw new ArgumentOutOfRangeException("Maximum value is less than minimal value.");
            return (int)(JKiss() % maxValue);
        }

        public int Range(int min, int max)
        {
            if (min > max) throw new ArgumentOutOfRangeException("Maximum value is less than minimal value.");
            var maxValue = (uint)(max - min);
            // The result lies in [min, max): Range(2, 7) takes a value mod 5 and gives 2 to 6. A
            // span of 0 or 1 returns min without advancing the state.
            return (maxValue <= 1) ? min : min + (int)(JKiss() % maxValue);
        }

        public float Range(float min, float max)
        {
            if (min > max) throw new ArgumentOutOfRangeException("Maximum value is less than minimal value.");

            return min + Sample() * (max - min);
        }

        public float Range(float max)
        {
            return Range(0, max);
        }

        public float Sample()
        {
            // Keeps 26 bits from one step and 27 from another, joins them into a 53-bit integer
            // and divides by 2^53 to get a fraction below 1 before the float cast.
            var a = JKiss() >> 6;
            var b = JKiss() >> 5;
            return (float)(((double)a * (1 << 27) + b) / (1UL << 53));
        }

        public T Choice<T>(IList<T> array)
        {
            // An empty list is rejected with the same exception type as a null one.
            if (array == null || array.Count == 0)
                throw new ArgumentNullException("array");

            return array[Range(0, array.Count)];
        }

        public Vector2D InsideUnitCircle()
        {
            // The radius is drawn uniformly, so the returned point lies within distance 1 of the
            // origin.
            var randomR = Range(0f, 1f);
            var randomA = Range(0, (float)Math.PI * 2);

            return new Vector2D(randomR * (float)Math.Cos(randomA), randomR * (float)Math.Sin(randomA));
        }

        public float RotationAngle()
        {
            return Range(0, (float)Math.PI * 2);
        }

        public int Seed
        {
            get { return m_seed; }
        }
    }
}
