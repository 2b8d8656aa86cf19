/*
 * Defines three query and acknowledgement message pairs. One fetches a user's snapshot, one a
 * user's snapshot sequence number, and one a player's settings within a lobby. Each request names
 * its target by ids, and each ack returns a required result code R plus an optional payload, so
 * receivers should test R and null before reading the payload. Every type pairs a Meta override
 * with its own static s_metaInfo.
 */
using Dvm;
using ProtoSharp;

namespace Brivabex.Protocol.Messages {
    /// <summary>
    /// 查询用户快照
    /// </summary>
    [DvmMessage]
    public class QueryUserSnapshot : Dvm.Message {
        [ProtoField(FieldNumber = 1, Rule = ProtoFieldRule.Required)]
        public ulong UserId;

        /// <summary>
        /// Shard to query; an ack of InvalidShardId reports a shard value the receiver rejects.
        /// </summary>
        [ProtoField(FieldNumber = 2, Rule = ProtoFieldRule.Required)]
        public ushort ShardId;

        protected override MetaInfo Meta { get { return s_metaInfo; } }
        public static MetaInfo s_metaInfo = null;
    }

    /// <summary>
    /// 查询用户快照
    /// </summary>
    [DvmMessage]
    public class QueryUserSnapshotAck : Dvm.Message {
        public enum Result {
            Ok = 0,
            // 无效的分片Id
            InvalidShardId = 1,
        }

        [ProtoField(FieldNumber = 1, Rule = ProtoFieldRule.Required)]
        public Result R;

        /// <summary>
        /// Optional and may be null; read it only after checking R.
        /// </summary>
        [ProtoField(FieldNumber = 2, Rule = ProtoFieldRule.Optional)]
        public UserSnapshot UserSnapshot;

        protected override MetaInfo Meta { get { return s_metaInfo; } }
        public static MetaInfo s_metaInfo = null;
    }

    /// <summary>
    /// 查询用户序列号
    /// </summary>
    [DvmMessage]
    public class QueryUserSequence : Dvm.Message {
        [ProtoField(FieldNumber = 1, Rule = ProtoFieldRule.Required)]
        public ulong UserId;

        [ProtoField(FieldNumber = 2, Rule = ProtoFieldRule.Required)]
        public ushort ShardId;

        protected override MetaInfo Meta { get { return s_metaInfo; } }
        public static MetaInfo s_metaInfo = null;
    }

    /// <summary>
    /// 查询用户序列号
    /// </summary>
    [DvmMessage]
    public class QueryUserSequenceAck : Dvm.Message {
        public enum Result {
            Ok = 0,
            // 无效的分片Id
            InvalidShardId = 1,
        }

        [ProtoField(FieldNumber = 1, Rule = ProtoFieldRule.Required)]
        public Result R;

        /// <summary>
        /// Nullable, so an unset sequence is distinct from sequence 0.
        /// </summary>
        [ProtoField(FieldNumber = 2, Rule = ProtoFieldRule.Optional)]
        public ulong? SnapshotSequence;

        protected override MetaInfo Meta { get { return s_metaInfo; } }
        public static MetaInfo s_metaInfo = null;
    }

    /// <summary>
    /// 查询玩家设置
    /// </summary>
    [DvmMessage]
    public class QueryPlayerSettings : Dvm.Message {
        /// <summary>
        /// LobbyBattleGameplay, LobbyBattleRoomSize and LobbyId are the same three parts that
        /// EntityIdHelper.CreateLobbyEntityId packs into a lobby entity id.
        /// </summary>
        [ProtoField(FieldNumber = 1, Rule = ProtoFieldRule.Required)]
        public Brivabex.Protocol.Battle.BattleGameplay LobbyBattleGameplay;

        [ProtoField(FieldNumber = 2, Rule = ProtoFieldRule.Required)]
        public Brivabex.Protocol.BattleLobbies.BattleRoomSize LobbyBattleRoomSize;

        [ProtoField(FieldNumber = 3, Rule = ProtoFieldRule.Required)]
        public uint LobbyId;

        /// <summary>
        /// Required, so it is always sent, even when false.
        /// </summary>
        [ProtoField(FieldNumber = 4, Rule = ProtoFieldRule.Required)]
        public bool IsCat;

        protected override MetaInfo Meta { get { return s_metaInfo; } }
        public static MetaInfo s_metaInfo = null;
    }

    /// <summary>
    /// 查询玩家设置
    /// </summary>
    [DvmMessage]
    public class QueryPlayerSettingsAck : Dvm.Message {
        public enum Result {
            Ok = 0,
            // 可能为：大厅不存在
            LobbyNotExist = 1,
        }

        [ProtoField(FieldNumber = 1, Rule = ProtoFieldRule.Required)]
        public Result R;

        /// <summary>
        /// Required even when R is LobbyNotExist, so the sender must fill it on failure too.
        /// </summary>
        [ProtoField(FieldNumber = 2, Rule = ProtoFieldRule.Required)]
        public ulong UserId;

        /// <summary>
        /// Optional and may be null; check R first.
        /// </summary>
        [ProtoField(FieldNumber = 3, Rule = ProtoFieldRule.Optional)]
        public Brivabex.Protocol.Battle.PlayerSettings PlayerSettings;

        protected override MetaInfo Meta { get { return s_metaInfo; } }
        public static MetaInfo s_metaInfo = null;
    }
}
