/*
 * Turns the A* polygon sequence into straight-line waypoints using a funnel. From the current
 * point, the shared sides (portals) between consecutive polygons narrow a wedge bounded by ray1
 * and ray2. When a later portal falls outside the wedge, the corner on that side becomes the next
 * waypoint. The token for that corner is stored in currentNode, which is passed by ref, so the
 * next call resumes from there.
 */
using System;
using System.Collections.Generic;
using Brivabex.Physics;

namespace Brivabex.PathFinding
{
    internal static class WayPointUtils
    {
        public static List<Vector2D> GenerateWayPoints(List<PolyNode> pathNodes, Vector2D startPoint, Vector2D endPoing)
        {
            var points = new List<Vector2D>();
            var currentPoint = startPoint;
            int currentNode = 0;

            points.Add(startPoint);
            // The loop ends only on exact equality, so SearchNextPoint must return targetPoint
            // itself, which it does once the target is reachable.
            while (currentPoint != endPoing)
            {
                currentPoint = SearchNextPoint(currentPoint, endPoing, pathNodes, ref currentNode);
                points.Add(currentPoint);
                // Caps the list at one more point than there are polygons and throws beyond that,
                // so a search that stops advancing cannot loop forever.
                if (points.Count > pathNodes.Count + 1) throw new InvalidOperationException("Too many waypoints");
            }

            return points;
        }

        private static Vector2D SearchNextPoint(Vector2D currentPoint, Vector2D targetPoint, List<PolyNode> nodeList, ref int currentNode)
        {
            var ray1 = Vector2D.Zero;
            var ray2 = Vector2D.Zero;
            int leftToken = 0;
            int rightToken = 0;

            //从当前顶点开始查找
            for (int nodeToken = currentNode; nodeToken < nodeList.Count; nodeToken++)
            {
                // This is the last polygon, which holds the target, so the target is tested
                // against the wedge.
                if (nodeToken == nodeList.Count - 1)
                {
                    //如果是终点坐标
                    if (ray1 == Vector2D.Zero || ray2 == Vector2D.Zero)
                    {
                        // There is no wedge, as with a single-polygon path or portals touching the
                        // current point, so the target is reached directly.
                        return targetPoint;
                    }

					var currentToTarget = targetPoint - currentPoint;
                    // If the target is on the allowed side of both rays, it lies inside the wedge
                    // and is visible from the current point.
                    bool cl = Vector2D.Cross(currentToTarget, ray1) >= 0;
					bool cr = Vector2D.Cross(currentToTarget, ray2) <= 0;
					if (cl && cr) return targetPoint;

					if (!cl)
					{
						currentNode = leftToken;
						// The next waypoint is ray1's endpoint, and the search resumes after the
						// portal that last tightened ray1.
						return ray1 + currentPoint;
					}
					if (!cr)
					{
						currentNode = rightToken;
						return ray2 + currentPoint;
					}
                }
				else if (nodeToken < nodeList.Count - 1)
				{
					// The portal is the side of this polygon that links it to the next polygon in
					// the path.
					var link = GetLink(nodeList[nodeToken], nodeList[nodeToken + 1]);
					//如果是当前顶点
					if (nodeToken == currentNode)
					{
						ray1 = link.Point1 - currentPoint;
						ray2 = link.Point2 - currentPoint;
						//如果ray1等于0或ray2等于0，跳过
						if (ray1 == Vector2D.Zero || ray2 == Vector2D.Zero) { currentNode += 1; continue; }
						// Orders the rays so that Cross(ray1, ray2) is not positive, which the
						// side tests below assume.
						RayClockWise(ref ray1, ref ray2);
						// Each token records the polygon after the portal that last set that ray.
						leftToken = rightToken = nodeToken + 1;
					}
					else
					{
						//如果是下一个多边形
						var nextRa = link.Point1 - currentPoint;
						var nextRb = link.Point2 - currentPoint;
						RayClockWise(ref nextRa, ref nextRb);
						bool aRightOfRay2 = Vector2D.Cross(nextRa, ray2) <= 0;	//小于零则a点在线段的右侧
						//如果向中心聚拢时超出边界，则将角度边界设置为极限值，结束查找，返回边界点作为点
						if (!aRightOfRay2)
						{
							currentNode = rightToken;
							// The new portal lies beyond ray2, so ray2's endpoint becomes the
							// waypoint.
							return ray2 + currentPoint;
						}
						bool bLeftOfRay1 = Vector2D.Cross(nextRb, ray1) >= 0;	//大于零则b点在线段左侧
						//如果向中心聚拢时超出边界，则将角度边界设置为极限值，结束查找，返回边界点作为点
						if (!bLeftOfRay1)
						{
							currentNode = leftToken;
							return ray1 + currentPoint;
						}
						bool aLeftOfRay1 = Vector2D.Cross(nextRa, ray1) >= 0;	//大于零则说明点a在ray1左侧
						// A ray is narrowed only when the new endpoint lies inside the current
						// wedge; otherwise it keeps its previous direction.
						if (aLeftOfRay1 && aRightOfRay2)
						{
							ray1 = nextRa;	//向中间聚拢，缩小ray1的角度
							leftToken = nodeToken + 1;
						}
						bool bRightOfRay2 = Vector2D.Cross(nextRb, ray2) <= 0;	//小于零则说明点b在ray2右侧
						if (bLeftOfRay1 && bRightOfRay2)
						{
							ray2 = nextRb;	//向中间聚拢，缩小ray2的角度
							rightToken = nodeToken + 1;
						}
					}
				}
            }

            // Reached only when currentNode is already at or past the end of the list.
            return Vector2D.Zero;
        }

        private static Edge GetLink(PolyNode node1, PolyNode node2)
        {
            for (int i = 0; i < node1.Edges.Length; i++)
            {
                // Returns the first side of node1 that lists node2; consecutive A* polygons were
                // reached through such a side.
                if (node1.Edges[i].Node1 == node2 || node1.Edges[i].Node2 == node2)
                {
                    return node1.Edges[i];
                }
            }
            return null;
        }

        private static void RayClockWise(ref Vector2D ray1, ref Vector2D ray2)
        {
			//顺时针
            if (Vector2D.Cross(ray1, ray2) > 0)
            {
                var temp = ray1;
                ray1 = ray2;
                ray2 = temp;
            }
        }
    }
}
