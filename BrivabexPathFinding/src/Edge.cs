/*
 * Holds a line segment between two points, plus up to two polygons that share it and the cost of
 * moving between them. Each polygon registers itself through SetNode. After the first call the
 * edge is one-sided with cost float.MaxValue, and the second call links the two polygons. The
 * Cross overloads test segment intersection for raycasting and can also compute the crossing
 * point.
 */
using Brivabex.Physics;
using System;

namespace Brivabex.PathFinding
{
	/// <summary>
	/// 线段
	/// </summary>
	internal class Edge
	{
		public Vector2D	Point1		{ get; private set; }		//线段的第一个端点
		public Vector2D	Point2		{ get; private set; }		//线段的第二个端点
		public AABB		Bounds		{ get; private set; }		//线段的AABB包围盒
		public PolyNode	Node1		{ get; private set; }		//线段隶属的node
		public PolyNode	Node2		{ get; private set; }       //线段连接的node
        public float	Cost1		{ get; private set; }		//从node1到node2的代价
		public float	Cost2		{ get; private set; }		//从node2到node1的代价

		public Edge(Vector2D point1, Vector2D point2)
		{
			this.Point1 = point1;
			this.Point2 = point2;
			this.Bounds = new AABB(Vector2D.Min(this.Point1, this.Point2), Vector2D.Max(this.Point1, this.Point2));
		}

		/// <summary>
		/// 判断与另一个线段是否是公共边， 只判断端点，不判断是否交叉
		/// </summary>
		public bool IsCommonEdge(Edge edge)
		{
			// Matches the endpoints in either direction, so two neighbouring polygons that walk
			// their shared side in opposite directions still pair up.
			return (this.Point1 == edge.Point1 && this.Point2 == edge.Point2) || (this.Point1 == edge.Point2 && this.Point2 == edge.Point1);
		}

		/// <summary>
		/// 设置关联的node
		/// </summary>
		public void SetNode(PolyNode node)
		{
            // A third call throws, so an edge never belongs to more than two polygons. The linked
            // cost is the squared distance between core points: cores at (0,0) and (3,4) give 25.
            float cost;		//如果两个node相连，那么cost是两个node核心点的距离，如果是单向路则是无穷大
			if (this.Node1 == null)
			{
				this.Node1 = node;
				this.Cost2 = cost = float.MaxValue;
				this.Cost1 = cost;
			}
			else if (this.Node2 == null)
			{
				this.Node2 = node;
				this.Cost2 = cost = Vector2D.DistanceSquared(this.Node1.CorePoint, this.Node2.CorePoint);
				this.Cost1 = cost;
			}
			else throw new InvalidOperationException();
		}

		/// <summary>
		/// 获取另一个端点
		/// </summary>
		public Vector2D GetAnotherPoint(Vector2D point)
		{
			return this.Point1 == point ? this.Point2 : this.Point1;
		}

		/// <summary>
		/// 获取另一个node
		/// </summary>
		public PolyNode GetAnotherNode(PolyNode node)
		{
			// Any argument other than Node1 yields Node1, so callers must pass one of the edge's
			// own polygons.
			return this.Node1 == node ? this.Node2 : this.Node1;
		}

		/// <summary>
		/// 判断是否与另一个线段交叉
		/// </summary>
		public bool Cross(Edge edge)
		{
			//先判断是否有重叠部分
			if (!this.Bounds.Overlap(edge.Bounds)) return false;

			//线段在另一条线段的左侧，则不相交
			float cross1 = Vector2D.Cross(edge.Point1 - this.Point1, this.Point2 - this.Point1);
			float cross2 = Vector2D.Cross(edge.Point2 - this.Point1, this.Point2 - this.Point1);
			// A positive product means both endpoints of edge lie strictly on one side of this
			// line. A zero product, where an endpoint lies on the line, still counts as a
			// crossing.
			if (cross1 * cross2 > 0) return false; //线段在另一条线段的右侧，则不相交
			// Repeats the test with the roles swapped; the segments cross only if each one
			// straddles or touches the other's line.
			cross1 = Vector2D.Cross(this.Point1 - edge.Point1, edge.Point2 - edge.Point1);
			cross2 = Vector2D.Cross(this.Point2 - edge.Point1, edge.Point2 - edge.Point1);
			if (cross1 * cross2 > 0) return false; //线段在另一条线段的右侧，则不相交
			return true;
		}

		/// <summary>
		/// 判断是否与另一个线段交叉, 并返回交叉点位置
		/// </summary>
		public bool Cross(Edge edge, out Vector2D crossPoint)
		{
			if (!this.Cross(edge))
			{
				crossPoint = Vector2D.Zero;
				return false;
			}

			//有交叉则求交叉点
			float a1 = this.Point2.Y - this.Point1.Y;
			float b1 = this.Point1.X - this.Point2.X;
			float c1 = a1 * this.Point1.X + b1 * this.Point1.Y;

			float a2 = edge.Point2.Y - edge.Point1.Y;
			float b2 = edge.Point1.X - edge.Point2.X;
			float c2 = a2 * edge.Point1.X + b2 * edge.Point1.Y;
			// Writes both lines as a*x + b*y = c, and a3 is their determinant. Collinear
			// overlapping segments pass Cross(edge) but give a3 = 0, so they reach the throw
			// below.
			float a3 = a1 * b2 - a2 * b1;

			if (a3 == 0.0f) throw new InvalidOperationException(string.Format("Paraellel lines {0} -> {1}, {2} -> {3}", this.Point1, this.Point2, edge.Point1, edge.Point2));

			// Solves with Cramer's rule. For example, (0,0)-(2,2) and (0,2)-(2,0) give a3 = -8 and
			// a crossing point of (1,1).
			crossPoint = new Vector2D((b2 * c1 - b1 * c2) / a3, (a1 * c2 - a2 * c1) / a3);
			return true;
		}
	}
}
