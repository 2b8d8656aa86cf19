using System;
using System.Diagnostics;

namespace Brivabex.Physics
{
    /// <summary>
    /// A polygon shape.
    /// </summary>
    public sealed class PolygonShape : Shape
    {
        /// <summary>
        /// This skin is added to the box and to the circle radius in overlap tests, so polygons
        /// collide slightly before their vertices touch.
        /// </summary>
        private const float Radius = 0.01f;
        private Vector2D[] m_vertices;
        private Vector2D[] m_normals;

        /// <summary>
        /// Make an AABB shape.
        /// </summary>
        /// <param name="size">Box size.</param>
        /// <returns>A polygon shape.</returns>
        public static PolygonShape CreateBoxShape(Vector2D center, Vector2D size)
        {
            // The vertices go counter-clockwise, which makes the normals from Cross(edge, 1) point
            // outward.
            Vector2D v = size / 2f;
            Vector2D[] vertices = new Vector2D[4];
            vertices[0] = new Vector2D(-v.X, -v.Y);
            vertices[1] = new Vector2D(v.X, -v.Y);
            vertices[2] = new Vector2D(v.X, v.Y);
            vertices[3] = new Vector2D(-v.X, v.Y);
            return new PolygonShape(center, vertices);
        }

        /// <summary>
        /// Create an instance.
        /// </summary>
        /// <param name="center">A centroid position of polygon based on local coordinate.</param>
        /// <param name="vertices">A local vertices which contravene vertex-hull rule.</param>
        public PolygonShape(Vector2D center, Vector2D[] vertices)
            : base(center)
        {
            SetVertices(vertices);
        }

        private void SetVertices(Vector2D[] vertices)
        {
            if (vertices == null) throw new ArgumentNullException("vertices");
            if (vertices.Length < 3) throw new ArgumentOutOfRangeException("vertices");

            for (int i = 0; i < vertices.Length; i++)
            {
                // Vertices are shifted into shape-local space by the center, and the caller's
                // array is modified and kept.
                vertices[i] += Center;
            }

            // Yeild local vertices & normals.
            m_vertices = vertices;
            m_normals = new Vector2D[vertices.Length];

            for (int i = 0; i < vertices.Length; i++)
            {
                // Edge i runs from vertex i to the next, wrapping the last vertex back to 0, so
                // normal i belongs to that edge.
                int j = (i + 1) < vertices.Length ? (i + 1) : 0;
                Vector2D edge = vertices[j] - vertices[i];
                Debug.Assert(edge.LengthSquared() > 0);

                // Cross(edge, 1) turns the edge a quarter turn; for counter-clockwise winding the
                // normal points outward.
                Vector2D normal = Vector2D.Cross(edge, 1f);
                normal.Normalize();
                m_normals[i] = normal;
            }
        }

        internal override AABB ComputeAABB(Transform2D transform)
        {
            Vector2D lowerWC = transform.Transform(m_vertices[0]);
            Vector2D upperWC = lowerWC;

            for (int i = 1; i < m_vertices.Length; i++)
            {
                // Compute the bound of AABB shape covers all vertices.
                Vector2D vectorWC = transform.Transform(m_vertices[i]);
                lowerWC = Vector2D.Min(lowerWC, vectorWC);
                upperWC = Vector2D.Max(upperWC, vectorWC);
            }

            // The box is grown by the skin radius so it covers the whole contact region used by
            // Overlap.
            Vector2D v = new Vector2D(Radius);
            AABB aabbWC = new AABB(lowerWC - v, upperWC + v);
            return aabbWC;
        }

        internal override bool Overlap(Transform2D transform, Shape shape1, Transform2D transform1, out CollisionManifold manifold)
        {
            switch (shape1)
            {
                case CircleShape circle:
                    return Overlap(this, transform, circle, transform1, out manifold);
                default:
                    throw new NotSupportedException(shape1.ToString());
            }
        }

