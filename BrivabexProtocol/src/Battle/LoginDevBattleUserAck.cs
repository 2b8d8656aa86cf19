/*
 * Reply message with a Result code in field 1 and two optional fields: a nullable user id in field
 * 2, initialized to null, and a BattleSceneSettings in field 3.
 */
using ProtoSharp;
using Dvm;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class LoginDevBattleUserAck
        : Dvm.Message
    {
        public static MetaInfo s_metaInfo = null;

        public enum Result
        {
            Ok = 0,
            ConnectionFailed = 1,
        }
        [ProtoField(1)]
        public Result R;

        [ProtoField(2, Rule = ProtoFieldRule.Optional)]
        public ulong? UserId = null;

        [ProtoField(3, Rule = ProtoFieldRule.Optional)]
        public BattleSceneSettings SceneSettings = default(BattleSceneSettings);

        protected override MetaInfo Meta { get { return s_metaInfo; } }
    }
}
