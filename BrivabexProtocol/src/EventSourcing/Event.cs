using Dvm;
using ProtoSharp;

namespace Brivabex.Protocol.EventSourcing {
    /// <summary>
    /// 实体事件
    /// </summary>
    [DvmMessage]
    public class Event : Dvm.Message {
        /// <summary>
        /// 实体Id
        /// </summary>
        [ProtoField(FieldNumber = 1, Rule = ProtoFieldRule.Required)]
        public ulong EntityId;

        /// <summary>
        /// 序列号
        /// </summary>
        [ProtoField(FieldNumber = 2, Rule = ProtoFieldRule.Required)]
        public ulong Sequence;

        /// <summary>
        /// 时间戳
        /// </summary>
        [ProtoField(FieldNumber = 3, Rule = ProtoFieldRule.Required)]
        public long Timestamp;

        /// <summary>
        /// 事件迁移入口
        /// </summary>
        /// <remarks>
        /// 用于在协议发生变化后处理旧的事件数据，用户必须覆盖本函数才能反序列化之前保存到数据库中的事件。
        /// 如果该函数返回 null，则认为事件已经集成到快照内，忽略对该事件的处理。
        /// </remarks>
        /// <returns>返回兼容后的事件，如果不兼容返回 null。</returns>
        public virtual Event UpgradeVersion() { return null; }

        protected override MetaInfo Meta { get { return s_metaInfo; } }
        public static MetaInfo s_metaInfo = null;
    }
}
