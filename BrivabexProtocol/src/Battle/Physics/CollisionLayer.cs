/*
 * Integer-backed collision layers numbered 0 to 16, covering characters, blockers, walls, doors,
 * spawners, vehicles, items and cheese.
 */
namespace Brivabex.Protocol.Battle.Physics
{
    /// <summary>
    /// ICollisionLayerMask.SetMask and GetMask take pairs of these values.
    /// </summary>
    public enum CollisionLayer : int
    {
        Cat = 0,
        Mouse = 1,
        BoundaryBlocker = 2,
        StaticBlocker = 3,
        Wall = 4,
        Blocker = 5,
        NonBlocker = 6,
        Door = 7,
        DoorTrigger = 8,
        OneWayPassage = 9,
        CheeseSpawner = 10,
        CheeseStorageSpot = 11,
        Vehicle = 12,
        CatSpawner = 13,
        MouseSpawner = 14,
        Item = 15,
        Cheese = 16,
    }
}
