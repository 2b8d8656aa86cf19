/*
 * Keeps the scene on the server stocked with up to MaxCheeses cheeses, placing each new one
 * through CheeseSpawnableArea. Three paths create cheese. A full refill runs when there is no
 * cheese and no pending request. An auto timer starts when a cheese item is removed and is
 * rescheduled while the scene is below the cap. An optional manual timer is driven by live mice
 * standing in the trigger collider, and it runs faster with more workers. Handlers compute spawn
 * times and worker ids into events, and only OnEventApplied writes them to the snapshot; OnUpdate
 * fires requests whose SpawnTime has passed.
 */
using System;
using System.Linq;

using Brivabex.Physics;
using Brivabex.Protocol.Battle.Physics;

namespace Brivabex.Protocol.Battle
{
    public sealed class CheeseSpawner : SceneElementComponent
    {
        private CheeseSpawnerTemplate m_template;
        /// <summary>
        /// Same object as State, cached with its concrete type. It is changed only in
        /// OnEventApplied.
        /// </summary>
        private CheeseSpawnerSnapshot m_state;

        /// <summary>
        /// Created only when EnableManualSpawn is set, so it is null otherwise; every access to it
        /// sits behind that same check.
        /// </summary>
        public CircleCollider Trigger { get; private set; }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // State must be assigned before the cast below, which caches the same object.
            State = new CheeseSpawnerSnapshot();
            m_template = (CheeseSpawnerTemplate)ElementTemplate;
            m_state = (CheeseSpawnerSnapshot)State;
            if (m_template.EnableManualSpawn) {
                Trigger = Entity.AddComponent<CircleCollider>(
                    new CircleColliderSettings {
                        Center = Vector2D.Zero,
                        Radius = m_template.ManualSpawnRadius,
                        LayerId = (int)CollisionLayer.CheeseSpawner,
                    });
            }
            IsUpdateEnabled = true;
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Spawning decisions are made only on the server, and OnDestroy removes these
            // subscriptions under the same conditions.
            if (IsServer) {
                Scene.OnEntityRemoved += OnEntityRemoved;
                if (m_template.EnableManualSpawn) {
                    Trigger.OnCollisionEnter += OnCollisionEnter;
                    Trigger.OnCollisionStay += OnCollisionStay;
                    Trigger.OnCollisionExit += OnCollisionExit;
                }
            }
        }

        protected override void OnDestroy()
        {
            if (IsServer) {
                Scene.OnEntityRemoved -= OnEntityRemoved;
                if (m_template.EnableManualSpawn) {
                    Trigger.OnCollisionEnter -= OnCollisionEnter;
                    Trigger.OnCollisionStay -= OnCollisionStay;
                    Trigger.OnCollisionExit -= OnCollisionExit;
                }
            }
            base.OnDestroy();
        }

        private void OnEntityRemoved(Entity entity)
        {
            // A removed cheese item starts the auto timer only if none is pending, so a second
            // removal does not push the spawn time back.
            if (m_state.AutoSpawnRequest == null && entity is Item item && item.Cheese != null)
                ApplyAutoSpawnRequestCreatedEvent();
        }

        private void OnCollisionEnter(Collider collider)
        {
            if (IsServer && collider.Entity is Character character
                    && character.Role is Mouse mouse && CanManualSpawnCheese(mouse)) {
                ApplyManualSpawnWorkerAddedEvent(mouse);
            }
        }

        private void OnCollisionStay(Collider collider)
        {
            if (IsServer && collider.Entity is Character character
                    && character.Role is Mouse mouse) {
                // Stay re-checks eligibility on each contact. A worker that dies, or finds the
                // scene full, is dropped. A mouse that was ineligible on entry, or was cleared by
                // CheeseManualSpawnedEvent, is added again, which starts a new timer.
                if (m_state.ManualSpawnWorkers.Contains(character.Id.Value)) {
                    if (!CanManualSpawnCheese(mouse)) {
                        ApplyManualSpawnWorkerRemovedEvent(mouse);
                    }
                } else {
                    if (CanManualSpawnCheese(mouse)) {
                        ApplyManualSpawnWorkerAddedEvent(mouse);
                    }
                }
            }
        }

