/*
 * Declares no members of its own, so it behaves exactly like CmBehaviour.
 */
namespace Brivabex.Main
{
    internal class ShopPage : CmBehaviour
    {
    }
}
