/*
 * Public entry point for pathfinding. FindPath first returns a straight line when both points lie
 * in the mesh and the raycast between them is unblocked. Otherwise it snaps off-mesh points to the
 * nearest boundary point, gets the polygon sequence from A*, and has WayPointUtils turn it into
 * corner points. The original off-mesh points are put back at the path's ends. Raycast walks from
 * polygon to polygon across the shared sides the segment crosses.
 */
using Brivabex.Physics;
using System;
using System.Collections.Generic;

namespace Brivabex.PathFinding
{
    /// <summary>
    /// FindPath returns only Success, AStartError or WayPointError.
    /// </summary>
    public enum FindPathResult
    {
        None,
        Success,
        NodeError,
        AStartError,
        WayPointError,
    }

    public sealed class NavMesh
	{
		private Graph m_graph;

		public NavMesh(NavMeshData data)
		{
			this.m_graph = new Graph(data);
		}

		/// <summary>
		/// 寻找路径
		/// </summary>
        public FindPathResult FindPath(Vector2D startPoint, Vector2D endPoint, out IList<Vector2D> path)
        {
			PolyNode startNode = this.m_graph.FindNode(startPoint);
			PolyNode endNode = this.m_graph.FindNode(endPoint);

			// A false raycast means the segment never leaves the mesh through a boundary side, so
			// the direct line is the whole path.
			if (startNode != null && endNode != null && !this.Raycast(startPoint, endPoint, startNode))
			{
				path = new Vector2D[] { startPoint, endPoint };
                return FindPathResult.Success;
			}

			Vector2D? sp = null;
			if (startNode == null)
			{
				sp = startPoint;
				// startPoint becomes the snapped boundary point, and sp keeps the original for the
				// finished path.
				startPoint = this.m_graph.FindNearestPoint(startPoint, out startNode);
			}

			Vector2D? ep = null;
			if (endNode == null)
			{
				ep = endPoint;
				endPoint = this.m_graph.FindNearestPoint(endPoint, out endNode);
			}

			//如果起始位置和目标位置的node是同一个，则路径其实是起点到终点的直线
			if (startNode == endNode)
			{
				// For example, when both points lie outside and snap to the same polygon, the path
				// is original start, snapped start, snapped end, original end.
				var list = new List<Vector2D>();
				if (sp.HasValue) list.Add(sp.Value);
				list.Add(startPoint);
				list.Add(endPoint);
				if (ep.HasValue) list.Add(ep.Value);
				path = list;
                return FindPathResult.Success;
			}

			//如果起始位置和目标位置不在同一个node，则通过AStar算法快速查找路线经过的node
			List<PolyNode> nodeList = AStarUtils.FindPathNodes(startNode, endNode);
			if (nodeList == null)
			{
				path = null;
                return FindPathResult.AStartError;
			}
			//根据经过的nodel列表生成精确到点的路径
			List<Vector2D> wayPoints = WayPointUtils.GenerateWayPoints(nodeList, startPoint, endPoint);
            if (wayPoints == null)
            {
                path = null;
                return FindPathResult.WayPointError;
            }
			// The original off-mesh points bracket the path that was computed between the snapped
			// points.
			if (sp.HasValue) wayPoints.Insert(0, sp.Value);
			if (ep.HasValue) wayPoints.Add(ep.Value);
			path = wayPoints;
            return FindPathResult.Success;
		}

		public bool Raycast(Vector2D startPos, Vector2D endPos)
		{
			PolyNode startNode = this.m_graph.FindNode(startPos);
			if (startNode == null) throw new InvalidOperationException("Start position must be in the NavMesh");
			return this.Raycast(startPos, endPos, startNode);
		}

		/// <summary>
		/// Returns true when the segment crosses a boundary side or has an endpoint on the line of
		/// a crossed side. Otherwise it recurses into the neighbour across each crossed side, and
		/// ignoredEdge skips the side just entered so the walk does not bounce back.
		/// </summary>
		private bool Raycast(Vector2D startPos, Vector2D endPos, PolyNode node, Edge ignoredEdge = null)
		{
			foreach (var edge in node.Edges)
			{
				if (ignoredEdge != null && ignoredEdge.IsCommonEdge(edge)) continue;
                if (edge.Cross(new Edge(startPos, endPos)))
                {
                    //坐标恰好位于边界线上时也认为返回true
                    if (Vector2D.Cross(startPos - edge.Point2, edge.Point1 - edge.Point2) == 0.0f || Vector2D.Cross(endPos - edge.Point2, edge.Point1 - edge.Point2) == 0.0f)
                        return true;
                    var next = edge.GetAnotherNode(node);
					// A crossed side with no second polygon is the mesh boundary, so the segment
					// is blocked.
					if (next == null) return true;
					if (this.Raycast(startPos, endPos, next, edge)) return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 获取圆形范围内的随机点
		/// </summary>
		public Vector2D GetRandomPointInRange(Vector2D center, float range, Random random, bool needCorrect = true)
		{
			return this.GetRandomPointInRange(center, 0.0f, range, random, needCorrect);
		}

		/// <summary>
		/// 获取圆形区域内的随机点
		/// </summary>
		public Vector2D GetRandomPointInRange(Vector2D center, float minRange, float maxRange, Random random, bool needCorrect = true)
		{
			Vector2D point = MathUtils.RandomPointInCircle(center, minRange, maxRange, random);
			// With needCorrect set, a point outside every polygon is snapped to the nearest
			// boundary point; a point inside is returned unchanged.
			return needCorrect ? this.FindNearestPoint(point) : point;
		}

		/// <summary>
		/// 查找范围内的任意一个点，获取被查找点最近的位置
		/// </summary>
		public Vector2D FindNearestPoint(Vector2D point)
		{
			PolyNode node = this.m_graph.FindNode(point);
			if (node != null) return point;
			return this.m_graph.FindNearestPoint(point, out node);
		}

		/// <summary>
		/// 确定点是否在可站立区域
		/// </summary>
		public bool IsInnerPoint(Vector2D point)
		{
			return this.m_graph.IsInnerPoint(point);
		}
	}
}
