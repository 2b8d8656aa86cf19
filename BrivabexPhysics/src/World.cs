/*
 * Holds actors in per-layer lists indexed by LayerId and answers contact, overlap, ray and
 * circle-cast questions about them. Step advances the contact manager, then tests actor pairs in
 * the layer pairs enabled by the CollisionLayerMask, first by bounding box and then by exact shape
 * overlap. It registers each overlapping pair and then raises OnContactPairChanged for every pair
 * the manager holds. The queries share one scan: walk the layers whose bit is set in layerMask,
 * reject by AABB, run the exact test and report through a callback, stopping after maxCount
 * results when maxCount is positive. Temporary lists come from per-world queues and return there
 * once copied to arrays.
 */
using System;
using System.Collections.Generic;

namespace Brivabex.Physics
{
	/// <summary>
    /// 物理世界 
	/// </summary>
	public sealed class World
	{
		/// <summary>
		/// 接触状态改变事件每帧
		/// </summary>
		/// <param name="actor0">第一个碰撞体</param>
		/// <param name="actor1">第二个碰撞体</param>
		/// <param name="state">状态</param>
		public delegate void ContactPairChangedEventHandler(Actor actor0, Actor actor1, ContactPair.ContactState state);
		/// <summary>
		/// 碰撞改变事件
		/// </summary>
		public event ContactPairChangedEventHandler OnContactPairChanged;

		/// <summary>
		/// Number of backward steps InternalCircleCast takes from the first ray hit toward the
		/// origin; its loop samples 11 positions.
		/// </summary>
		private const int MaxIterCount = 10;
		private CollisionLayerMask m_layerMask = new CollisionLayerMask();
		/// <summary>
		/// Indexed directly by LayerId, so ids must be 0 to 30; a layer's bit in query masks is 1
		/// &lt;&lt; LayerId.
		/// </summary>
		private ActorLayer[] m_layers = new ActorLayer[31];
		private ContactManager m_contactManager = new ContactManager();
		/// <summary>
		/// Reusable lists that are cleared before they are queued again, so a dequeued list is
		/// always empty.
		/// </summary>
		private Queue<List<Actor>> m_actorsPool = new Queue<List<Actor>>();
		private Queue<List<RaycastHit>> m_raycastHitPool = new Queue<List<RaycastHit>>();
		private Queue<List<OverlapHit>> m_overlapHitPool = new Queue<List<OverlapHit>>();
        /// <summary>
        /// 刷新
        /// </summary>
		public void Step()
		{
            //internal collision step
            m_contactManager.Step();
			//collision...
			for (int i = 0; i < m_layers.Length; i++)
			{
				ActorLayer layer0 = m_layers[i];
				if (layer0 == null) continue;
				// k starts at i so each pair of layers is visited once; when k equals i, both
				// loops walk the same list and every pair in that layer is offered in both orders.
				for (int k = i; k < m_layers.Length; k++)
				{
					ActorLayer layer1 = m_layers[k];
					if (layer1 == null) continue;
					// Array indexes equal LayerIds, because AddActor stores each layer at its id.
					if (!m_layerMask.GetMask(i, k)) continue;
					//接触事件
					for (Actor actor0 = layer0.Head; actor0 != null; actor0 = actor0.Next)
					{
						for (Actor actor1 = layer1.Head; actor1 != null; actor1 = actor1.Next)
						{
							if (actor0 == actor1) continue;
							// Cheap box rejection before the exact shape test; the manifold is not
							// kept.
							if (actor0.AABB.Overlap(actor1.AABB))
							{
								Transform2D actor0Trans = actor0.Transform;
								CollisionManifold manifold;
								if (!actor0.Shape.Overlap(actor0Trans, actor1.Shape, actor1.Transform, out manifold))
									continue;
								m_contactManager.AddContactPair(actor0, actor1);
							}
						}
					}
				}
			}
			// Reports every pair the contact manager holds, with its current state, not only the
			// pairs added above.
			for (ContactPair pair = m_contactManager.Pairs.Head; pair != null; pair = pair.Next)
				if (OnContactPairChanged != null) OnContactPairChanged(pair.Actor0, pair.Actor1, pair.State);
		}
		/// <summary>
		/// 增加碰撞体
		/// </summary>
		/// <param name="actor"></param>
		public void AddActor(Actor actor)
		{
			ActorLayer layer = m_layers[actor.LayerId];
			// Layers are created on first use.
			if (layer == null)
			{
				layer = new ActorLayer(actor.LayerId);
				m_layers[actor.LayerId] = layer;
			}
			layer.Add(actor);
		}
		/// <summary>
		/// 移除碰撞体
		/// </summary>
		/// <param name="actor"></param>
		public void RemoveActor(Actor actor)
		{
			// Looks up the layer by the actor's LayerId at call time, so the id must match the one
			// it was added under.
			ActorLayer layer = m_layers[actor.LayerId];
			if (layer != null) layer.Remove(actor);
		}

