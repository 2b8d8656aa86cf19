/*
 * Static 2D helpers for the physics code. Mul rotates or transforms a vector into the parent frame
 * and MulT maps it back. The rest cover triangle area, component-wise min, max and abs, line
 * slope, intercept and intersection, the corners of a rectangle around a segment, and angle
 * conversion. Each by-value overload passes its arguments by ref to the matching overload, so both
 * give the same result.
 */
using System;

namespace Brivabex.Physics
{
	internal static class MathUtils
	{
		public static Vector2D Mul(ref Rotation2D q, Vector2D v)
		{
			return Mul(ref q, ref v);
		}

		public static Vector2D Mul(ref Rotation2D q, ref Vector2D v)
		{
			// Rotation by cosine C and sine S: with C = 0 and S = 1, the vector (1, 0) becomes (0,
			// 1).
			return new Vector2D(q.C * v.X - q.S * v.Y, q.S * v.X + q.C * v.Y);
		}

		public static Vector2D Mul(ref Transform2D T, Vector2D v)
		{
			return Mul(ref T, ref v);
		}

		public static Vector2D Mul(ref Transform2D T, ref Vector2D v)
		{
			float rx = T.Q.C * v.X - T.Q.S * v.Y + T.P.X;
			float ry = T.Q.S * v.X + T.Q.C * v.Y + T.P.Y;

			return new Vector2D(rx, ry);
		}

		public static float Area(Vector2D a, Vector2D b, Vector2D c)
		{
			return Area(ref a, ref b, ref c);
		}

		public static float Area(ref Vector2D a, ref Vector2D b, ref Vector2D c)
		{
			// Twice the signed triangle area, positive for counterclockwise a, b, c: (0,0), (1,0),
			// (0,1) gives 1.
			return a.X * (b.Y - c.Y) + b.X * (c.Y - a.Y) + c.X * (a.Y - b.Y);
		}

		public static Vector2D MulT(ref Transform2D T, ref Vector2D v)
		{
			// Inverse of the transform Mul: it removes the translation first, then rotates by the
			// transpose, which undoes the rotation when C² + S² = 1.
			float px = v.X - T.P.X;
			float py = v.Y - T.P.Y;
			float nx = T.Q.C * px + T.Q.S * py;
			float ny = -T.Q.S * px + T.Q.C * py;
			return new Vector2D(nx, ny);
		}

		public static Vector2D MulT(ref Rotation2D q, Vector2D v)
		{
			return MulT(ref q, ref v);
		}

		public static Vector2D MulT(ref Rotation2D q, ref Vector2D v)
		{
			return new Vector2D(q.C * v.X + q.S * v.Y, -q.S * v.X + q.C * v.Y);
		}

		public static float Determinant(ref float v1, ref float v2, ref float v3, ref float v4)
		{
			return v1 * v3 - v2 * v4;
		}

		public static Vector2D Abs(ref Vector2D v)
		{
			return new Vector2D(Math.Abs(v.X), Math.Abs(v.Y));
		}

		public static void Swap<T>(ref T a, ref T b)
		{
			T tmp = a;
			a = b;
			b = tmp;
		}

		public static float Min(ref float a, ref float b)
		{
			return a < b ? a : b;
		}

		public static Vector2D Min(ref Vector2D a, ref Vector2D b)
		{
			return new Vector2D(Min(ref a.X, ref b.X), Min(ref a.Y, ref b.Y));
		}

		public static float Max(ref float a, ref float b)
		{
			return a > b ? a : b;
		}

		public static Vector2D Max(ref Vector2D a, ref Vector2D b)
		{
			return new Vector2D(Max(ref a.X, ref b.X), Max(ref a.Y, ref b.Y));
		}

		public static float DistancePointToLine(ref Vector2D x, ref Vector2D y, ref Vector2D p)
		{
			// Evaluates the line through x and y at p without dividing by the length of xy, so the
			// signed result is zero on the line and equals the true distance only when that length
			// is 1; x = (0,0), y = (1,0), p = (0,2) gives -2.
			float A = y.Y - x.Y;
			float B = x.X - y.X;
			float C = y.X * x.Y - x.X * y.Y;
			return A * p.X + B * p.Y + C;
		}

		private static float Multiply(Vector2D p1, Vector2D p2, Vector2D p0)
		{
			// Cross product of p1 - p0 and p2 - p0, positive when p2 lies counterclockwise of p1
			// around p0.
			return ((p1.X - p0.X) * (p2.Y - p0.Y) - (p2.X - p0.X) * (p1.Y - p0.Y));
		}

		public static Vector2D Cross(ref Vector2D a, ref float s)
		{
			// Rotates a by -90 degrees and scales it by s: a = (1,0), s = 1 gives (0,-1).
			return new Vector2D(s * a.Y, -s * a.X);
		}
		/// <summary>
		/// 计算斜率 
		/// </summary>
		public static float Slope(ref Vector2D a, ref Vector2D b)
		{
			// Equal X values make the float division give an infinity, or NaN when the points
			// coincide.
			return (b.Y - a.Y) / (b.X - a.X);
		}
		/// <summary>
		/// 计算截距
		/// </summary>
		public static float Intercept(ref Vector2D a, ref Vector2D b)
		{
			// Y at X = 0 of the line through a and b: a = (0,1), b = (1,3) gives 1.
			return (a.Y * b.X - a.X * b.Y) / (b.X - a.X);
		}
		/// <summary>
		/// 计算两直线的交点坐标
		/// </summary>
		public static Vector2D LineToLineIntersectionPoint(ref Vector2D s1, ref Vector2D e1, ref Vector2D s2, ref Vector2D e2)
		{
			float k1 = Slope(ref s1, ref e1);
			float b1 = Intercept(ref s1, ref e1);

			float k2 = Slope(ref s2, ref e2);
			float b2 = Intercept(ref s2, ref e2);
			// (m,n) 为交点坐标
			float m = (b2 - b1) / (k1 - k2);
			float n = k1 * m + b1;
			return new Vector2D(m, n);
		}