        internal static bool Overlap(
            PolygonShape polygon1, Transform2D transform1, CircleShape circle2, Transform2D transform2,
            out CollisionManifold manifold
            )
        {
            // Transform to local coordinate of polygon1.
            Vector2D p2 = transform1.InverseTransform(transform2.Transform(circle2.Center));
            // The contact distance is the circle radius plus the polygon skin.
            float r = Radius + circle2.Radius;

            int incidentface = 0;
            float maxDy = float.MinValue;

            // Calculate the distance between circle center and every polygon vertex.
            for (int i = 0; i < polygon1.Verticles.Length; i++)
            {
                // If distance of circle center and polygon vertex is greater than radius,
                // it will never touch the polygon surface. 
                float dy = Vector2D.Dot(polygon1.Normals[i], p2 - polygon1.Verticles[i]);
                // A separating axis: if the center lies farther than r outside any edge, no
                // contact is possible.
                if (dy > r)
                {
                    manifold = new CollisionManifold();
                    return false;
                }

                // The edge with the greatest signed distance is the one the center is closest to
                // crossing.
                if (dy > maxDy)
                {
                    incidentface = i;
                    maxDy = dy;
                }
            }

            // Now, find the most specific feature to collide.
            Vector2D v1 = polygon1.Verticles[incidentface];
            Vector2D v2 = polygon1.Verticles[(incidentface + 1) < polygon1.Verticles.Length ? incidentface + 1 : 0];

            // All signed distances are at or below zero, so the center is inside and the deepest
            // edge gives the normal.
            if (maxDy < float.Epsilon)
            {
                // The circle center lies in the polygon.
                manifold = new CollisionManifold()
                {
                    LocalPoint = (v1 + v2) * 0.5f,
                    LocalNormal = polygon1.Normals[incidentface],
                    ContactPoint0 = circle2.Center,
                };
                return true;
            }

            // See http://www.codeproject.com/Articles/35057/How-to-Compute-the-nearest-point-on-a-segment-from-
            // v1----q
            // |    |
            // |    |
            // p----v2
            float u0 = Vector2D.Dot(p2 - v1, v2 - v1);
            // A non-positive projection on the edge means the closest point is vertex v1, so a
            // vertex-to-center test is used.
            if (u0 <= 0f) // p is closest to v1
            {
                // if c is outside of the circle, return false. Otherwise make a manifold.
                if ((p2 - v1).LengthSquared() > r * r)
                {
                    manifold = new CollisionManifold();
                    return false;
                }

                manifold = new CollisionManifold()
                {
                    LocalPoint = v1,
                    LocalNormal = Vector2D.Normalize(p2 - v1),
                    ContactPoint0 = circle2.Center,
                };
                return true;
            }
            else
            {
                float u1 = Vector2D.Dot(p2 - v2, v1 - v2);
                // The same test mirrored from v2 puts the closest point at the far vertex.
                if (u1 <= 0f) // q is closest to v2
                {
                    // if c is outside of the circle, return false. Otherwise make a manifold.
                    if ((p2 - v2).LengthSquared() > r * r)
                    {
                        manifold = new CollisionManifold();
                        return false;
                    }

                    manifold = new CollisionManifold()
                    {
                        LocalPoint = v2,
                        LocalNormal = Vector2D.Normalize(p2 - v2),
                        ContactPoint0 = circle2.Center,
                    };
                    return true;
                }
                else // circle center is strongly corresponding to the most specific feature.
                {
                    Vector2D center = 0.5f * (v1 + v2);

                    // If the signed distance from face is greater then radius, never collide.
                    float signedDistance = Vector2D.Dot(p2 - center, polygon1.Normals[incidentface]);
                    // Between the two vertices, distance to the edge line decides contact.
                    if (signedDistance > r)
                    {
                        manifold = new CollisionManifold();
                        return false;
                    }

                    // Otherwise, collide this circle and surface.
                    manifold = new CollisionManifold()
                    {
                        LocalPoint = center,
                        LocalNormal = polygon1.Normals[incidentface],
                        ContactPoint0 = circle2.Center,
                    };
                    return true;
                }
            }
        }

        internal override bool Raycast(Transform2D transform, RaycastInput input, out RaycastOutput output)
        {
            // input-local. Perf up
            Vector2D p1 = transform.InverseTransform(input.Origin);
            // Only the rotation is undone for the direction, since it is a vector, not a point.
            Vector2D d = transform.Q.InverseRotate(input.Direction);
            // The ray is clipped to the parametric range [lower, upper], starting as the whole
            // segment [0, 1].
            float lower = 0.0f;
            float upper = 1.0f;
            int index = -1;

            // find intersect segment.
            for (int i = 0; i < m_vertices.Length; i++)
            {
                float numerator = Vector2D.Dot(m_normals[i], m_vertices[i] - p1); // N = V - p1[x, y]
                float denominator = Vector2D.Dot(m_normals[i], d); // Dot(N, d)

                // A ray parallel to an edge that starts outside that edge can never enter.
                if (denominator == 0)
                {
                    if (numerator < 0)
                    {
                        output = new RaycastOutput();
                        return false;
                    }
                }
                else // Nonzero denominator.
                {
                    // Case a */d <> a*path
                    if ((denominator < 0) && (numerator < lower * denominator))
                    {
                        lower = numerator / denominator;
                        index = i;
                    }
                    // Case a* <> a*path
                    else if ((denominator > 0) && (numerator < upper * denominator))
                    {
                        // The top of the segment.
                        upper = numerator / denominator;
                    }
                }

                // An empty range means the ray misses the polygon.
                if (upper < lower) // Early terminated
                {
                    output = new RaycastOutput();
                    return false;
                }
            }

            Debug.Assert(0f <= lower && lower <= 1f);

            // index stays -1 when no edge raised lower, meaning the origin was already inside;
            // that case reports no hit.
            if (index >= 0)
            {
                output = new RaycastOutput()
                {
                    Fraction = lower,
                    Normal = transform.Q.Rotate(m_normals[index])
                };
                return true;
            }

            output = new RaycastOutput();
            return false;
        }

        public Vector2D[] Verticles { get { return m_vertices; } }
        public Vector2D[] Normals { get { return m_normals; } }
    }
}
