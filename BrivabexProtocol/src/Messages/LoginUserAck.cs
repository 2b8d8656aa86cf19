/*
 * Reply to a login. R holds the outcome code, and the optional SessionToken and UserSnapshot carry
 * the results on success. Meta exposes the class's static s_metaInfo.
 */
using Dvm;
using ProtoSharp;

namespace Brivabex.Protocol.Messages {
    [ProtoMessage]
    public class LoginUserAck : Message {
        /// <summary>
        /// These numbers are the wire values. They differ from ValidateUserAck.Result, where
        /// CreateUserFailure is 3 rather than 2.
        /// </summary>
        public enum Result {
            Ok = 0,
            InvalidChannelId = 1,
            CreateUserFailure = 2,
            UpdateSessionFailure = 3,
            QueryUserSnapshotFailure = 4,
            VerifyFailure = 5,
        }

        [ProtoField(1)]
        public Result R;

        [ProtoField(2, Rule = ProtoFieldRule.Optional)]
        public string SessionToken;

        [ProtoField(11, Rule = ProtoFieldRule.Optional)]
        public UserSnapshot UserSnapshot;

        protected override MetaInfo Meta {
            get { return s_metaInfo; }
        }

        public static MetaInfo s_metaInfo = null;
    }
}
