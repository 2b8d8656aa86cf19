using ProtoSharp;
using System.Xml.Serialization;
using Brivabex.Protocol.Battle.Physics;
using Brivabex.Protocol.Utils;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// 捕鼠夹模板。
    /// </summary>
    [ProtoMessage]
    public class CatcherTemplate : ItemTemplate
    {
        /// <summary>
        /// 捕鼠夹 Buff ID。
        /// </summary>
        [XmlAttribute]
        [ProtoField(1)]
        public string CatcherBuffTemplateId = "Catcher";

        /// <summary>
        /// 捕鼠夹 Buff 持续时间（单位：毫秒）。
        /// </summary>
        [XmlAttribute]
        [ProtoField(2)]
        public uint CatcherBuffDuration = 1000;

        /// <summary>
        /// 场景中捕鼠夹最大数量。
        /// </summary>
        [XmlAttribute]
        [ProtoField(3)]
        public uint SceneMaxCount = 3;

        /// <inheritdoc/>
        public override void Validate()
        {
            base.Validate();

            CatcherBuffTemplateId.ValidateNotEmpty("捕鼠夹 Buff ID");
            CatcherBuffDuration.ValidateNotZero("捕鼠夹 Buff 持续时间(毫秒)");
            // A zero limit would leave no trap placeable, so at least one is required.
            SceneMaxCount.ValidateNotZero("场景最大数量");
        }
    }

    /// <summary>
    /// 捕鼠夹的飞行状态。
    /// </summary>
    [ProtoMessage]
    public class CatcherFlyingSnapshot : ComponentSnapshot.IArgs
    {
    }

    /// <summary>
    /// 捕鼠夹的可抓捕状态。
    /// </summary>
    [ProtoMessage]
    public class CatcherWaitingSnapshot : ComponentSnapshot.IArgs
    {
        /// <summary>
        /// 捕鼠夹会停止响应的时间戳。
        /// </summary>
        [ProtoField(1)]
        public uint StopTime;
    }

    /// <summary>
    /// 捕鼠夹已经准备好的开始事件。
    /// </summary>
    [ProtoMessage]
    public class CatcherWaitingStartedEvent : Event.IArgs
    {
    }

    /// <summary>
    /// 捕鼠夹的抓捕事件。
    /// </summary>
    [ProtoMessage]
    public class CatcherCaughtEvent : Event.IArgs
    {
        /// <summary>
        /// 抓捕到的角色的 ID。
        /// </summary>
        [ProtoField(1)]
        public uint CaughtCharacterId;
    }
}
