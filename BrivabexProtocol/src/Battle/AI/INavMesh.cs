/*
 * Declares the navigation-mesh queries that battle AI code can call: path finding between two
 * points, a boolean raycast between two positions, snapping a point to the nearest mesh point, and
 * switchable debug query capture.
 */
using System.Collections.Generic;
using Brivabex.PathFinding;
using Brivabex.Physics;


namespace Brivabex.Protocol.Battle.AI
{
    public interface INavMesh
    {
        FindPathResult FindPath(Vector2D startPoint, Vector2D endPoint, out IList<Vector2D> path);

        bool Raycast(Vector2D startPos, Vector2D endPos);

        Vector2D FindNearestPoint(Vector2D point);

        bool SaveDebugQueries
        {
            get;
            set;
        }

        IEnumerable<NavMeshDebugQuery> FetchDebugQueries();

    }

}
