/*
 * Small value types passed between shape tests and World queries: an overlap manifold, a ray's
 * origin and direction, and the hit fraction and normal that a ray test reports.
 */
namespace Brivabex.Physics
{
    /// <summary>
    /// 碰撞信息
    /// </summary>
    internal struct CollisionManifold
    {
        public Vector2D LocalPoint;
        public Vector2D LocalNormal;
        public Vector2D ContactPoint0;
    }

    /// <summary>
    /// 射线相关数据结构
    /// </summary>
    internal struct RaycastInput
    {
        public Vector2D    Origin;
        public Vector2D Direction;
    }

    /// <summary>
    /// 射线相关数据结构
    /// </summary>
    internal struct RaycastOutput
    {
        public float      Fraction;
        public Vector2D       Normal;
    }
}
