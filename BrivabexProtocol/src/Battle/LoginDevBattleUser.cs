/*
 * Message with a display name string in proto field 1 and a bool in field 2 that defaults to
 * false; Meta returns the static s_metaInfo.
 */
using ProtoSharp;
using Dvm;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class LoginDevBattleUser
        : Dvm.Message
    {
        public static MetaInfo s_metaInfo = null;

        [ProtoField(1)]
        public string UserDisplayName;
        [ProtoField(2)]
        public bool IsCat = default(bool);

        protected override MetaInfo Meta { get { return s_metaInfo; } }
    }
}
