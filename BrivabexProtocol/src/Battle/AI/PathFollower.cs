using Brivabex.PathFinding;
using Brivabex.Physics;
using System;
using System.Collections.Generic;

namespace Brivabex.Protocol.Battle.AI
{
    /// <summary>
    /// 路经跟随器。
    /// </summary>
    class PathFollower
    {
        /// <summary>
        /// 跟随路径点的距离误差阈值。
        /// </summary>
        private const float FollowPathDistanceErrorThreshold = 1f;

        /// <summary>
        /// 最大的前瞻时间。
        /// </summary>
        private const float MaxLookAheadTime = 0.5f;

        /// <summary>
        /// 最小的前瞻时间。
        /// </summary>
        private const float MinLookAheadTime = 0.05f;

        /// <summary>
        /// 卡住情况判断的距离阈值。
        /// </summary>
        private const float StuckDistanceThreshold = 0.0001f;

        /// <summary>
        /// 最大卡住次数。
        /// </summary>
        private const float MaxStuckIterCount = 10;

        #region state

        private IList<Vector2D> m_path;

        private int m_pathIndex;

        private Vector2D m_lastPosition;

        private int m_stuckIterCount;

        #endregion

        public PathFollower(Character character, IList<Vector2D> path)
        {
            m_path = path;

            // init state.
            m_lastPosition = character.Transform.Position;
            m_stuckIterCount = 0;
        }

        /// <summary>
        /// 寻找下一个要移动的目标点。
        /// </summary>
        /// <param name="position">角色当前位置。</param>
        /// <param name="maxSpeed">角色最大移动速度。</param>
        /// <param name="nextPoint">下一个要移动的目标点。</param>
        /// <returns>是否是终点。</returns>
        public bool FindNextPoint(Vector2D position, float maxSpeed, out Vector2D nextPoint)
        {
            // The path is assumed to hold at least one point; an empty path would index out of
            // range here.
            if (m_pathIndex == m_path.Count - 1)
            {
                // reach destination point.
                nextPoint = m_path[m_pathIndex];
                return true;
            }

            // find future position in path.
            Vector2D futurePosition = m_path[m_pathIndex];
            // Advances past every segment whose end point the position has already passed, so
            // several points can be skipped in one call.
            while (m_pathIndex < m_path.Count - 1)
            {
                Vector2D nodeA = m_path[m_pathIndex];
                Vector2D nodeB = m_path[m_pathIndex + 1];

                Vector2D nodeBToA = Vector2D.Normalize(nodeA - nodeB);

                // check position has reached current section of path.
                float dotOfBToPosition = Vector2D.Dot(position - nodeB, nodeBToA);
                // A projection onto B-to-A of zero or less means the position lies at or beyond B
                // along the segment.
                if (dotOfBToPosition <= 0)
                {
                    // has reached nodeB.
                    futurePosition = nodeB;
                    ++m_pathIndex;
                }
                else
                {
                    Vector2D nodeAToB = -nodeBToA;
                    float dotOfAToPosition = Vector2D.Dot(position - nodeA, nodeAToB);
                    if (dotOfAToPosition <= 0)
                    {
                        // passed nodeA.
                        futurePosition = nodeA;
                    }
                    else
                    {
                        // Projects the position onto segment A-B, giving the closest point on the
                        // path ahead of A.
                        futurePosition = nodeA + (dotOfAToPosition * nodeAToB);
                    }

                    // current section.
                    break;
                }
            }

            // check reach destination point.
            if (m_pathIndex == m_path.Count - 1)
            {
                // reach destination point.
                nextPoint = m_path[m_pathIndex];
                return true;
            }

            // check error.
            if (Vector2D.DistanceSquared(position, futurePosition) > FollowPathDistanceErrorThreshold)
            {
                // out of path.
                nextPoint = position;
                return false;
            }

            // check stuck iter.
            float distanceToLastPosition = Vector2D.DistanceSquared(position, m_lastPosition);
            // Also squared: 0.0001 squared distance means moving less than 0.01 units since the
            // last call counts as stuck.
            if (distanceToLastPosition < StuckDistanceThreshold)
            {
                ++m_stuckIterCount;
            }
            else
            {
                m_stuckIterCount = 0;
            }

            m_lastPosition = position;

            // A false return with nextPoint set to the current position tells the caller to stop
            // following and replan.
            if (m_stuckIterCount > MaxStuckIterCount) 
            {
                // can't move forward on the path.
                nextPoint = position;
                return false;
            }

            // if character is continue stuck, should decrease the look ahead time to increase the other move direction.
            float lookAheadTime = maxSpeed * (float)Math.Max(MaxLookAheadTime / Math.Pow(2, m_stuckIterCount), MinLookAheadTime);

            // look ahead a distance on the path.
            Vector2D direction = Vector2D.Normalize(m_path[m_pathIndex + 1] - futurePosition);
            // m_pathIndex + 1 is valid here because the destination case returned earlier.
            nextPoint = futurePosition + (direction * lookAheadTime);

            return true;
        }

        public IList<Vector2D> Path
        {
            get { return m_path; }
        }
    }
}
