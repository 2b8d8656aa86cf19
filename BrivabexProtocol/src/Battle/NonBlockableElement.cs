using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// 视线非阻挡场景元素数据模板。
    /// </summary>
    [ProtoMessage]
    public class NonBlockableElementTemplate : SceneElementTemplate
    {
    }

    /// <summary>
    /// 视线非阻挡场景元素。
    /// </summary>
    public sealed class NonBlockableElement : SceneElementComponent
    {
    }
}
