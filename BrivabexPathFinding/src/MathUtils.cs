/*
 * Geometry helpers: the closest point on a segment together with its squared distance, and a
 * random point in a ring around a centre.
 */
using System;
using Brivabex.Physics;

namespace Brivabex.PathFinding
{
    internal static class MathUtils
    {
        public static Vector2D NearestPointFromLine(Vector2D p1, Vector2D p2, Vector2D p0, out float distance)
        {
            var dir = Vector2D.Normalize(p2 - p1);
            float pointMultedDir = Vector2D.Dot(p0 - p1, dir);
            // A projection at or before p1 along the p1-to-p2 direction clamps to p1; the next
            // branch does the same at p2.
            if (pointMultedDir <= 0.0f)
            {
                distance = Vector2D.DistanceSquared(p0, p1);
                return p1;
            }
            else
            {
                var revertDir = -dir;
                float pointReverMultedDir = Vector2D.Dot(p0 - p2, revertDir);
                if (pointReverMultedDir <= 0.0f)
                {
                    distance = Vector2D.DistanceSquared(p0, p2);
                    return p2;
                }
                // Applies Pythagoras to squared values. For example, p1 (0,0), p2 (4,0) and p0
                // (2,3) give a projection of 2 from p2, the point (2,0) and a distance of 13 - 4 =
                // 9.
                distance = Vector2D.DistanceSquared(p0, p2) - pointReverMultedDir * pointReverMultedDir;
                return p2 + revertDir * pointReverMultedDir;
            }
        } 

        public static Vector2D RandomPointInCircle(Vector2D center, float minRange, float maxRange, Random rand)
        {
            var angle = 2 * Math.PI * rand.NextDouble();
            // The radius is uniform in [minRange, maxRange) rather than weighted by area, so
            // points gather toward the inner edge of the ring.
            var radius = rand.NextDouble() * (maxRange - minRange) + minRange;
            float x = (float)(radius * Math.Cos(angle));
            float y = (float)(radius * Math.Sin(angle));
            return new Vector2D(x + center.X, y + center.Y);
        }
    }
}
