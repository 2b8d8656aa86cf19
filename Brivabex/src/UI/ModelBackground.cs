/*
 * Lists six model background options, from none through transparent and opaque views.
 */
namespace Brivabex.UI
{
    enum ModelBackground
    {
        None,
        Normal,
        TransparentView,
        FullTransparentView,
        OpaqueView,
        OpaqueViewWithoutFootprints,
    }
}
