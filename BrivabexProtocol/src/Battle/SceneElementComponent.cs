/*
 * Gives every role component short access to its owning SceneElement's template, transform,
 * colliders and sibling roles. Each property reads the element live, so a component sees null
 * wherever the element lacks that part, and the cast throws if the component is attached to an
 * entity that is not a SceneElement.
 */
using Brivabex.Protocol.Battle.Physics;

namespace Brivabex.Protocol.Battle
{
    public abstract class SceneElementComponent : BattleComponent
    {
        public SceneElement Element => (SceneElement)Entity;
        public SceneElementTemplate ElementTemplate => Element.Template;
        public Transform Transform => Element.Transform;
        public FieldOfView FieldOfView => Element.FieldOfView;
        public Collider Collider => Element.Collider;
        public CircleCollider CircleCollider => Element.CircleCollider;
        public BoxCollider BoxCollider => Element.BoxCollider;
        /// <summary>
        /// Role is the element's own role component, which for a role component is itself.
        /// </summary>
        public SceneElementComponent Role => Element.Role;
        public BlockableElement BlockableElement => Element.BlockableElement;
        public CatSpawner CatSpawner => Element.CatSpawner;
        public CheeseSpawnableArea CheeseSpawnableArea => Element.CheeseSpawnableArea;
        public CheeseSpawner CheeseSpawner => Element.CheeseSpawner;
        public CheeseStorageSpot CheeseStorageSpot => Element.CheeseStorageSpot;
        public Door Door => Element.Door;
        public HidableElement HidableElement => Element.HidableElement;
        public MouseSpawner MouseSpawner => Element.MouseSpawner;
        public NonBlockableElement NonBlockableElement => Element.NonBlockableElement;
        public OneWayPassage OneWayPassage => Element.OneWayPassage;
        public SPPotionSpawnableArea SPPotionSpawnableArea => Element.SPPotionSpawnableArea;
        public TimerDoor TimerDoor => Element.TimerDoor;
        public SPPotionSpawner SPPotionSpawner => Element.SPPotionSpawner;
        public Skateboard Skateboard => Element.Skateboard;
        public VehicleMotionController Motion => Element.Motion;
    }
}
