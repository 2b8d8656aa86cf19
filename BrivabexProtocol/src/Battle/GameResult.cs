using System;
using ProtoSharp;
using Brivabex.Util;

namespace Brivabex.Protocol.Battle
{
    public partial class GameResult
    {
        /// <summary>
        /// 一名玩家的得分
        /// </summary>
        [AutoSerialize]
        [InformationalHash(typeof(GameResult))]
        public partial class PlayerScore
        {
            /// <summary>
            /// 玩家（AI）ID
            /// </summary>
            [Required, FieldTag(1), FieldEncoding(ProtoFieldEncoding.NonCompressable)]
            public UInt64 UserId { get; set; }

            /// <summary>
            /// 是不是AI
            /// </summary>
            [Required, FieldTag(2)]
            public bool IsAI { get; set; }

            /// <summary>
            /// 得分
            /// </summary>
            [Required, FieldTag(3), FieldEncoding(ProtoFieldEncoding.Compressable)]
            public LeanUInt Score { get; set; }

            /// <summary>
            /// 队伍得分
            /// </summary>
            [Required, FieldTag(4), FieldEncoding(ProtoFieldEncoding.Compressable)]
            public LeanUInt TeamScore { get; set; }
        }
    }
}
