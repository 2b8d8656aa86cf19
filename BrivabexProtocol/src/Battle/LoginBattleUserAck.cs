/*
 * Reply message holding a Result code in field 1 and, in optional field 2, a BattleSceneSettings
 * left at its default.
 */
using ProtoSharp;
using Dvm;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class LoginBattleUserAck
        : Dvm.Message
    {
        public static MetaInfo s_metaInfo = null;

        /// <summary>
        /// The values are set explicitly, so each name keeps its number if members are reordered.
        /// </summary>
        public enum Result
        {
            Ok = 0,
            InvalidToken = 1,
            ConnectionFailed = 2,
            InvalidUserId = 3,
        }
        [ProtoField(1)]
        public Result R;

        [ProtoField(2, Rule = ProtoFieldRule.Optional)]
        public BattleSceneSettings SceneSettings = default(BattleSceneSettings);

        protected override MetaInfo Meta { get { return s_metaInfo; } }
    }
}