        private void OnCollisionExit(Collider collider)
        {
            if (IsServer && collider.Entity is Character character
                    && character.Role is Mouse mouse
                    && m_state.ManualSpawnWorkers.Contains(character.Id.Value)) {
                ApplyManualSpawnWorkerRemovedEvent(mouse);
            }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            if (IsServer) {
                // 如果没有生产请求，并且场上没有奶酪，则一次放满奶酪
                if (m_state.AutoSpawnRequest == null && m_state.ManualSpawnRequest == null
                        && Scene.Cheeses.Count == 0) {
                    for (int i = 0; i < m_template.MaxCheeses; ++i)
                        ApplyCheeseCreatedEvent();
                }

                // 手工生产
                if (m_state.ManualSpawnRequest != null
                        && Simulator.Time > m_state.ManualSpawnRequest.SpawnTime) {
                    // When the scene is full no cheese is made, but the event is still applied, so
                    // workers and the manual request are reset either way.
                    if (Scene.Cheeses.Count < m_template.MaxCheeses)
                        ApplyCheeseCreatedEvent();
                    ApplyEvent(new CheeseManualSpawnedEvent());
                }

                // 自动生产
                if (m_state.AutoSpawnRequest != null
                        && Simulator.Time > m_state.AutoSpawnRequest.SpawnTime) {
                    if (Scene.Cheeses.Count < m_template.MaxCheeses)
                        ApplyCheeseCreatedEvent();
                    ApplyEvent(new CheeseAutoSpawnedEvent());

                    // While the scene stays below MaxCheeses, another request is scheduled, so
                    // auto spawning repeats every AutoSpawnDuration.
                    if (Scene.Cheeses.Count < m_template.MaxCheeses)
                        ApplyAutoSpawnRequestCreatedEvent();
                }
            }
        }

        protected override void OnEventApplied(Event.IArgs args)
        {
            base.OnEventApplied(args);
            // Each case takes its values from the event rather than recomputing them.
            switch (args) {
                case CheeseAutoSpawnRequestCreatedEvent e:
                    m_state.AutoSpawnRequest = e.Request;
                    break;
                case CheeseAutoSpawnedEvent e:
                    m_state.AutoSpawnRequest = null;
                    break;
                case CheeseManualSpawnWorkerAddedEvent e:
                    m_state.ManualSpawnWorkers.Add(e.WorkerEntityId);
                    m_state.ManualSpawnRequest = e.Request;
                    break;
                case CheeseManualSpawnWorkerRemovedEvent e:
                    m_state.ManualSpawnWorkers.Remove(e.WorkerEntityId);
                    m_state.ManualSpawnRequest = e.Request;
                    break;
                case CheeseManualSpawnedEvent e:
                    m_state.ManualSpawnWorkers.Clear();
                    m_state.ManualSpawnRequest = null;
                    break;
            }
        }

        private void ApplyManualSpawnWorkerAddedEvent(Mouse mouse)
        {
            ApplyEvent(new CheeseManualSpawnWorkerAddedEvent {
                WorkerEntityId = mouse.Character.Id.Value,
                Request = UpdateManualSpawnRequest(m_state.ManualSpawnWorkers.Count + 1),
            });
        }

        private void ApplyManualSpawnWorkerRemovedEvent(Mouse mouse)
        {
            ApplyEvent(new CheeseManualSpawnWorkerRemovedEvent {
                WorkerEntityId = mouse.Character.Id.Value,
                Request = UpdateManualSpawnRequest(m_state.ManualSpawnWorkers.Count - 1)
            });
        }

