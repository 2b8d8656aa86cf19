/*
 * Records of navigation-mesh queries kept for debugging. Each holds the query's start and end
 * points plus its outcome: either a path-finding result with the path found, or a raycast's
 * boolean result.
 */
using System.Collections.Generic;
using Brivabex.PathFinding;
using Brivabex.Physics;
using ProtoSharp;

namespace Brivabex.Protocol.Battle.AI
{
    public abstract class NavMeshDebugQuery
    {
        public readonly Vector2D StartPoint;
        public readonly Vector2D EndPoint;

        protected NavMeshDebugQuery(Vector2D startPoint, Vector2D endPoint)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
        }
    }
    
    public class FindPathDebugQuery : NavMeshDebugQuery
    {
        public readonly FindPathResult Result;
        /// <summary>
        /// Stores the list reference that was passed in, so later changes to that list are visible
        /// here.
        /// </summary>
        public readonly IList<Vector2D> Path;

        public FindPathDebugQuery(Vector2D startPoint, Vector2D endPoint, FindPathResult result, IList<Vector2D> path) : base(startPoint, endPoint)
        {
            Result = result;
            Path = path;
        }
    }
    
    public class RaycastPathDebugQuery : NavMeshDebugQuery
    {
        public readonly bool Result;
        
        public RaycastPathDebugQuery(Vector2D startPoint, Vector2D endPoint, bool result) : base(startPoint, endPoint)
        {
            Result = result;
        }
    }
}
