/*
 * Builds a map object from its scene template entry. It adds a Transform, a collider chosen by the
 * template's collider type, a field of view when one is configured, and exactly one role component
 * chosen by the template's concrete type. It then exposes each of these as properties that
 * SceneElementComponent forwards to. Every role-specific property stays null except the one that
 * matches the template, and Motion is set only for skateboards.
 */
using System;
using Brivabex.Physics;

namespace Brivabex.Protocol.Battle
{
    using Physics;

    public sealed class SceneElement : BattleEntity
    {
        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Settings must be SceneElementSettings, since the element id in them is the key used
            // to find this element's template in the scene.
            var settings = (SceneElementSettings)Settings;
            Template = Scene.Template.Elements.FindElement(settings.ElementId);

            // Only vehicles get a non-static transform, because they are the only elements here
            // that move.
            Transform = AddComponent<Transform>(new TransformSettings
                {
                    Position = new Vector2D(Template.PositionX, Template.PositionY),
                    RotationAngle = Template.RotationAngle,
                    IsStatic = !(Template is VehicleTemplate)
                });
            // The collider is made from the template's collider description. Null leaves the
            // element without Collider, CircleCollider or BoxCollider, and any other collider kind
            // throws.
            switch (Template.CreateCollider())
            {
                case CircleColliderTemplate circleColliderTemplate:
                    CircleCollider = AddComponent<CircleCollider>(new CircleColliderSettings
                    {
                        Center = new Vector2D(circleColliderTemplate.OffsetX, circleColliderTemplate.OffsetY),
                        Radius = circleColliderTemplate.Radius,
                        LayerId = (int)circleColliderTemplate.LayerId
                    });
                    // Collider always points at whichever concrete collider was made, so code that
                    // does not care about the shape can use it.
                    Collider = CircleCollider;
                    break;
                case BoxColliderTemplate boxColliderTemplate:
                    BoxCollider = AddComponent<BoxCollider>(new BoxColliderSettings
                    {
                        Center = new Vector2D(boxColliderTemplate.OffsetX, boxColliderTemplate.OffsetY),
                        Size = new Vector2D(boxColliderTemplate.SizeX, boxColliderTemplate.SizeY),
                        LayerId = (int)boxColliderTemplate.LayerId
                    });
                    Collider = BoxCollider;
                    break;
                case null:
                    break;
                default:
                    throw new NotSupportedException();
            }

            // ViewRadius is nullable; a null or non-positive value leaves FieldOfView null.
            if (Template.ViewRadius > 0)
                FieldOfView = AddComponent<FieldOfView>(new FieldOfViewSettings
                {
                    Radius = Template.ViewRadius.Value
                });

            // Runs after Transform and the collider exist, because role components read them
            // through SceneElementComponent; Vehicle, for example, subscribes to Collider when it
            // starts.
            switch (Template)
            {
                case BlockableElementTemplate template:
                    // Role holds the same component as the matching typed property, so callers can
                    // treat it generically or by its type.
                    Role = BlockableElement = AddComponent<BlockableElement>();
                    break;
                case CatSpawnerTemplate template:
                    Role = CatSpawner = AddComponent<CatSpawner>();
                    break;
                case CheeseSpawnableAreaTemplate template:
                    Role = CheeseSpawnableArea = AddComponent<CheeseSpawnableArea>();
                    break;
                case CheeseSpawnerTemplate template:
                    Role = CheeseSpawner = AddComponent<Battle.CheeseSpawner>();
                    break;
                case CheeseStorageSpotTemplate template:
                    Role = CheeseStorageSpot = AddComponent<Battle.CheeseStorageSpot>();
                    break;
                case DoorTemplate template:
                    Role = Door = AddComponent<Battle.Door>();
                    break;
                case HidableElementTemplate template:
                    Role = HidableElement = AddComponent<Battle.HidableElement>();
                    break;
                case MouseSpawnerTemplate template:
                    Role = MouseSpawner = AddComponent<Battle.MouseSpawner>();
                    break;
                case NonBlockableElementTemplate template:
                    Role = NonBlockableElement = AddComponent<Battle.NonBlockableElement>();
                    break;
                case OneWayPassageTemplate template:
                    Role = OneWayPassage = AddComponent<Battle.OneWayPassage>();
                    break;
                case SkateboardTemplate template:
                    // Skateboards are the only role here that also gets a VehicleMotionController,
                    // which drives the movement.
                    Role = Skateboard = AddComponent<Battle.Skateboard>();
                    Motion = AddComponent<VehicleMotionController>();
                    break;
                case SPPotionSpawnableAreaTemplate template:
                    Role = SPPotionSpawnableArea = AddComponent<Battle.SPPotionSpawnableArea>();
                    break;
                case TimerDoorTemplate template:
                    Role = TimerDoor = AddComponent<Battle.TimerDoor>();
                    break;
                case SPPotionSpawnerTemplate template:
                    Role = SPPotionSpawner = AddComponent<Battle.SPPotionSpawner>();
                    break;
                default:
                    // A template type without a case here throws, so every new element template
                    // needs a branch.
                    throw new NotSupportedException();
            }
        }

        public SceneElementTemplate Template { get; private set; }
        public SceneElementComponent Role { get; private set; }
        public BlockableElement BlockableElement { get; private set; }
        public CatSpawner CatSpawner { get; private set; }
        public CheeseSpawnableArea CheeseSpawnableArea { get; private set; }
        public CheeseSpawner CheeseSpawner { get; private set; }
        public CheeseStorageSpot CheeseStorageSpot { get; private set; }
        public Door Door { get; private set; }
        public HidableElement HidableElement { get; private set; }
        public MouseSpawner MouseSpawner { get; private set; }
        public NonBlockableElement NonBlockableElement { get; private set; }
        public OneWayPassage OneWayPassage { get; private set; }
        public SPPotionSpawnableArea SPPotionSpawnableArea { get; private set; }
        public TimerDoor TimerDoor { get; private set; }
        public SPPotionSpawner SPPotionSpawner { get; private set; }
        public Skateboard Skateboard { get; private set; }
        public VehicleMotionController Motion { get; private set; }
        public Transform Transform { get; private set; }
        public FieldOfView FieldOfView { get; private set; }
        public Collider Collider { get; private set; }
        public CircleCollider CircleCollider { get; private set; }
        public BoxCollider BoxCollider { get; private set; }
    }
}
