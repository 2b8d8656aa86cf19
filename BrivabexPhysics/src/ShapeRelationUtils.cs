/*
 * Intersection tests between segments, circles and points, with every radius passed already
 * squared. EdgeCrossCircle clamps the circle center's projection onto the segment and compares
 * squared distances. EdgeCrossCircle2 solves the line–circle equation for up to two crossing
 * points. EdgeCrossEdge rejects by bounding boxes before running a straddle test.
 */
using System;

namespace Brivabex.Physics
{
	
	internal static class ShapeRelationUtils
	{
		/// <summary>
		/// 边段是否与圆相交
		/// </summary>
		/// <param name="x1">线段起点</param>
		/// <param name="x2">线段终点</param>
		/// <param name="circleCenter">圆心</param>
		/// <param name="raduis2">半径的平方</param>
		public static bool EdgeCrossCircle(Vector2D x1, Vector2D x2, Vector2D circleCenter, float raduis2)
		{
			float x01 = circleCenter.X - x1.X;
			float y01 = circleCenter.Y - x1.Y;
			float dx1 = x2.X - x1.X;
			float dy1 = x2.Y - x1.Y;

			float mod = (float)Math.Sqrt(dx1*dx1 + dy1*dy1);
			dx1 /= mod;
			dy1 /= mod;
			float dot1 = x01*dx1 + y01*dy1;

			float px, py;

			// Takes the segment point nearest the center: x1 = (0,0), x2 = (4,0) and center (2,3)
			// give point (2,0) and squared distance 9, so the test passes when raduis2 ≥ 9.
			if (dot1 <= 0)
			{
				px = x1.X;
				py = x1.Y;
			}
			else if (dot1 >= mod)
			{
				px = x2.X;
				py = x2.Y;
			}
			else
			{
				px = x1.X + dx1*dot1;
				py = x1.Y + dy1*dot1;
			}

			return (circleCenter.X - px)*(circleCenter.X - px) + (circleCenter.Y - py)*(circleCenter.Y - py) <= raduis2;
		}	

		/// <summary>
		/// 边段是否与圆相交
		/// </summary>
		/// <param name="x1">线段起点</param>
		/// <param name="x2">线段终点</param>
		/// <param name="circleCenter">圆心</param>
		/// <param name="raduis2">半径的平方</param>
		public static int EdgeCrossCircle2(Vector2D x1, Vector2D x2, Vector2D circleCenter, float raduis2, out Vector2D cbP1, out Vector2D cbP2)
		{
			cbP1 = Vector2D.MaxValue;
			cbP2 = Vector2D.MaxValue;
			float mod = (float)Math.Sqrt((x2.X - x1.X)*(x2.X - x1.X) + (x2.Y - x1.Y)*(x2.Y - x1.Y));
			Vector2D dir = new Vector2D((x2.X - x1.X)/mod, (x2.Y - x1.Y)/mod);

			Vector2D x01 = new Vector2D(circleCenter.X - x1.X, circleCenter.Y - x1.Y);
			float dot1 = x01.X*dir.X + x01.Y*dir.Y;
			float dot2 = dot1*dot1;

			float x01mod2 = x01.X*x01.X + x01.Y*x01.Y;

			// Line points at distance t from x1 satisfy t = dot1 ± sqrt(r² - |x01|² + dot1²); a
			// negative radicand means the whole line misses, and both outputs stay MaxValue.
			if (raduis2 - x01mod2 + dot2 < 0)
			{
				return 0;
			}
			int cnt = 0;
			float sqrt = (float)Math.Sqrt(raduis2 - x01mod2 + dot2);

			float t1 = dot1 - sqrt;
			// Only roots within [0, mod] lie on the segment. cbP1 is the nearer and cbP2 the
			// farther, and an unfilled slot keeps MaxValue. x1 = (0,0), x2 = (10,0), center (5,0)
			// and raduis2 = 4 give (3,0) and (7,0).
			if (t1 >= 0 && t1 <= mod)
			{
				cbP1.X = x1.X + t1 * dir.X;
				cbP1.Y = x1.Y + t1 * dir.Y;
				cnt++;
			}

			float t2 = dot1 + sqrt;
			if (t2 >= 0 && t2 <= mod)
			{
				cbP2.X = x1.X + t2 * dir.X;
				cbP2.Y = x1.Y + t2 * dir.Y;
				cnt++;
			}
			return cnt;
		}

		/// <summary>
		/// 点是否在圆内
		/// </summary>
		/// <param name="point">待测点坐标</param>
		/// <param name="circleCenter">圆心</param>
		/// <param name="circleRadius2">圆的半径的平方</param>
		public static bool PointInCircle(ref Vector2D point, ref Vector2D circleCenter, float circleRadius2)
		{
			Vector2D d = point - circleCenter;
			float dist2= Vector2D.Dot(d, d);
			return dist2 <= circleRadius2;
		}
		/// <summary>
		/// 线段是否与线段相交
		/// </summary>
		/// <param name="p1">线段一的起点</param>
		/// <param name="p2">线段一的终点</param>
		/// <param name="q1">线段二的起点</param>
		/// <param name="q2">线段二的终点</param>
		public static bool EdgeCrossEdge(ref Vector2D p1, ref Vector2D p2, ref Vector2D q1, ref Vector2D q2)
		{
			// The box test is needed: for collinear segments every side product below is zero, so
			// disjoint collinear segments would otherwise pass.
			bool result = IsRectCross(p1, p2, q1, q2);
			if (result)
			{
				return IsLineSegmentCross(p1, p2, q1, q2);
			}
			return false;
		}
		/// <summary>
		/// 线段是否与线段相交
		/// </summary>
		public static bool EdgeCrossEdge(Vector2D p1, Vector2D p2, Vector2D q1, Vector2D q2)
		{
			return EdgeCrossEdge(ref p1, ref p2, ref q1, ref q2);
		}

		private static bool IsRectCross(Vector2D p1, Vector2D p2, Vector2D q1, Vector2D q2)
		{
			bool result = (Math.Min(p1.X, p2.X) <= Math.Max(q1.X, q2.X) &&
				Math.Min(q1.X, q2.X) <= Math.Max(p1.X, p2.X) &&
				Math.Min(p1.Y, p2.Y) <= Math.Max(q1.Y, q2.Y) &&
				Math.Min(q1.Y, q2.Y) <= Math.Max(p1.Y, p2.Y));
			return result;
		}

		private static bool IsLineSegmentCross(Vector2D p1, Vector2D p2, Vector2D q1, Vector2D q2)
		{
			float A = p2.Y - p1.Y;
			float B = p1.X - p2.X;
			float C = p2.X * p1.Y - p1.X * p2.Y;
			float A1 = q2.Y - q1.Y;
			float B1 = q1.X - q2.X;
			float C1 = q2.X * q1.Y - q1.X * q2.Y;
			// Each segment's ends must lie on opposite sides of the other's line, or on it;
			// (0,0)–(2,2) against (0,2)–(2,0) gives -16 both ways.
			return ((A * q1.X + B * q1.Y + C) * (A * q2.X + B * q2.Y + C) <= 0) && ((A1 * p2.X + B1 * p2.Y + C1) * (A1 * p1.X + B1 * p1.Y + C1) <= 0);
		}	
	}
}
