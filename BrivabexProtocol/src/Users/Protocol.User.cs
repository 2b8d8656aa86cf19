/*
 * Protobuf message types for user-level settings: a pool of names for AI players, and a config
 * that bundles the name-length limit, currencies, skill learning costs and rankings.
 */
using ProtoSharp;

namespace Brivabex.Protocol.Users
{
    [ProtoMessage]
    public class RandomAINames
    {
        [ProtoField(1)]
        public string[] Names;
    }

    [ProtoMessage]
    public class UserConfig
    {
        [ProtoField(1, true)]
        public uint MaxPlayerNameLength;

        [ProtoField(2, true)]
        public CurrencyList Currencies;

        [ProtoField(3, true)]
        public Skills.PlayerSkillLearningCostList PlayerSkillLearningCosts;

        [ProtoField(4, true)]
        public Rankings.RankingsConfig Rankings;
    }
}
