/*
 * Read-only results of World queries. RaycastHit keeps the ray input, the shape's output and the
 * actor, and derives distance and world point from them. OverlapHit pairs an actor with the
 * manifold from its overlap test. A default RaycastHit has a null Actor, which World treats as no
 * hit.
 */
namespace Brivabex.Physics
{
    /// <summary>
    /// Raycast的结果
    /// </summary>
    public struct RaycastHit
    {
        private RaycastInput m_input;
		private RaycastOutput m_output;
        private Actor m_actor;
        internal RaycastHit(RaycastInput input, RaycastOutput output, Actor actor)
        {
            m_input = input;
            m_output = output;
            m_actor = actor;
        }
        /// <summary>
        /// 起始点
        /// </summary>
        public Vector2D Origin { get { return m_input.Origin; } }
        /// <summary>
        /// 方向
        /// </summary>
        public Vector2D Direction { get { return m_input.Direction; } }
        /// <summary>
        /// 起始点到碰撞点的距离
        /// </summary>
        public float Distance { get { return m_input.Direction.Length() * m_output.Fraction; } }
        /// <summary>
        /// 碰撞点相对原点到终点的比例，[0, 1]
        /// </summary>
        public float Fraction { get { return m_output.Fraction; } }
        /// <summary>
        /// 碰撞点世界坐标
        /// </summary>
        public Vector2D Point { get { return m_input.Origin + m_input.Direction * m_output.Fraction; } }
        /// <summary>
        /// 碰撞点法线方向
        /// </summary>
        public Vector2D Normal { get { return m_output.Normal; } }
        /// <summary>
        /// 碰撞的Actor
        /// </summary>
        public Actor Actor { get { return m_actor; } }
    }
    
    /// <summary>
    /// Overlap结果
    /// </summary>
    public struct OverlapHit
    {
        private Actor m_actor;
        private CollisionManifold m_manifold;
        internal OverlapHit(Actor actor, CollisionManifold manifold)
        {
            m_actor = actor;
            m_manifold = manifold;
        }
        /// <summary>
        /// 与actor相交
        /// </summary>
        public Actor Actor { get { return m_actor; } }
        /// <summary>
        /// 碰撞点本地坐标
        /// </summary>
        public Vector2D LocalPoint { get { return m_manifold.LocalPoint; } }
        /// <summary>
        /// 碰撞点法线本地坐标
        /// </summary>
        public Vector2D LocalNormal { get { return m_manifold.LocalNormal; } }
        /// <summary>
        /// 碰撞点世界坐标
        /// </summary>
        public Vector2D ContactPoint0 { get { return m_manifold.ContactPoint0; } }
    }
}
