/*
 * Builds a 2D light polygon every frame as a triangle fan around this object, clipped by colliders
 * on m_layers within m_radius. GetPoints gathers polar points from three sources: unblocked evenly
 * spaced rays on the circle, box collider corners in sight, and points just outside each box's
 * angular span that run on to the next obstacle or to the circle. The points are sorted by angle,
 * measured clockwise from up, and UpdateMesh(List) turns them into a fan whose centre vertex comes
 * last. Awake must run first, since it creates the mesh and attaches the filter and renderer that
 * Update rebuilds.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class LightMesh : MonoBehaviour
{
    #region Inspector Settings

    /// <summary>
    /// Applied as the tint of this light's own copy of m_material in Awake.
    /// </summary>
    [SerializeField]
    private Color m_color = Color.white;

    // the main obstacles. Should be set to only the layers of your walls and
    // obstructions
    [SerializeField]
    private LayerMask m_layers;

    // the distance to cast the light rays
    [SerializeField]
    private float m_radius;

    // how many rays to cast. More rays means more detail, but will be more
    // processor intensive.
    [SerializeField]
    [Range(3, 100)]
    private int m_segments;

    // shows a white circular outline around the light mesh and draws a green
    // line for each ray cast. Turn this off if you want the circle collider
    // to be hidden.
    [SerializeField]
    private bool m_debugLines;

    /// <summary>
    /// If this is unset, Awake leaves the renderer's materials untouched.
    /// </summary>
    [SerializeField]
    private Material m_material;

    #endregion

    #region Implementation
    Mesh m_mesh;
    
    void Awake ()
    {
        if (m_debugLines)
        {
            var col = gameObject.AddComponent<CircleCollider2D>();
            col.radius = m_radius;
        }

        m_mesh = new Mesh ();
        
        var filter = gameObject.GetComponent<MeshFilter> ();
        if (!filter) {
            filter = gameObject.AddComponent<MeshFilter> ();
        }
        filter.mesh = m_mesh;
        
        var renderer = gameObject.GetComponent<MeshRenderer> ();
        if (!renderer) {
            renderer = gameObject.AddComponent<MeshRenderer> ();
        }
        if (m_material) {
            // Instantiate makes a copy, so setting its color tints only this light and not the
            // shared material asset.
            var material = Instantiate<Material> (m_material);
            material.color = m_color;
            renderer.materials = new Material[]{ material };
        }
    }
    
    void Update ()
    {
        UpdateMesh ();
    }

    void UpdateMesh ()
    {
        var points = GetPoints ();

        if (m_debugLines)
        {
            for (int i = 0; i < points.Count; i++)
            {
                // Points are offsets from this object, so TransformPoint places each debug ray in
                // world space.
                Debug.DrawLine(transform.position, transform.TransformPoint(points[i].Vector));
            }
        }

        UpdateMesh (points);
    }

    /// <summary>
    /// Gets the points for the mesh.
    /// </summary>
    /// <returns>List of Points</returns>
    List<Point> GetPoints()
    {
        List<Point> points = new List<Point>();
        Vector2 position = transform.position;

        // init points on the circle in case no colliders found
        for (int j = 0; j < m_segments; j++)
        {
            // Ray j of m_segments points j/m_segments of a full turn clockwise from up. With 4
            // segments the rays head up, right, down and left, at 0, 90, 180 and 270 degrees.
            float percent = ((float)j / m_segments);
            float angle = percent * Mathf.PI * 2;
            Vector2 vector = new Vector2(Mathf.Sin(angle) * m_radius, Mathf.Cos(angle) * m_radius);
            RaycastHit2D hit = Physics2D.Raycast(position, vector, m_radius, m_layers.value);

            // A blocked ray adds no point; the corner and edge points gathered below supply the
            // outline in that direction.
            if (hit.collider != null && hit.distance < m_radius)
                continue;

            points.Add(new Point(angle * Mathf.Rad2Deg, m_radius));
        }

        // Every collider on m_layers that touches the circle is visited, but only box colliders
        // yield outline points.
        foreach (Collider2D col in Physics2D.OverlapCircleAll(position, m_radius, m_layers.value))
        {
            foreach (Vector2[] colliderPoints in GetColliderPoints(col))
            {
                int minIndex;
                int maxIndex;
                // minIndex and maxIndex mark the two corners spanning the widest angle as seen
                // from the light, which are the box's silhouette edges.
                GetEndPoints(colliderPoints, position, out minIndex, out maxIndex);

                bool hasMinEnd = false;
                bool hasMaxEnd = false;

                for (int k = 0; k < colliderPoints.Length; k++)
                {
                    Vector2 pt = colliderPoints[k];
                    Vector2 vector = pt - position;
                    float distance = vector.magnitude;

                    // Corners beyond the radius are skipped, so a box that is only partly in range
                    // contributes only its inner corners.
                    if (distance > m_radius)
                        continue;

                    RaycastHit2D hit = Physics2D.Raycast(position, vector, m_radius, m_layers.value);

                    // A corner is hidden only when something is hit clearly before it.
                    // Approximately keeps a corner whose own surface is hit at nearly its
                    // distance.
                    if (hit.collider != null && !Mathf.Approximately(hit.distance, distance) && hit.distance < distance)
                        continue;

                    points.Add(new Point(CalculateAngle(vector), distance));

                    // Only silhouette corners get an extra edge point, because rays grazing them
                    // carry on past the box.
                    if (k == minIndex)
                        hasMinEnd = true;
                    else if (k == maxIndex)
                        hasMaxEnd = true;
                }

                if (hasMinEnd)
                {
                    var minPt = colliderPoints[minIndex];
                    // The -0.001 and +0.001 degree offsets put each edge point just outside the
                    // box's angular span. After sorting, the outline steps from the corner out to
                    // the farther surface or the circle.
                    points.Add(EdgePoint(minPt, position, m_radius, -.001f, m_layers.value));
                    
                    if (m_debugLines)
                    {
                        Debug.DrawLine(position, minPt, Color.blue);
                    }
                }
                if (hasMaxEnd)
                {
                    var maxPt = colliderPoints[maxIndex];
                    points.Add(EdgePoint(maxPt, position, m_radius, .001f, m_layers.value));
                    
                    if (m_debugLines)
                    {
                        Debug.DrawLine(position, maxPt, Color.green);
                    }
                }
            }
        }
                
        // Sorting by clockwise angle from up interleaves circle, corner and edge points into
        // outline order for the fan.
        points.Sort(new Comparison<Point>(((a, b)=>a.Angle.CompareTo(b.Angle))));
        return points;
    }

    /// <summary>
    /// Calculates the edge point of the lightmesh.
    /// </summary>
    /// <param name="pt">Pt.</param>
    /// <param name="center">Center.</param>
    /// <param name="radius">Radius.</param>
    /// <param name="angleOffset">Angle offset.</param>
    /// <param name="layerMask">Layer mask.</param>
    static Point EdgePoint(Vector2 pt, Vector2 center, float radius, float angleOffset, int layerMask)
    {
        Vector2 vector = pt - center;

        // This is how far the circle boundary lies beyond the corner along the same ray: with
        // radius 5 and a corner at distance 3 it is 2.
        float magnitude = radius - vector.magnitude;

        // The start is moved 0.01 past the corner along the ray, off the corner point itself.
        var hit = Physics2D.Raycast(pt + vector.normalized * 0.01f, vector, magnitude, layerMask);

        float angle = CalculateAngle(vector) + angleOffset;

        // An obstacle before the circle ends the edge at the hit point, measured from the centre;
        // otherwise the edge runs out to the full radius.
        if (hit.collider != null && !Mathf.Approximately(hit.distance, magnitude) && hit.distance < magnitude)
        {
            return new Point (angle, (hit.point - center).magnitude);
        }

        return new Point (angle, radius);
    }

    /// <summary>
    /// Gets the points needed to draw a Circle
    /// </summary>
    /// <param name="center">Circle Center.</param>
    /// <param name="radius">Circle Radius.</param>
    /// <param name="segments">Circle segments.</param>
    static IEnumerable<Vector2> GetCirclePoints (Vector2 center, float radius, int segments)
    {
        for (int i = 0; i < segments; i++)
        {
            float percent = (float)i / segments;
            float angle = percent * Mathf.PI * 2;
            float x = Mathf.Sin(angle);
            float y = Mathf.Cos(angle);

            yield return center + new Vector2(x, y) * radius;
        }
    }

    /// <summary>
    /// Gets the collider points.
    /// </summary>
    /// <returns>The collider points.</returns>
    /// <param name="c">Collider</param>
    static IEnumerable<Vector2[]> GetColliderPoints (Collider2D c)
    {
        // Only BoxCollider2D yields a shape. Its four corners are built from offset and half-size
        // in the collider's local space and moved to world space. Every other collider type yields
        // nothing.
        if (c is BoxCollider2D) {
            BoxCollider2D b = (BoxCollider2D)c;
            Vector2 offset = b.offset;
            Vector2 extent = (b.size / 2f);
            yield return new Vector2[] {
                c.transform.TransformPoint (offset.x - extent.x, offset.y + extent.y, 0f),
                c.transform.TransformPoint (offset.x + extent.x, offset.y + extent.y, 0f),
                c.transform.TransformPoint (offset.x - extent.x, offset.y - extent.y, 0f),
                c.transform.TransformPoint (offset.x + extent.x, offset.y - extent.y, 0f)
            };
        }
    }

    /// <summary>
    /// Indexes of the points that are furthest apart
    /// </summary>
    /// <param name="points">Points.</param>
    /// <param name="center">Center.</param>
    /// <param name="minIndex">Index clockwise.</param>
    /// <param name="maxIndex">Index counter-clockwise.</param>
    static void GetEndPoints(Vector2[] points, Vector2 center, out int minIndex, out int maxIndex)
    {
        // At least two points are required; a box always supplies four.
        if (points.Length < 2)
            throw new ArgumentException("The lenth of points array < 2", "points");

        Vector2[] refPoints = new Vector2[points.Length];
        for (int i = 0; i < points.Length; i++)
        {
            refPoints[i] = points[i] - center;
        }


        int ai = 0;
        int bi = 0;
        float max = 0f;

        // Every pair is compared, which is 6 pairs for a box. The widest unsigned angle wins, and
        // because of the strict comparison a tie keeps the first pair found.
        for (int a = 0; a < refPoints.Length; a++)
        {
            for (int b = a + 1; b < refPoints.Length; b++)
            {
                float angle = Vector2.Angle(refPoints[a], refPoints[b]);
                if (angle > max)
                {
                    ai = a;
                    bi = b;
                    max = angle;
                }
            }
        }

        // A negative z means b lies clockwise of a, which is the direction CalculateAngle grows,
        // so a becomes the smaller-angle min end.
        if (Vector3.Cross (refPoints[ai], refPoints[bi]).z < 0)
        {
            minIndex = ai;
            maxIndex = bi;
        }
        else
        {
            minIndex = bi;
            maxIndex = ai;
        }
    }
    
    /// <summary>
    /// Calculates the angle of the vector. 
    /// </summary>
    /// <returns>Angle in Degrees</returns>
    /// <param name="vector">Vector.</param>
    static float CalculateAngle (Vector2 vector)
    {
        float angle = Vector2.Angle (Vector2.up, vector);
        // Vector2.Angle is unsigned (0 to 180), so vectors left of up are mirrored. (1,0) gives 90
        // and (-1,0) gives 270, so results run clockwise from up within [0, 360).
        return vector.x >= 0 ? angle : 360 - angle;
    }
    
    /// <summary>
    /// Update the mesh
    /// </summary>
    /// <param name="points">List of Points.</param>
    void UpdateMesh (List<Point> points)
    {
        // Clearing first means an empty point list leaves an empty mesh, not the previous frame's
        // shape.
        m_mesh.Clear();

        if (points.Count == 0)
            return;
        
        int vertexCount = points.Count + 1;
        var vertices    = new Vector3[vertexCount];
        for (int j = 0; j < points.Count; j++)
        {
            vertices[j] = points[j].Vector;
        }

        // The last vertex is the light's centre, shared by every triangle.
        vertices[vertexCount - 1] = Vector2.zero;
        
        var uv = new Vector2[vertexCount];
        for (int j = 0; j < points.Count; j++)
        {
            // UVs map the radius circle onto the unit square around (0.5, 0.5). A full-radius
            // point straight up gets (0.5, 1), and a half-radius point to the right gets (0.75,
            // 0.5).
            uv[j] = Vector2.one * 0.5f + (points[j].Vector.normalized * 0.5f * (points[j].Vector.magnitude / m_radius));
        }

        uv[vertexCount - 1] = Vector2.one * 0.5f;


        var triangles = new int[points.Count * 3];
        for (int j = 0; j < points.Count; j++)
        {
            int start = j * 3;
            
            // Each triangle is centre, point j, point j+1, and the modulo closes the fan back to
            // the first point. With 3 points the triangles are (3,0,1), (3,1,2) and (3,2,0).
            triangles[start] = vertexCount - 1;
            triangles[start + 1] = j;
            triangles[start + 2] = (j + 1) % points.Count;
        }
        
        m_mesh.vertices  = vertices;
        m_mesh.uv        = uv;
        m_mesh.triangles = triangles;
        m_mesh.RecalculateBounds();
    }

    /// <summary>
    /// An immutable polar point: an angle in degrees clockwise from up and a distance, with the
    /// matching offset vector from the light cached at construction.
    /// </summary>
    class Point
    {
        /// <summary>Initializes a new instance of the <see cref="LightMesh.Point"/> class. Converts from polar to Cartesian coordinates.</summary>
        /// <param name="angle">Angle in degrees.</param>
        /// <param name="distance">Distance.</param>
        public Point (float angle, float distance)
        {
            Angle = angle;
            Distance = distance;

            float rad = angle * Mathf.Deg2Rad;
            Vector = new Vector2 (Mathf.Sin(rad) * distance, Mathf.Cos(rad) * distance);
        }

        public float Angle { get; private set; }
        public float Distance { get; private set; }
        public Vector2 Vector { get; private set; }
    }
    #endregion
}
