using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// 可藏身场景元素数据模板。
    /// </summary>
    [ProtoMessage]
    public class HidableElementTemplate : SceneElementTemplate
    {
    }

    /// <summary>
    /// 可藏身场景元素。
    /// </summary>
    public sealed class HidableElement : SceneElementComponent
    {
    }
}
