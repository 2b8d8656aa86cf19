/*
 * Target kinds combined as bits: Self 1, Friends 2, Enemies 4, so FriendsAndSelf is 3 and All is
 * 7.
 */
namespace Brivabex.Protocol.Battle
{
    public enum TargetType : int
    {
        None = 0,
        Self = 1,
        Friends = 2,
        Enemies = 4,
        FriendsAndSelf = Friends|Self,
        All = Friends|Enemies|Self,
    }
}