		#region ReusedObjects

		private List<Actor> AllocateActors()
		{
			if (m_actorsPool.Count > 0) return m_actorsPool.Dequeue();
			return new List<Actor>(1);
		}

		private void ReleaseActors(List<Actor> actors)
		{
			actors.Clear();
			m_actorsPool.Enqueue(actors);
		}

		/// <summary>
		/// A predicate that returns true counts toward maxCount, and reaching the count stops the
		/// walk of the current layer; a maxCount of 0 keeps no count.
		/// </summary>
		private void ForeachActors(int layerMask, Predicate<Actor> predicate, int maxCount = 0)
		{
			int cnt = 0;
			for (int i = 0; i < m_layers.Length; i++)
			{
				ActorLayer layer = m_layers[i];
				if (layer == null) continue;
				// << binds tighter than &, so this tests bit LayerId of layerMask: mask 0b101
				// selects layers 0 and 2.
				if ((1 << layer.LayerId & layerMask) == 0) continue;

				for (Actor actor = layer.Head; actor != null; actor = actor.Next)
				{
					if (predicate(actor))
						if (maxCount > 0 && ++cnt >= maxCount) break;
				}
			}
		}

		private List<OverlapHit> AllocateOverlapHits()
		{
			if (m_overlapHitPool.Count > 0) return m_overlapHitPool.Dequeue();
			return new List<OverlapHit>(1);
		}

		private void ReleaseOverlapHits(List<OverlapHit> hits)
		{
			hits.Clear();
			m_overlapHitPool.Enqueue(hits);
		}

		#endregion

		#region Overlap

		/// <summary>
        /// 圆的碰撞检测
        /// </summary>
        public bool OverlapCircle(float radius, Vector2D position, int layerMask)
		{
			bool overlap = false;
			// A maxCount of 1 stops the scan at the first overlap.
			OverlapCircleAll(radius, position, layerMask, 1, (actor, manifold) => { overlap = true; });
			return overlap;
		}
		/// <summary>
        /// 圆的碰撞检测
        /// </summary>
        /// <param name="actor">第一个发生碰撞的actor</param>
        public bool OverlapCircle(out Actor actor, float radius, Vector2D position, int layerMask)
		{
			Actor findActor = null;
			OverlapCircleAll(radius, position, layerMask, 1, (a, manifold) => { findActor = a; });
			actor = findActor;
			return actor != null;
		}
		/// <summary>
        /// 圆的碰撞检测，Warning：不是线程安全的
        /// </summary>
		/// <param name="actors">所有重叠的actor</param>
        public bool OverlapCircleAll(out Actor[] actors, float radius, Vector2D position, int layerMask)
		{
			List<Actor> list = AllocateActors();
			OverlapCircleAll(radius, position, layerMask, 0, (actor, manifold) => list.Add(actor));
			// Copied out before the list returns to the pool, so later queries do not change the
			// caller's array.
			actors = list.ToArray();
			ReleaseActors(list);
			return actors.Length != 0;
		}
		/// <summary>
        /// 圆的碰撞检测，Warning：不是线程安全的
        /// </summary>
		/// <param name="hits">所有重叠的结果</param>
        public bool OverlapCircleAll(out OverlapHit[] hits, float radius, Vector2D position, int layerMask)
		{
			List<OverlapHit> list = AllocateOverlapHits();
			OverlapCircleAll(radius, position, layerMask, 0, (actor, manifold) => list.Add(new OverlapHit(actor, manifold)));
			hits = list.ToArray();
			ReleaseOverlapHits(list);
			return hits.Length != 0;
		}

