/*
 * Checks the navigation mesh on a U of seven unit squares around a 1x2 hole: which points are
 * walkable, paths with and without a bend, raycasts, snapping to the nearest point, and random
 * points in a ring. Each test builds a fresh mesh with UMesh, so no state passes between tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivabex.PathFinding;
using Brivabex.Physics;
using Xunit;

namespace Brivabex.PathFinding.Tests
{
	public class NavMeshTests
	{
		static Vector2D V(float x, float y) { return new Vector2D(x, y); }

		static NavMeshData.Polygon Square(float x, float y)
		{
			// Corners run counter-clockwise from (x, y) with y upward.
			return new NavMeshData.Polygon { Vertices = new[] { V(x, y), V(x + 1, y), V(x + 1, y + 1), V(x, y + 1) } };
		}

		/// <summary>
		/// A U of seven unit squares around the hole (1,1)-(2,3):
		///   S1 . S7
		///   S2 . S6
		///   S3 S4 S5
		/// </summary>
		static NavMesh UMesh()
		{
			// The bounds cover the whole 3x3 square; the hole is simply the two cells that have no
			// polygon.
			return new NavMesh(new NavMeshData
			{
				Bounds = new NavMeshData.Bound { Min = V(0, 0), Max = V(3, 3) },
				Polygons = new[] { Square(0, 2), Square(0, 1), Square(0, 0), Square(1, 0), Square(2, 0), Square(2, 1), Square(2, 2) },
			});
		}

		static void Near(Vector2D expected, Vector2D actual)
		{
			// A tolerance of 1e-4 because snapped points come out of float arithmetic and may not
			// be exact.
			Assert.True(Vector2D.Distance(expected, actual) < 1e-4f, $"expected {expected}, got {actual}");
		}

		[Fact]
		public void NavMesh_from_data_knows_which_points_are_walkable()
		{
			var mesh = UMesh();
			Assert.True(mesh.IsInnerPoint(V(0.5f, 2.5f)));
			Assert.True(mesh.IsInnerPoint(V(1.5f, 0.5f)));
			Assert.True(mesh.IsInnerPoint(V(1, 1)));           // on the border counts as inside
			Assert.False(mesh.IsInnerPoint(V(1.5f, 2)));       // the hole
			Assert.False(mesh.IsInnerPoint(V(-0.5f, 1)));
		}

		[Fact]
		public void FindPath_goes_straight_when_unblocked_and_bends_round_the_hole()
		{
			var mesh = UMesh();
			IList<Vector2D> path;

			Assert.Equal(FindPathResult.Success, mesh.FindPath(V(0.5f, 0.5f), V(2.5f, 0.5f), out path));
			// The bottom row is open, so the path holds only its two end points.
			Assert.Equal(new[] { V(0.5f, 0.5f), V(2.5f, 0.5f) }, path);

			Assert.Equal(FindPathResult.Success, mesh.FindPath(V(0.5f, 2.5f), V(2.5f, 2.5f), out path));
			// From top left to top right, the path turns at the hole's lower corners (1,1) and
			// (2,1).
			Assert.Equal(new[] { V(0.5f, 2.5f), V(1, 1), V(2, 1), V(2.5f, 2.5f) }, path);
		}

		[Fact]
		public void FindPath_from_off_the_mesh_starts_at_the_given_point_then_snaps_onto_the_mesh()
		{
			var mesh = UMesh();
			IList<Vector2D> path;

			Assert.Equal(FindPathResult.Success, mesh.FindPath(V(-1, 2.5f), V(0.5f, 0.5f), out path));
			Assert.Equal(3, path.Count);
			Assert.Equal(V(-1, 2.5f), path[0]);
			// The nearest point of S1 to (-1, 2.5) is straight right on its left edge, at (0,
			// 2.5).
			Near(V(0, 2.5f), path[1]);
			Assert.Equal(V(0.5f, 0.5f), path[2]);

			// The same holds for an end point off the mesh: the path ends there.
			Assert.Equal(FindPathResult.Success, mesh.FindPath(V(0.5f, 0.5f), V(0.5f, -2), out path));
			Assert.Equal(3, path.Count);
			Near(V(0.5f, 0), path[1]);
			Assert.Equal(V(0.5f, -2), path[2]);
		}

		[Fact]
		public void Raycast_is_blocked_by_the_mesh_border()
		{
			var mesh = UMesh();
			Assert.False(mesh.Raycast(V(0.5f, 0.5f), V(2.5f, 0.5f)));
			// False means unblocked: the left column is open from top to bottom.
			Assert.False(mesh.Raycast(V(0.5f, 2.5f), V(0.5f, 0.2f)));
			Assert.True(mesh.Raycast(V(0.5f, 2.5f), V(2.5f, 2.5f)));
			Assert.True(mesh.Raycast(V(0.5f, 0.5f), V(0.5f, -1)));
			// A start point in the hole throws instead of returning a result.
			Assert.Throws<InvalidOperationException>(() => mesh.Raycast(V(1.5f, 2), V(0.5f, 0.5f)));
		}

		[Fact]
		public void FindNearestPoint_keeps_inner_points_and_snaps_outer_ones_to_the_border()
		{
			var mesh = UMesh();
			Assert.Equal(V(2.5f, 1.5f), mesh.FindNearestPoint(V(2.5f, 1.5f)));
			// (1.3, 1.8) lies in the hole; its left edge x = 1 is 0.3 away, closer than the right
			// edge at 0.7.
			Near(V(1, 1.8f), mesh.FindNearestPoint(V(1.3f, 1.8f)));
			Near(V(3, 0.5f), mesh.FindNearestPoint(V(7, 0.5f)));
			// (-2, 5) lies beyond the corner, so it snaps to the corner (0, 3) itself.
			Near(V(0, 3), mesh.FindNearestPoint(V(-2, 5)));
		}

		[Fact]
		public void GetRandomPointInRange_gives_points_in_the_ring_and_on_the_mesh()
		{
			var mesh = UMesh();
			var random = new Random(1234);
			var center = V(0.5f, 0.5f);
			for (int i = 0; i < 200; i++)
			{
				// The point from this call is checked only for its distance, 1 to 2 from the
				// center, not for lying on the mesh.
				var raw = mesh.GetRandomPointInRange(center, 1, 2, random, false);
				float d = Vector2D.Distance(center, raw);
				Assert.InRange(d, 1 - 1e-4f, 2 + 1e-4f);

				// The overload without the flag must give a point on the mesh, here with an outer
				// radius of 2.5.
				Assert.True(mesh.IsInnerPoint(mesh.GetRandomPointInRange(center, 2.5f, random)));
			}
		}
	}
}
