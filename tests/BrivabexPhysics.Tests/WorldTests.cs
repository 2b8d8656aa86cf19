/*
 * Exercises the 2D physics World through its contact events and its layer-filtered queries. The
 * helpers build actors whose circle or square shape sits on the actor's own origin, with zero
 * rotation, at a chosen layer and position. Record turns each OnContactPairChanged call into a
 * "first-second:state" string, so a whole event sequence is checked with one Equal. Each query
 * takes an origin and a displacement, not an end point: the ray from (7, 0) along (0, 5) meets the
 * circle at (7, 3) on its lower surface, y = 2.
 */
using System.Collections.Generic;
using System.Linq;
using Brivabex.Physics;
using Xunit;

namespace Brivabex.Physics.Tests
{
	public class WorldTests
	{
		static Actor Circle(int layer, float x, float y, float radius)
		{
			return new Actor(new CircleShape(Vector2D.Zero, radius), layer, new Vector2D(x, y), 0f);
		}

		static Actor Box(int layer, float x, float y, float size)
		{
			// The second vector is the full width and height, centred on the origin: Box(0, 5, 0,
			// 2) spans x 4 to 6.
			return new Actor(PolygonShape.CreateBoxShape(Vector2D.Zero, new Vector2D(size, size)), layer, new Vector2D(x, y), 0f);
		}

		static List<string> Record(World world)
		{
			var events = new List<string>();
			// Only events raised after subscribing are kept, and Context is read when an event
			// fires, so it must be set before the step that raises it.
			world.OnContactPairChanged += (a0, a1, state) => events.Add(a0.Context + "-" + a1.Context + ":" + state);
			return events;
		}

		[Fact]
		public void Step_raises_Enter_Stay_Exit_for_masked_layers()
		{
			var world = new World();
			world.LayerMask.SetMask(0, 1, true);
			var mouse = Circle(0, 0, 0, 1); mouse.Context = "mouse";
			// The box's left face is at 1.5 - 0.5 = 1, exactly where the circle's edge ends, so
			// touching counts as contact.
			var cheese = Box(1, 1.5f, 0, 1); cheese.Context = "cheese";
			world.AddActor(mouse);
			world.AddActor(cheese);
			var events = Record(world);

			world.Step();
			world.Step();
			cheese.Position = new Vector2D(5, 0);
			// The first step after separating reports Exit; the next one, with the pair gone,
			// reports nothing.
			world.Step();
			world.Step();
			Assert.Equal(new[] { "mouse-cheese:Enter", "mouse-cheese:Stay", "mouse-cheese:Exit" }, events);

			// Contact again after the pair was dropped starts over with Enter; removal ends it.
			events.Clear();
			cheese.Position = new Vector2D(1, 0);
			world.Step();
			// Removing an actor still in contact yields Exit at the next step and nothing after
			// it.
			world.RemoveActor(cheese);
			world.Step();
			world.Step();
			Assert.Equal(new[] { "mouse-cheese:Enter", "mouse-cheese:Exit" }, events);
		}

		[Fact]
		public void Layer_masks_exclude_pairs_and_query_layers()
		{
			var world = new World();
			world.LayerMask.SetMask(0, 1, true);
			world.LayerMask.SetMask(1, 0, false);          // symmetric: clears (0, 1) too
			world.AddActor(Circle(0, 0, 0, 1));
			var other = Circle(1, 0.5f, 0, 1);
			world.AddActor(other);
			var events = Record(world);

			// The circles overlap (centres 0.5 apart, radii 1), yet no event is raised once the
			// layer pair is off.
			world.Step();
			Assert.Empty(events);
			Assert.False(world.LayerMask.GetMask(0, 1));

			Actor found;
			// Layers 2 and 3 hold nothing, so a query right on the layer-0 circle still misses.
			Assert.False(world.OverlapCircle(1f, new Vector2D(0, 0), CollisionLayerMask.ToMasks(2, 3)));
			// Radius 0.1 at x = 1.2 spans 1.1 to 1.3: past the origin circle's edge at 1, inside
			// the other circle, which reaches 1.5.
			Assert.True(world.OverlapCircle(out found, 0.1f, new Vector2D(1.2f, 0), CollisionLayerMask.ToMasks(1)));
			Assert.Same(other, found);
			Assert.False(world.Raycast(new Vector2D(-5, 0), new Vector2D(10, 0), CollisionLayerMask.ToMasks(2)));
		}

