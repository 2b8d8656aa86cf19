/*
 * Builds integer bit masks from CollisionLayer values, one bit per layer, and combines them into
 * named groups for characters, scene elements and items.
 */
using Brivabex.Physics;
namespace Brivabex.Protocol.Battle.Physics
{
    internal static class CollisionLayerUtils
    {
        public static int GetMask(params CollisionLayer[] layers)
        {
            int ret = 0;
            if (layers != null)
            {
                foreach (var layer in layers)
                    ret |= 1 << (int)layer;
            }
            return ret;
        }
        public static int GetCharacterMask()
        {
            return GetMask(CollisionLayer.Cat, CollisionLayer.Mouse);
        }
        public static int GetBlockableElementMask()
        {
            return GetMask(
                CollisionLayer.BoundaryBlocker,
                CollisionLayer.StaticBlocker,
                CollisionLayer.Wall,
                CollisionLayer.Blocker,
                CollisionLayer.Door,
                CollisionLayer.OneWayPassage);
        }
        public static int GetNonBlockableElementMask()
        {
            return GetMask(CollisionLayer.NonBlocker);
        }
        public static int GetSceneElementMask()
        {
            return GetBlockableElementMask() | GetNonBlockableElementMask();
        }
        public static int GetItemMask()
        {
            return GetMask(CollisionLayer.Item, CollisionLayer.Cheese);
        }

        public static int GetAllMask()
        {
            // Union of the three groups; layers named in none of them, such as Vehicle or
            // DoorTrigger, are left out.
            return GetCharacterMask() | GetSceneElementMask() | GetItemMask();
        }
    }
}
