using Dvm;
using ProtoSharp;

namespace Brivabex.Protocol.EventSourcing {
    /// <summary>
    /// 实体快照
    /// </summary>
    [DvmMessage]
    public class Snapshot : Dvm.Message {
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
        /// 克隆对象。
        /// </summary>
        public virtual Snapshot Clone() { return this; }

        /// <summary>
        /// 快照迁移入口
        /// </summary>
        /// <remarks>
        /// 用于在协议发送变化后处理旧的快照数据，用户必须覆盖本函数才能反序列化之前保存到数据库中的快照。
        /// </remarks>
        /// <returns>返回兼容后的快照，如果不兼容返回 null。</returns>
        public virtual Snapshot UpgradeVersion() { return null; }

        protected override MetaInfo Meta { get { return s_metaInfo; } }
        public static MetaInfo s_metaInfo = null;
    }
}
