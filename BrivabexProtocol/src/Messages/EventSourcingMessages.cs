/*
 * Defines event messages for quick battles, battle layout saves and world ranking updates. Each
 * derives from Event, so it carries the entity id, sequence and timestamp, and adds a required
 * result code R plus optional payload fields. Each class overrides Meta and hides the base
 * s_metaInfo with its own static, so every type reports its own metadata, which stays null until
 * assigned.
 */
using Brivabex.Protocol.EventSourcing;
using Dvm;
using ProtoSharp;

namespace Brivabex.Protocol.Messages {
    /// <summary>
    /// 快速对战终止
    /// </summary>
    [DvmMessage]
    public class QuickBattleAbortedEvent : Event {
        /// <summary>
        /// Ok is 0, the default enum value, so an R left unset reads as Ok.
        /// </summary>
        public enum Result {
            Ok = 0,
            NoApplicationExist = 1,
        }

        [ProtoField(FieldNumber = 1, Rule = ProtoFieldRule.Required)]
        public Result R;

        protected override MetaInfo Meta { get { return s_metaInfo; } }
        public new static MetaInfo s_metaInfo = null;
    }

    /// <summary>
    /// 快速对战完成
    /// </summary>
    [DvmMessage]
    public class QuickBattleCompletedEvent : Event {
        public enum Result {
            Ok = 0,
            LastBattleNotExist = 1,
            GameNotStart = 2,
            NoGameResult = 3,
            HasGameResult = 4,
            InvalidGameResult = 5,
            BattleRoomNotExist = 6,
        }

        [ProtoField(FieldNumber = 1, Rule = ProtoFieldRule.Required)]
        public Result R;

        /// <summary>
        /// Optional and may be null; read R before relying on it.
        /// </summary>
        [ProtoField(FieldNumber = 2, Rule = ProtoFieldRule.Optional)]
        public Brivabex.Protocol.Battle.GameResult GameResult;

        protected override MetaInfo Meta { get { return s_metaInfo; } }
        public new static MetaInfo s_metaInfo = null;
    }

    /// <summary>
    /// 快速对战开始
    /// </summary>
    [DvmMessage]
    public class QuickBattleStartedEvent : Event {
        public enum Result {
            Ok = 0,
            InQueue = 1,
            RoomPreparing = 2,
            NoApplicationExist = 3
        }

        [ProtoField(FieldNumber = 1, Rule = ProtoFieldRule.Required)]
        public Result R;

        /// <summary>
        /// Nullable counts: null means the field was not sent, which differs from a sent 0.
        /// </summary>
        [ProtoField(FieldNumber = 2, Rule = ProtoFieldRule.Optional)]
        public uint? LackOfCats;

        [ProtoField(FieldNumber = 3, Rule = ProtoFieldRule.Optional)]
        public uint? LackOfMice;

        /// <summary>
        /// ServerHost, ServerPort, LoginToken, SceneName and RoomId are all Optional, and each may
        /// be absent on its own, so check each one for null.
        /// </summary>
        [ProtoField(FieldNumber = 4, Rule = ProtoFieldRule.Optional)]
        public string ServerHost;

        [ProtoField(FieldNumber = 5, Rule = ProtoFieldRule.Optional)]
        public ushort? ServerPort;

        [ProtoField(FieldNumber = 6, Rule = ProtoFieldRule.Optional)]
        public string LoginToken;

        [ProtoField(FieldNumber = 7, Rule = ProtoFieldRule.Optional)]
        public string SceneName;

        [ProtoField(FieldNumber = 8, Rule = ProtoFieldRule.Optional)]
        public string RoomId;

        /// <summary>
        /// Nullable, so an unset value is distinct from false.
        /// </summary>
        [ProtoField(FieldNumber = 9, Rule = ProtoFieldRule.Optional)]
        public bool? IsLobbyFull;

        protected override MetaInfo Meta { get { return s_metaInfo; } }
        public new static MetaInfo s_metaInfo = null;
    }

    /// <summary>
    /// 战场部署保存
    /// </summary>
    [DvmMessage]
    public class BattleLayoutSavedEvent : Event {
        public enum Result {
            Ok = 0,
            LayoutIsEmpty = 1,
        }

        [ProtoField(FieldNumber = 1, Rule = ProtoFieldRule.Required)]
        public Result R;

        /// <summary>
        /// Optional string that may be null; check R first.
        /// </summary>
        [ProtoField(FieldNumber = 2, Rule = ProtoFieldRule.Optional)]
        public string Layout;

        protected override MetaInfo Meta { get { return s_metaInfo; } }
        public new static MetaInfo s_metaInfo = null;
    }

    /// <summary>
    /// 世界排名更新
    /// </summary>
    [DvmMessage]
    public class WorldRankingUpdatedEvent : Event {
        public enum Result {
            Ok = 0,
            // 查询排名失败（内部错误）
            QueryRankingFailure = 1,
        }

        [ProtoField(FieldNumber = 1, Rule = ProtoFieldRule.Required)]
        public Result R;

        /// <summary>
        /// Nullable rank. A QueryRankingFailure result gives R a nonzero value, so check R before
        /// reading Ranking.
        /// </summary>
        [ProtoField(FieldNumber = 2, Rule = ProtoFieldRule.Optional)]
        public uint? Ranking;

        protected override MetaInfo Meta { get { return s_metaInfo; } }
        public new static MetaInfo s_metaInfo = null;
    }
}
