/*
 * Scene base that owns the physics world. On initialization it asks the simulator's context, which
 * must implement IPhysics, for a new world and enables collision checks for a fixed list of layer
 * pairs. Each update then steps that world before the base scene update runs. Collider components
 * reach the world through the Physics property.
 */
using Brivabex.Protocol.Battle.Physics;
using Brivabex.Physics;
namespace Brivabex.Protocol.Battle.Physics
{
    public abstract class PhysicsScene : Scene
    {
        public IPhysicsWorld Physics { get; private set; }

        protected override void OnInitialize()
        {
            // Physics is null until this line runs, and Collider.OnInitialize uses it, so
            // colliders must initialize after their scene. Each SetMask call enables one layer
            // pair; pairs never named here keep whatever setting the new world starts with.
            Physics = ((IPhysics)Simulator.Context).CreateWorld();
            //加入所有与猫猫的碰撞检查
            Physics.LayerMask.SetMask(CollisionLayer.Cat, CollisionLayer.Cat, true);
            Physics.LayerMask.SetMask(CollisionLayer.Cat, CollisionLayer.Mouse, true);
            Physics.LayerMask.SetMask(CollisionLayer.Cat, CollisionLayer.BoundaryBlocker, true);
            Physics.LayerMask.SetMask(CollisionLayer.Cat, CollisionLayer.StaticBlocker, true);
            Physics.LayerMask.SetMask(CollisionLayer.Cat, CollisionLayer.Wall, true);
            Physics.LayerMask.SetMask(CollisionLayer.Cat, CollisionLayer.Blocker, true);
            Physics.LayerMask.SetMask(CollisionLayer.Cat, CollisionLayer.Door, true);
            Physics.LayerMask.SetMask(CollisionLayer.Cat, CollisionLayer.DoorTrigger, true);
            Physics.LayerMask.SetMask(CollisionLayer.Cat, CollisionLayer.OneWayPassage, true);
            //加入所有与老鼠的碰撞检查
            Physics.LayerMask.SetMask(CollisionLayer.Mouse, CollisionLayer.Mouse, true);
            Physics.LayerMask.SetMask(CollisionLayer.Mouse, CollisionLayer.BoundaryBlocker, true);
            Physics.LayerMask.SetMask(CollisionLayer.Mouse, CollisionLayer.StaticBlocker, true);
            Physics.LayerMask.SetMask(CollisionLayer.Mouse, CollisionLayer.Wall, true);
            Physics.LayerMask.SetMask(CollisionLayer.Mouse, CollisionLayer.Blocker, true);
            Physics.LayerMask.SetMask(CollisionLayer.Mouse, CollisionLayer.Door, true);
            Physics.LayerMask.SetMask(CollisionLayer.Mouse, CollisionLayer.DoorTrigger, true);
            Physics.LayerMask.SetMask(CollisionLayer.Mouse, CollisionLayer.OneWayPassage, true);
            // Only Mouse, not Cat, checks against the cheese spawner and the storage spot.
            Physics.LayerMask.SetMask(CollisionLayer.Mouse, CollisionLayer.CheeseSpawner, true);
            Physics.LayerMask.SetMask(CollisionLayer.Mouse, CollisionLayer.CheeseStorageSpot, true);
            //加入对出生点的检查
            Physics.LayerMask.SetMask(CollisionLayer.Cat, CollisionLayer.CatSpawner, true);
            Physics.LayerMask.SetMask(CollisionLayer.Mouse, CollisionLayer.MouseSpawner, true);
            //加入对载具的检查
            Physics.LayerMask.SetMask(CollisionLayer.Cat, CollisionLayer.Vehicle, true);
            Physics.LayerMask.SetMask(CollisionLayer.Mouse, CollisionLayer.Vehicle, true);
            //加入对道具的检查
            Physics.LayerMask.SetMask(CollisionLayer.Cat, CollisionLayer.Item, true);
            Physics.LayerMask.SetMask(CollisionLayer.Mouse, CollisionLayer.Item, true);
            Physics.LayerMask.SetMask(CollisionLayer.Cat, CollisionLayer.Cheese, true);
            Physics.LayerMask.SetMask(CollisionLayer.Mouse, CollisionLayer.Cheese, true);
            // The only pair here that involves neither Cat nor Mouse.
            Physics.LayerMask.SetMask(CollisionLayer.Cheese, CollisionLayer.CheeseStorageSpot, true);
        }

        protected override void OnUpdate()
        {
            // Stepping first means that whatever base.OnUpdate runs sees the results of this step.
            Physics.Step();
            base.OnUpdate();
        }
    }
}
