/*
 * Forwards path queries to an inner NavMesh. While SaveDebugQueries is on, it records each
 * FindPath and Raycast call with its inputs and result. FindNearestPoint is forwarded without
 * recording. Recording starts off, since the query list is null until SaveDebugQueries is set to
 * true, and FetchDebugQueries drains what was recorded.
 */
using Brivabex.PathFinding;
using Brivabex.Physics;
using System.Collections.Generic;

namespace Brivabex.Protocol.Battle.AI
{
	/// <summary>
	/// NavMesh 包装器可以将 NavMesh 向下兼容而不必要求目标模块的项目配置 .NET 的版本。
	/// </summary>
	public class NavMeshWrapper : INavMesh
	{
        private NavMesh m_navMesh;

        private List<NavMeshDebugQuery> m_debugQueries;

        public NavMeshWrapper(NavMeshData data)
        {
            m_navMesh = new NavMesh(data);
        }

		#region INavMesh

		/// <summary>
		/// 寻找路径。
		/// </summary>
		public FindPathResult FindPath(Vector2D startPoint, Vector2D endPoint, out IList<Vector2D> path)
		{
            var findPathResult = m_navMesh.FindPath(startPoint, endPoint, out path);

            if (m_debugQueries != null)
            {
                m_debugQueries.Add(new FindPathDebugQuery(startPoint, endPoint, findPathResult, path));
            }

            return findPathResult;
		}

		/// <summary>
		/// 可达性检测。
		/// </summary>
        public bool Raycast(Vector2D startPoint, Vector2D endPoint)
		{
            bool raycastResult = m_navMesh.Raycast(startPoint, endPoint);

            if (m_debugQueries != null)
            {
                m_debugQueries.Add(new RaycastPathDebugQuery(startPoint, endPoint, raycastResult));
            }

            return raycastResult;
		}

		/// <summary>
		/// 寻找最近的三角形顶点位置。
		/// </summary>
        public Vector2D FindNearestPoint(Vector2D point)
		{
            return m_navMesh.FindNearestPoint(point);
		}

        /// <summary>
        /// Returns the current list and swaps in a fresh one, so each call yields only the queries
        /// made since the previous fetch; it returns null while recording is off.
        /// </summary>
        public IEnumerable<NavMeshDebugQuery> FetchDebugQueries()
        {
            if (m_debugQueries == null)
                return null;
            var result = m_debugQueries;
            m_debugQueries = new List<NavMeshDebugQuery>();
            return result;
        }

        public bool SaveDebugQueries
        {
            get { return m_debugQueries != null; }
            set
            {
                if (value)
                {
                    // Turning recording on while it is already on keeps the existing list.
                    if (m_debugQueries == null)
                    {
                        m_debugQueries = new List<NavMeshDebugQuery>();
                    }
                }
                else
                {
                    // Turning recording off drops any queries not yet fetched.
                    m_debugQueries = null;
                }
            }
        }
		#endregion
	}
}