		private void OverlapCircleAll(float radius, Vector2D position, int layerMask, int maxCount, Action<Actor, CollisionManifold> onOverlap)
		{
			// The query circle is centered on its own origin and placed at position with no
			// rotation; its AABB drives the cheap rejection.
			CircleShape shape = new CircleShape(Vector2D.Zero, radius);
			Transform2D shapeTransform = new Transform2D(position, new Rotation2D(0));
			AABB shapeAABB = shape.ComputeAABB(shapeTransform);

			int cnt = 0;
			for (int i = 0; i < m_layers.Length; i++)
			{
				ActorLayer layer = m_layers[i];
				if (layer == null || (1 << layer.LayerId & layerMask) == 0) continue;
				for (Actor actor = layer.Head; actor != null; actor = actor.Next)
				{
					CollisionManifold manifold;
					if (shapeAABB.Overlap(actor.AABB) && shape.Overlap(shapeTransform, actor.Shape, actor.Transform, out manifold))
					{
						onOverlap(actor, manifold);
						// return leaves every layer at once, so the limit holds across layers.
						if (maxCount > 0 && ++cnt >= maxCount) return;
					}
				}
			}
		}

		#endregion

		#region Raycast

		private List<RaycastHit> AllocateRaycastHits()
		{
			if (m_raycastHitPool.Count > 0) return m_raycastHitPool.Dequeue();
			return new List<RaycastHit>(1);
		}

		private void ReleaseRaycastHits(List<RaycastHit> hits)
		{
			hits.Clear();
			m_raycastHitPool.Enqueue(hits);
		}

		/// <summary>
		/// 射线检测， 只要在检测点上就返回,不是Actor
		/// </summary>
		public bool Raycast(Vector2D origin, Vector2D direction, int layerMask)
		{
			bool hit = false;
			RaycastAll(origin, direction, layerMask, 1, a => { hit = true; });
			return hit;
		}

		/// <summary>
		/// 射线检测，返回最近的命中点
		/// </summary>
		public bool Raycast(out RaycastHit result, Vector2D origin, Vector2D direction, int layerMask)
		{
			RaycastHit result1 = new RaycastHit();
			RaycastAll(origin, direction, layerMask, 0, r =>
			{
				// Keeps the smallest fraction; the default hit has a null Actor, so the first hit
				// is always taken.
				if (result1.Actor == null || r.Fraction < result1.Fraction) result1 = r;
			});
			result = result1;
			return result.Actor != null;
		}

		/// <summary>
		/// 射线检测， 碰撞了的所有物体
		/// </summary>
		public bool RaycastAll(out RaycastHit[] results, Vector2D origin, Vector2D direction, int layerMask)
		{
			List<RaycastHit> hits = AllocateRaycastHits();
			RaycastAll(origin, direction, layerMask, 0, r => hits.Add(r));
			// Nearest first.
			hits.Sort((a, b) => a.Fraction.CompareTo(b.Fraction));
			results = hits.ToArray();
			ReleaseRaycastHits(hits);
			return results.Length != 0;
		}

		private void RaycastAll(Vector2D origin, Vector2D direction, int layerMask, int maxCount, Action<RaycastHit> onHit)
		{
			RaycastInput input = new RaycastInput()
            {
                Origin = origin,
                Direction = direction,
            };
            // The box spans origin to origin + direction, so the direction's length sets how far
            // the ray reaches, and each Fraction is measured against it.
            AABB aabb = new AABB(Vector2D.Min(origin, origin + direction), Vector2D.Max(origin, origin + direction));
			int cnt = 0;
			for (int i = 0; i < m_layers.Length; i++)
			{
				ActorLayer layer = m_layers[i];
				if (layer == null || (1 << layer.LayerId & layerMask) == 0) continue;
				for (Actor actor = layer.Head; actor != null; actor = actor.Next)
				{
					RaycastOutput output;
					if (aabb.Overlap(actor.AABB) 
					    && actor.Shape.Raycast(actor.Transform, input, out output))
					{
						onHit(new RaycastHit(input, output, actor));
						if (maxCount > 0 && ++cnt >= maxCount) return;
					}
				}
			}
		}

		#endregion

		#region CircleCast

		/// <summary>
		/// 沿圆cast
		/// </summary>
		public bool CircleCast(out RaycastHit hit, float radius, Vector2D origin, Vector2D direction, int layerMask)
		{
			hit = InternalCircleCast(radius, origin, direction, layerMask);
			return hit.Actor != null;
		}

