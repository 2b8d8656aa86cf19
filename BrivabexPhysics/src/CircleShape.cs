/*
 * A circle of a given radius around its local center, which computes its world bounding box, tests
 * overlap against another circle or a polygon, and casts rays against itself. Overlap picks the
 * routine by the other shape's runtime type. A polygon is handled by the polygon's own routine
 * with the polygon passed first, so that manifold's normal points from the polygon toward this
 * circle.
 */
using System;

namespace Brivabex.Physics
{
    /// <summary>
    /// A circle shape.
    /// </summary>
    public sealed class CircleShape : Shape
    {
        private float m_radius;

        public CircleShape(Vector2D center, float radius)
            : base(center)
        {
            m_radius = radius;
        }

        internal override AABB ComputeAABB(Transform2D transform)
        {
            // Rotation does not change a circle's box, so only the center is transformed and the
            // box is the center plus or minus the radius; a world center of (1, 2) with radius 0.5
            // gives (0.5, 1.5) to (1.5, 2.5).
            Vector2D vectorWC = transform.Transform(Center);
            AABB aabbWC = new AABB(
                new Vector2D(vectorWC.X - m_radius, vectorWC.Y - m_radius),
                new Vector2D(vectorWC.X + m_radius, vectorWC.Y + m_radius));
            return aabbWC;
        }

        internal override bool Overlap(Transform2D transform, Shape shape1, Transform2D transform1, out CollisionManifold manifold)
        {
            switch (shape1)
            {
                case CircleShape circle:
                    return Overlap(this, transform, circle, transform1, out manifold);
                case PolygonShape polygon:
                    // The arguments are swapped here: the polygon and its transform come first,
                    // this circle second.
                    return PolygonShape.Overlap(polygon, transform1, this, transform, out manifold);
                default:
                    throw new NotSupportedException(shape1.ToString());
            }
        }

        internal static bool Overlap(
            CircleShape circle1, Transform2D transform1, CircleShape circle2, Transform2D transform2,
            out CollisionManifold manifold
            )
        {
            // Transform to world coordinate.
            Vector2D p1 = transform1.Transform(circle1.Center);
            Vector2D p2 = transform2.Transform(circle2.Center);

            // Check overlaped.
            float dist = circle1.Radius + circle2.Radius;
            // Squared distances are compared, so no square root is taken, and circles that just
            // touch still count as overlapping: radii 1 and 2 with centers 3 apart give 9 > 9,
            // which is false.
            if (Vector2D.DistanceSquared(p1, p2) > dist * dist)
            {
                manifold = new CollisionManifold();
                return false;
            }
            else
            {
                // Set a manifold data. The normal points from circle2 to circle1 in world space,
                // as the polygon routine's points from the polygon to the circle.
                manifold = new CollisionManifold()
                {
                    LocalPoint = circle1.Center,
                    LocalNormal = Vector2D.Normalize(p1 - p2),
                    ContactPoint0 = circle2.Center,
                };
                return true;
            }
        }

        /// <summary>
        /// The ray is the segment from Origin to Origin + Direction. Points remap + t*dir on the
        /// circle solve a*t^2 + 2*b*t + c = 0, and the nearer root, (-b - sqrt(b*b - a*c)) / a, is
        /// the fraction of Direction where the ray enters.
        /// </summary>
        internal override bool Raycast(Transform2D transform, RaycastInput input, out RaycastOutput output)
        {
            Vector2D center = transform.Transform(Center);
            Vector2D remap = input.Origin - center;
            float c = Vector2D.Dot(remap, remap) - m_radius * m_radius;

            // An origin strictly inside is a hit at fraction 0 with no normal set; an origin
            // exactly on the circle gives c == 0 and goes on to the quadratic.
            if (c < 0.0f) // init point is within the circle.
            {
                output = new RaycastOutput()
                {
                    Fraction = 0f,
                };
                return true;
            }

            Vector2D dir = input.Direction;
            float b = Vector2D.Dot(remap, dir);
            float a = Vector2D.Dot(dir, dir);

            float sqrD = b * b - a * c;
            // A negative discriminant means the line misses the circle; a near-zero a means
            // Direction has almost no length.
            if (sqrD < 0.0f || a < float.Epsilon)
            {
                output = new RaycastOutput();
                return false;
            }

            // This is the root times a; the test below compares it with a before dividing, since a
            // is positive. Example: origin (-2, 0), center (0, 0), radius 1, direction (4, 0)
            // gives c = 3, b = -8, a = 16, sqrD = 16, t = 4, then fraction 0.25, a hit at (-1, 0)
            // with normal (-1, 0).
            float t = -(b + (float)Math.Sqrt(sqrD));
            if (0 <= t && t <= 1f * a)
            {
                t = t / a; // u * d = (d * t) / dot(d,d) = (d * t) / |d|^2
                output = new RaycastOutput()
                {
                    Fraction = t,
                    Normal = Vector2D.Normalize(remap + t * dir)
                };
                return true;
            }

            output = new RaycastOutput();
            return false;
        }

        public float Radius { get { return m_radius; } }
    }
}
