/*
 * Asks whether a session token is valid for a user id. Both fields are declared without the
 * Optional rule.
 */
using Dvm;
using ProtoSharp;

namespace Brivabex.Protocol.Messages
{
    [ProtoMessage]
    public class ValidateUserSession : Message
    {
        [ProtoField(1)]
        public ulong UserId;

        [ProtoField(2)]
        public string SessionToken;


        protected override MetaInfo Meta
        {
            get { return s_metaInfo; }
        }

        public static MetaInfo s_metaInfo = null;
    }
}
