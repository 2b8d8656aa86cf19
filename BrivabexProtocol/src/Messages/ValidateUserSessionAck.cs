/*
 * Reply to ValidateUserSession. R gives the outcome, and the optional, nullable UserId and ShardId
 * stay null when omitted.
 */
using Dvm;
using ProtoSharp;

namespace Brivabex.Protocol.Messages
{
    [ProtoMessage]
    public class ValidateUserSessionAck : Message
    {
        public enum Result
        {
            Ok = 0,
            InvalidUserId = 1,
            InvalidSessionToken = 2,
            QuerySessionFailure = 3,
        }

        [ProtoField(1)]
        public Result R;

        [ProtoField(2, Rule = ProtoFieldRule.Optional)]
        public ulong? UserId;

        [ProtoField(3, Rule = ProtoFieldRule.Optional)]
        public ushort? ShardId;


        protected override MetaInfo Meta
        {
            get { return s_metaInfo; }
        }

        public static MetaInfo s_metaInfo = null;
    }
}
