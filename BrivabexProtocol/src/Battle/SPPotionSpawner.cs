/*
 * Keeps the map's SP potion supply topped up on the server, using a queue of timed spawn requests.
 * At start the queue holds MaxSPPotion requests. Each SP potion item that leaves the scene adds a
 * request due AutoSpawnDuration after the last queued one. Each update either releases the whole
 * queue at a full-spawn boundary or releases the head request once its time has passed. Released
 * potions are placed by walking the scene's SPPotionSpawnableAreas in turn, which makes the
 * snapshot's SpawnCount the shared cursor into that list.
 */
using ProtoSharp;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Brivabex.Protocol.Battle.Physics;
using Brivabex.Protocol.Utils;
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class SPPotionSpawnerTemplate : SceneElementTemplate
    {
        public override void Validate()
        {
            base.Validate();
            ValidationExtensions.ValidateNotZero(MaxSPPotion, "最大SP药水数量");
            ValidationExtensions.ValidateNotZero(AutoSpawnDuration, "自动生产时间间隔（毫秒）");
            ValidationExtensions.ValidateNotZero(FullSpawnDuration, "自动生产到最大数量的时间间隔（毫秒）");
            ValidationExtensions.ValidateNotZero(CheckSpawnDuration, "检查是否需要生产时间间隔（毫秒）");
        }

        /// <summary>
        /// Size of the starting queue that OnStart fills, so up to this many potions come out right
        /// after the battle starts.
        /// </summary>
        [XmlAttribute, ProtoField(1)] public uint MaxSPPotion = 15;
        /// <summary>
        /// Spacing in milliseconds between queued requests; each new request is due this long after
        /// the one before it.
        /// </summary>
        [XmlAttribute, ProtoField(2)] public uint AutoSpawnDuration = 4000;
        /// <summary>
        /// Period of the full spawn. The Nth one fires once elapsed time passes N times this value,
        /// for example after 60000 and then after 120000.
        /// </summary>
        [XmlAttribute, ProtoField(3)] public uint FullSpawnDuration = 60000;
        [XmlAttribute, ProtoField(4)] public uint CheckSpawnDuration = 1000;
        /// <summary>
        /// Number of areas one potion may try, in turn, before it falls back to the centre of a
        /// random area.
        /// </summary>
        [XmlAttribute, ProtoField(5)] public uint GetSpawnPositionRetryCount = 10;
    }

    /// <summary>
    /// Replicated spawner state. SpawnRequests is ordered by due time, so only the head can be due
    /// first. SpawnCount advances the area cursor, and FullSpawnCount decides when the next full
    /// spawn comes due.
    /// </summary>
    [ProtoMessage]
    public class SPPotionSpawnerSnapshot : ComponentSnapshot.IArgs
    {
        [ProtoField(1)] public uint SpawnCount;
        [ProtoField(2)] public uint FullSpawnCount;
        [ProtoField(3, Rule = ProtoFieldRule.Optional)] public List<SpawnRequest> SpawnRequests = new List<SpawnRequest>();

        [ProtoMessage]
        public class SpawnRequest
        {
            /// <summary>
            /// Simulator time after which the request may spawn; 0 means it is due at once.
            /// </summary>
            [ProtoField(1)] public uint Time;
        }
    }

    [ProtoMessage]
    public class SPPotionSpawnRequestCreatedEvent: Event.IArgs
    {
        [ProtoField(1)] public SPPotionSpawnerSnapshot.SpawnRequest Request;
    }

    [ProtoMessage]
    public class SPPotionFullSpawnedEvent : Event.IArgs
    {
    }

    [ProtoMessage]
    public class SPPotionSpawnedEvent : Event.IArgs
    {
    }

    public sealed class SPPotionSpawner : SceneElementComponent
    {
        public delegate void SpawnedEventHandler(SPPotionSpawner sender);

        public event SpawnedEventHandler OnFullSpawned;
        public event SpawnedEventHandler OnAutoSpawned;

        /// <summary>
        /// Only the Item layer is queried when counting the potions already lying in an area.
        /// </summary>
        private static readonly int s_layer = CollisionLayerUtils.GetMask(new[] { CollisionLayer.Item });

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Construct state
            State = new SPPotionSpawnerSnapshot();

            IsUpdateEnabled = true;
        }

        protected override void OnStart()
        {
            base.OnStart();

            // The queue and the removal listener exist only on the server, which alone decides
            // spawns; clients just apply the events that result.
            if (IsServer)
            {
                // Force prepare
                TheState.SpawnRequests.AddRange(Enumerable.Repeat(new SPPotionSpawnerSnapshot.SpawnRequest(), (int)TheTemplate.MaxSPPotion));
                // Removed in OnDestroy with the same IsServer check, so the handler is never left
                // attached to the scene.
                Scene.OnEntityRemoved += OnEntityRemoved;
            }
        }

        protected override void OnDestroy()
        {
            if (IsServer)
                Scene.OnEntityRemoved -= OnEntityRemoved;
            base.OnDestroy();
        }

        void OnEntityRemoved(Entity entity)
        {
            // Only the removal of an item that carries an SP potion queues a refill; other
            // entities are ignored.
            if (entity is Item item && item.SPPotion != null)
            {
                // Chains from the last queued request instead of from the present. With an empty
                // queue at time 10000 and a spacing of 4000, the first request is due at 14000,
                // and a second removal right after is due at 18000.
                var requestTime = TheState.SpawnRequests.Count == 0 ? Simulator.Time : TheState.SpawnRequests[TheState.SpawnRequests.Count - 1].Time;
                var request = new SPPotionSpawnerSnapshot.SpawnRequest { Time = requestTime + ((SPPotionSpawnerTemplate)ElementTemplate).AutoSpawnDuration };
                // The queue is not changed here; the request is added when OnEventApplied handles
                // this event.
                ApplyEvent(new SPPotionSpawnRequestCreatedEvent { Request = request });
            }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (IsServer)
            {
                var template = (SPPotionSpawnerTemplate)ElementTemplate;
                // Uses elapsed game time and the count of full spawns done. With FullSpawnCount 1
                // and a period of 60000, this fires once elapsed time passes 120000.
                if (GameManager.ProcessController.ElapsedTime > (TheState.FullSpawnCount + 1) * template.FullSpawnDuration)
                {
                    // Every pending request is spawned at once. The full-spawn event still goes
                    // out when the queue is empty, so the boundary is counted and the next one
                    // moves forward.
                    if (TheState.SpawnRequests.Count > 0)
                        ApplySPPotionCreatedEvents(TheState.SpawnRequests.Count);
                    ApplyEvent(new SPPotionFullSpawnedEvent());
                }
                else if (TheState.SpawnRequests.Count > 0 && Simulator.Time > TheState.SpawnRequests[0].Time)
                {
                    // Only the head request is due, so just one potion comes out per update even
                    // if several are overdue.
                    ApplySPPotionCreatedEvents(1);
                    ApplyEvent(new SPPotionSpawnedEvent());
                }
            }
        }

        /// <summary>
        /// Creates count SP potion items. Each gets a random potion type and a position from the
        /// areas, tried in turn from the cursor; the scene's entity-created event is applied for
        /// each one.
        /// </summary>
        private void ApplySPPotionCreatedEvents(int count)
        {
            var areas = Scene.SPPotionSpawnableAreas;
            // Throws when the scene has no SP potion areas, since there is nowhere to fall back
            // to.
            if (areas.Count == 0)
                throw new System.InvalidOperationException($"No {nameof(SPPotionSpawnableArea)} exists");

            // Round-robin start point. With 3 areas and SpawnCount 7, the search begins at area 1.
            // The local index keeps advancing across the potions of a single batch.
            var areaIndex = (int)TheState.SpawnCount % areas.Count;
            for (int i = 0; i < count; ++i)
            {
                var potion = Random.Choice(DataConfig.Items.SPPotions);
                Vector2D? spawnPosition = null;
                // Each try moves on to the next area, so one potion tries up to
                // GetSpawnPositionRetryCount different areas, wrapping around the list.
                for (var j = 0; j < TheTemplate.GetSpawnPositionRetryCount; ++j)
                {
                    var area = areas[areaIndex];
                    areaIndex = (areaIndex + 1) % areas.Count;
                    // An area is skipped once it already holds MaxSPPotionSpawnCount SP potion
                    // items within its radius. Items of other kinds on the Item layer are not
                    // counted.
                    if (Scene.Physics.OverlapCircleAll(out ICollider[] unactivedSPPotions, area.Transform.Position, area.Template.Radius, s_layer))
                    {
                        // 判断区域内被占用的数量
                        var count2 = unactivedSPPotions.Count(c => c.Context is CircleCollider collider && ((Item)collider.Entity).Role is SPPotion);
                        if (count2 >= area.Template.MaxSPPotionSpawnCount)
                        {
                            continue;
                        }
                    }

                    // Null means the area found no free spot in its own tries, so the loop moves
                    // on to the next area.
                    spawnPosition = area.GetSpawnPosition(potion);
                    if (spawnPosition != null)
                        break;
                }

                if (spawnPosition == null)
                {
                    // The fallback ignores overlap and the area limits and places the potion at
                    // the centre of a random area.
                    spawnPosition = Random.Choice(areas).Transform.Position;
                    LogWarning("Cannot spawn '{0}' in {1} areas. Fallback to {2}", potion.Id, areas.Count, spawnPosition);
                }

                Scene.ApplyEvent(Scene.CreateEntityCreatedEvent(new ItemSettings
                    {
                        TemplateId = potion.Id,
                        Position = spawnPosition.Value,
                        RotationAngle = Random.RotationAngle()
                    }
                ));
            }
        }

        /// <summary>
        /// Applies replicated spawner events to the state; this is where the queue and the counters
        /// change.
        /// </summary>
        protected override void OnEventApplied(Event.IArgs args)
        {
            base.OnEventApplied(args);

            switch (args)
            {
                // Appends to the tail, so the queue stays ordered by time because each request is
                // chained from the previous tail.
                case SPPotionSpawnRequestCreatedEvent e:
                    TheState.SpawnRequests.Add(e.Request);
                    break;
                case SPPotionFullSpawnedEvent e:
                    // Full spawn counts every pending request as spawned and empties the queue; a
                    // boundary passed with none pending is counted but announces no spawn.
                    var spawned = TheState.SpawnRequests.Count;
                    TheState.SpawnCount += (uint)spawned;
                    TheState.SpawnRequests.Clear();
                    TheState.FullSpawnCount++;
                    if (spawned > 0)
                        OnFullSpawned?.Invoke(this);
                    break;
                case SPPotionSpawnedEvent e:
                    // Removes only the head, matching the single potion that OnUpdate created for
                    // it.
                    TheState.SpawnCount++;
                    TheState.SpawnRequests.RemoveAt(0);
                    OnAutoSpawned?.Invoke(this);
                    break;
            }
        }

        private SPPotionSpawnerSnapshot TheState => (SPPotionSpawnerSnapshot)State;
        private SPPotionSpawnerTemplate TheTemplate => (SPPotionSpawnerTemplate)ElementTemplate;
    }
}
