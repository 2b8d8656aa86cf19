/*
 * Pairs a position P with a Rotation2D Q; Transform and InverseTransform hand both to
 * MathUtils.Mul and MulT.
 */
namespace Brivabex.Physics
{
    /// <summary>
    /// 二维变换（位置与旋转）
    /// </summary>
    public struct Transform2D
    {
        public Vector2D P;
        public Rotation2D Q;

        public Transform2D(Vector2D p, Rotation2D q)
        {
            P = p;
            Q = q;
        }

        public Vector2D Transform(Vector2D v)
        {
            return MathUtils.Mul(ref this, v);
        }

        public Vector2D InverseTransform(Vector2D v)
        {
            return MathUtils.MulT(ref this, ref v);
        }
    }
}