		/// <summary>
		/// Builds a rectangle reaching extent on each side of segment start→end: s1 and s2 lie on
		/// the perpendicular through start, and e1 and e2 on the perpendicular through end.
		/// </summary>
		public static void CalRectPoint(out Vector2D s1, out Vector2D s2, out Vector2D e1, out Vector2D e2, ref Vector2D start, ref Vector2D end, ref float extent)
		{
			s1 = new Vector2D();
			s2 = new Vector2D();
			e1 = new Vector2D();
			e2 = new Vector2D();
			//线的斜率
			float slope = Slope(ref start, ref end);

			//垂线的斜率
			float perpendicularSlope = -(1 / slope);

			//分别计算两个临界点的坐标
			for (int i = 0; i < 2; i++)
			{
				Vector2D criticalPoint = i == 0 ? start : end;
				//计算出两个临界点处垂线于Y轴的交点
				float yIntercept = criticalPoint.Y - perpendicularSlope * criticalPoint.X;

				// 垂线与圆方程联立所得二次方程的参数
				float a = (1 + perpendicularSlope * perpendicularSlope);//a
				// These are the coefficients of the quadratic in x for the perpendicular line
				// intersected with the circle of radius extent centred at criticalPoint.
				float b = (-2 * criticalPoint.X + 2 * perpendicularSlope * yIntercept - 2 * perpendicularSlope * criticalPoint.Y);//b
				float c = (criticalPoint.X * criticalPoint.X + criticalPoint.Y * criticalPoint.Y + yIntercept * yIntercept - 2 * yIntercept * criticalPoint.Y - extent * extent);//c

				//求出垂线经过的两个临界点的坐标
				float x1 = (-b + (float)Math.Sqrt(b * b - 4 * a * c)) / (2 * a);
				// x1 takes the + root, so it is never below x2, and s1 and e1 share the larger-X
				// side. For start (0,0), end (1,1) and extent 1, the start pass gives s1 ≈ (0.707,
				// -0.707) and s2 ≈ (-0.707, 0.707).
				float x2 = (-b - (float)Math.Sqrt(b * b - 4 * a * c)) / (2 * a);
				float y1 = perpendicularSlope * (x1 - criticalPoint.X) + criticalPoint.Y;
				float y2 = perpendicularSlope * (x2 - criticalPoint.X) + criticalPoint.Y;
				// A zero slope makes perpendicularSlope infinite, so the roots above are unusable
				// and are overwritten; y1 takes the + side, so s1 and e1 still share a side.
				if (slope == 0)
				{
					// A horizontal segment has a vertical perpendicular.
					x1 = criticalPoint.X;
					x2 = criticalPoint.X;
					y1 = criticalPoint.Y + extent;
					y2 = criticalPoint.Y - extent;
				}
				if (i == 0)
				{
					s1.X = x1;
					s1.Y = y1;
					s2.X = x2;
					s2.Y = y2;
				}
				else
				{
					e1.X = x1;
					e1.Y = y1;
					e2.X = x2;
					e2.Y = y2;
				}
			}
		}

		/// <summary>
		/// 弧度转角度值
		/// </summary>
		public static float RadianToAngle(ref float radian)
		{
			return 180 * radian / (float)Math.PI;
		}

		/// <summary>
		/// 角度值转弧度
		/// </summary>
		public static float AngleToRadian(ref float angle)
		{
			return angle * (float)Math.PI / 180;
		}
		/// <summary>
		/// 角度值转弧度
		/// </summary>
		public static float AngleToRadian(float angle)
		{
			return AngleToRadian(ref angle);
		}

        public static float CalculateAngle(Vector2D startPoint, Vector2D endPoint)
        {
            float angle = (float)Math.Atan(Math.Abs((endPoint.Y - startPoint.Y) / (endPoint.X - startPoint.X))) * 180/(float)Math.PI;
            // Angles are positive toward smaller Y. From (0,0), (1,-1) gives 45, (-1,-1) gives
            // 135, (-1,1) gives -135 and (1,1) gives -45, so results fall in (-180, 180].
            if (endPoint.X >= startPoint.X && endPoint.Y > startPoint.Y) //第四象限
            {
                return -angle;

            }
            if (endPoint.X > startPoint.X && endPoint.Y <= startPoint.Y) //第一象限
            {
                return angle;

            }
            if (endPoint.X < startPoint.X && endPoint.Y > startPoint.Y) //第三象限
            {
                return angle - 180;
            }

            // Also handles X < start with Y < start, and the straight-up and straight-left
            // cases, which the tests above let through.
            return 180 - angle;
        }
	}
}
