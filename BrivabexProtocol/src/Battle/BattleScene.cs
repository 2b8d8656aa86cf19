/*
 * Runs a battle scene on top of PhysicsScene. On initialize it loads the scene template named in
 * the settings, wraps the template's nav mesh, and registers each box and circle collider of the
 * template as a static physics collider. After start it listens for entity creation and removal
 * and files each GameManager, scene element, character, player and item into a typed list chosen
 * by its role; the public properties expose these lists. Entities enter and leave through applied
 * EntityCreatedEvent and EntityRemovedEvent, which OnEventApplied turns into CreateEntity and
 * RemoveEntity calls. Query helpers use the physics overlap test to find live characters in a
 * circle.
 */
namespace Brivabex.Protocol.Battle
{
    using Brivabex.Physics;
    using Brivabex.Protocol.Battle.AI;
    using Brivabex.Protocol.Battle.Physics;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public sealed class BattleScene : PhysicsScene
    {
        /// <summary>
        /// Built from the template in OnInitialize and read through StaticColliders; nothing in
        /// this class removes them.
        /// </summary>
        private List<ICollider> m_staticColliders = new List<ICollider>();
        /// <summary>
        /// Each list is filled by Scene_OnEntityCreated and shrunk by Scene_OnEntityRemoved. The
        /// IList properties hand out these same list objects, so a caller that adds or removes
        /// through them changes the scene's bookkeeping directly.
        /// </summary>
        private List<Player> m_players = new List<Player>();
        private List<CatSpawner> m_catSpawners = new List<CatSpawner>();
        private List<MouseSpawner> m_mouseSpawers = new List<MouseSpawner>();
        private List<Cat> m_cats = new List<Cat>();
        private List<Mouse> m_mice = new List<Mouse>();
        private List<CheeseSpawnableArea> m_cheeseSpawnableAreas = new List<CheeseSpawnableArea>();
        private List<SPPotionSpawnableArea> m_spPotionSpawnableAreas = new List<SPPotionSpawnableArea>();
        private List<Cheese> m_cheeses = new List<Cheese>();
        private List<CheeseStorageSpot> m_cheeseStorageSpots = new List<CheeseStorageSpot>();
        private List<SPPotion> m_spPotions = new List<SPPotion>();
        private List<CheeseSpawner> m_cheeseSpawners = new List<CheeseSpawner>();
        private List<TimeBomb> m_timeBombs = new List<TimeBomb>();
        private List<Tire> m_tires = new List<Tire>();
        private List<Catcher> m_catchers = new List<Catcher>();
        private List<Skateboard> m_skateboards = new List<Skateboard>();

        public SceneTemplate Template { get; private set; }

        public INavMesh NavMesh { get; private set; }

        public GameManager GameManager { get; private set; }

        /// <summary>
        /// Exposed as IEnumerable rather than IList, unlike the role lists below.
        /// </summary>
        public IEnumerable<ICollider> StaticColliders { get => m_staticColliders; }

        public IList<Player> Players { get => m_players; }

        public IList<CatSpawner> CatSpawners { get => m_catSpawners; }
        public IList<MouseSpawner> MouseSpawners { get => m_mouseSpawers; }

        public IList<Cat> Cats { get => m_cats; }
        public IList<Mouse> Mice { get => m_mice; }

        public IList<CheeseSpawnableArea> CheeseSpawnableAreas { get => m_cheeseSpawnableAreas; }
        public IList<SPPotionSpawnableArea> SPPotionSpawnableAreas { get => m_spPotionSpawnableAreas; }

        public IList<Cheese> Cheeses { get => m_cheeses; }
        public IList<CheeseStorageSpot> CheeseStorageSpots { get => m_cheeseStorageSpots; }
        public IList<SPPotion> SPPotions { get => m_spPotions; }
        public IList<CheeseSpawner> CheeseSpawners { get => m_cheeseSpawners; }


        public IList<TimeBomb> TimeBombs { get => m_timeBombs; }
        public IList<Tire> Tires { get => m_tires; }
        public IList<Catcher> Catchers { get => m_catchers; }
        public IList<Skateboard> Skateboards { get => m_skateboards; }

        /// <summary>
        /// A plain cast, so it throws InvalidCastException if the scene was given settings of
        /// another type.
        /// </summary>
        internal BattleSceneSettings TheSettings => (BattleSceneSettings)Settings;


        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The simulator context must implement SceneTemplate.ILoader here and IPhysics below,
            // or the casts throw.
            Template = ((SceneTemplate.ILoader)Simulator.Context).Load(TheSettings.SceneName, false, false);
            NavMesh = new NavMeshWrapper(Template.NavMesh);

            var physics = (IPhysics)Simulator.Context;
            foreach (var collider in Template.Colliders.Colliders)
            {
                switch (collider)
                {
                    case BoxColliderTemplate template:
                        {
                            // Position and rotation arguments are always Vector2D.Zero and 0, so
                            // only the template's size, offset and layer differ between static
                            // colliders.
                            var icollider = physics.CreateBoxCollider(template.Size, template.Offset, (int)template.LayerId, Brivabex.Physics.Vector2D.Zero, 0);
                            // Context keeps the template, which lets code reading overlap results
                            // tell a static collider apart from an entity collider whose Context
                            // is a CircleCollider.
                            icollider.Context = template;
                            // Added both to the physics world, so overlap queries see it, and to
                            // m_staticColliders.
                            Physics.AddCollider(icollider);
                            m_staticColliders.Add(icollider);
                        }
                        break;

                    case CircleColliderTemplate template:
                        {
                            var icollider = physics.CreateCircleCollider(template.Radius, template.Offset, (int)template.LayerId, Brivabex.Physics.Vector2D.Zero, 0);
                            icollider.Context = template;
                            Physics.AddCollider(icollider);
                            m_staticColliders.Add(icollider);
                        }
                        break;

                    // Any other collider template type aborts initialization, so a new collider
                    // shape needs its own case here.
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        protected override void OnStart()
        {
            base.OnStart();

            // Handlers are attached only at start, so only entities created after this point reach
            // the role lists.
            OnEntityCreated += Scene_OnEntityCreated;
            OnEntityRemoved += Scene_OnEntityRemoved;
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            // Checked on every server update while GameManager is null. The event carries the
            // player list from the settings, and once Scene_OnEntityCreated receives the
            // GameManager entity, the check stops firing.
            if (IsServer && GameManager == null)
            {
                var settingsToBeCreated = new GameManagerSettings
                {
                    Players = TheSettings.Players,
                };
                ApplyEvent(CreateEntityCreatedEvent(settingsToBeCreated));
            }
        }

        protected override void OnDestroy()
        {
            // Detached before base.OnDestroy, so any entity events raised during base teardown no
            // longer reach these handlers.
            OnEntityCreated -= Scene_OnEntityCreated;
            OnEntityRemoved -= Scene_OnEntityRemoved;

            base.OnDestroy();
        }

        /// <summary>
        /// Sorts by the entity's type first and then by its Role type, with the first matching case
        /// winning. An entity or role that matches no case is not tracked, and List.Add does not
        /// check for duplicates.
        /// </summary>
        private void Scene_OnEntityCreated(Entity entity)
        {
            switch (entity)
            {
                // A later GameManager replaces any earlier one.
                case GameManager gameManager:
                    GameManager = gameManager;
                    break;

                case SceneElement element:
                    switch (element.Role)
                    {
                        case CatSpawner catSpawner:
                            m_catSpawners.Add(catSpawner);
                            break;

                        case MouseSpawner mouseSpawer:
                            m_mouseSpawers.Add(mouseSpawer);
                            break;

                        case CheeseSpawnableArea template:
                            m_cheeseSpawnableAreas.Add(template);
                            break;

                        case SPPotionSpawnableArea template:
                            m_spPotionSpawnableAreas.Add(template);
                            break;

                        case CheeseStorageSpot cheeseStore:
                            m_cheeseStorageSpots.Add(cheeseStore);
                            break;

                        case CheeseSpawner cheeseSpawner:
                            m_cheeseSpawners.Add(cheeseSpawner);
                            break;

                        case Skateboard skateboard:
                            m_skateboards.Add(skateboard);
                            break;
                    }
                    break;

                case Character character:
                    switch (character.Role)
                    {
                        case Cat cat:
                            m_cats.Add(cat);
                            break;

                        case Mouse mouse:
                            m_mice.Add(mouse);
                            break;
                    }
                    break;

                case Player player:
                    m_players.Add(player);
                    break;

                case Item item:
                    switch (item.Role)
                    {
                        case Cheese cheese:
                            m_cheeses.Add(cheese);
                            break;

                        case SPPotion sPPotion:
                            m_spPotions.Add(sPPotion);
                            break;

                        case TimeBomb timeBomb:
                            m_timeBombs.Add(timeBomb);
                            break;

                        case Tire tire:
                            m_tires.Add(tire);
                            break;

                        case Catcher catcher:
                            m_catchers.Add(catcher);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Mirrors Scene_OnEntityCreated. List.Remove drops only the first matching element and
        /// does nothing for a role that was never added.
        /// </summary>
        private void Scene_OnEntityRemoved(Entity entity)
        {
            switch (entity)
            {
                case SceneElement element:
                    switch (element.Role)
                    {
                        case CatSpawner catSpawner:
                            m_catSpawners.Remove(catSpawner);
                            break;

                        case MouseSpawner mouseSpawer:
                            m_mouseSpawers.Remove(mouseSpawer);
                            break;

                        case CheeseSpawnableArea template:
                            m_cheeseSpawnableAreas.Remove(template);
                            break;

                        case SPPotionSpawnableArea template:
                            m_spPotionSpawnableAreas.Remove(template);
                            break;

                        case CheeseStorageSpot cheeseStore:
                            m_cheeseStorageSpots.Remove(cheeseStore);
                            break;

                        case CheeseSpawner cheeseSpawner:
                            m_cheeseSpawners.Remove(cheeseSpawner);
                            break;

                        case Skateboard skateboard:
                            m_skateboards.Remove(skateboard);
                            break;
                    }
                    break;

                case Character character:
                    switch (character.Role)
                    {
                        case Cat cat:
                            m_cats.Remove(cat);
                            break;

                        case Mouse mouse:
                            m_mice.Remove(mouse);
                            break;
                    }
                    break;

                case Player player:
                    m_players.Remove(player);
                    break;

                case Item item:
                    switch (item.Role)
                    {
                        case Cheese cheese:
                            m_cheeses.Remove(cheese);
                            break;

                        case SPPotion sPPotion:
                            m_spPotions.Remove(sPPotion);
                            break;

                        case TimeBomb timeBomb:
                            m_timeBombs.Remove(timeBomb);
                            break;

                        case Tire tire:
                            m_tires.Remove(tire);
                            break;

                        case Catcher catcher:
                            m_catchers.Remove(catcher);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// The base handling runs first. Created and removed events are then turned into entity
        /// calls, rebuilding the InstanceId from the raw EntityId; other event types are left to
        /// the base.
        /// </summary>
        protected override void OnEventApplied(Event.IArgs args)
        {
            base.OnEventApplied(args);

            switch (args)
            {
                case EntityCreatedEvent e:
                    CreateEntity(new InstanceId(e.EntityId), e.EntitySettings);
                    break;

                case EntityRemovedEvent e:
                    RemoveEntity((InstanceId)e.EntityId);
                    break;
            }
        }

        /// <summary>
        /// Maps the runtime type of the settings to an entity class. Case order matters only if one
        /// settings type derives from another, since the first match wins.
        /// </summary>
        public override Entity CreateEntity(InstanceId id, SimulatorObject.ISettings settings)
        {
            switch (settings)
            {
                case GameManagerSettings s:
                    return CreateEntity<GameManager>(id, s);

                case SceneElementSettings s:
                    return CreateEntity<SceneElement>(id, s);

                case CharacterSettings s:
                    return CreateEntity<Character>(id, s);

                case PlayerSettings s:
                    return CreateEntity<Player>(id, s);

                case ItemSettings s:
                    return CreateEntity<Item>(id, s);
            }

            // Unmatched settings fail with NotSupportedException carrying settings.ToString().
            throw new NotSupportedException(settings.ToString());
        }

        /// <summary>
        /// The id comes from Simulator.CreateEntityId when the event is built, not when it is
        /// applied, and travels in the event as a raw value.
        /// </summary>
        public EntityCreatedEvent CreateEntityCreatedEvent(SimulatorObject.ISettings settings)
        {
            return new EntityCreatedEvent
            {
                EntityId = Simulator.CreateEntityId().Value,
                EntitySettings = settings,
            };
        }

        /// <summary>
        /// Only the raw id is needed for removal; no settings travel with it.
        /// </summary>
        public EntityRemovedEvent CreateEntityRemovedEvent(InstanceId instanceId)
        {
            return new EntityRemovedEvent
            {
                EntityId = instanceId.Value,
            };
        }

        /// <summary>
        /// A null id returns null without a lookup.
        /// </summary>
        public Character FindTarget(uint? entityId)
        {
            if (entityId.HasValue)
            {
                return FindEntity<Character>(new InstanceId(entityId.Value));
            }
            return null;
        }

        /// <summary>
        /// A lazy iterator, so the overlap query runs only when the result is enumerated, and again
        /// on each enumeration. Mouse is passed to GetMask for a querier whose Cat is set, and Cat
        /// otherwise. Only colliders whose Context is a CircleCollider owned by a living Character
        /// are kept, and the querier itself is dropped unless targetType has Self.
        /// </summary>
        public IEnumerable<Character> QueryCharactersInCircle(Character querier, TargetType targetType, Brivabex.Physics.Vector2D position, float radius)
        {
            var layerMask = TargetTypeUtils.GetMask(targetType, querier.Cat != null ? CollisionLayer.Mouse : CollisionLayer.Cat);

            // A false return yields an empty sequence.
            if (Physics.OverlapCircleAll(out ICollider[] result, position, radius, layerMask))
            {
                foreach (var collider in result)
                {
                    if (collider.Context is CircleCollider circleCollider
                        && circleCollider.Entity is Character character
                        && (targetType.HasFlag(TargetType.Self) || character.Id != querier.Id)
                        && character.Life.IsAlive
                    )
                    {
                        yield return character;
                    }
                }
            }
        }

        /// <summary>
        /// Ranks by squared distance from the querier's position, not from the circle centre.
        /// Squaring keeps the order without a square root: distances 3 and 4 become 9 and 16.
        /// OrderBy is stable, so ties keep overlap order, and no hits gives null.
        /// </summary>
        public Character QueryClosestCharacterInCircle(Character querier, TargetType targetType, Brivabex.Physics.Vector2D position, float radius)
        {
            var q = QueryCharactersInCircle(querier, targetType, position, radius)
                .Select(c => new { c, d = Brivabex.Physics.Vector2D.DistanceSquared(c.Transform.Position, querier.Transform.Position) })
                .OrderBy(a => a.d)
                .Select(a => a.c);

            return q.FirstOrDefault();
        }
    }
}
