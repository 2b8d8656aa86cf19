/*
 * Stores a 2D rotation as its sine S and cosine C; Radian converts both ways, and the rotate
 * methods hand the pair to MathUtils.
 */
using System;

namespace Brivabex.Physics
{
    /// <summary>
    /// 二维旋转（正弦与余弦）
    /// </summary>
    public struct Rotation2D
    {
        public float S;
        public float C;

        public Rotation2D(float radian)
        {
            Radian = radian;
        }

        /// <summary>
        /// 弧度；设置时更新 S 与 C
        /// </summary>
        public float Radian
        {
            // Atan2 returns the angle in (-π, π], so setting 4 reads back about -2.28.
            get { return (float)Math.Atan2(S, C); }
            set
            {
                S = (float)Math.Sin(value);
                C = (float)Math.Cos(value);
            }
        }

        public Vector2D Rotate(Vector2D v)
        {
            return MathUtils.Mul(ref this, v);
        }

        public Vector2D InverseRotate(Vector2D v)
        {
            return MathUtils.MulT(ref this, v);
        }
    }
}
