/*
 * Message carrying a user id in proto field 1 and a token string in field 2, with Meta read from
 * the static s_metaInfo.
 */
using ProtoSharp;
using Dvm;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class LoginBattleUser
        : Dvm.Message
    {
        public static MetaInfo s_metaInfo = null;

        [ProtoField(1)]
        public ulong UserId;
        [ProtoField(2)]
        public string Token = default(string);

        protected override MetaInfo Meta { get { return s_metaInfo; } }
    }
}
