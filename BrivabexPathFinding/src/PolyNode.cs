/*
 * Represents a polygon node. The constructor first takes the vertex average as the core point and
 * computes the bounds, then sorts the vertices by descending atan2 angle around that core, then
 * builds one Edge per side and registers itself on each. The order matters: sorting needs the core
 * point, and edges and the side test in IsInnerPoint need the sorted vertices. The class also
 * provides wrapped indexing and merging of two polygons that share a side.
 */
using Brivabex.Physics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivabex.PathFinding
{
	/// <summary>
	/// 多边形，逆时针排序
	/// </summary>
	internal class PolyNode
	{
		public Vector2D[]	Vertices		{ get; private set; }	//多边形的顶点，逆时针排序
		public Edge[]		Edges			{ get; private set; }		//多边形边
		public Vector2D		CorePoint		{ get; private set; }	//多边形的核心点
		public AABB			Bounds			{ get; private set; }		//多边形的AABB包围盒

		public PolyNode(Vector2D[] vertices)
		{
			this.InitializeCorePointAndBounds(vertices);
			this.InitializeVertices(vertices);
			this.InitializeEdges();
		}


		private void InitializeCorePointAndBounds(Vector2D[] vertices)
		{
            Vector2D MinPoint = vertices[0];
            Vector2D MaxPoing = vertices[0];
			for (int i = 0; i < vertices.Length; i++)
			{
				this.CorePoint += vertices[i];
                MinPoint = Vector2D.Min(MinPoint, vertices[i]);
                MaxPoing = Vector2D.Max(MaxPoing, vertices[i]);
			}
			// Uses the plain vertex average, not the area centroid: (0,0), (2,0), (2,2) and (0,2)
			// give (1,1).
			this.CorePoint /= vertices.Length;
			this.Bounds = new AABB(MinPoint, MaxPoing);
		}

		/// <summary>
		/// The input order is discarded. OrderByDescending is stable, so vertices with equal angles
		/// keep their input order.
		/// </summary>
		private void InitializeVertices(Vector2D[] vertices)
		{
			//以核心点为坐标原点，重新以逆时针序列排列vertices
			this.Vertices = vertices.Select(v => new { Vertex = v, Angle = Math.Atan2((v - this.CorePoint).Y, (v - this.CorePoint).X) })
				.OrderByDescending(i => i.Angle)
				.Select(i => i.Vertex)
				.ToArray();
		}

		private void InitializeEdges()
		{
			this.Edges = new Edge[this.Vertices.Length];
			for (int i = 0; i < this.Vertices.Length; i++)
			{
				Vector2D point1 = this.Vertices[i];
				// Wraps the last vertex to the first so the sides form a closed loop.
				Vector2D point2 = this.Vertices[i + 1 < this.Vertices.Length ? i + 1 : 0];
				this.Edges[i] = new Edge(point1, point2);
				// Registers this polygon as Node1; Graph later supplies the second node for shared
				// sides.
				this.Edges[i].SetNode(this);
			}
		}

		/// <summary>
		/// 判断点是否在多边形内部 
		/// </summary>
		public bool IsInnerPoint(Vector2D point)
		{
			//先判断是否在AABB包围盒内
			if (!this.Bounds.Contains(point)) return false;
			
			//点在每一条边的左侧即在多边形内部
			for (int i = 0; i < this.Vertices.Length; i++)
			{
				Vector2D p1 = this.Vertices[i];
				Vector2D p2 = this.Vertices[i + 1 < this.Vertices.Length ? i + 1 : 0];
				// A negative cross product puts the point outside this side. Zero, meaning on the
				// side, still counts as inside.
				if (Vector2D.Cross(point - p1, p2 - p1) < 0.0f) return false;
			}
			return true;
		}

		/// <summary>
		/// 获取顶点， index 根据逆时针循环，比如 -1 时，得到最后一个顶点
		/// </summary>
		public Vector2D GetVerticeLoop(int index)
		{
			if (index < 0)
			{
				// With 4 vertices, index -1 gives m = 0 and index 3, and index -5 gives m = 1 and
				// index 3.
				int m = -1 * (index + 1) / this.Vertices.Length;
				index += this.Vertices.Length * (m + 1);
				return this.Vertices[index];
			}
			else
			{
				return this.Vertices[index % this.Vertices.Length];
			}
		}

		/// <summary>
		/// 获取线段， index 根据逆时针循环，比如 -1 时，得到最后一个线段
		/// </summary>
		public Edge GetEdgeLoop(int index)
		{
			if (index < 0)
			{
				// Uses the same wrapping as GetVerticeLoop; Edges has one entry per vertex, so
				// both lengths are equal.
				int m = -1 * (index + 1) / this.Edges.Length;
				index += this.Vertices.Length * (m + 1);
				return this.Edges[index];
			}
			else
			{
				return this.Edges[index % this.Edges.Length];
			}
		}

		/// <summary>
		/// 合并两个多边形，只有当两个多边形有公共边时才真正合并
		/// </summary>
		public static bool MergePolyNodes(PolyNode p1, PolyNode p2, ref PolyNode target)
		{
			// Starts from all of p1's sides. The first p2 side that matches one of them is dropped
			// along with its partner, and every other p2 side is appended. target is left
			// unchanged whenever the method returns false.
			List<Edge> allEdges = new List<Edge>();
			allEdges.AddRange(p1.Edges);
			bool linked = false;
			int c = allEdges.Count;
			for (int i = 0; i < p2.Edges.Length; i++)
			{
				if (linked)
				{
					allEdges.Add(p2.Edges[i]);
					continue;
				}
				for (int j = 0; j < c; j++)
				{
					if (p2.Edges[i].IsCommonEdge(allEdges[j]))
					{
						linked = true;
						allEdges.RemoveAt(j);
						break;
					}
				}
				if (!linked)
				{
					allEdges.Add(p2.Edges[i]);
				}
			}
			if (!linked) return false;

			// Union drops the duplicated endpoints of the shared side.
			List<Vector2D> allVertices = MergeVertices(p1.Vertices.ToList(), p2.Vertices.ToList());
			// If the combined outline is convex, the new PolyNode re-sorts the merged vertices by
			// angle.
			if (ConvexCheck(allVertices, allEdges))
			{
				target = new PolyNode(allVertices.ToArray());
				return true;
			}
			else return false;
		}

		private static List<Vector2D> MergeVertices(List<Vector2D> vlist1, List<Vector2D> vlist2)
		{
			return vlist1.Union(vlist2).ToList();
		}

		private static bool ConvexCheck(List<Vector2D> vertices, List<Edge> edges)
		{
			for (int i = 0; i < edges.Count; i++)
			{
				float firstSide = 0.0f;
				for (int j = 0; j < vertices.Count; j++)
				{
					// o is the cross product of the vectors from the vertex to the side's two
					// endpoints. Vertices on the side give zero and are ignored, and a sign
					// opposite to the first nonzero one means vertices lie on both sides of it, so
					// the outline is not convex.
					float o = (edges[i].Point1.X - vertices[j].X) * (edges[i].Point2.Y - vertices[j].Y) - (edges[i].Point1.Y - vertices[j].Y) * (edges[i].Point2.X - vertices[j].X);
					if (firstSide == 0.0f)
					{
						firstSide = o;
					}
					else if ((firstSide > 0.0f && o < 0.0f) || (firstSide < 0.0f && o > 0.0f))
					{
						return false;
					}
				}
			}
			return true;
		}
	}
}
