using Brivabex.Protocol.Battle.Physics;

namespace Brivabex.Protocol.Battle
{
    internal static class TargetTypeUtils
    {
        /// <summary>
        /// Self and Friends both map to the caller's own layer. Enemies means every character layer
        /// except that one.
        /// </summary>
        public static int GetMask(TargetType targetType, CollisionLayer selfLayerId)
        {
            var selfMask = CollisionLayerUtils.GetMask(selfLayerId);
            var targetMask = 0;
            if ((targetType & TargetType.Self) != 0 || (targetType & TargetType.Friends) != 0)
            {
                targetMask |= selfMask;
            }
            if ((targetType & TargetType.Enemies) != 0)
            {
                // A Cat layer with Enemies gives the character mask with the Cat bit cleared,
                // which leaves Mouse.
                targetMask |= CollisionLayerUtils.GetCharacterMask() & ~selfMask;
            }
            return targetMask;
        }

        public static int GetMask(TargetType targetType, Character character)
        {
            // Any role other than Cat is treated as Mouse.
            return GetMask(targetType, character.Role is Cat ? CollisionLayer.Cat : CollisionLayer.Mouse);
        }
    }
}
