/*
 * Runs A* over the polygon adjacency graph. Each polygon reached is wrapped in an AStarNode that
 * holds its cost so far (G), its heuristic (H) and a parent link. The node with the lowest G+H
 * moves from the open list to the closed list, and its neighbours across shared edges are added to
 * the open list or relaxed. The search stops as soon as the end polygon enters the open list, not
 * when it is expanded. The route is then rebuilt by following the parent links.
 */
using System;
using System.Collections.Generic;
using Brivabex.Physics;

namespace Brivabex.PathFinding
{
    internal static class AStarUtils
    {
        private class AStarNode
        {
            public readonly PolyNode Node;
            public float G;
            public float H;
            /// <summary>
            /// Parent on the best route known so far; it is null only for the start wrapper, which
            /// ends the path rebuild.
            /// </summary>
            public AStarNode BaseAStarNode;

            public AStarNode(PolyNode polysNode)
            {
                this.Node = polysNode;
            }

            public float GetFValue()
            {
                return this.G + this.H;
            }
        }

        /// <summary>
        /// Returns the polygons from start to end inclusive, or null if the open list empties
        /// before endNode appears. When startNode equals endNode the loop never runs and a
        /// one-element list is returned.
        /// </summary>
        public static List<PolyNode> FindPathNodes(PolyNode startNode, PolyNode endNode)
        {
            List<PolyNode> nodeList = null;

            var openList = new List<AStarNode>();
            var closeList = new List<AStarNode>();

            openList.Add(new AStarNode(startNode));
            while (openList.Count != 0 && !openList.Exists(n => n.Node == endNode))
            {
                var currentNode = GetMinFFromOpenList(openList);
                openList.Remove(currentNode);
                closeList.Add(currentNode);
                CheckNeighborNodes(currentNode, endNode, openList, closeList);
            }

            var findedNode = openList.Find(n => n.Node == endNode);

            if (findedNode != null)
            {
                nodeList = new List<PolyNode> { findedNode.Node };
                while (findedNode.BaseAStarNode != null)
                {
                    findedNode = findedNode.BaseAStarNode;
                    nodeList.Add(findedNode.Node);
                }

                // Parents were collected end-first, so reversing the list gives start-to-end
                // order.
                nodeList.Reverse();
            }

            return nodeList;
        }

        private static void CheckNeighborNodes(AStarNode node, PolyNode endNode, List<AStarNode> openList, List<AStarNode> closeList)
        {
            foreach (var edge in node.Node.Edges)
            {
                var neighborNode = edge.GetAnotherNode(node.Node);
                // A boundary edge has only one polygon, so the other side comes back null and is
                // skipped.
                if (neighborNode == null) continue;
                //如果不在closelist中
                if (!closeList.Exists(n => n.Node == neighborNode))
                {
                    var neightborAStarNode = openList.Find(n => n.Node == neighborNode);
                    //如果在open list中
                    if (neightborAStarNode != null)
                    {
                        // Edge.SetNode gives Cost1 and Cost2 the same value, so relaxing with
                        // Cost1 here and seeding with Cost2 below use the same squared core-point
                        // distance.
                        var newG = node.G + edge.Cost1;
                        if (newG < neightborAStarNode.G)
                        {
                            neightborAStarNode.G = newG;
                            neightborAStarNode.BaseAStarNode = node;
                        }
                    }
                    else
                    {
                        neightborAStarNode = new AStarNode(neighborNode) { BaseAStarNode = node };
                        neightborAStarNode.G = neightborAStarNode.BaseAStarNode.G + edge.Cost2;
                        // H is the squared straight-line distance between core points, the same
                        // squared unit that edge costs use.
                        neightborAStarNode.H = Vector2D.DistanceSquared(neighborNode.CorePoint, endNode.CorePoint);
                        openList.Add(neightborAStarNode);
                    }
                }
            }
        }

        /// <summary>
        /// Scans the list linearly; only a strictly smaller F replaces min, so on a tie the node
        /// added earliest wins.
        /// </summary>
        private static AStarNode GetMinFFromOpenList(List<AStarNode> openList)
        {
            AStarNode min = null;
            foreach (var node2 in openList)
            {
                if (min == null || node2.GetFValue() < min.GetFValue()) min = node2;
            }
            return min;
        }
    }
}
