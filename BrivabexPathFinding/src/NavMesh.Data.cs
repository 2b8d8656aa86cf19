/*
 * Serialisable input for a navigation mesh, tagged with ProtoSharp field numbers. It holds an
 * overall bound and polygons given as vertex arrays, which Graph turns into linked PolyNodes.
 */
using Brivabex.Physics;
using ProtoSharp;

namespace Brivabex.PathFinding
{
    [ProtoMessage]
    public class NavMeshData
    {
        [ProtoMessage]
        public class Bound
        {
            [ProtoField(1)]
            public Vector2D Max;

            [ProtoField(2)]
            public Vector2D Min;
        }

        [ProtoMessage]
        public class Polygon
        {
            [ProtoField(1)]
            public Vector2D[] Vertices;
        }

        [ProtoField(1)]
        public Bound Bounds;

        [ProtoField(2)]
        public Polygon[] Polygons;
    }
}