		[Fact]
		public void Raycast_returns_the_nearest_hit_and_RaycastAll_sorts_by_distance()
		{
			var world = new World();
			var far = Box(0, 10, 0, 2);
			var near = Box(1, 5, 0, 2);                    // later layer, nearer to the origin
			var off = Circle(2, 7, 3, 1);                  // beside the ray
			world.AddActor(far);
			world.AddActor(near);
			world.AddActor(off);
			int mask = CollisionLayerMask.ToMasks(0, 1, 2);

			RaycastHit hit;
			// The near box's face is at x = 4, so it wins even though it was added after the far
			// box and sits on a later layer; the normal faces back toward the origin.
			Assert.True(world.Raycast(out hit, Vector2D.Zero, new Vector2D(20, 0), mask));
			Assert.Same(near, hit.Actor);
			Assert.Equal(4f, hit.Point.X, 4);
			Assert.Equal(4f, hit.Distance, 4);
			Assert.Equal(new Vector2D(-1, 0), hit.Normal);

			RaycastHit[] hits;
			Assert.True(world.RaycastAll(out hits, Vector2D.Zero, new Vector2D(20, 0), mask));
			// The far box's face at x = 9 comes second; the circle beside the ray is absent.
			Assert.Equal(new[] { near, far }, hits.Select(h => h.Actor));

			// A circle is hit on its surface; a ray too short to reach anything misses.
			Assert.True(world.Raycast(out hit, new Vector2D(7, 0), new Vector2D(0, 5), mask));
			Assert.Same(off, hit.Actor);
			Assert.Equal(2f, hit.Point.Y, 4);
			// A length of 3 ends before the face at 4; on a miss the hit's Actor is null.
			Assert.False(world.Raycast(out hit, Vector2D.Zero, new Vector2D(3, 0), mask));
			Assert.Null(hit.Actor);
		}

		[Fact]
		public void CircleCast_stops_the_circle_before_the_obstacle()
		{
			var world = new World();
			var wall = Box(0, 5, 0, 2);                    // left face at x = 4
			world.AddActor(wall);

			RaycastHit hit;
			Assert.True(world.CircleCast(out hit, 0.5f, Vector2D.Zero, new Vector2D(10, 0), CollisionLayerMask.ToMasks(0)));
			Assert.Same(wall, hit.Actor);
			// Backs off from the ray hit (x = 4) in tenths of its fraction to the first free spot.
			Assert.Equal(3.2f, hit.Point.X, 4);
			// By that rule the hit fraction is 0.4, so the centre tries 3.6, where its edge at 4.1
			// is inside the wall, then 3.2, edge at 3.7, which is free.
			Assert.True(hit.Point.X + 0.5f < 4f);

			// From y = 5 the circle's lowest point, 4.5, passes far above the wall's top at 1.
			Assert.False(world.CircleCast(out hit, 0.5f, new Vector2D(0, 5), new Vector2D(10, 0), CollisionLayerMask.ToMasks(0)));
		}

		[Fact]
		public void CircleCast_hits_an_obstacle_only_the_circle_edge_reaches()
		{
			var world = new World();
			var wall = Box(0, 5, 0, 2);                    // top face at y = 1
			world.AddActor(wall);

			// The centre line at y = 1.3 passes over the wall, the circle's edge does not.
			RaycastHit hit;
			// The lower edge reaches y = 0.8, below the top face; contact with the corner (4, 1)
			// would put the centre at 4 - sqrt(0.5² - 0.3²) = 3.6, and the cast returns 3, short
			// of it.
			Assert.True(world.CircleCast(out hit, 0.5f, new Vector2D(0, 1.3f), new Vector2D(10, 0), CollisionLayerMask.ToMasks(0)));
			Assert.Same(wall, hit.Actor);
			Assert.Equal(3f, hit.Point.X, 4);

			// A circle touching the wall that moves away is free.
			Assert.False(world.CircleCast(out hit, 0.5f, new Vector2D(3.5f, 0), new Vector2D(-3, 0), CollisionLayerMask.ToMasks(0)));
		}

		[Fact]
		public void OverlapCircleAll_returns_every_overlapping_actor_in_layer_order()
		{
			var world = new World();
			var box = Box(1, 2, 0, 1);
			var circle = Circle(0, 0, 0, 0.5f);
			var distant = Circle(0, 10, 0, 0.5f);
			world.AddActor(box);
			world.AddActor(circle);
			world.AddActor(distant);

			Actor[] actors;
			Assert.True(world.OverlapCircleAll(out actors, 1.2f, new Vector2D(0.8f, 0), CollisionLayerMask.ToMasks(0, 1)));
			// The query spans x -0.4 to 2.0, reaching the circle and the box (from 1.5) but not
			// the actor at 10; the layer-0 circle comes first although the box was added first.
			Assert.Equal(new[] { circle, box }, actors);

			OverlapHit[] hits;
			Assert.True(world.OverlapCircleAll(out hits, 1.2f, new Vector2D(0.8f, 0), CollisionLayerMask.ToMasks(1)));
			Assert.Same(box, Assert.Single(hits).Actor);
			// Each normal points from the actor found toward the query circle.
			Assert.True(world.OverlapCircleAll(out hits, 1.2f, new Vector2D(0.8f, 0), CollisionLayerMask.ToMasks(0, 1)));
			// The circle at the origin lies left of the query centre 0.8, giving (1, 0); the box
			// at 2 lies right of it, giving (-1, 0).
			Assert.Equal(new[] { new Vector2D(1, 0), new Vector2D(-1, 0) }, hits.Select(h => h.LocalNormal));

			// On a miss the method returns false and an empty array, not null.
			Assert.False(world.OverlapCircleAll(out actors, 1f, new Vector2D(5, 5), CollisionLayerMask.ToMasks(0, 1)));
			Assert.Empty(actors);
		}
	}
}
