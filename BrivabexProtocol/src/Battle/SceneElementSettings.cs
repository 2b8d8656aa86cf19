using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// 场景元素协议数据。
    /// </summary>
    [ProtoMessage]
    public class SceneElementSettings : SimulatorObject.ISettings
    {
        /// <summary>
        /// 场景元素 ID。
        /// </summary>
        [ProtoField(1)]
        public string ElementId;
    }
}
