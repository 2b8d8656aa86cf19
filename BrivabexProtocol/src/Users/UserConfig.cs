/*
 * Carries per-user limits and sub-configurations: maximum player name length, currencies, skill
 * learning costs and ranking settings. Validation rejects a zero length and any missing section;
 * Currencies and PlayerSkillLearningCosts have no default, so loaded data must supply them.
 */
using Brivabex.Protocol.Rankings;
using Brivabex.Protocol.Skills;
using Brivabex.Protocol.Utils;
using ProtoSharp;
using System.Xml.Serialization;

namespace Brivabex.Protocol.Users
{
    [ProtoMessage]
    public sealed class UserConfig : DataConfig.IConfg
    {
        [ProtoField(1), XmlAttribute()]
        public uint MaxPlayerNameLength = 12;
        [ProtoField(2)]
        public CurrencyList Currencies;
        [ProtoField(3)]
        public PlayerSkillLearningCostList PlayerSkillLearningCosts;
        [ProtoField(4)]
        public RankingsConfig Rankings = new RankingsConfig();

        void DataConfig.IConfg.Validate()
        {
            this.MaxPlayerNameLength.ValidateNotZero("玩家名称最大长度");
            this.Currencies.ValidateNotNull("货币");
            this.PlayerSkillLearningCosts.ValidateNotNull("普通技能学习");
            this.Rankings.ValidateNotNull("排名");
        }
    }
}