        /// <summary>
        /// Returns the request for workerCount workers, with speed factor 1 + (workerCount - 1) *
        /// ManualSpawnAccelerationFactor. With no request, the full ManualSpawnDuration is divided
        /// by the factor. With a request still pending, the remaining time is scaled by oldFactor /
        /// factor, where oldFactor uses the current worker count. A request already due keeps its
        /// time. Example: duration 10000, acceleration 1, one worker at T gives T+10000. A second
        /// worker joins at T+4000: factor 2, oldFactor 1, so 6000 remaining becomes 3000 and the
        /// spawn moves to T+7000.
        /// </summary>
        private CheeseSpawnerSnapshot.SpawnRequest UpdateManualSpawnRequest(int workerCount)
        {
            if (workerCount == 0)
                return null;
            var request = new CheeseSpawnerSnapshot.SpawnRequest();
            var factor = 1 + (workerCount - 1) * m_template.ManualSpawnAccelerationFactor;
            if (m_state.ManualSpawnRequest == null) {
                request.SpawnTime = Simulator.Time
                        + (uint)Math.Ceiling(m_template.ManualSpawnDuration / factor);
            } else if (m_state.ManualSpawnRequest.SpawnTime > Simulator.Time) {
                var oldFactor = 1 + (m_state.ManualSpawnWorkers.Count - 1) * m_template.ManualSpawnAccelerationFactor;
                request.SpawnTime = Simulator.Time
                        + (uint)Math.Ceiling(
                            (double)(m_state.ManualSpawnRequest.SpawnTime - Simulator.Time) * oldFactor / factor);
            } else {
                request.SpawnTime = m_state.ManualSpawnRequest.SpawnTime;
            }
            return request;
        }

        private void ApplyCheeseCreatedEvent()
        {
            var areas = Scene.CheeseSpawnableAreas;
            // With no spawnable area there is nowhere to place a cheese, so this throws.
            if (areas.Count == 0)
                throw new InvalidOperationException($"No {nameof(CheeseSpawnableArea)} exists");

            var cheeses = Scene.Cheeses;
            // Areas are ordered by distance to the nearest existing cheese, farthest first, which
            // places new cheese away from existing ones. The random priority breaks ties. With no
            // cheese, every distance is 0, so the order is fully random.
            var areasSorted = (from a in areas
                let sa = new
                {
                    Area = a,
                    Distance = cheeses.Count == 0 ? 0f :
                        cheeses.Min(c => Vector2D.Distance(c.Transform.Position, a.Transform.Position)),
                    Priority = Random.Range(0, 100),
                }
                orderby sa.Distance descending, sa.Priority descending
                select sa.Area)
                .ToArray();
            var cheeseTemplate = Random.Choice(DataConfig.Items.Cheeses);

            // 找到奶酪随机位置
            Vector2D? p = null;
            foreach (var area in areasSorted) {
                p = area.GetSpawnPosition(cheeseTemplate);
                if (p != null)
                    break;
            }
            // When no area finds a free spot, a random area's center is used without any overlap
            // test.
            if (p == null) {
                p = Random.Choice(areasSorted).Transform.Position;
                LogWarning("Cannot spawn '{0}' in {1} areas. Fallback to {2}",
                    cheeseTemplate.Id, areasSorted.Length, p);
            }

            Scene.ApplyEvent(Scene.CreateEntityCreatedEvent(
                new ItemSettings {
                    TemplateId = cheeseTemplate.Id,
                    Position = p.Value,
                    RotationAngle = Random.RotationAngle(),
                }));
        }

        private void ApplyAutoSpawnRequestCreatedEvent()
        {
            var request = new CheeseSpawnerSnapshot.SpawnRequest {
                SpawnTime = Simulator.Time + m_template.AutoSpawnDuration
            };
            ApplyEvent(new CheeseAutoSpawnRequestCreatedEvent {
                Request = request,
            });
        }

        /// <summary>
        /// Called on entry and on every stay, so eligibility is re-evaluated while the mouse is
        /// inside the trigger.
        /// </summary>
        private bool CanManualSpawnCheese(Mouse mouse)
        {
            return m_template.EnableManualSpawn && Scene.Cheeses.Count < m_template.MaxCheeses
                && mouse.Life.IsAlive;
        }
    }
}