		private RaycastHit InternalCircleCast(float radius, Vector2D origin, Vector2D direction, int layerMask)
		{
			Vector2D v = new Vector2D(radius, radius);
			// Box of the swept circle: the segment's box grown by radius on every side.
			AABB aabb = new AABB(Vector2D.Min(origin - v, origin + direction - v),
				Vector2D.Max(origin + v, origin + direction + v));

			List<Actor> actors = null;
			for (int i = 0; i < m_layers.Length; i++)
			{
				ActorLayer layer = m_layers[i];
				if (layer == null || (1 << layer.LayerId & layerMask) == 0) continue;

				for (Actor actor = layer.Head; actor != null; actor = actor.Next)
				{
					if (aabb.Overlap(actor.AABB))
					{
						// Allocated only once a candidate is found, so the early return below
						// never leaves a pooled list unreleased.
						if (actors == null) actors = AllocateActors();
						actors.Add(actor);
					}
				}
			}
			if (actors == null || actors.Count == 0) return new RaycastHit();
			RaycastInput segment = new RaycastInput()
            {
                Origin = origin,
                Direction = direction,
            };
            // Stays 1 when the center ray hits no candidate; otherwise it becomes the fraction of
            // the nearest center-ray hit.
            float minFraction = 1.0f;
			for (int i = 0; i < actors.Count; i++)
			{
				Actor actor = actors[i];
				RaycastOutput output;
			    if (actor.Shape.Raycast(actor.Transform, segment, out output))
			    {
			        if (output.Fraction < minFraction)
			            minFraction = output.Fraction;
			    }
			}

			CircleShape shape = new CircleShape(Vector2D.Zero, radius);
			const int InterCount = MaxIterCount;
			Transform2D transform = new Transform2D(Vector2D.Zero, new Rotation2D(0));
			float fraction = minFraction;
			Vector2D normal = Vector2D.Zero;
			Actor actor0 = null;
			// Steps back from minFraction toward 0 in tenths. Once an overlap has been seen, the loop
			// stops at the next position with no overlap, so the result is the first free position
			// found after it. If every position overlaps, the fraction ends at 0. A circle that
			// overlaps at the start but is clear at the end is moving out, which is no hit.
			bool clearAtEnd = false;
			// With minFraction 0.5, the samples run 0.5, 0.45, 0.4 and so on. Overlap at 0.5 and
			// 0.45 with none at 0.4 ends the loop with fraction 0.4 and the last overlapping actor
			// as the hit.
			for (int i = 0; i <= 10; i++)
			{
				// minFraction is multiplied first, so the division is done in float rather than
				// integer arithmetic.
				fraction = minFraction*(InterCount - i)/InterCount;
				transform.P = origin + direction*fraction;
				bool overlap = false;

				for (int k = 0; k < actors.Count; k++)
				{
					Actor actor = actors[k];
					CollisionManifold manifold;
					if (shape.Overlap(transform, actor.Shape, actor.Transform, out manifold))
					{
						// The first overlapping candidate in list order sets this sample's actor
						// and normal.
						actor0 = actor;
						normal = manifold.LocalNormal;
						overlap = true;
						break;
					}
				}
				if (!overlap && actor0 != null)
				{
					break;
				}
				if (!overlap)
				{
					clearAtEnd = true;
				}
				else if (i == 10 && clearAtEnd)
				{
					actor0 = null;
				}
			}
			// Returns the candidate list to the pool; the list is not used after this.
			ReleaseActors(actors);
			RaycastOutput o = new RaycastOutput()
            {
                Fraction = fraction,
                Normal = normal,
            };
            // A null actor0 makes CircleCast report no hit; otherwise the hit point is origin +
            // direction × fraction.
            return new RaycastHit(segment, o, actor0);
		}

		#endregion

		#region 物理系统属性

		/// <summary>
		/// 碰撞组管理
		/// </summary>
		public CollisionLayerMask LayerMask {
		    // The same instance that Step reads, so mask changes apply from the next Step.
		    get {
		        return m_layerMask;
		    }
		}
		internal ContactManager ContactManager
		{
		    get
		    {
		        return m_contactManager;
		    }
		}

		#endregion
	}
}
