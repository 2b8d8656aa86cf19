/*
 * Builds the navigation graph from mesh data. Each polygon becomes a PolyNode, and each of its
 * edges is checked against the still-unmatched edges of earlier polygons. On a match, both Edge
 * objects receive both polygons, and only the newer edge goes into Links. Edges that are never
 * matched form OneWayEdges, the outline of the walkable area that nearest-point queries search.
 * Bounds start from the data's bound and grow to cover every polygon.
 */
using Brivabex.Physics;
using System.Collections.Generic;
using System.Linq;

namespace Brivabex.PathFinding
{
	/// <summary>
	/// 所有线段和多边形的集合
	/// </summary>
	internal class Graph
	{
		public PolyNode[]	Nodes		{ get; private set; }	//图的所有节点
		public Edge[]		Links		{ get; private set; }		//图的所有连线（双向）
		public Edge[]		OneWayEdges	{ get; private set; }	//图的所有单向线段
		public AABB			Bounds		{ get; private set; }		//图的总包围盒

		public Graph(NavMeshData data)
		{
			this.Nodes = new PolyNode[data.Polygons.Length];
			this.Bounds = new AABB(data.Bounds.Min, data.Bounds.Max);
			LinkedList<Edge> linkedGraph = new LinkedList<Edge>();
			LinkedList<Edge> notLinkedGraph = new LinkedList<Edge>();
			for (int i = 0; i < data.Polygons.Length; i++)
			{
				NavMeshData.Polygon polygon = data.Polygons[i];
				PolyNode node = new PolyNode(polygon.Vertices);
				foreach (var edge in node.Edges)
				{
					// Searches the unmatched edges linearly. A matched edge is removed, so a third
					// polygon with the same side finds no partner and stays one-way.
					var link = FindLinkedEdge(notLinkedGraph, edge);
					if (link != null)
					{
						// The new edge gets the older polygon as its second node, and the older
						// edge gets the new polygon, so both edges now link the pair.
						edge.SetNode(link.Value.Node1);
						link.Value.SetNode(node);
						linkedGraph.AddLast(edge);
						notLinkedGraph.Remove(link);
					}
					else
					{
						notLinkedGraph.AddLast(edge);
					}
				}
				Nodes[i] = node;
				this.Bounds = this.Bounds.Combine(node.Bounds);
			}
			this.Links = linkedGraph.ToArray();
			this.OneWayEdges = notLinkedGraph.ToArray();
		}

		private static LinkedListNode<Edge> FindLinkedEdge(LinkedList<Edge> edges, Edge edge)
		{
			for (LinkedListNode<Edge> findEdge = edges.First; findEdge != null; findEdge = findEdge.Next)
			{
				if (findEdge.Value.IsCommonEdge(edge)) return findEdge;
			}
			return null;
		}

		public PolyNode FindNode(Vector2D point)
		{
			// Returns the first polygon that contains the point. A point on a shared side is
			// inside both polygons, and the earlier array entry wins.
			return this.Nodes.FirstOrDefault((PolyNode n) => n.IsInnerPoint(point));
		}

        /// <summary>
        /// 查找范围内任意一个点，返回距离点最近的点
        /// </summary>
        public Vector2D FindNearestPoint(Vector2D point, out PolyNode nearestNode)
		{
			float distance = float.MaxValue;
			// Seeded from the first one-way edge, so the graph needs at least one. nearestNode
			// stays null only if no distance is below float.MaxValue.
			Vector2D nearestPoint = this.OneWayEdges[0].Point1;
			nearestNode = null;
			foreach (var edge in this.OneWayEdges)
			{
				float dis;
				var nearest = MathUtils.NearestPointFromLine(edge.Point1, edge.Point2, point, out dis);
				// dis is the squared distance from MathUtils. Because the comparison is strictly
				// less, the earliest edge wins a tie.
				if (dis < distance)
				{
					nearestPoint = nearest;
					// A one-way edge has only Node1, so that is the polygon the snapped point lies
					// on.
					nearestNode = edge.Node1;
					distance = dis;
				}
			}
			return nearestPoint;
		}

		/// <summary>
		/// 获取节点索引
		/// </summary>
		public PolyNode GetNode(List<int> indexList)
		{
			// Only the first index in the list is used.
			if (indexList.Count == 0) return null;
			else return this.GetNode(indexList, this.Nodes, 0);
		}

		/// <summary>
		/// 判断任意一个点是否在多边形中
		/// </summary>
		public bool IsInnerPoint(Vector2D point)
		{
			return this.Nodes.Any((PolyNode n) => n.IsInnerPoint(point));
		}

		/// <summary>
		/// 获取节点索引
		/// </summary>
		private PolyNode GetNode(List<int> indexList, PolyNode[] nodeList, int i)
		{
			return nodeList[indexList[i]];
		}
	}
}
