/*
 * Reply to ValidateUser. R gives the outcome, and the optional user id, shard id and session token
 * carry the results.
 */
using Dvm;
using ProtoSharp;

namespace Brivabex.Protocol.Messages
{
    [ProtoMessage]
    public class ValidateUserAck : Message
    {
        /// <summary>
        /// These are wire values. Their numbering differs from LoginUserAck.Result.
        /// </summary>
        public enum Result
        {
            Ok = 0,
            InvalidChannelId = 1,
            UpdateSessionFailure = 2,
            CreateUserFailure = 3,
            VerifyFailure = 4,
        }

        [ProtoField(1)]
        public Result R;

        /// <summary>
        /// The nullable types let an omitted optional field stay null instead of becoming 0.
        /// </summary>
        [ProtoField(2, Rule = ProtoFieldRule.Optional)]
        public ulong? UserId;

        [ProtoField(3, Rule = ProtoFieldRule.Optional)]
        public ushort? ShardId;

        [ProtoField(4, Rule = ProtoFieldRule.Optional)]
        public string SessionToken;

        protected override MetaInfo Meta
        {
            get { return s_metaInfo; }
        }

        public static MetaInfo s_metaInfo = null;
    }
}
