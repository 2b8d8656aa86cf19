/*
 * Declares an empty serializable template and an empty scene element component for blockable
 * elements.
 */
namespace Brivabex.Protocol.Battle
{
    using ProtoSharp;
    using Brivabex.Physics;

    [ProtoMessage]
    public class BlockableElementTemplate : SceneElementTemplate
    {
    }

    public sealed class BlockableElement : SceneElementComponent
    {
    }
}
